/*
 * Declares logic numbers 2642 and 2643 and passes them to one SBL_MUKOU_KO_LC call. Their order
 * depends on whether a child linked to 6167 is present. ReadPast gives two mirror-image rules,
 * each naming one of the pair first and the other in the fifth field.
 */
using SBLBase;
using System;
using System.Runtime.InteropServices;
using SBLogic;

namespace SBLogic
{
    [
        ClassInterface(ClassInterfaceType.None)
        , AutomationProxy(false)
        , Guid("3af6697b-eaf7-49e6-b2b0-6d5e6cda3a72")
    ]

    public class SBL2642HP : SBLBaseHP, ISBLogicHP
    {
        private //logic
            string[] MyLogic = {
                        "0-2642",
                        "0-2643",
            };
        private //実施年月
            string[] MyReadPast = {
                        "2643,月,0,1,2642,0,0,0,1",
                        "2642,月,0,1,2643,0,0,0,1",
            };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SBL2642HP()
            : base() { }

        /// <summary>
        /// GEから呼ばれる加算算定プラグイン呼出し口
        /// </summary>
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        // AlgoToLocandCompilerRuleで呼出
        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        /// <summary>
        /// 算定開始以前に呼ばれる一度だけ呼ばれる初期化（コント側より）
        /// </summary>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        public override long STARTDATE()
        {
            return base.STARTDATE();
        }

        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        public override short SBPhase()
        {
            return MySBPhase;
        }

        /// <summary>
        /// 算定
        /// </summary>
        /// <param name="AlgoHandle">コント側保持緑ポイント配列</param>
        /// <param name="AlgoRec">医事診療場所レコード番号</param>
        /// <param name="Algologic">加算算定ロジック</param>
        /// <param name="Algo_Hoken_if_buf">医事診療場所日段目配列</param>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// 算定コア処理
        /// </summary>
        protected override void CalcHP_Core()
        {
            // The search passes R_MUKOU_MUSHI_REC among its options. Only whether a record is
            // found matters here, because lMasterChild is used just by HOKEN_EXIST.
            int lMasterChild = SBL_SEARCH_1_BY_LC(rec, 6167, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);

            HOKEN_IF(HOKEN_EXIST(lMasterChild));

                // With the child present, oya_logic + 1 is passed first and oya_logic second; all
                // other arguments match the HOKEN_ELSE call.
                SBL_MUKOU_KO_LC(rec, oya_logic + 1, oya_logic, 2, 0, 80, 0, 96, 0);

            HOKEN_ELSE();

                // Without the child the order is ascending, so the 6167 child's only effect is to
                // swap the first two logic arguments.
                SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 2, 0, 80, 0, 96, 0);

            HOKEN_END_IF();
        }
    }
}
