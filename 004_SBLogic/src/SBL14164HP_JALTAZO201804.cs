/*
 * Handles logic code 0-14164. The current record is passed to SBL_SANTEI on one branch and has its
 * state set with HO_MUKOU on the other. A record with code 16616 is then looked up, and if one
 * exists it is passed to SBL_SANTEI under code 16616.
 */
using System.Runtime.InteropServices;

using SBLBase;


namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]

    public class SBL14164HP_JALTAZO201804 : SBLBaseHP_JALTAZO201804, ISBLogicHP
    {
		#region ISBLogic 実装

        private string[] MyLogic = new string[] { "0-14164"};
		private string[] MyReadPast = { 
												 };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL14164HP_JALTAZO201804() : base() { }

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
			// C# runs every call below in order. HOKEN_IF, HOKEN_ELSE and HOKEN_END_IF are
			// ordinary method calls that mark branches, not language control flow.
			HOKEN_IF(IS_GAIRAI(rec));
			SBL_SANTEI(rec,rec,logic,MASTER_TEN(rec), 1);
			HOKEN_ELSE();
			SBL_JYOUTAI_KETUSTEI(rec,logic,HokenDefined.HO_MUKOU);
			HOKEN_END_IF();
			// pair holds whatever index SBL_SEARCH_1_BY_LC returns for code 16616. HOKEN_EXIST
			// then decides whether it names a record.
			pair=SBL_SEARCH_1_BY_LC(rec, 16616U, 6);
			HOKEN_IF(HOKEN_EXIST(pair));
			SBL_SANTEI(pair, rec, 16616U, hoken[pair].MASTER_TEN(),1);
			HOKEN_END_IF();
        }
		#endregion
    }
}
