/*
 * Handles logic code 0-14098 in the SBLBaseHP_JALTAZO201804 family. Its calculation step is empty,
 * so what it adds is one past-read spec and a start date taken from STARTDATE_201804.
 */
using System.Runtime.InteropServices;

using SBLBase;


namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]

    public class SBL14098HP_JALTAZO201804 : SBLBaseHP_JALTAZO201804, ISBLogicHP
    {
		#region ISBLogic 実装

        private string[] MyLogic = new string[] { "0-14098"};
		/// <summary>
		/// ReadPast returns this comma-separated spec unchanged, and the base reads it field by
		/// field.
		/// </summary>
		private string[] MyReadPast = { 
													"14098,月,3,1,16605,0,0,0,1",
												 };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL14098HP_JALTAZO201804() : base() { }

        public override uint[] GetLogicsHP() { return ParseMyLogic(MyLogic); }
        public override string[] ReadPast()     { return MyReadPast; }
		public override void Init(object[] oVT)
		{
			base.Init (oVT);
		}

		/// <summary>
		/// Only the start date differs from the base; the end date is still the inherited one.
		/// </summary>
		public override long STARTDATE() { return STARTDATE_201804; }
		public override long ENDDATE()   { return base.ENDDATE(); }
		public override short SBPhase()  { return MySBPhase; }
		public override void CalcHP(int AlgoHandle , int AlgoRec , int Algologic , int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		/// <summary>
		/// An empty body means CalcHP adds no step of its own for this code.
		/// </summary>
		protected override void CalcHP_Core()
		{
		}
		#endregion
    }
}
