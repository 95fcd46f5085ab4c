/*
 * Computes the inpatient basic-fee points for logics 4541–4546, keeping a working score in rec1
 * and a reference score in ten. CalcHP_Core applies date-dependent deductions and reductions, and
 * scaling for claims passing HOKEN_HOUBETSU_isRousai. It then applies stay-length adjustments
 * whose amounts depend on the logic group and calculation period, and
 * cm_H14_Over180DaysNyuinGengaku. Finally it records rec1 with SANTEI and appends a stay-length
 * label to the item name. Unless cm_Gaihaku returns true, it then runs a long fixed sequence of
 * cm_ add-on routines for the same record. Several steps reassign rec, so each later step works on
 * the record the earlier ones left.
 */
using System;

using System.Runtime.InteropServices;
using SailBoatLib;

using SBLBase;




using System.Windows.Forms;




namespace SBLogic
{
	/// <summary>
	/// 入院基通６　療養病床（新）のロジック
	/// parent : SBLBase.SBLBaseHP
	/// </summary>
	[ClassInterface( ClassInterfaceType.None ), Guid( "be2dde36-b81b-4647-ab58-a07c0d330609" ), AutomationProxy( false )]
	public class SBL4541HP: SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
	{
		#region "メンバ定義"
		// 障害者施設等入院基本料・ロジック配列
		private string[] MyLogic = { "0-4541", "0-4542", "0-4543", "0-4544", "0-4545", "0-4546" };
		/// <summary>
		/// Add-on code used with CM_KASAN for the stay-length amounts from H1804; GETTEN_CODE is
		/// given 712 and 207 with it, the same amounts written as literals for earlier periods.
		/// </summary>
		private static int NCODE_TOKUTEI_IPPAN_KIKAN = 241;
		private string[] MyReadPast = new string[ 0 ];
		// 審査用SB区分
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
		#endregion 

		public SBL4541HP() : base() 
		{
		}

		#region "定義したロジックの返却"
		public override uint[] GetLogicsHP()
		{
			return ParseMyLogic( MyLogic );
		}
		#endregion

		#region "定義した参照過去ロジックの返却"
		public override string[] ReadPast()
		{
			return MyReadPast;
		}
		#endregion

		#region "VTからの情報読込処理"
		public override void Init( object[] oVT )
		{
			base.Init( oVT );
		}
		#endregion

		#region "適用開始日・終了日の取得"
		/// <summary>
		/// 障害者施設等入院基本料：適用開始日付
		/// </summary>
		public override long STARTDATE()
		{
			return base.STARTDATE();
		}

		/// <summary>
		/// 障害者施設等入院基本料：適用終了日付
		/// </summary>
		public override long ENDDATE()
		{
			return base.ENDDATE();
		}
		/// <summary>
		/// 障害者施設等入院基本料：SB区分 審査が必要る場合は設定を行う
		/// </summary>
		public override short SBPhase()
		{
			return MySBPhase;
		}
		#endregion

		#region "外部エントリポイント/CalcHP"
		public override void CalcHP( int AlgoHandle,
									 int AlgoRec,
									 int Algologic,
									 int Algo_Hoken_if_buf
									)
		{
			base.CalcHP( AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf );
		}
		#endregion

