/*
 * Handles the two logics 2578 and 2579 in one class. GetLogicsHP parses both entries of MyLogic,
 * and CalcHP_Core makes one SBL_MUKOU_KO_LC call that relates oya_logic to oya_logic+1. The
 * remaining overrides forward to SBLBaseHP or return fixed values, and ReadPast is empty.
 */
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    [Guid("638f9820-7538-430d-bb0e-e0297caa6fcc")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL2578HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = { "0-2578", "0-2579" };

        private string[] MyReadPast = { };

        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        public SBL2578HP()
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
        //---------------------------------------------------------
        //　診療内容
	    //  ウロカイネース負荷血清遊離アルドステロン測定のうち
	    //  蛍光酵素免疫測定法（ＦＥ－ｉｍｍｕｎｏａｓｓａｙ）の
	    //  場合有効
        //---------------------------------------------------------
        protected override void CalcHP_Core()
        {
            // The +1 pairs up with MyLogic listing 2578 and then 2579 as consecutive numbers.
            // Renumbering either entry would break that pairing. R_SAME_BUI is passed as the final
            // flag.
            SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic+1, 5, 0, 0, 0, 0, SBLBase.HokenDefined.R_SAME_BUI);
        }
    }
}
