/*
 * Marks logic 4329 invalid for a record that is not an inpatient one, or whose inpatient period is
 * longer than exactly three months. The period is read through ISBLFunction from HokenDefined.SBLF
 * only when HO_FLAG is true. Otherwise the month and day stay 0 and only the inpatient test
 * matters. Nothing is charged here; a record that passes the test is left as it was.
 */
using SBLBase;
using System;
using System.Runtime.InteropServices;
using SBLogic;
using SailBoatLib;

namespace SBLogic
{
    [
        ClassInterface(ClassInterfaceType.None)
        , AutomationProxy(false)
        , Guid("11949c37-9abd-43c2-b8d2-d33e7ae83682")
    ]

    public class SBL4329HP : SBLBaseHP, ISBLogicHP
    {
        private //logic
            string[] MyLogic = {
                        "0-4329",
            };
        private //実施年月
            string[] MyReadPast = {
            };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SBL4329HP()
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
            // All three start at 0, so the condition below is still well defined when the period
            // is not read.
            int lNyuinOther = 0;
            int lNyuinMonth = 0;
            int lNyuinDay = 0;

            // This is a real C# branch, unlike the HOKEN_IF calls, so the read is skipped entirely
            // when HO_FLAG is false.
            if (HO_FLAG())
            {
                ((ISBLFunction)HokenDefined.SBLF).MI_SBL_GET_NYUIN_PERIOD(PHALGO_STRUCT(), rec, out lNyuinMonth, out lNyuinDay, out lNyuinOther);
            }

            //入院外、又は入院期間が３か月を超える場合は無効
            HOKEN_IF(!hoken[rec].IS_NYUIN() || (lNyuinMonth >= 3 && (lNyuinMonth != 3 || lNyuinDay != 0)));

                // Worked cases for the test above: 3 months 0 days is kept, 3 months 1 day is
                // marked invalid, 4 months 0 days is marked invalid, and 2 months 29 days is kept.
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);

            HOKEN_END_IF();
        }
    }
}
