/*
 * Handles thirteen logic codes in the 41xx range. Code 4156 stops early when a 4155 record is
 * found. For every code, if a 5279 record exists, GENNGAKU(0.5, 2) is called unless id_sum is
 * already positive and equal to half of id_14.
 */
using System;
using System.Runtime.InteropServices;

using SBLBase;


namespace SBLogic
{
    [Guid("6db6b6e2-c75b-486b-ac75-ff2df73d93cd")]
    [ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]

    public class SBL4151HP : SBLBaseHP, ISBLogicHP
    {
		#region ISBLogic 実装
		
        private string[] MyLogic = new string[] { "0-4151",
													"0-4155",
													"0-4156",
													"0-4161",
													"0-4163",
													"0-4165",
													"0-4169",
													"0-4171",
													"0-4173",
													"0-4174",
													"0-4175",
													"0-4176",
													"0-4177"};
        private string[] MyReadPast = { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL4151HP() : base() { }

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
			int pair =0;
			// Only 4156 runs this check. It uses search argument 8, not the 6 used below.
			if(logic == 4156)
			{
				if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 4155U, 8))) return;
			}
			pair=SBL_SEARCH_1_BY_LC(rec, 5279U, 6);
			if(HOKEN_EXIST(pair))
			{
				// Example: with id_14 = 100, an id_sum of 50 skips the call, while an id_sum of 0
				// or 100 triggers GENNGAKU.
				if( (hoken[rec].id_sum <= 0) || (hoken[rec].id_sum != hoken[rec].id_14 * 0.5) )
				{			
					GENNGAKU(0.5, 2);
				}
			}
		}
		#endregion
    }
}
