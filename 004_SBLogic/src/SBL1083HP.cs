/*
 * Registers one logic entry and one past-data reference string, then in CalcHP_Core decides how
 * the current row rec is counted and whether it stays valid. CalcHP only forwards its arguments to
 * the base class, and the core reads the inherited rec, logic and hoken table. The core first
 * picks one of three counting checks from a global setting. It then marks the row when two other
 * logic rows are both present, and ends by counting rows with logic 1662 to decide between
 * invalidating the row and writing a result through HC07.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// ロジック master.SBL1083_SBLogic
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    [Guid("25a57370-7e60-4b5b-8fd5-2f7aa3e41cea")]
    public class SBL1083HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        // 算定マスタに登録する保険者番号
        private static string[] MyLogic = new string[1] { "0-1083" };
        // 日医DBマスタ・甲陽DBマスタの過去データ参照番号(※複数指定化)用
        private static string[] MyReadPast = new String[1] { "1083,月,0,1,1083,0,0,0,1" };
        private static short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL1083HP()
        {
        }

        /// <summary>
        /// ロジック群を返す
        /// </summary>
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 日医DBマスタ・甲陽DBマスタの過去データ参照番号(※複数指定化)用
        /// </summary>
        public override string[] ReadPast()
        {
            return MyReadPast;
        }


        /// <summary>
        /// 引数ベースの各メンバー変数への値格納処理
        /// ※#として仮スタートが走るときがあります。
        /// HokenClass と設定しているので#で記載をしていない場合、
        /// メモリーHOKENを参照できる点ご注意ください。
        /// 20200226 防止
        /// </summary>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        /// <summary>
        /// 有効開始日
        /// </summary>
        public override long STARTDATE()
        {
            return base.STARTDATE();
        }

        /// <summary>
        /// 有効終了日
        /// </summary>
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>
        /// 実行フェーズ
        /// </summary>
        public override short SBPhase()
        {
            return MySBPhase;
        }


        /// <summary>
        /// ロジックエントリ
        /// </summary>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
            return;
        }

        /// <summary>
        /// ロジックエントリ(本体)
        /// </summary>
        protected override void CalcHP_Core()
        {
            // new_ken is never assigned, so the same-receipt check below always receives 0 for it.
            Int32 new_ken = 0;
            Int32 cnt = 0;

            // The global setting selects the check: 1 uses SANTEI_CODE_CK with the row's master
            // points, 2 uses the same-receipt check, and any other value uses the check that
            // ignores differing insurance. Each HOKEN_* call ends with a semicolon, so the braces
            // are plain blocks that C# always enters; choosing a branch is left to those helpers.
            HOKEN_IF(HokenDefined.GS.SBL_KENSAHANDAN_HOKEN_CHECK == 1);
            {
                SANTEI_CODE_CK(HokenDefined.R_CAL_1M, 1, (Int32)hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), hoken[rec].MASTER_TEN());
            }
            HOKEN_ELSE_IF(HokenDefined.GS.SBL_KENSAHANDAN_HOKEN_CHECK == 2);
            {
                SBL_SANTEI_CODE_CK_SAME_RECEPT(rec, 2, 0, 80, 0, 96, 1, logic, hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), new_ken);
            }
            HOKEN_ELSE();
            {
                SANTEI_CODE_CK_HOKEN_CHIGAI_MUSHI(HokenDefined.R_CAL_1M, 1, hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), hoken[rec].MASTER_TEN());
            }
            HOKEN_END_IF();

            Int32 cm = 0;
            Int32 ck = 0;
            // cm and ck come from searches for two different logic numbers in modes 5 and 8, both
            // passing R_MUKOU_MUSHI_REC. The row is marked through SETDENCD_LOC and SET_HOKEN_SEQ2
            // only when both searches find a row.
            cm = SBL_SEARCH_1_BY_LC(rec, 16809U, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            ck = SBL_SEARCH_1_BY_LC(rec, 16810U, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            if (HOKEN_EXIST(cm) && HOKEN_EXIST(ck))
            {
                SETDENCD_LOC(rec, 1);
                SET_HOKEN_SEQ2(rec, 1);
            }

            // 他に『確認行為』が存在しないかチェックする
            System.Array wrk_rece = new Int32[10];
            // cnt is the number of rows with logic 1662. The row numbers written into wrk_rece are
            // not read afterwards, which is why the array is dropped straight away.
            cnt = SBL_SEARCH_BY_LC(rec, 1662U, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref wrk_rece);
            wrk_rece = null;
            // Exactly one such row, which the mode-8 search also finds, makes this row invalid; a
            // count of two or more goes to the else-if instead.
            HOKEN_IF(cnt == 1 && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 1662U, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            {
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            }
            HOKEN_ELSE_IF(cnt >= 2);
            {
                // ２件以上同じ行為が存在した場合
                if (HO_FLAG())
                {
                    // A set flag queues a deferred call for logic 1083; the result is then written
                    // with the current flag value in either case.
                    HokenDefined.HC07.DeferCall(PHALGO_STRUCT(), 1083, 1083, 1);
                }
                HokenDefined.HC07.MI_SETRONRIKEKKA(PHALGO_STRUCT(), rec, RET_HO_FLAG(), rec, (Int32)logic, 0);
            }
            HOKEN_END_IF();
        }
    }
}
