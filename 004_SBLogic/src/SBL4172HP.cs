/*
 * Handles logic code 0-4172. All its steps sit inside a marker tied to the calculation date
 * falling between H8_START_DATE and KEISAN_END_DATE. Inside that marker, a 5357 record, if found,
 * is passed to SBL_SANTEI, and the current logic code is passed to SET_PRITY_LC_INSHOHU.
 */
using System;
using System.Runtime.InteropServices;

using SBLBase;


namespace SBLogic
{
    [Guid("92882a51-3a1c-4225-806f-6ffd62d22a48")]
    [ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]

    public class SBL4172HP : SBLBaseHP, ISBLogicHP
    {
		#region ISBLogic 実装

        private string[] MyLogic = new string[] { "0-4172" };
        private string[] MyReadPast = { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL4172HP() : base() { }

        public override uint[] GetLogicsHP() { return ParseMyLogic(MyLogic); }
        public override string[] ReadPast()     { return MyReadPast; }
		public override void Init(object[] oVT)
		{
			base.Init (oVT);
		}

		public override long STARTDATE() { return base.STARTDATE(); }
		public override long ENDDATE()   { return base.ENDDATE();   }
		public override short SBPhase()  { return MySBPhase; }
		public override void CalcHP(int AlgoHandle , int AlgoRec , int Algologic , int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		protected override void CalcHP_Core() 
		{
			int pair = 0;
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H8_START_DATE, HokenDefined.KEISAN_END_DATE));
			pair = SBL_SEARCH_1_BY_LC(rec, 5357U, 6);
			HOKEN_IF(HOKEN_EXIST(pair));
			SBL_SANTEI(pair, rec, 5357U, hoken[pair].MASTER_TEN(),1);
			HOKEN_END_IF();
			// The array has two slots, but only slot 0 is set to logic. Slot 1 stays 0, and the
			// count passed is 1.
			uint[] cdArray = new uint[2];
			cdArray[0] = logic;
			SET_PRITY_LC_INSHOHU(cdArray,1);
			HOKEN_END_IF();
        }
		#endregion
	}
}
