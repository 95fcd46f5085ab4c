/*
 * Works out the combined points for logic 1660 from how many items the record counts in its
 * insurance range. The count is taken three times, for hokenRange, R_SAME_HOKEN2 and
 * R_SAME_HOKEN3. When the late-phase setting is on and the counts differ, the calculation may be
 * pushed to a deferred call with DeferCall. The total comes from MAKE_TOTAL_MARUME, using GETTEN
 * points for 3 or more items or for exactly 2 items, and the summed points otherwise. A label for
 * the item count is then set.
 */
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    #region Assemblyで定義されているインタフェース (1660)
    [Guid("ea008158-00e2-418f-b4dc-152a1927bbcb")]
    [ClassInterface(ClassInterfaceType.None)]
    #endregion
    [AutomationProxy(false)]
    public class SBL1660HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        /// <summary>点数／項目</summary>
        private readonly string[] MyLogic = new string[] { "0-1660" };
        /// <summary>過去履歴参照月</summary>
        private readonly string[] MyReadPast = new string[0];
        /// <summary>点検フェーズコード</summary>
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;  // 指定無し
        // コンストラクタ
        public SBL1660HP()
        {
        }
        // ロジック一括取得
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }
        // 過去履歴参照
        public override string[] ReadPast()
        {
            return MyReadPast;
        }
        // 初期化
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }
        // 次回診療からの登録起点(Default:月初日)
        public override long STARTDATE()
        {
            return base.STARTDATE();
        }
        // 次回診療からの登録終点(Default:7ヶ月より長かった場合に)
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }
        // 点検モードを返す（SBPHASE_XXXXXX）
        public override short SBPhase()
        {
            return MySBPhase;
        }
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }
        protected override void CalcHP_Core()
        {
            int hokenRange = 0;
            int count = 0;          // 対象保険での項目数
            int countSame2 = 0;
            int countSame3 = 0;
            float ten = 0f;         // 対象保険での点数
            float tenSame2 = 0f;
            float tenSame3 = 0f;
            int total = 0;
            int kekka;

            // DPCデータの後回し実行中で、既に無効と判定済みなら処理しない
            if (SBLBase.HokenDefined.GB01.GB_G_DPCDataMode == 2 && SBLBase.HokenDefined.HC07.CurrentPhaseInDeferCall == 1)
            {
                kekka = GETRONRIKEKKA(rec, 992);
                if ((kekka & SBLBase.HokenDefined.HO_MUKOU) != 0)
                {
                    return;
                }
            }

            hokenRange = SBLBase.HokenDefined.R_SAME_HOKEN;
            // hokenRange becomes 0 only with the late-phase setting on, KENSA_MARUME2 false, and
            // CheckHokenChigai neither 1 nor 2. A value of 0 drops R_SAME_HOKEN from the range
            // OR'ed in below.
            if (SBLBase.HokenDefined.GS.SBL_KENSA_BUNTEN_LATEPHASE == 1 && !KENSA_MARUME2(rec) && CheckHokenChigai(rec) != 1 && CheckHokenChigai(rec) != 2)
            {
                hokenRange = 0;
            }

            // The fourth argument is 6 when KENSA_MARUME2 holds and 5 otherwise. count and ten use
            // hokenRange, and the next two calls fill the comparison counts for the other two
            // ranges.
            SBL_COUNT_SUM_LC_MARUME(rec, new uint[] { logic, 0 }, 2, KENSA_MARUME2(rec) ? 6 : 5, 0, 0, 0, 0, hokenRange, out count, out ten);
            SBL_COUNT_SUM_LC_MARUME(rec, new uint[] { logic, 0 }, 2, KENSA_MARUME2(rec) ? 6 : 5, 0, 0, 0, 0, SBLBase.HokenDefined.R_SAME_HOKEN2, out countSame2, out tenSame2);
            SBL_COUNT_SUM_LC_MARUME(rec, new uint[] { logic, 0 }, 2, KENSA_MARUME2(rec) ? 6 : 5, 0, 0, 0, 0, SBLBase.HokenDefined.R_SAME_HOKEN3, out countSame3, out tenSame3);

            // 保険ごとに項目数が異なる場合は後回しで再計算する
            if (SBLBase.HokenDefined.GS.SBL_KENSA_BUNTEN_LATEPHASE == 1 && !KENSA_MARUME2(rec) && count != countSame2)
            {
                // DeferCall runs only when CheckHokenChigai is not 1 and either it is neither 0
                // nor 2 or count equals countSame3. For example, a value of 0 with counts 3, 2 and
                // 3 defers.
                if ((CheckHokenChigai(rec) != 0 && CheckHokenChigai(rec) != 2) || count == countSame3)
                {
                    if (CheckHokenChigai(rec) != 1)
                    {
                        SBLBase.HokenDefined.HC07.DeferCall(PHALGO_STRUCT(), (int)logic, 18144, 1);
                        // After deferring, the main-insurance record stops here. Other records
                        // still calculate now.
                        if (HOKEN_HOUBETSU_IsShuhoken(rec) == 1)
                        {
                            return;
                        }
                    }
                }
            }

            // With 3 or more items, GETTEN uses 1 and TEN_JIKO_KOUTAI2, and with exactly 2 it uses
            // 2 and TEN_JIKO_KOUTAI1. With 1 or 0 items, the summed ten is used as the points.
            HOKEN_IF((count >= 3));  // 3項目以上
            // The range is R_1SHOHOU when KENSA_MARUME2 holds and R_1RAIIN otherwise, OR'ed with
            // hokenRange.
            total = MAKE_TOTAL_MARUME((KENSA_MARUME2(rec) ? SBLBase.HokenDefined.R_1SHOHOU : SBLBase.HokenDefined.R_1RAIIN) | hokenRange, new uint[] { logic, 0 },
                SBLBase.HokenDefined.CM_KASAN, SBLBase.HokenDefined.TOTAL_KENSA1_BASE, count, GETTEN(rec, 1660, 171, 5223, 1, SBLBase.HokenDefined.TEN_JIKO_KOUTAI2()));
            KENSAKOUMOKUNUMSTR_IJYOU(total, 3);
            HOKEN_ELSE_IF(count == 2);  // 2項目
            total = MAKE_TOTAL_MARUME((KENSA_MARUME2(rec) ? SBLBase.HokenDefined.R_1SHOHOU : SBLBase.HokenDefined.R_1RAIIN) | hokenRange, new uint[] { logic, 0 },
                SBLBase.HokenDefined.CM_KASAN, SBLBase.HokenDefined.TOTAL_KENSA1_BASE, count, GETTEN(rec, 1660, 171, 5223, 2, SBLBase.HokenDefined.TEN_JIKO_KOUTAI1()));
            KENSAKOUMOKUNUMSTR_KOUMOKU(total, 2);
            HOKEN_ELSE();  // 1項目以下
            total = MAKE_TOTAL_MARUME((KENSA_MARUME2(rec) ? SBLBase.HokenDefined.R_1SHOHOU : SBLBase.HokenDefined.R_1RAIIN) | hokenRange, new uint[] { logic, 0 },
                SBLBase.HokenDefined.CM_KASAN, SBLBase.HokenDefined.TOTAL_KENSA1_BASE, count, ten);
            // The -1, -1 arguments are used for the 1-or-fewer case, in place of the fixed 3 or 2
            // passed in the other branches.
            KENSAKOUMOKUNUMSTR_HANI(total, -1, -1);
            HOKEN_END_IF();
        }
    }
}
