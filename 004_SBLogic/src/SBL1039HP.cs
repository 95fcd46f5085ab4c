/*
 * Registers logic 1039 with two past-record reads and chooses one of four calculations in
 * CalcHP_Core, testing date ranges from the newest start down. For dates in the H2404 range not
 * already taken by the H2804 test, SBL_SEARCH_BY_LC counts matches from the GET_KISANBI date. That
 * count decides between SBL_SANTEI and setting the item to HO_MUKOU. Older ranges use
 * SBL_SANTEI_CK or SBL_YUKOU_HI_TEN_LC. ReadPast's result depends on a global setting read on
 * every call.
 */
using System.Runtime.InteropServices;

using SailBoatLib;
using SBLBase;
using System;

namespace SBLogic
{
	[ClassInterface(ClassInterfaceType.None)]
    [Guid("cc970bab-f8c5-4120-97f1-7a18ae688cfe")]
	[AutomationProxy(false)]
	public class SBL1039HP : SBLBaseHP, ISBLogicHP
	{
		public SBL1039HP() : base(){ }


		string[] MyLogic = { "0-1039" };
		string[] MyReadPast = { "1039,月,2,1,1039,0,0,0,1",
								"5907,月,2,1,5907,0,0,0,1" };
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
		

		public override uint[] GetLogicsHP()
		{
			return ParseMyLogic(MyLogic);
		}

		public override string[] ReadPast()
		{
			// When the flag is 1, a fresh array is built on every call, and each entry is the
			// matching MyReadPast entry with ",2" appended; any other value returns the shared
			// MyReadPast array itself.
			if (HokenDefined.GS.SBL_RECURSIVE_READPAST_2MONTH2TIME == 1)
			{
				return new string[]{	"1039,月,2,1,1039,0,0,0,1,2",
										"5907,月,2,1,5907,0,0,0,1,2" };
			} else {
				return MyReadPast;
			}
		}
		public override void Init(object[] oVT)
		{
			base.Init(oVT);		// フレームワーク内では、かならずコール
			// ここから↓はロジック固有の初期化処理
		}
		public override long STARTDATE()
		{
			// ここには、対象とするレセプトの「開始日」を記載
			return base.STARTDATE();
		}
		public override long ENDDATE()
		{
			// ここには、対象とするレセプトの「終了日」を記載
			return base.ENDDATE();
		}
		public override short SBPhase()
		{
			return MySBPhase;
		}

		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);		// フレームワーク内では、かならずコール
		}
		protected override void CalcHP_Core()
		{
			// [1039][5907]
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), (int)HokenDefined.H2804_START_DATE, (int)HokenDefined.KEISAN_END_DATE));
				SBL_SANTEI(rec, rec, logic, MASTER_TEN(rec), 1);
			HOKEN_ELSE_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), (int)HokenDefined.H2404_START_DATE, (int)HokenDefined.KEISAN_END_DATE));
				// RecOut is typed as Array but holds five ints and goes in by ref, so the search
				// may fill or replace it; because HOKEN calls are plain calls, C# runs this search
				// even when the H2804 test matched.
				Array RecOut = new int[5];
				int Sdate = GET_KISANBI(rec, logic);
				int Kaisu = SBL_SEARCH_BY_LC(rec, logic, 2, Sdate, 80, 0, 208, 0, 0, 0, 0, 0, ref RecOut);
				// A Kaisu of 0 or 1 calculates normally; for example, a count of 2 or more sets
				// the item to HO_MUKOU.
				HOKEN_IF(Kaisu < 2);
					SBL_SANTEI(rec, rec, logic, MASTER_TEN(rec), 1);
				HOKEN_ELSE();
					SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);		// 対象外
				HOKEN_END_IF();
			HOKEN_ELSE_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), (int)HokenDefined.H14_START_DATE, (int)HokenDefined.KEISAN_END_DATE));
				SBL_SANTEI_CK( rec, 2, 0, 80, 0, 96,1,logic,0);
			HOKEN_ELSE();
				SBL_YUKOU_HI_TEN_LC(rec, 2, 0 ,80 ,0  ,96 ,0 ,logic, 1);
			HOKEN_END_IF();
		}
	}
}
