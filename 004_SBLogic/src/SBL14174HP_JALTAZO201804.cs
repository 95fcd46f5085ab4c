/*
 * Handles logic code 0-14174. No points are passed to SBL_SANTEI. The only step looks for a record
 * with code 16620 and, if one exists, copies a value from GETDENCD_LOC into the current record
 * through SET_HOKEN_KU_DENCD.
 */
using System.Runtime.InteropServices;

using SBLBase;


namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]

    public class SBL14174HP_JALTAZO201804 : SBLBaseHP_JALTAZO201804, ISBLogicHP
    {
		#region ISBLogic 実装

        private string[] MyLogic = new string[] { "0-14174"};
		/// <summary>
		/// The past-read spec names this class's own code 14174 in both its first and its fifth
		/// field.
		/// </summary>
		private string[] MyReadPast = { 
													"14174,週,0,1,14174,0,0,0,1",
												 };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL14174HP_JALTAZO201804() : base() { }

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
			// The search argument 6 matches the one the 14164 and 5555 classes use for their
			// searches.
			pair=SBL_SEARCH_1_BY_LC(rec, 16620U, 6);
			HOKEN_IF(HOKEN_EXIST(pair));
			// The value comes from GETDENCD_LOC on the current record with argument 1, not from
			// the found pair, which is only tested for existence.
			SET_HOKEN_KU_DENCD(rec,GETDENCD_LOC(rec, 1));
			HOKEN_END_IF();
        }
		#endregion
    }
}
