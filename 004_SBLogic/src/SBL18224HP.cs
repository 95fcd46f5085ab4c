/*
 * Adds day-based points for logic 18224 only when both conditions hold: the calculation date lies
 * between H2004_START_DATE and KEISAN_END_DATE, and no 18225 record is found. The search runs once
 * before the HOKEN_IF, and its index is tested there with HOKEN_NOT_EXIST. The other overrides are
 * the usual pass-throughs and fixed arrays.
 */
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    [Guid("C3490E75-9D6C-4d3f-8452-13B3B8CCAB2F")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL18224HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = {"0-18224"};

        private string[] MyReadPast = { };

        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        public SBL18224HP()
        {

        }

        public override UInt32[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }
        public override string[] ReadPast()
        {
            return MyReadPast;
        }
        public override void Init(object[] oVT)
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
        public override short SBPhase()
        {
            return MySBPhase;
        }
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }
        //  おすわりエファトコース等の障害児(者)施設等以外の障害者支援施設
        //  及び生活介護事業所
        protected override void CalcHP_Core()
        {
            Int32 idx;

            // idx holds the position that HOKEN_NOT_EXIST tests. Any found 18225 record blocks the
            // points, whatever the date.
            idx = SBL_SEARCH_1_BY_LC(rec, 18225, 5, 0, 0,
                0, 0, 0, 0, 0, 0, 0);

            HOKEN_IF (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),
                        SBLBase.HokenDefined.H2004_START_DATE,
                        SBLBase.HokenDefined.KEISAN_END_DATE)
                    && HOKEN_NOT_EXIST(idx));
                // The last argument is 2 here, whereas SBL1682HP, SBL4032HP and SBL4271HP pass 1
                // to the same family of calls.
                SBL_YUKOU_HI_TEN_LC(rec, 5, 0, 0, 0, 0, 0, logic, 2);
            HOKEN_END_IF();
        }
    }
}
