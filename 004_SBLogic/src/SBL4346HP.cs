/*
 * Marks the current record HO_MUKOU for logic 4346 when any one of three checks fails. Those
 * checks are the H8 date range, the presence of a 6083 search hit, and IS_GAIRAI. Every other
 * member returns its own fields or forwards to SBLBaseHP.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;


namespace SBLogic
{
    [Guid("328755d1-66bd-48fd-b2f6-d856a61e4382")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4346HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
	{
		private string[] MyLogic		= {"0-4346"};
		private string[] MyReadPast	= {};
		private short MySBPhase		= SBLBase.HokenDefined.SBPHASE_DEFAULT;
		public SBL4346HP()
		{
		}

		#region ISBLogicHP メンバ

		public override uint[] GetLogicsHP()
		{
			return ParseMyLogic(MyLogic);
		}

		public override string[] ReadPast()
		{
			return MyReadPast;
		}

		public override void Init(object[] oVT)
		{
			base.Init (oVT);
		}

		public override long STARTDATE()
		{
			return base.STARTDATE();
		}

		public override long ENDDATE()
		{
			return base.ENDDATE();
		}

		public override short SBPhase()
		{
			return MySBPhase;
		}

		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP (AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}
		#endregion

		protected override void CalcHP_Core()
		{
			// Any single failing check is enough. For example, a record in the date range with a
			// 6083 hit is still marked when IS_GAIRAI is false.
			HOKEN_IF(!CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),SBLBase.HokenDefined.H8_START_DATE,SBLBase.HokenDefined.KEISAN_END_DATE) || !HOKEN_EXIST(SBL_SEARCH_1_BY_LC( rec, 6083, 6, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) || !hoken[rec].IS_GAIRAI() );
			SBL_JYOUTAI_KETUSTEI( rec, logic, SBLBase.HokenDefined.HO_MUKOU);
			HOKEN_END_IF();
		}
	}
}
