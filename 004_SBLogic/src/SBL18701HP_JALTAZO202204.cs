/*
 * Adds an age-based amount to the current record, for inpatients only. From the record's master
 * points it picks one of three handles and a multiplier: age 0 with at most 28 days first, then
 * under 3, then under 6. The rounded amount is added through KASAN_AND_SETLOC, and outpatients and
 * patients aged 6 or over get nothing.
 */
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
	public class SBL18701HP_JALTAZO202204 : SBLBaseHP_JALTAZO202204, ISBLogicHP
	{
		private string[] MyLogic = { "0-18701" };
		private string[] MyReadPast = { };
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL18701HP_JALTAZO202204()
			: base()
		{
		}

		public override short SBPhase()
		{
			return this.MySBPhase;
		}

		/// <summary>
		/// ロジック番号を返却
		/// </summary>
		/// <returns>ロジック番号配列</returns>
		public override uint[] GetLogicsHP()
		{
			return this.ParseMyLogic(this.MyLogic);
		}

		/// <summary>
		/// 過去レセ参照
		/// </summary>
		/// <returns>過去レセ参照設定配列</returns>
		public override string[] ReadPast()
		{
			return this.MyReadPast;
		}

		/// <summary>
		/// 算定ロジック本体
		/// </summary>
		protected override void CalcHP_Core()
		{
			int rec = this.REC();
			this.GetChildLogic();
			int newrec = 0;
			// Worked example: with 80 master points the brackets add R4SHA5NYU(240), R4SHA5NYU(80)
			// and R4SHA5NYU(40).
			int sankou = this.hoken[rec].MASTER_TEN();

			//入院ならすべての年齢
			HOKEN_IF(hoken[rec].IS_NYUIN());
				//新生児（生後28日以内）
				HOKEN_IF(hoken[rec].NENREI() == 0 && hoken[rec].NICHIREI() <= 28);
					int anshinDo0noHandle = 370;
					KASAN_AND_SETLOC(HokenDefined.CM_KASAN, anshinDo0noHandle, R4SHA5NYU(sankou * 3), ref newrec);
				//3歳未満
				HOKEN_ELSE_IF(hoken[rec].NENREI() < 3);
					// An age-0 patient past 28 days falls through to this bracket, because the
					// newborn test is checked first.
					int anshinDo1noHandle = 371;
					KASAN_AND_SETLOC(HokenDefined.CM_KASAN, anshinDo1noHandle, R4SHA5NYU(sankou * 1), ref newrec);
				//3歳以上6歳未満
				HOKEN_ELSE_IF(hoken[rec].NENREI() < 6);
					int anshinDo2noHandle = 372;
					KASAN_AND_SETLOC(HokenDefined.CM_KASAN, anshinDo2noHandle, R4SHA5NYU(sankou * .5), ref newrec);
				HOKEN_END_IF();
			HOKEN_END_IF();
		}
	}
}
