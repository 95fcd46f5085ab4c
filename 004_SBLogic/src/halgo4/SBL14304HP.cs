/*
 * Serves three logics at once: "0-14304", "0-18108" and "0-18111". It declares one daily past-read
 * entry for each. CalcHP_Core calls SBL_YUKOU_HI_TEN_LC with the record from REC() and the logic
 * from LOGIC(), so the same body handles whichever of the three logics is active. It uses the ID_4
 * department code and ORs HALGO_NO_ID_CHECK into the position value.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SailBoatLib;
using System.Data.OleDb;
using SBLBase;

namespace SBLogic.halgo4
{
    [ClassInterface(ClassInterfaceType.None),
	GuidAttribute("A9A4D1FB-7392-41bc-9F41-D957A9D52FF0"),
	AutomationProxy(false)]
    public class SBL14304HP : SBLBase.SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// Three logics parsed together by GetLogicsHP; each one is also listed in MyReadPast.
        /// </summary>
        private String[] MyLogic = new String[] { "0-14304", "0-18108", "0-18111" };
        /// <summary>
        /// One past-read string per logic, in the same order as MyLogic and differing only in the
        /// code.
        /// </summary>
        private String[] MyReadPast = new String[] { "14304,日,0,1,14304,0,0,0,1"
                                                  ,"18108,日,0,1,18108,0,0,0,1"
                                                  ,"18111,日,0,1,18111,0,0,0,1"};
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
		

        public SBL14304HP()
        {
        }

        public override UInt32[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        public override String[] ReadPast()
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
            // Passes the arguments to the base class; CalcHP_Core then reads the current record
            // and logic through REC() and LOGIC().
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
	    }


        /// <summary>
        /// ロジック計算本体
        /// </summary>
        override protected void CalcHP_Core()
        {
            //<<<<0-14304>>>>
            SBL_YUKOU_HI_TEN_LC( REC(), HokenDefined.ID_4,                  //対象科番号
                    0, 0, 0, 0, 0,
                    (uint)LOGIC(), 1 | HokenDefined.HALGO_NO_ID_CHECK ) ; //ロジック配列位置
        }
    }
}
