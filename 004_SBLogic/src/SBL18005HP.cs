/*
 * When logic 5559 is present on the current record, bills it at its own MASTER_TEN and marks logic
 * 18005 on the current record HO_YUKOU; otherwise nothing is billed or marked.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

//**************************************************
//　AI特任　レセ摘要欄文書番号印字
//**************************************************
namespace SBLogic
{
	//********************
	//	18005 のHPSB
	//********************
	[Guid("9E707026-657F-4c0a-A925-D63CE7D62E88")]
	[AutomationProxy(false)]
	[ClassInterface(ClassInterfaceType.None)]
	public class SBL18005HP : SBLBase.SBLBaseHP, ISBLogicHP
	{
		//	提供ロジック定義
		private string[] MyLogic = new string[]{ "0-18005" };
		/// <summary>
		/// Only 18005 is served, and ReadPast is empty, so no earlier billing is requested.
		/// </summary>
		public override UInt32[] GetLogicsHP() { return ParseMyLogic(MyLogic); }

		//	過去の算定状況読み込みを要求するロジック定義
		private string[] MyReadPast = {};
		public override string[] ReadPast() { return MyReadPast; }

		// 開始終了日付
		public override void Init(Object[] oVT)
		{
			base.Init(oVT);
		}
		public override long STARTDATE(){ return base.STARTDATE();}
		public override long ENDDATE(){ return base.ENDDATE();}

		// フェーズ定義
		private Int16 MySBPhase = (Int16)HokenDefined.SBPHASE_DEFAULT;
		public override Int16 SBPhase(){  return  MySBPhase; }

		public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		//****************************
		//	HP1用算定ロジック
		//****************************
		protected override void CalcHP_Core()
		{
			Int32	kbn = SBL_SEARCH_1_BY_LC( rec,5559,6,0,0,0,0,0,0,0,0,0);

			HOKEN_IF( HOKEN_EXIST(kbn));
				// The 5559 record is the target and rec is the source, and the points come from
				// hoken[kbn], not hoken[rec].
				SBL_SANTEI(kbn,rec,5559,hoken[kbn].MASTER_TEN(),1);
				// 18005 itself gets no points, only the HO_YUKOU state.
				SBL_JYOUTAI_KETUSTEI(rec,logic , HokenDefined.HO_YUKOU);
			HOKEN_END_IF();
		}
	}
}
