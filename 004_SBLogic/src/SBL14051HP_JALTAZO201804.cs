/*
 * Rule class for logic code 14051, built on SBLBaseHP_JALTAZO201804. It reports its code through
 * GetLogicsHP, requests no past data and uses the default phase. CalcHP only forwards to the base,
 * and CalcHP_Core holds the one class-specific check, which works on the current record.
 */
namespace SBLogic
{
	using System;
	using System.Windows.Forms;
	using SBLBase;
	using SailBoatLib;

	/// <summary>
	///		SBL14051 の概要の説明です。
	/// </summary>
	public class SBL14051HP_JALTAZO201804 : SBLBase.SBLBaseHP_JALTAZO201804
    , SBLBase.ISBLogicHP
	{

		//-- データメンバ --
		private string[] MyLogic = new string[] { "0-14051" };
		/// <summary>
		/// Empty, so no earlier-period records are requested for this check.
		/// </summary>
		private string[] MyReadPast = new string[] { };
		private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

		/// <summary>
		/// 
		/// </summary>
		public SBL14051HP_JALTAZO201804()
			: base()
		{
		}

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

		public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		/// <summary>
		/// rec and logic come from the base. When IS_TAIIN_DAY(rec) is true nothing is changed
		/// here, so whatever state the record already has stands.
		/// </summary>
		protected override void CalcHP_Core()
		{
			/* 対象日でない場合 */
			if (!IS_TAIIN_DAY(rec))
			{
				/* 無効にする */
				SBL_JYOUTAI_KETUSTEI(rec, logic, SBLBase.HokenDefined.HO_MUKOU);
			}
		}
	}
}
