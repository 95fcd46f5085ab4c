/*
 * Registers one logic code and one past-calculation lookup row with the base class, then prices
 * the current record. For hour-unit records, the points come from GETTEN_LOC: slot 2 at six hours
 * or more, slot 1 below that. Other records take the master points. The chosen value goes to
 * SBL_SANTEI_CK.
 */
using System;


using SBLBase;

namespace SBLogic
{
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None), System.Runtime.InteropServices.Guid("289de7a9-fd90-426a-9383-362f5723bc53"), System.Runtime.InteropServices.AutomationProxy(false)]
	public class SBL4324HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
	{
		// 算定回数のないロジック
		private string[] MyLogic = { "0-4324" };

		// 前回算定日参照用テーブル
		private string[] MyReadPast = {
				"4324,日,0,1,4324,0,0,0,1"
		};

        private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL4324HP()
		{
		}

		public override uint[] GetLogicsHP()
		{
			// The base class turns the logic strings into numeric codes.
			return base.ParseMyLogic(this.MyLogic);
		}

		public override string[] ReadPast()
		{
			return this.MyReadPast;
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

		public override Int16 SBPhase()
		{
			// 改定対応につき定数化
			return (Int16)this.MySBPhase;
		}

		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		protected override void CalcHP_Core()
        {
			int p = 0;


			// These IF, ELSE and END_IF calls must stay paired, because the six-hour test nests
			// inside the hour-unit branch.
			this.HOKEN_IF(hoken[rec].TANI_HOUR());

			// 診療時間　６時間以上
			this.HOKEN_IF(hoken[rec].SHOCHI_JIKAN() >= 6);

			this.SET_NUM(ref p, (int)GETTEN_LOC(rec, 2, HokenDefined.TEN_ROU_DAYKEA2_2()));

			this.HOKEN_ELSE();

			// 診療時間　６時間未満
			this.SET_NUM(ref p, (int)GETTEN_LOC(rec, 1, HokenDefined.TEN_ROU_DAYKEA2_1()));

			this.HOKEN_END_IF();

			this.HOKEN_ELSE();

			this.SET_NUM(ref p, hoken[rec].MASTER_TEN());

			this.HOKEN_END_IF();


			// Passes p, the points chosen above, together with the logic code.
			SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, p);
		}
	}
}
