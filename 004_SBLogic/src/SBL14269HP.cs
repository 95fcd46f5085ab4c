/*
 * Billing logic for code 14269, declared without the public access and COM attributes that the
 * neighbouring classes carry. When the record's unit is 50, the volume sets the tier; any other
 * unit marks the item invalid.
 */
using System.Windows.Forms;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
	class SBL14269HP : SBLBaseHP, ISBLogicHP
	{
		//算定ロジック



		//すでに他の保険があるかをチェック
		private string[] MyLogic = { "0-14269" };//if naka
		private string[] MyReadPast = new string[0];
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;


		//override to include ISBLogic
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

			//回数単位数
			HOKEN_IF(hoken[rec].TANNI() == 50);
			// Tiers by volume: below 4 is tier 1, below 16 is tier 2, below 64 is tier 3, and
			// anything else is tier 4. For example, a volume of 10 gives tier 2 and a volume of 64
			// gives tier 4.
			HOKEN_IF(hoken[rec].VOLUME() < 4);
			// SET_HOKEN_SEQ2 stores the tier, and the same number picks the points passed to
			// SBL_SANTEI.
			SET_HOKEN_SEQ2(REC(), 1);
			SBL_SANTEI(REC(), REC(), logic, (int)GETTEN_CODE(hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), 1, 0d));
			HOKEN_ELSE_IF(hoken[rec].VOLUME() < 16);
			SET_HOKEN_SEQ2(REC(), 2);
			SBL_SANTEI(REC(), REC(), logic, (int)GETTEN_CODE(hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), 2, 0d));
			HOKEN_ELSE_IF(hoken[rec].VOLUME() < 64);
			SET_HOKEN_SEQ2(REC(), 3);
			SBL_SANTEI(REC(), REC(), logic, (int)GETTEN_CODE(hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), 3, 0d));
			HOKEN_ELSE();
			SET_HOKEN_SEQ2(REC(), 4);
			SBL_SANTEI(REC(), REC(), logic, (int)GETTEN_CODE(hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), 4, 0d));
			HOKEN_END_IF();
			HOKEN_ELSE();
			SBL_JYOUTAI_KETUSTEI(REC(), logic, HokenDefined.HO_MUKOU);
			HOKEN_END_IF();
		}


	}
}
