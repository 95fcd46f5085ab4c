/*
 * Resolves the pair 14134 and 14135 when both occur alongside the current record. CalcHP_Core
 * searches for each code and goes on only when both searches report hits. It then compares points
 * and record positions to choose the order in which oya_logic and oya_logic + 1 are passed to
 * SBL_MUKOU_KO_LC. The first 14135 hit may also go to SBL_SANTEI_CK. All other members forward to
 * SBLBaseHP or return fields.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    [Guid("FC7151E6-85FF-41ed-B1FC-DF820DB28E8D")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL14134HP : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = new string[] { "0-14134", "0-14135" };
        string[] MyReadPast = new string[0];
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;      // SBPhaseはデフォルトをそのまま返す

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SBL14134HP()
            : base()
        {
        }

        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 過去取得ロジック
        /// </summary>
        /// <returns></returns>
        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        /// <summary>
        /// 初期処理
        /// </summary>
        /// <param name="oVT"></param>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        /// <summary>
        /// 開始期間算出
        /// </summary>
        /// <returns></returns>
        public override long STARTDATE()
        {
            return base.STARTDATE();
        }

        /// <summary>
        /// 終了期間算出
        /// </summary>
        /// <returns></returns>
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>
        /// SBPhase（処理実行フェーズ）
        /// </summary>
        /// <returns></returns>
        public override short SBPhase()
        {
            return MySBPhase;
        }

        /// <summary>
        /// 点数算定
        /// </summary>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// コア処理
        /// </summary>
        protected override void CalcHP_Core()
        {
            int tmpRec = 0;
            int tmpRec2 = 0;
            bool push = false;

            // Filled through ref by the searches below; the code reads element 0 of each array and
            // the first tmpRec2 elements of Rec134.
            System.Array Rec135 = new int[10];
            System.Array Rec134 = new int[10];


            //親子混合
            tmpRec = SBL_SEARCH_BY_LC(rec, 14135, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref Rec135);
            // tmpRec2 serves as the number of 14134 hits, since it bounds the loop over Rec134.
            tmpRec2 = SBL_SEARCH_BY_LC(rec, 14134, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref Rec134);

            // When either count is zero or below, the method makes no further calls.
            if (tmpRec > 0 && tmpRec2 > 0)
            {
                push = true;

                // push stays true only if the first 14135 hit has at least the points of every
                // 14134 hit. For example, 50 against 40 and 60 clears it, while 50 against 40 and
                // 50 keeps it, because ties do not clear the flag.
                for(int x = 0; x < tmpRec2; x++)
                {
                    if(hoken[(int)Rec135.GetValue(0)].MASTER_TEN() < hoken[(int)Rec134.GetValue(x)].MASTER_TEN())
                    {
                        push = false;
                    }
                }

                HOKEN_IF(push);
                // Nested inside the push block, this test branches on which record position is
                // lower. Equal positions match neither this test nor the else-if below.
                HOKEN_IF((int)Rec135.GetValue(0) < (int)Rec134.GetValue(0));

                // The argument order here is reversed from the else-if and outer else branches,
                // where oya_logic comes first.
                SBL_MUKOU_KO_LC(rec, oya_logic + 1, oya_logic, 5, 0, 0, 0, 0, 0);
                SBL_SANTEI_CK((int)Rec135.GetValue(0), 5, 0, 0, 0, 0, 1, 14135, hoken[(int)Rec135.GetValue(0)].MASTER_TEN());

                HOKEN_ELSE_IF((int)Rec134.GetValue(0) < (int)Rec135.GetValue(0));
                SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 5, 0, 0, 0, 0, 0);
                HOKEN_END_IF();
                // This pairs with HOKEN_IF(push) once the inner block is closed, so it covers any
                // 14134 hit with more points.
                HOKEN_ELSE();
                SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 5, 0, 0, 0, 0, 0);
                HOKEN_END_IF();
            }

            Rec135 = null;
            Rec134 = null;

        }
    }
}
