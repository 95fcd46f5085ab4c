/*
 * Gives a logic 4878 row the HO_MUKOU state when a row of logic 2017 or 2019 is found. CalcHP_Core
 * runs both searches first and then tests them together, so a hit on either one alone is enough.
 * ReadPast supplies one past-read entry per searched logic.
 */
using SBLBase;
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    //【47】対応
    [Guid("b94592c9-58d7-4ab9-84bb-39d10e32ca17"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL4878HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-4878" };
        /// <summary>
        /// Both entries start with 4878 and name a searched logic, 2017 or 2019, in the fifth
        /// field, with 1 in the third field.
        /// </summary>
        private string[] MyReadPast = new string[]{
                                                    "4878,月,1,1,2017,0,0,0,1",
                                                    "4878,月,1,1,2019,0,0,0,1",
                                                  };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        public SBL4878HP()
            : base()
        {

        }

        public override UInt32[] GetLogicsHP()
        {
            return ParseMyLogic(this.MyLogic);
        }

        public override String[] ReadPast()
        {
            return this.MyReadPast;
        }

        public override void Init(Object[] oVT)
        {
            base.Init(oVT);
        }

        public override Int64 STARTDATE()
        {
            return base.STARTDATE();
        }

        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
        }

        public override Int16 SBPhase()
        {
            return this.MySBPhase;
        }

        public override void CalcHP([In]Int32 AlgoHandle, [In]Int32 AlgoRec, [In]Int32 Algologic, [In]Int32 Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            Int32 algo_2019 = 0;
            Int32 algo_2017 = 0;

            //ロジック2017・2019の該当行を検索
            algo_2017 = this.SBL_SEARCH_1_BY_LC(this.rec, /*ロジック*/2017, /*検索区分*/2, -1, 80, -1, 96, 0, 0, 0, 0, 0);
            // Both searches use type 2 with the same -1, 80, -1, 96 arguments, differing only in
            // the logic number; a row with neither hit keeps its state, as no else branch follows.
            algo_2019 = this.SBL_SEARCH_1_BY_LC(this.rec, /*ロジック*/2019, /*検索区分*/2, -1, 80, -1, 96, 0, 0, 0, 0, 0);

            //いずれかが該当有なら無効
            HOKEN_IF(HOKEN_EXIST(algo_2017) || HOKEN_EXIST(algo_2019));
                //状態フラグを立てます。
                SBL_JYOUTAI_KETUSTEI(this.rec, this.logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }
    }
}
