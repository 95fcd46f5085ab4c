/*
 * Handles logic code 0-5555. It looks for a record with code 14227 and, if one exists, calls
 * SBL_SANTEI with the current record first, the found record second, the current logic code and
 * the current record's master points.
 */
using System;
using System.Runtime.InteropServices;

using SBLBase;


namespace SBLogic
{
    [Guid("36A706E9-F9DA-4cf1-A584-1FC6251B836C")]
    [ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]

    public class SBL5555HP : SBLBaseHP, ISBLogicHP
    {
		#region ISBLogic 実装

        private string[] MyLogic = new string[] { "0-5555" };
        private string[] MyReadPast = { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL5555HP() : base() { }

        public override uint[] GetLogicsHP() { return ParseMyLogic(MyLogic); }
        public override string[] ReadPast()     { return MyReadPast; }
		public override void Init(object[] oVT)
		{
			base.Init (oVT);
		}

		public override long STARTDATE() { return base.STARTDATE(); }
		public override long ENDDATE()   { return base.ENDDATE(); }
		public override short SBPhase()  { return MySBPhase; }
		public override void CalcHP(int AlgoHandle , int AlgoRec , int Algologic , int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		protected override void CalcHP_Core() 
		{
			int pair = 0;
			pair = SBL_SEARCH_1_BY_LC(rec, 14227U, 6);
			HOKEN_IF(HOKEN_EXIST(pair));
			// The argument order is the reverse of the 14164 and 4172 classes: rec comes first and
			// pair second, and the points are rec's, not pair's.
			SBL_SANTEI(rec, pair, logic, MASTER_TEN(rec),1);
			HOKEN_END_IF();
        }
		#endregion
    }
}
