/*
 * Decides which items found from the current record for logic 4215 are recorded with it: 5336,
 * 5396, 5497, 5530, 5531, 5532, 5533 and 14275. It then adds one entry chosen by IS_YAKAN_SOUCHOU
 * or IS_SHINYA. CalcHP_Core runs as a straight sequence of search, test and SBL_SANTEI or
 * SBL_SANTEI_CK blocks. A single check for code 14900 at the start sets the location values in all
 * of them, and MuKouRec and cntLogic are reused between blocks.
 */
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
	/// <summary>
	/// SBL4215 摘要の説明
	/// </summary>
	[ GuidAttribute("ED655F88-0ED6-4ef5-A61E-E56F082498C7") , ClassInterface(ClassInterfaceType.None), AutomationProxy(false)] 
	public class SBL4215HP : SBLBaseHP, ISBLogicHP
	{

		//この算定式格納用
		private string[] MyLogic = {"0-4215"};

		//過去情報として見る必要があるもの
		private string[] MyReadPast = { 
										  "4215,週,2,1,4215,0,0,0,1"
										  ,"4215,週,0,1,5530,0,0,0,1"
										  ,"4215,月,0,1,5531,0,0,0,1"
										  ,"4215,月,0,1,5532,0,0,0,1"
										  ,"4215,月,0,1,5533,0,0,0,1"
										  ,"4215,週,0,1,14275,0,0,0,1"
									  };

		//SBフェーズ
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;


		public SBL4215HP()
		{
		}

		public override uint[] GetLogicsHP()
		{
			//親クラスのメソッドを呼んで、配列(uint)に変換したものを出力
			return ParseMyLogic( MyLogic );
		}

		public override string[] ReadPast()
		{
			// The 週 entries, 5530 and 14275, match the SBL_SANTEI_CK calls below that pass 3, 0,
			// 112, 0, 128. The 月 entries, 5531 to 5533, match the calls that pass 2, 0, 80, 0, 96.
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
			bool chkCad_Exist;
			int cntLogic;
			float sumLogic;

			int MuKouRec;
			
			// Read once here so that every SETDENCD_LOC and SET_HOKEN_SEQ2 call below follows the
			// same answer.
			chkCad_Exist = HOKEN_EXIST( SBL_SEARCH_1_BY_LC( rec, 14900, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0 ) ); //認知症患者ケアマネ連携加算が算定済みか

			MuKouRec = SBL_SEARCH_1_BY_LC( rec, 5336, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0 );	//認知症治療病棟１を受けている患者に対する療養・在宅ケアを推進するための区分の確認
			// HOKEN_IF, HOKEN_ELSE and HOKEN_END_IF are ordinary method calls, so C# evaluates
			// every call between them and each HOKEN_IF needs its own HOKEN_END_IF. This test also
			// fails whenever the status of rec has the HO_MUKOU bit set.
			HOKEN_IF( HOKEN_EXIST( MuKouRec ) && (CK_HOKEN_REC_STATUS( rec ) & HokenDefined.HO_MUKOU) == 0 );
			HOKEN_IF( CHECK_KEISAN_HANNI( GET_KEISAN_DATE(), 0, HokenDefined.H1804_START_DATE ) );//2018年3月31日までの場合
			SBL_SANTEI( MuKouRec, rec, 5336, hoken[MuKouRec].MASTER_TEN(), 5 );
			HOKEN_ELSE();//2018年４月１日以降の場合
			// cntLogic gets the count of this logic's entries. cntCad, despite its name, holds a
			// search result for 6170 and is only tested with HOKEN_EXIST.
			SBL_COUNT_SUM_LC( rec, new uint[]{ logic, 0 }, 1, 3, -2, 0, 0, 0, 0, out cntLogic, out sumLogic );
			cntCad = SBL_SEARCH_1_BY_LC( rec, 6170, 3, -1, 112, 0, 0, 0, 0, 0, 0, 0 );
			// Example: cntLogic 2, with 6170 found and the date before H2004_START_DATE, records
			// the fixed 1500 at location 2. cntLogic 3 with 6170 missing takes the GETTEN_CODE
			// value instead. cntLogic 1 records nothing for 5336 in this branch.
			HOKEN_IF( cntLogic >= 2 && HOKEN_EXIST( cntCad ) && CHECK_KEISAN_HANNI( GET_KEISAN_DATE(), 0, HokenDefined.H2004_START_DATE ) );
			SBL_SANTEI( MuKouRec, rec, 5336, 1500, 5 );
			SETDENCD_LOC( MuKouRec, 2 );
			HOKEN_ELSE_IF( cntLogic >= 2 );
			SBL_SANTEI( MuKouRec, rec, 5336, (int)GETTEN_CODE( hoken[MuKouRec].SHOCHI_ID3(), hoken[MuKouRec].SHOCHI_NCODE(), 2, 0 ), 5 );
			SETDENCD_LOC( MuKouRec, 2 );//項３　イ⇒ロ
			// Location 3 replaces the 2 set just above, and only within the cntLogic >= 2 branch.
			HOKEN_IF( chkCad_Exist );//かつ「認知症患者ケアマネ連携加算」を算定済みの場合
			SETDENCD_LOC( MuKouRec, 3 );//項３　イ⇒ロ_再診ケアマネ連携指導の場合
			HOKEN_END_IF();
			HOKEN_END_IF();
			HOKEN_END_IF();
			HOKEN_END_IF();


			// The two ranges meet at H1604_START_DATE. In the later one 5497 is tried before 5396,
			// so when both are found only 5497 is recorded.
			HOKEN_IF( CHECK_KEISAN_HANNI( GET_KEISAN_DATE(), HokenDefined.H12_START_DATE, HokenDefined.H1604_START_DATE ) );
			MuKouRec = SBL_SEARCH_1_BY_LC( rec, 5396, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0 );
			HOKEN_IF( HOKEN_EXIST( MuKouRec ) );
			SBL_SANTEI( MuKouRec, rec, 5396, hoken[MuKouRec].MASTER_TEN(), 5 );
			HOKEN_END_IF();
			HOKEN_ELSE_IF( CHECK_KEISAN_HANNI( GET_KEISAN_DATE(), HokenDefined.H1604_START_DATE, HokenDefined.KEISAN_END_DATE ) );
			int MukouShiha = SBL_SEARCH_1_BY_LC( rec, 5497, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0 );
			MuKouRec = SBL_SEARCH_1_BY_LC( rec, 5396, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0 );

			HOKEN_IF( HOKEN_EXIST( MukouShiha ) );
			SBL_SANTEI( MukouShiha, rec, 5497, hoken[MukouShiha].MASTER_TEN(), 5 );
			HOKEN_IF( chkCad_Exist );
			SETDENCD_LOC( MukouShiha, 1 ); //項３　ア
			HOKEN_END_IF();
			HOKEN_ELSE_IF( HOKEN_EXIST( MuKouRec ) );
			SBL_SANTEI( MuKouRec, rec, 5396, hoken[MuKouRec].MASTER_TEN(), 5 );
			HOKEN_IF( chkCad_Exist );
			SETDENCD_LOC( MuKouRec, 1 ); //項３　ア
			HOKEN_END_IF();
			HOKEN_ELSE();
			// When neither code was found above, both are searched again with 4. Each is recorded
			// only if a further search from its own record finds this logic.
			MukouShiha = SBL_SEARCH_1_BY_LC( rec, 5497, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0 );
			MuKouRec = SBL_SEARCH_1_BY_LC( rec, 5396, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0 );
			// cntLogic still holds the count from SBL_COUNT_SUM_LC. It is reset here so that the
			// HOKEN_EXIST test below cannot pass on that old count.
			cntLogic = HokenDefined.NOT_EXIST;

			HOKEN_IF( HOKEN_EXIST( MukouShiha ) );
			SET_NUM( ref cntLogic, SBL_SEARCH_1_BY_LC( MukouShiha, logic, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0 ) );
			HOKEN_END_IF();
			HOKEN_IF( HOKEN_EXIST( MukouShiha ) && HOKEN_EXIST( cntLogic ) );
			SBL_SANTEI( MukouShiha, rec, 5497, hoken[MukouShiha].MASTER_TEN(), 5 );
			HOKEN_IF( chkCad_Exist );
			SETDENCD_LOC( MukouShiha, 1 ); //項３　ア
			HOKEN_END_IF();
			HOKEN_ELSE();
			cntLogic = HokenDefined.NOT_EXIST;
			HOKEN_IF( HOKEN_EXIST( MuKouRec ) );
			SET_NUM( ref cntLogic, SBL_SEARCH_1_BY_LC( MuKouRec, logic, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0 ) );

			HOKEN_END_IF();
			HOKEN_IF( HOKEN_EXIST( MuKouRec ) && HOKEN_EXIST( cntLogic ) );
			SBL_SANTEI( MuKouRec, rec, 5396, hoken[MuKouRec].MASTER_TEN(), 5 );
			HOKEN_IF( chkCad_Exist );
			SETDENCD_LOC( MuKouRec, 1 );
			HOKEN_END_IF();
			HOKEN_END_IF();
			HOKEN_END_IF();
			HOKEN_END_IF();
			HOKEN_END_IF();

			MuKouRec = SBL_SEARCH_1_BY_LC( rec, 5530, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0 );
			HOKEN_IF( HOKEN_EXIST( MuKouRec ) );
			SBL_SANTEI_CK( MuKouRec, 3, 0, 112, 0, 128, 1, 5530, hoken[MuKouRec].MASTER_TEN() );
			HOKEN_IF( chkCad_Exist );
			SETDENCD_LOC( MuKouRec, 1 ); //項３　ア
			HOKEN_END_IF();
			HOKEN_END_IF();

			MuKouRec = SBL_SEARCH_1_BY_LC( rec, 14275, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0 );
			HOKEN_IF( HOKEN_EXIST( MuKouRec ) );
			SBL_SANTEI_CK( MuKouRec, 3, 0, 112, 0, 128, 3, 14275, hoken[MuKouRec].MASTER_TEN() );
			HOKEN_IF( chkCad_Exist );
			SETDENCD_LOC( MuKouRec, 1 ); //項３　ア
			HOKEN_END_IF();
			HOKEN_END_IF();
			MuKouRec = SBL_SEARCH_1_BY_LC( rec, 5531, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0 );
			HOKEN_IF( HOKEN_EXIST( MuKouRec ) );
			SBL_SANTEI_CK( MuKouRec, 2, 0, 80, 0, 96, 1, 5531, hoken[MuKouRec].MASTER_TEN() );
			HOKEN_IF( chkCad_Exist );
			SETDENCD_LOC( MuKouRec, 1 ); //項３　ア
			HOKEN_END_IF();
			HOKEN_END_IF();

			MuKouRec = SBL_SEARCH_1_BY_LC( rec, 5532, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0 );
			HOKEN_IF( HOKEN_EXIST( MuKouRec ) );
			SBL_SANTEI_CK( MuKouRec, 2, 0, 80, 0, 96, 2, 5532, hoken[MuKouRec].MASTER_TEN() );
			HOKEN_IF( chkCad_Exist );
			SETDENCD_LOC( MuKouRec, 1 ); //項３　ア
			HOKEN_END_IF();
			HOKEN_END_IF();

			MuKouRec = SBL_SEARCH_1_BY_LC( rec, 5533, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0 );
			// Of these blocks, only the one for 5533 also needs ROUJIN_HOKEN_REC or
			// SEIHO_AGE70OVER_REC to hold for rec.
			HOKEN_IF( HOKEN_EXIST( MuKouRec ) && (ROUJIN_HOKEN_REC( rec ) || SEIHO_AGE70OVER_REC( rec )) );
			SBL_SANTEI_CK( MuKouRec, 2, 0, 80, 0, 96, 1, 5533, hoken[MuKouRec].MASTER_TEN() );
			HOKEN_IF( chkCad_Exist );
			SETDENCD_LOC( MuKouRec, 1 ); //項３　ア
			HOKEN_END_IF();
			HOKEN_END_IF();



			//包括検査の優先順位を計算しておく。
			SET_PRITY_LC_INSHOHU( new uint[] { logic, 0 }, 1 );


			// IS_YAKAN_SOUCHOU is tested first, so a record for which both tests hold gets only
			// that addition. KASAN_AND_SETLOC writes into MuKouRec through ref, replacing the 5533
			// search result, and SET_HOKEN_SEQ2 then uses that record.
			HOKEN_IF( CHECK_KEISAN_HANNI( GET_KEISAN_DATE(), HokenDefined.H2404_START_DATE, HokenDefined.KEISAN_END_DATE ) );
			HOKEN_IF( hoken[rec].IS_YAKAN_SOUCHOU() );
			KASAN_AND_SETLOC( HokenDefined.CM_KASAN, HokenDefined.CM_ZAITAKU_YAKANSOCHO, (double)GETTEN_CODE( HokenDefined.CM_KASAN, HokenDefined.CM_ZAITAKU_YAKANSOCHO, 0, 0 ), ref MuKouRec );
			HOKEN_IF( chkCad_Exist );
			SET_HOKEN_SEQ2( MuKouRec, 1 ); //項３　ア
			HOKEN_END_IF();
			HOKEN_ELSE_IF( hoken[rec].IS_SHINYA() );
			KASAN_AND_SETLOC( HokenDefined.CM_KASAN, HokenDefined.CM_ZAITAKU_SHINYA, (double)GETTEN_CODE( HokenDefined.CM_KASAN, HokenDefined.CM_ZAITAKU_SHINYA, 0, 0 ), ref MuKouRec );
			HOKEN_IF( chkCad_Exist );
			SET_HOKEN_SEQ2( MuKouRec, 1 ); //項３　ア
			HOKEN_END_IF();
			HOKEN_END_IF();
			HOKEN_END_IF();
		}

	}
}
