/*
 * Records logic 4205 at one of four point values, chosen by whether code 1642 is found from the
 * current record and whether a count of this logic's entries is below four. Its past-data list
 * names 4205 and 1642, the two codes CalcHP_Core looks up.
 */
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
	/// <summary>
	/// SBL4205 摘要の説明
	/// </summary>
	[GuidAttribute( "08c08145-9663-43c4-9dde-f36b4574a30b" ), ClassInterface( ClassInterfaceType.None ), AutomationProxy( false )]
	public class SBL4205HP : SBLBaseHP, ISBLogicHP
	{

		//この算定式格納用
		private string[] MyLogic = { "0-4205" };

		//過去情報として見る必要があるもの
		private string[] MyReadPast = { 
										  "4205,週,0,1,4205,0,0,0,1"
										  ,"4205,月,0,1,1642,0,0,0,1"
									  };

		//SBフェーズ
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;


		public SBL4205HP()
		{
		}

		public override uint[] GetLogicsHP()
		{
			//親クラスのメソッドを呼んで、配列(uint)に変換したものを出力
			return ParseMyLogic( MyLogic );
		}

		public override string[] ReadPast()
		{
			return MyReadPast;
		}

		//初期処理：countextよりＶＴにセットされている変数をpublicに解析する。
		public override void Init( object[] oVT )
		{
			base.Init( oVT );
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


		public override void CalcHP( int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf )
		{
			base.CalcHP( AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf );

		}

		protected override void CalcHP_Core()
		{
			int cntCad;
			float cntLogic;
			// cntCad gets the count that both cntCad < 4 tests use. The group 1, 3, 0, 112 sits
			// beside the 週 entry for 4205, and the 1642 search below uses 2, 0, 80, 0, 96 beside
			// its 月 entry.
			SBL_COUNT_SUM_LC( rec, new uint[] { logic, 0 }, 1, 3, 0, 112, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, out cntCad, out cntLogic );

			HOKEN_IF( HOKEN_NOT_EXIST( SBL_SEARCH_1_BY_LC( rec, 1642, 2, 0, 80, 0, 96, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0 ) ) );
			HOKEN_IF( cntCad < 4 );
			// The variant number given to GETTEN is chosen as follows: 1642 missing with cntCad 3
			// gives 1, and missing with 4 or more gives 2. 1642 found with 3 gives 3, and found
			// with 5 gives 4. HOKEN_IF and its partners are plain method calls, so C# still
			// evaluates all four GETTEN calls.
			SBL_SANTEI( rec, rec, logic, (int)GETTEN( rec, 4205, 35, 1064, 1,  HokenDefined.TEN_ROU_MAKKISINRYO11() ), 1 );
			HOKEN_ELSE();
			SBL_SANTEI( rec, rec, logic, (int)GETTEN( rec, 4205, 35, 1064, 2,  HokenDefined.TEN_ROU_MAKKISINRYO12() ), 1 );
			HOKEN_END_IF();
			HOKEN_ELSE();//それ以外
			HOKEN_IF( cntCad < 4 );
			SBL_SANTEI( rec, rec, logic, (int)GETTEN( rec, 4205, 35, 1064, 3, HokenDefined.TEN_ROU_MAKKISINRYO21() ), 1 );
			HOKEN_ELSE();
			SBL_SANTEI( rec, rec, logic, (int)GETTEN( rec, 4205, 35, 1064, 4, HokenDefined.TEN_ROU_MAKKISINRYO22() ), 1 );
			HOKEN_END_IF();
			HOKEN_END_IF();

		}
	}
}
