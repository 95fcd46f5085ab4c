/*
 * For logic code 5788, charges the record's master points when three things hold: a code 6271
 * entry is found under R_1RAIIN, the calculation date lies between H2204_START_DATE and
 * KEISAN_END_DATE, and IS_TAIIN_DAY holds for this.rec. Within that date range and with 6271
 * present, a record failing IS_TAIIN_DAY is marked HO_MUKOU instead. MyReadPast is empty.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
	[Guid("D1E73374-9B37-4fec-BD36-448868B3690B")]
	[ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
	public class SBL5788HP : SBLBaseHP, ISBLogicHP
	{
		private string[] MyLogic = { "0-5788" };
		private string[] MyReadPast = {};

		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL5788HP()
		{
		}

		public override uint[] GetLogicsHP()
		{
			return this.ParseMyLogic(MyLogic);
		}
		public override string[] ReadPast()
		{
			return MyReadPast;
		}

		public override void Init(object[] oVT)
		{
			base.Init(oVT);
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
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}
		protected override void CalcHP_Core()
		{
			int P421 = CHECK_LC(HokenDefined.R_1RAIIN, 6271);

			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2204_START_DATE, HokenDefined.KEISAN_END_DATE)
				&& HOKEN_EXIST(P421));

				// The P421 test repeats the outer one, so within this block the choice rests on
				// IS_TAIIN_DAY alone.
				HOKEN_IF(IS_TAIIN_DAY(this.rec) && HOKEN_EXIST(P421));
					SANTEI_LOC((int)this.logic, this.rec, MASTER_TEN(this.rec), 1);
				HOKEN_ELSE();
					JYOUTAI_KETUSTEI_LOC(this.logic, this.rec, HokenDefined.HO_MUKOU);
					//データ破棄
				HOKEN_END_IF();
			HOKEN_END_IF();
		}
	}
}