		#region "ロジック計算処理"
		protected override void CalcHP_Core()
		{
			// カルテコード変数
			int ct = 0;

			string strHikaku = "";
			Int32 nNyuinNisuu;
			Boolean hutaihouroujin14juu = false;

			Int32 nSinseiji = 0;
			// Passed only to cm_NyuYouji_Youji_Kasan.
			Int32 nNyuu = HokenDefined.BYOINNYUIN_KASAN;
			// 4541 and 4544 share NYUINKIHONRYO_1, 4542 and 4545 share _2, 4543 and 4546 share _3;
			// nSinseiji goes to the newborn and nursing-aid add-on routines.
			switch ( logic )
			{
				case 4541:
					nSinseiji = HokenDefined.NYUINKIHONRYO_1;
					break;
				case 4542:
					nSinseiji = HokenDefined.NYUINKIHONRYO_2;
					break;
				case 4543:
					nSinseiji = HokenDefined.NYUINKIHONRYO_3;
					break;
				case 4544:
					nSinseiji = HokenDefined.NYUINKIHONRYO_1;
					break;
				case 4545:
					nSinseiji = HokenDefined.NYUINKIHONRYO_2;
					break;
				case 4546:
					nSinseiji = HokenDefined.NYUINKIHONRYO_3;
					break;
			}
			int rec1 = 0;
			int ten = 0;
			// rec1 is the working score every later step adjusts; ten is a reference value that
			// only certain reductions update and that is passed to H22_KIHON_NYUUIN_GENSAN,
			// cm_H14_Over180DaysNyuinGengaku and cm_Gaihaku.
			SET_NUM( ref rec1, MASTER_TEN( rec ) );
			SET_NUM( ref ten, rec1 );

			// Before H1804 only, a 5376 record is deducted at its own master points and marked
			// calculated. If only 7116 exists, the fixed TEN_INNNAIKANSENBOUSHI amount is deducted
			// instead, and in either case logic 7116 is added. A 5377 record is deducted the same
			// way.
			HOKEN_IF( CHECK_KEISAN_HANNI( GET_KEISAN_DATE(), 0, HokenDefined.H1804_START_DATE ) );
			ct = LOCATE_LC( HokenDefined.R_1SHOHOU, 5376 );
			HOKEN_IF( HOKEN_EXIST( CHECK_LC( HokenDefined.R_1REC, 7116 ) ) || HOKEN_EXIST( ct ) );
			HOKEN_IF( HOKEN_EXIST( ct ) );
			SUB( ref rec1, MASTER_TEN( ct ) );
			SANTEI_LOC( 5376, ct, 0, 1 );
			HOKEN_ELSE();
			SUB( ref rec1, HokenDefined.TEN_INNNAIKANSENBOUSHI_MIJITSUSHI_GENZSAN );
			HOKEN_END_IF();
			ADD_LOGIC( ref rec1, 0, 7116 );
			HOKEN_END_IF();
			ct = LOCATE_LC( HokenDefined.R_1SHOHOU, 5377 );
			HOKEN_IF( HOKEN_EXIST( ct ) );
			SUB( ref rec1, MASTER_TEN( ct ) );
			SANTEI_LOC( 5377, ct, 0, 1 );
			HOKEN_END_IF();
			HOKEN_END_IF();

			SBL_NYUIN_GENGAKU( rec, ref rec1 );//入院時減額
			// ten follows the reduced score only when the global GS.SBL_NYUIN_GAIHAKU setting is
			// 1.
			HOKEN_IF( HokenDefined.GS.SBL_NYUIN_GAIHAKU == 1 && rec1 != ten );
			SET_NUM( ref ten, rec1 );
			HOKEN_END_IF();

			cm_H14NyuinGensan( rec, ref rec1 );
			// Snapshot so a change made by H22_KIHON_NYUUIN_GENSAN can be detected and copied into
			// ten.
			int rec2 = rec1;

			H22_KIHON_NYUUIN_GENSAN( rec, HO_FLAG(), ref rec1, ten );
			if ( rec2 != rec1 ) { ten = rec1; }

			HOKEN_IF( CHECK_KEISAN_HANNI( GET_KEISAN_DATE(), HokenDefined.H2404_START_DATE, HokenDefined.KEISAN_END_DATE ) );
			Boolean fugensan;
			Boolean ft;
			// fugensan and ft are reused after the stay-length block to append reduction notes to
			// strHikaku; add-ons 283 and 284 are skipped in Hoken7Mode.
			SBL_H24_NYUIN_GENGAKU( rec, ref rec1, logic, out fugensan, out ft );

			HOKEN_IF( fugensan && HokenDefined.Hoken7Mode == false );
			SBL_KASAN_AND_SETLOC( HokenDefined.CM_KASAN, 283, 0, ref ct, ref rec );
			HOKEN_END_IF();
			HOKEN_IF( ft && HokenDefined.Hoken7Mode == false );
			SBL_KASAN_AND_SETLOC( HokenDefined.CM_KASAN, 284, 0, ref ct, ref rec );
			HOKEN_END_IF();
			HOKEN_END_IF();
			// Before H1804 a 5378 record is deducted as well, and DENCD 2 is set on rec when
			// GETDENCD_LOC(rec, 2) is nonzero.
			HOKEN_IF( CHECK_KEISAN_HANNI( GET_KEISAN_DATE(), 0, HokenDefined.H1804_START_DATE ) );
			ct = LOCATE_LC( HokenDefined.R_1SHOHOU, 5378 );
			HOKEN_IF( HOKEN_EXIST( ct ) );
			SUB( ref rec1, MASTER_TEN( ct ) );
			SANTEI_LOC( 5378, ct, 0, 1 );
			HOKEN_IF( GETDENCD_LOC( rec, 2 ) != 0 );
			SETDENCD_LOC( rec, 2 );
			HOKEN_END_IF();
			HOKEN_END_IF();
			HOKEN_END_IF();
			// 入院期間計算
			Int32 nNyuinKikanStart;
			Int32 nNyuinKikanEnd;
			COUNT_NYUIN_KIKAN_NISUU( out nNyuinKikanStart, out nNyuinKikanEnd, out nNyuinNisuu );
			// Flags records passing ROUJIN_HOKEN_REC or SEIHO_AGE70OVER_REC whose stay exceeds 90
			// days; the flag later replaces rec1 and marks code 113/1478.
			HOKEN_IF( ( ROUJIN_HOKEN_REC( rec ) || SEIHO_AGE70OVER_REC( rec ) ) && nNyuinNisuu > 90 );
			SET_NUM( ref hutaihouroujin14juu, true );
			HOKEN_END_IF();
			//労災
			HOKEN_IF( HOKEN_HOUBETSU_isRousai( rec ) );
			HOKEN_IF( HOKEN_EXIST( SBL_SEARCH_1_BY_LC( rec, 18290, 8 ) ) );
			if ( HO_FLAG() ) hoken[ rec ].id_12 = rec1;

			HOKEN_ELSE();
			HOKEN_IF( nNyuinNisuu <= 14 );//入院期間が14日以内の患者
			SET_NUM( ref rec1, R4SHA5NYU( rec1 * 1.3 ) );
			KasanRousaiCode( ref rec, HokenDefined.CM_KASAN, HokenDefined.NCODE_KASAN_ROUSAI_NYUIN13, logic );
			HOKEN_ELSE();
			SET_NUM( ref rec1, R4SHA5NYU( rec1 * 1.01 ) );
			KasanRousaiCode( ref rec, HokenDefined.CM_KASAN, HokenDefined.NCODE_KASAN_ROUSAI_NYUIN101, logic );
			HOKEN_END_IF();
			HOKEN_END_IF();
			HOKEN_END_IF();
			// Before H1804 the adjustment depends on the logic group. 4541–4543 add 512 up to 14
			// days and 207 for 15–30 days, change nothing below 180, and subtract 50 from 180 days
			// on. 4544–4546 use 372, 167 and −30, so a 20-day stay under 4545 adds 167.
			HOKEN_IF( CHECK_KEISAN_HANNI( GET_KEISAN_DATE(), 0, HokenDefined.H1804_START_DATE ) );
			HOKEN_IF( logic >= 4541 && logic <= 4543 );
			HOKEN_IF( nNyuinNisuu <= 14 );
			ADD( ref rec1, 512 );
			HOKEN_IF( GETDENCD_CODE( HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_T_IPPAN1_14DAYS, 0 ) != 0 );
			KASAN_AND_SETLOC( HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_T_IPPAN1_14DAYS, 0, ref ct );
			if ( HO_FLAG() ) rec = REC();//算定した場合　明細書用レコードも変わるので,変更を反映する
			HOKEN_END_IF();
			SET_NUM( ref strHikaku, "14日以内" );
			HOKEN_ELSE_IF( nNyuinNisuu <= 30 );//>=15日以上30日以下
			ADD( ref rec1, 207 );
			HOKEN_IF( GETDENCD_CODE( HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_T_IPPAN1_30DAYS, 0 ) != 0 );
			KASAN_AND_SETLOC( HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_T_IPPAN1_30DAYS, 0, ref ct );
			if ( HO_FLAG() ) rec = REC();
			HOKEN_END_IF();
			SET_NUM( ref strHikaku, "15日以上30日以内" );
			// The 31–179 day band is an empty branch: no change and no label.
			HOKEN_ELSE_IF( nNyuinNisuu < 180 );
			HOKEN_ELSE();
			SUB( ref rec1, 50 );
			HOKEN_IF( GETDENCD_CODE( HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_T_IPPAN1_OVER180DAYS, 0 ) != 0 );
			KASAN_AND_SETLOC( HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_T_IPPAN1_OVER180DAYS, 0, ref ct );
			if ( HO_FLAG() ) rec = REC();
			HOKEN_END_IF();
			SET_NUM( ref strHikaku, "180日以上" );
			HOKEN_END_IF();
			HOKEN_ELSE();
			HOKEN_IF( nNyuinNisuu <= 14 );
			ADD( ref rec1, 372 );
			HOKEN_IF( GETDENCD_CODE( HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_T_IPPAN2_14DAYS, 0 ) != 0 );
			KASAN_AND_SETLOC( HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_T_IPPAN2_14DAYS, 0, ref ct );
			if ( HO_FLAG() ) rec = REC();
			HOKEN_END_IF();
			SET_NUM( ref strHikaku, "14日以内" );
			HOKEN_ELSE_IF( nNyuinNisuu <= 30 );//>=15日以上30日以下
			ADD( ref rec1, 167 );
			HOKEN_IF( GETDENCD_CODE( HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_T_IPPAN2_30DAYS, 0 ) != 0 );
			KASAN_AND_SETLOC( HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_T_IPPAN2_30DAYS, 0, ref ct );
			if ( HO_FLAG() ) rec = REC();
			HOKEN_END_IF();
			SET_NUM( ref strHikaku, "15日以上30日以内" );
			HOKEN_ELSE_IF( nNyuinNisuu < 180 );
			HOKEN_ELSE();
			SUB( ref rec1, 30 );
			HOKEN_IF( GETDENCD_CODE( HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_T_IPPAN2_OVER180DAYS, 0 ) != 0 );
			KASAN_AND_SETLOC( HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_T_IPPAN2_OVER180DAYS, 0, ref ct );
			if ( HO_FLAG() ) rec = REC();
			HOKEN_END_IF();
			SET_NUM( ref strHikaku, "180日以上" );
			HOKEN_END_IF();
			HOKEN_END_IF();
			// From H1804 one scale covers all six logics. Within 14 days it adds GETTEN_CODE for
			// 241 with 712 from H2604, a literal 712 from H2004, and 652 before that. For 15–30
			// days it adds GETTEN_CODE with 207 from H2604, otherwise 207. Longer stays get
			// nothing here.
			HOKEN_ELSE();
			HOKEN_IF( nNyuinNisuu <= 14 );//入院期間が14日以内の特別入院基本料関係点数
			HOKEN_IF( CHECK_KEISAN_HANNI( GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE ) );
			ADD( ref rec1, GETTEN_CODE( HokenDefined.CM_KASAN, NCODE_TOKUTEI_IPPAN_KIKAN, 0, 712 ) );
			HOKEN_ELSE_IF( CHECK_KEISAN_HANNI( GET_KEISAN_DATE(), HokenDefined.H2004_START_DATE, HokenDefined.H2604_START_DATE ) );
			ADD( ref rec1, 712 );
			HOKEN_ELSE();
			ADD( ref rec1, 652 );
			HOKEN_END_IF();
			SET_NUM( ref strHikaku, "14日以内" );
			SBL_KASAN_AND_SETLOC( HokenDefined.CM_KASAN, NCODE_TOKUTEI_IPPAN_KIKAN, 0, ref ct, ref rec );
			// The add-on record gets DENCD 0 in this band; the 15–30 band uses 1 and also sets its
			// HOKEN_SEQ to 1.
			SETDENCD_LOC( ct, 0 );
			HOKEN_ELSE_IF( nNyuinNisuu <= 30 );//>=15日以上30日以下
			HOKEN_IF( CHECK_KEISAN_HANNI( GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE ) );
			ADD( ref rec1, GETTEN_CODE( HokenDefined.CM_KASAN, NCODE_TOKUTEI_IPPAN_KIKAN, 1, 207 ) );
			HOKEN_ELSE();
			ADD( ref rec1, 207 );
			HOKEN_END_IF();
			SET_NUM( ref strHikaku, "15日以上30日以内" );
			SBL_KASAN_AND_SETLOC( HokenDefined.CM_KASAN, NCODE_TOKUTEI_IPPAN_KIKAN, 0, ref ct, ref rec );
			SET_HOKEN_SEQ( ct, 1 );
			SETDENCD_LOC( ct, 1 );
			HOKEN_END_IF();
			HOKEN_END_IF();
			// One note per reduction reported by SBL_H24_NYUIN_GENGAKU, each on its own line after
			// the stay-length label.
			if ( fugensan )
			{
				strHikaku += "\r\n特定時間入退院減算";
			}
			if ( ft )
			{
				strHikaku += "\r\n特定曜日入退院減算";
			}

			// 入院180超過時の減算						
			cm_H14_Over180DaysNyuinGengaku( out rec, logic, HO_FLAG(), ref rec1, ten );

			// When a 5472 record exists, DENCD 6 is set if 5378 also exists, otherwise DENCD 4,
			// each only when GETDENCD_LOC reports nonzero.
			HOKEN_IF( CHECK_KEISAN_HANNI( GET_KEISAN_DATE(), 20021001, HokenDefined.KEISAN_END_DATE ) );
			ct = LOCATE_LC( HokenDefined.R_1SHOHOU, 5472 );
			HOKEN_IF( HOKEN_EXIST( ct ) );
			ct = LOCATE_LC( HokenDefined.R_1SHOHOU, 5378 );
			HOKEN_IF( HOKEN_EXIST( ct ) );
			HOKEN_IF( GETDENCD_LOC( rec, 6 ) != 0 );
			SETDENCD_LOC( rec, 6 );
			HOKEN_END_IF();
			HOKEN_ELSE();
			HOKEN_IF( GETDENCD_LOC( rec, 4 ) != 0 );
			SETDENCD_LOC( rec, 4 );
			HOKEN_END_IF();
			HOKEN_END_IF();
			HOKEN_END_IF();
			HOKEN_END_IF();

			// nTen here holds the result of a record search for 5930 and is only tested with
			// HOKEN_EXIST.
			int nTen = SBL_SEARCH_1_BY_LC( rec, 5930, 6 );
			int nSyusyokuCd = SBL_SEARCH_1_BY_CODE( rec, HokenDefined.ID_SUUJI_SHUSHOKU, 1, -1, 6 );
			bool FlagA = false;
			// From H2604, FlagA is true when the ID_SUUJI_SHUSHOKU record lies within one month by
			// CHECK_KIKANNAI. With no such record, it is true when nNyuinKikanStart is below 1, or
			// exactly 1 with nNyuinKikanEnd 0. Earlier periods use three months and 3, e.g. start
			// 3 with end 0 qualifies, while start 3 with end 2 does not.
			if ( CHECK_KEISAN_HANNI( GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE ) )
			{
				if ( ( HOKEN_EXIST( nSyusyokuCd ) && CHECK_KIKANNAI( HokenDefined.R_1MONTH, nSyusyokuCd ) != 0 ) ||
						( HOKEN_NOT_EXIST( nSyusyokuCd ) && ( nNyuinKikanStart < 1 || ( nNyuinKikanStart == 1 && nNyuinKikanEnd == 0 ) ) ) )
				{ FlagA = true; }
			}
			else
			{
				if ( ( HOKEN_EXIST( nSyusyokuCd ) && CHECK_KIKANNAI( HokenDefined.R_3MONTH, nSyusyokuCd ) != 0 ) ||
						( HOKEN_NOT_EXIST( nSyusyokuCd ) && ( nNyuinKikanStart < 3 || ( nNyuinKikanStart == 3 && nNyuinKikanEnd == 0 ) ) ) )
				{ FlagA = true; }
			}
			HOKEN_IF( HOKEN_EXIST( nTen ) );
			HOKEN_IF( FlagA );
			// Adds the 244 add-on's points, GETTEN_CODE with 100, to rec1.
			ADD( ref rec1, GETTEN_CODE( HokenDefined.CM_KASAN, 244, 0, 100 ) );
			SBL_KASAN_AND_SETLOC( HokenDefined.CM_KASAN, 244, 0, ref nSyusyokuCd, ref rec );
			HOKEN_END_IF();
			HOKEN_END_IF();

			// SET_NUM replaces rather than adds, so between H1804 and H2604 every earlier
			// adjustment to rec1 is discarded for flagged patients in favour of the 113/1478
			// points.
			HOKEN_IF( CHECK_KEISAN_HANNI( GET_KEISAN_DATE(), HokenDefined.H1804_START_DATE, HokenDefined.H2604_START_DATE ) && hutaihouroujin14juu );
			SET_NUM( ref rec1, GETTEN_CODE( 113, 1478, 0, 928 ) );
			SETDENCD_CODE( rec, 113, 1478, 6 );
			HOKEN_END_IF();
			// rec1 is committed here, after all adjustments and before the add-on routines.
			SANTEI( rec1 );
			cm_AppendNyuinKikanStrToKoumokuMei( rec, strHikaku );
			Int32 nNajibyou = SBL_SEARCH_1_BY_LC( rec, 6326, 5 );
			Int32 nirui = SBL_SEARCH_1_BY_LC( rec, 6327, 5 );
			// Between H2404 and H2604 the label goes to SET_HOKEN_SEQ3_STR slot 22 when 6326
			// (logic 4541 only) and 6327 both exist, and to slot 20 with 6326 alone. It goes to
			// slot 21 with 6327 alone, where flagged long-stay patients also get DENCD 21 on
			// 113/1478.
			HOKEN_IF( CHECK_KEISAN_HANNI( GET_KEISAN_DATE(), HokenDefined.H2404_START_DATE, HokenDefined.H2604_START_DATE ) );
			HOKEN_IF( HOKEN_EXIST( ( nNajibyou ) ) && logic == 4541 );
			HOKEN_IF( HOKEN_EXIST( nirui ) );
			SET_HOKEN_SEQ3_STR( rec, 22, strHikaku );
			HOKEN_ELSE();
			SET_HOKEN_SEQ3_STR( rec, 20, strHikaku );
			HOKEN_END_IF();
			HOKEN_ELSE_IF( HOKEN_EXIST( nirui ) );
			SET_HOKEN_SEQ3_STR( rec, 21, strHikaku );
			HOKEN_IF( hutaihouroujin14juu );
			SETDENCD_CODE( rec, 113, 1478, 21 );
			HOKEN_END_IF();
			HOKEN_END_IF();
			HOKEN_END_IF();
			// Everything from here to the method's final HOKEN_END_IF runs only when cm_Gaihaku
			// returns false.
			HOKEN_IF( cm_Gaihaku( rec, logic, HO_FLAG(), ten, HokenDefined.TRUE ) == false );
			Int32 nNisshokuJyousya = SBL_SEARCH_1_BY_LC( rec, 18024, 6 );
			Int32 nJyouShou = SBL_SEARCH_1_BY_LC( rec, 6276, 5 );
			HOKEN_IF( HOKEN_EXIST( nNisshokuJyousya ) );
			// Before H2404 the 18024 record is calculated at its master points when 6276 is
			// present; otherwise it is marked HO_MUKOU.
			HOKEN_IF( HOKEN_EXIST( nJyouShou ) && CHECK_KEISAN_HANNI( GET_KEISAN_DATE(), 0, HokenDefined.H2404_START_DATE ) );
			SBL_SANTEI( nNisshokuJyousya, rec, 18024, MASTER_TEN( nNisshokuJyousya ), 1 );
			SETDENCD_LOC( nNisshokuJyousya, 2 );//再計算抑止．
			HOKEN_ELSE();
			SBL_JYOUTAI_KETUSTEI( nNisshokuJyousya, 18024, HokenDefined.HO_MUKOU );
			HOKEN_END_IF();
			HOKEN_END_IF();

			//入院時医学管理加算
			HOKEN_IF( CHECK_KEISAN_HANNI( GET_KEISAN_DATE(), 0, HokenDefined.H2004_START_DATE ) );
			// Only before H2004.
			cm_NyuinJiIgakuKanri_Kasan( rec, logic, HO_FLAG() );
			HOKEN_END_IF();

			//紹介外来加算
			cm_ShoukaiGairai_Kasan( rec, logic, HO_FLAG() );
			//急性期病院加算
			cm_KyuseiKiByouin_Kasan( rec, logic, HO_FLAG() );
			//急性期特定病院加算
			cm_KyuseiKiTokuteiByouin_Kasan( rec, logic, HO_FLAG() );
			//救急医療管理加算
			cm_KinkyuIryouKanri_Kasan( rec, logic, HO_FLAG() );
			//在宅患者応急入院診療加算
			cm_ZaitakuKanjyaOukyu_Kasan( rec, logic, HO_FLAG() );
			//診療録管理加算
			cm_ShinRyouroku_Kasan( rec, logic, HO_FLAG() );
			//乳幼児加算・幼児加算
			cm_NyuYouji_Youji_Kasan( rec, logic, HO_FLAG(), nNyuu );
			//新生児加算・乳児加算
			cm_ShinseiJi_NyuuJi_Kasan( rec, logic, HO_FLAG(), nSinseiji );
			//難病・二類感染症加算
			cm_NanByou_NiruiKansen_Kasan( rec, logic, HO_FLAG() );
			//超重症児（者）・準超重症児（者）入院診療加算
			Boolean fugancyousyakuKansyou = true;
			// The flag passed to cm_ChouJyuushou_JyunChouJyushou_Kasan is true before H2204 and
			// false from it on.
			HOKEN_IF( CHECK_KEISAN_HANNI( GET_KEISAN_DATE(), HokenDefined.H2204_START_DATE, HokenDefined.KEISAN_END_DATE ) );
			SET_NUM( ref fugancyousyakuKansyou, false );
			HOKEN_END_IF();
			cm_ChouJyuushou_JyunChouJyushou_Kasan( rec, logic, HO_FLAG(), fugancyousyakuKansyou );

			//看護補助加算
			cm_KangoHojyo_Kasan( rec, logic, HO_FLAG(), nSinseiji );
			//夜間勤務等看護
			HOKEN_IF( CHECK_KEISAN_HANNI( GET_KEISAN_DATE(), 0, HokenDefined.H1804_START_DATE ) );
			// Only before H1804.
			YAKAN_KINMU_KANGO( rec, ( int ) logic );
			HOKEN_END_IF();
			//地域加算
			cm_Chiiki_Kasan( rec, logic, HO_FLAG() );
			//療養環境加算
			cm_RyouyouKankyo_Kasan( rec, logic, HO_FLAG() );
			//HIV感染者療養環境特別加算
			cm_HIVKansenSha_Kasan( rec, logic, HO_FLAG() );
			//重症者加算
			cm_JyuuShouSha_Kasan( rec, logic, HO_FLAG() );
			//無菌治療室管理加算
			cm_MukinChiryouShitsu_Kasan( rec, logic, HO_FLAG() );
			//放射線治療病室管理加算
			cm_HouShaSenChiryouByoushitsu_Kasan( rec, logic, HO_FLAG() );
			//新生児入院医療管理料
			HOKEN_IF( CHECK_KEISAN_HANNI( GET_KEISAN_DATE(), 0, HokenDefined.H2204_START_DATE ) );
			// Only before H2204.
			cm_ShinseijiNyuinIryouKanri_Kasan( rec, logic, HO_FLAG() );
			HOKEN_END_IF();
			//小児療養環境特別加算
			cm_ShouniRyouyouKankyoTokubetu_Kasan( rec, logic, HO_FLAG() );
			//緩和ケア診療加算
			cm_KanwakeaShinryou_Kasan( rec, logic, HO_FLAG() );
			//臨床研修医受入加算
			cm_RinShouKenshuu_Kasan( rec, logic, HO_FLAG() );
			//離島加算
			cm_Ritou_Kasan( rec, logic, HO_FLAG() );
			//がん診療連携拠点病院加算
			cm_GanShinryoRenkeiKyotenByoin_kasan( rec, logic, HO_FLAG() );
			
			//栄養管理実施加算
			cm_EiyouKanriJisshi_kasan( rec, logic, HO_FLAG() );
			//医療安全対策加算
			cm_IryouAnzzenTaisakuJisshi_kasan( rec, logic, HO_FLAG() );
			//褥瘡患者管理加算
			cm_JyokusouKanjaKanri_kasan( rec, logic, HO_FLAG() );
			
			//褥瘡ハイリスク患者ケア加算
			cm_JyokusouHiRiskKanjaCare_kasan( rec, logic, HO_FLAG() );
			//ハイリスク分娩管理加算
			cm_HiRiskBunbenKanri_kasan( rec, logic, HO_FLAG() );
			//超急性期脳卒中加算
			cm_ChouKyuseikiNousocchuu_Kasan( rec, logic, HO_FLAG() );
			//妊産婦緊急搬送入院加算
			cm_NinsanpuKinkyuHansoNyuin_Kasan( rec, logic, HO_FLAG() );

			//二類感染症患者療養環境特別加算
			cm_NiruiKansenshouKanjaRyouyou_Kasan( rec, logic, HO_FLAG() );
			//ハイリスク妊娠管理加算
			cm_HiRiskNihshinKanri_Kasan( rec, logic, HO_FLAG() );


			//後期高齢者外来患者緊急入院診療加算
			HOKEN_IF( CHECK_KEISAN_HANNI( GET_KEISAN_DATE(), 0, HokenDefined.H2204_START_DATE ) );
			// This routine and cm_KoukiTaiinChousei_Kasan apply only before H2204.
			cm_KoukiGairaiKinkyuNyuinShinryo_Kasan( rec, logic, HO_FLAG() );
			//後期高齢者退院調整加算
			cm_KoukiTaiinChousei_Kasan( rec, logic, HO_FLAG() );
			HOKEN_END_IF();
			//総合評価加算
			cm_KoukiSougouHyouka_Kasan( rec, logic, HO_FLAG() );
			//急性期看護補助体制加算
			cm_KyuseikiKangoHojyo_Kasan( rec, logic, HO_FLAG() );
			//栄養サポートチーム等加算
			cm_EiyouSupportTeam_Kasan( rec, logic, HO_FLAG() );
			//救急搬送患者地域連携紹介加算
			cm_KyukyuHansouShoukai_Kasan( rec, logic, HO_FLAG() );
			//呼吸ケアチーム加算
			cm_KokyuuCareTeam_Kasan( rec, logic, HO_FLAG() );
			//強度行動障害入院医療管理加算
			cm_KyoudoKoudouShougai_Kasan( rec, logic, HO_FLAG() );
			//重度アルコール依存症入院医療管理加算
			cm_JyuudoAlcholIzonshou_Kasan( rec, logic, HO_FLAG() );
			//摂食障害入院医療管理加算
			cm_SesshokuShougai_Kasan( rec, logic, HO_FLAG() );
			//急性期病棟等退院調整加算
			cm_KyuseikiTaiinChousei_Kasan( rec, logic, HO_FLAG() );
			//後発医薬品使用体制加算
			cm_KouhatsuShiyouTaisei_Kasan( rec, logic, HO_FLAG() );

			// Closes the cm_Gaihaku condition that encloses all add-on routines.
			HOKEN_END_IF();
		}
		#endregion
	}
}
