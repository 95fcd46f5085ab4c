/*
 * Handles logic code 0-1241. Its calculation step calls SBL_SANTEI with the current record as both
 * the first and the second record, the current logic code, that record's own master points and a
 * final argument of 1. It reads no past data, runs in the default phase and takes both dates from
 * the base class.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    [Guid("c79e2c0d-ea6a-477c-a3c1-809c83ca170a")]
    [ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]

    public class SBL1241HP : SBLBaseHP, ISBLogicHP
    {
		#region ISBLogic 実装
		
        private string[] MyLogic = new string[] { "0-1241" };
        private string[] MyReadPast = { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL1241HP() : base() { }

        public override uint[] GetLogicsHP() { return ParseMyLogic(MyLogic); }
        public override string[] ReadPast()     { return MyReadPast; }
		public override void Init(object[] oVT)
		{
			base.Init (oVT);
		}

		public override long STARTDATE() { return base.STARTDATE(); }
		public override long ENDDATE()   { return base.ENDDATE(); }
		public override short SBPhase()  { return MySBPhase; }
		/// <summary>
		/// CalcHP only forwards to the base; this class's own step is the CalcHP_Core override.
		/// </summary>
		public override void CalcHP(int AlgoHandle , int AlgoRec , int Algologic , int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		protected override void CalcHP_Core() 
		{
			SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);
        }
		#endregion
    }
}
