/*
 * Prices one day of psychiatric-ward inpatient base fees for the logic codes 4532 to 4540 and
 * stores the result through SANTEI. CalcHP_Core maps the logic code to a base-fee class and an
 * add-on kind, then applies each reduction to haiti in order, then the workers' compensation rate,
 * a stay-length add-on and the designated intractable disease add-on, and finally calls the shared
 * add-on helpers. The HOKEN_IF, HOKEN_ELSE and HOKEN_END_IF calls are ordinary statements, not C#
 * blocks, so which branch takes effect is left to helpers such as SET_NUM, ADD and the SBL_ calls.
 * A plain C# assignment placed between them runs every time.
 */
using System;
using SBLBase;

namespace SBLogic
{
	public class SBL4532HP_JALTAZO201804 : SBLBaseHP_JALTAZO201804, ISBLogicHP
	{	
		/// <summary>
		/// Logic codes this class handles, in the "0-nnnn" form that ParseMyLogic reads;
		/// CalcHP_Core switches on the same nine numbers.
		/// </summary>
		String[] MyLogic = {"0-4532",
							"0-4533",
							"0-4534",
							"0-4535",
							"0-4536",
							"0-4537",
							"0-4538",
							"0-4539",
							"0-4540",};
		/// <summary>
		/// Empty, so ReadPast reports no past data to read.
		/// </summary>
		String[] MyReadPast = {};
		
		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
		/// <summary>
		/// Code numbers passed to GETTEN_CODE and SBL_KASAN_AND_SETLOC for the stay-length add-ons;
		/// the _TOKU code is used only when ninjiTmp is the special kind (logic 4539 and 4540).
		/// </summary>
		private readonly int NCODE_KASAN = 246;											//入院期間加算(精神病棟)
		private readonly int NCODE_KASAN_TOKU = 239;									//入院期間加算(精神病棟　特別)    
		private readonly int NCODE_KASAN_SHITEI_KANJA = 240;							//指定難病患者加算

		public SBL4532HP_JALTAZO201804()
		{
		}

		public override uint[] GetLogicsHP()
		{
			return ParseMyLogic( MyLogic );
		}

		public override String[] ReadPast()
		{
			return( MyReadPast );
		}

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

		/// <summary>
		/// 　施設入院医療費の算定
		/// </summary>
		/// <param name="AlgoHandle"></param>
		/// <param name="AlgoRec"></param>
		/// <param name="Algologic"></param>
		/// <param name="Algo_Hoken_if_buf"></param>
		public override void CalcHP( int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf )
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		//*********************************************************
		//	処理概要	施設入院医療費の算定
		//	パラメータ	なし
		//	戻り値		なし
		//*********************************************************
		protected override void CalcHP_Core()
		{
			//--------------
			// 変数宣言
			//--------------
			int DAY = 0;
			// Defaults to the standard add-on kind; only 4539 and 4540 switch it, which selects
			// the _TOKU branches and skips the helpers guarded by BYOINNYUIN_KASAN.
			int ninjiTmp = HokenDefined.BYOINNYUIN_KASAN;
			// Base-fee class handed to the nursing and newborn add-on helpers; a logic value
			// outside the switch leaves it 0.
			int brunNyuuinKihonRyou = 0;            //施設基準種別に基づく入院基本料識別
			int haiti = 0;
			int totalten = 0;
			string NyuinKikan = "";
			int MaxDays = 0;
			int hokenCount = 0;
			int month = 0;
			bool dt = false;
			int ctChuiID = 0;
		
			switch (logic)
			{
				case 4532:
					brunNyuuinKihonRyou = HokenDefined.NYUINKIHONRYO_1;
					break;
				case 4533:
					brunNyuuinKihonRyou = HokenDefined.NYUINKIHONRYO_2;
					break;
				case 4534:
					brunNyuuinKihonRyou = HokenDefined.NYUINKIHONRYO_3;
					break;
				case 4535:
					brunNyuuinKihonRyou = HokenDefined.NYUINKIHONRYO_4;
					break;
				case 4536:
					brunNyuuinKihonRyou = HokenDefined.NYUINKIHONRYO_5;
					break;
				case 4537:
					brunNyuuinKihonRyou = HokenDefined.NYUINKIHONRYO_6;
					break;
				case 4538:
					brunNyuuinKihonRyou = HokenDefined.NYUINKIHONRYO_7;
					break;
				case 4539:
					// 4539 and 4540 share the same class and add-on kind, so they differ only
					// where later code tests logic directly.
					brunNyuuinKihonRyou = HokenDefined.NYUINKIHONRYO_SONOTA;
					ninjiTmp = HokenDefined.BYOINTOKUBETSU_NYUIN_KASAN;
					break;
				case 4540:
					brunNyuuinKihonRyou = HokenDefined.NYUINKIHONRYO_SONOTA;
					ninjiTmp = HokenDefined.BYOINTOKUBETSU_NYUIN_KASAN;
					break;
			}
			
			//--------------
			// レセ点数初期化
			//--------------
			SET_NUM(ref haiti, MASTER_TEN(rec));
			// totalten starts equal to the master points and is kept separate from haiti, which
			// carries every later adjustment.
			SET_NUM(ref totalten, haiti);

			//--------------
			// 減算（H28/04～）
			//--------------
			HOKEN_IF( CHECK_KEISAN_HANNI( GET_KEISAN_DATE(), HokenDefined.H2804_START_DATE, HokenDefined.KEISAN_END_DATE ) && 
											 HOKEN_EXIST( SBL_SEARCH_1_BY_LC(rec,6398,6,0,0,0,0,0,0,0,0,0) ) );
				// From H2804, when a 6398 record is found, haiti becomes 70% (through R4SHA5NYU)
				// with 569 as the floor: 1000 gives 700, and 800 gives 560, which is raised to
				// 569.
				SET_NUM( ref haiti, Math.Max( R4SHA5NYU( haiti * 0.7 ), 569 ) );
			HOKEN_END_IF();
			
			H26_YAKIN_CHOUKA_GENZAN( rec, HO_FLAG(), false, ref haiti );
			
			//--------------
			// 入院時点数減額
			//--------------
			SBL_NYUIN_GENGAKU( rec, ref haiti );
			// Each reduction takes the running value by ref, so their order decides the result;
			// this one adjusts totalten instead of haiti.
			SBL_2018_NYUIN_TOKUTEIBIGENZAN( rec, ref totalten, 4532 );
			// When the outing flag is set and the reductions have already moved haiti, totalten is
			// brought into line with it before the next reductions.
			HOKEN_IF( HokenDefined.GS.SBL_NYUIN_GAIHAKU == 1 && haiti != totalten );
				SET_NUM( ref totalten, haiti );
			HOKEN_END_IF();
		
			cm_H14NyuinGensan( rec, ref haiti );
			// Snapshot taken before the H22 and H30 reductions; totalten follows haiti only if one
			// of them changed it.
			int nHaitiOld = haiti;
		
			H22_KIHON_NYUUIN_GENSAN( rec, HO_FLAG(), ref haiti, totalten );
			
			H30_NYUUIN_GENSAN(rec, HO_FLAG(), ref haiti, totalten);
		
			if( nHaitiOld != haiti )
			{
				totalten = haiti;
			}
		
			//--------------
			// 入院期間の月数・日数の算定
			//--------------
			COUNT_NYUIN_KIKAN_NISUU( out month, out DAY, out MaxDays );
		
			//--------------
			// 労災
			//--------------
			HOKEN_IF( HOKEN_HOUBETSU_isRousai(rec) );
				// With an 18290 record present, the current haiti is stored in id_12 when HO_FLAG
				// is set. Otherwise it is scaled by 1.3 for stays of up to 14 days (1000 becomes
				// 1300) or by 1.01 after that (1000 becomes 1010), and the matching workers'
				// compensation code is added. This runs before the stay-length add-ons, so they
				// are not scaled.
				HOKEN_IF( HOKEN_EXIST( SBL_SEARCH_1_BY_LC( rec, 18290, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0 ) ) );
					if( HO_FLAG() )
					{
						hoken[rec].id_12 = haiti;
					}
				HOKEN_ELSE();
					HOKEN_IF( MaxDays <= 14 );
						SET_NUM( ref haiti, R4SHA5NYU( haiti * 1.3 ) );
						KasanRousaiCode( ref rec, HokenDefined.CM_KASAN, HokenDefined.NCODE_KASAN_ROUSAI_NYUIN13, logic );
					HOKEN_ELSE();
						SET_NUM( ref haiti, R4SHA5NYU( haiti * 1.01 ) );
						KasanRousaiCode( ref rec, HokenDefined.CM_KASAN, HokenDefined.NCODE_KASAN_ROUSAI_NYUIN101, logic );
					HOKEN_END_IF();
				HOKEN_END_IF();
			HOKEN_END_IF();
		
			//--------------
			// 入院期間加算の計算
			//--------------
			HOKEN_IF( MaxDays <= 14 );									//１４日以内
				HOKEN_IF( ninjiTmp != HokenDefined.BYOINTOKUBETSU_NYUIN_KASAN );
					ADD( ref haiti, GETTEN_CODE( HokenDefined.CM_KASAN, NCODE_KASAN, 0, HokenDefined.TEN_NYUIN_SEISHIN_KIKAN_1_14() ) );
					SBL_KASAN_AND_SETLOC_STR(HokenDefined.CM_KASAN, NCODE_KASAN, 0, ref ctChuiID, "入院期間加算(精神病棟 14日以内)", ref rec);
					SET_HOKEN_SEQ( ctChuiID, 0 );
					SETDENCD_LOC( ctChuiID, 0 );
				HOKEN_ELSE();
					// The special add-on passes fixed values (300, 155, 100, 5) where the standard
					// branch mostly calls HokenDefined functions.
					ADD( ref haiti, GETTEN_CODE( HokenDefined.CM_KASAN, NCODE_KASAN_TOKU, 0, 300 ) );
					SBL_KASAN_AND_SETLOC_STR(HokenDefined.CM_KASAN, NCODE_KASAN_TOKU, 0, ref ctChuiID, "入院期間加算(精神病棟 特別14日以内)", ref rec);
					SET_HOKEN_SEQ( ctChuiID, 0 );
					SETDENCD_LOC( ctChuiID, 0 );
				HOKEN_END_IF();
				
				SET_NUM( ref NyuinKikan, "14日以内" );
			
			HOKEN_ELSE_IF( MaxDays <= 30 );								//１５日から３０日以内
				HOKEN_IF( ninjiTmp != HokenDefined.BYOINTOKUBETSU_NYUIN_KASAN );
					ADD( ref haiti, GETTEN_CODE( HokenDefined.CM_KASAN, NCODE_KASAN, 1, HokenDefined.TEN_NYUIN_SEISHIN_KIKAN_15_30() ) );
					SBL_KASAN_AND_SETLOC_STR(HokenDefined.CM_KASAN, NCODE_KASAN, 0, ref ctChuiID, "入院期間加算(精神病棟 15日-30日)", ref rec);
					SET_HOKEN_SEQ( ctChuiID, 1 );
					SETDENCD_LOC( ctChuiID, 1 );
				HOKEN_ELSE();
					ADD( ref haiti, GETTEN_CODE( HokenDefined.CM_KASAN, NCODE_KASAN_TOKU, 1, 155 ) );
					SBL_KASAN_AND_SETLOC_STR(HokenDefined.CM_KASAN, NCODE_KASAN_TOKU, 0, ref ctChuiID, "入院期間加算(精神病棟 特別15日-30日)", ref rec);
					SET_HOKEN_SEQ( ctChuiID, 1 );
					SETDENCD_LOC( ctChuiID, 1 );
				HOKEN_END_IF();
				
				SET_NUM( ref NyuinKikan, "15日以上30日以内" );
			
			HOKEN_ELSE_IF( MaxDays <= 90 );								//３１日から９０日以内
				HOKEN_IF( ninjiTmp != HokenDefined.BYOINTOKUBETSU_NYUIN_KASAN );
					ADD( ref haiti, GETTEN_CODE( HokenDefined.CM_KASAN, NCODE_KASAN, 2, 125 ) );
					SBL_KASAN_AND_SETLOC_STR(HokenDefined.CM_KASAN, NCODE_KASAN, 0, ref ctChuiID, "入院期間加算(精神病棟 31日-90日)", ref rec);
					SET_HOKEN_SEQ( ctChuiID, 2 );
					SETDENCD_LOC( ctChuiID, 2 );
				HOKEN_ELSE();
					ADD( ref haiti, GETTEN_CODE( HokenDefined.CM_KASAN, NCODE_KASAN_TOKU, 2, 100 ) );
					SBL_KASAN_AND_SETLOC_STR(HokenDefined.CM_KASAN, NCODE_KASAN_TOKU, 0, ref ctChuiID, "入院期間加算(精神病棟 特別31日-90日)", ref rec);
					SET_HOKEN_SEQ( ctChuiID, 2 );
					SETDENCD_LOC( ctChuiID, 2 );
				HOKEN_END_IF();
				
				SET_NUM( ref NyuinKikan, "31日以上90日以内" );
			
			HOKEN_ELSE_IF( MaxDays <= 180 );							//９１日から１８０日以内
				// For 4539 and 4540, calculation dates from H2204 on still take the standard code
				// in the 91 to 180 day and one-year tiers.
				HOKEN_IF( ninjiTmp != HokenDefined.BYOINTOKUBETSU_NYUIN_KASAN ||
							 CHECK_KEISAN_HANNI( GET_KEISAN_DATE(), HokenDefined.H2204_START_DATE, HokenDefined.KEISAN_END_DATE ) );
					ADD( ref haiti, GETTEN_CODE( HokenDefined.CM_KASAN, NCODE_KASAN, 3, HokenDefined.TEN_NYUIN_SEISHIN_KIKAN_91_180() ) );
					SBL_KASAN_AND_SETLOC_STR(HokenDefined.CM_KASAN, NCODE_KASAN, 0, ref ctChuiID, "入院期間加算(精神病棟 91日-180日)", ref rec);
					SET_HOKEN_SEQ( ctChuiID, 3 );
					SETDENCD_LOC( ctChuiID, 3 );
				HOKEN_ELSE();
					ADD( ref haiti, GETTEN_CODE( HokenDefined.CM_KASAN, NCODE_KASAN_TOKU, 3, HokenDefined.TEN_NYUIN_SEISHIN_KIKAN_91_180_TOKU() ) );
					SBL_KASAN_AND_SETLOC_STR(HokenDefined.CM_KASAN, NCODE_KASAN_TOKU, 0, ref ctChuiID, "入院期間加算(精神病棟 特別31日-90日)", ref rec);
					SET_HOKEN_SEQ( ctChuiID, 3 );
					SETDENCD_LOC( ctChuiID, 3 );
				HOKEN_END_IF();
				
				SET_NUM( ref NyuinKikan, "91日以上180日以内" );
			
			// With SBL_SEISHIN_NYUIN_YEAR set to 1 the limit is 365 days; otherwise it is whole
			// months: 12 months and 0 days qualifies, 12 months and 3 days does not. Beyond every
			// tier no period add-on is added and NyuinKikan stays empty.
			HOKEN_ELSE_IF( HokenDefined.GS.SBL_SEISHIN_NYUIN_YEAR == 1 ? MaxDays <= 365 : month <= 11 || (month == 12 && DAY == 0) );	//１８１日から１年以内
				HOKEN_IF( ninjiTmp != HokenDefined.BYOINTOKUBETSU_NYUIN_KASAN ||
							 CHECK_KEISAN_HANNI( GET_KEISAN_DATE(), HokenDefined.H2204_START_DATE, HokenDefined.KEISAN_END_DATE ) );
					// Calculation dates from H2004 take the value from
					// TEN_NYUIN_SEISHIN_KIKAN_181_1Y; earlier dates use 10.
					HOKEN_IF( CHECK_KEISAN_HANNI( GET_KEISAN_DATE(), HokenDefined.H2004_START_DATE, HokenDefined.KEISAN_END_DATE ) );
						ADD( ref haiti, GETTEN_CODE( HokenDefined.CM_KASAN, NCODE_KASAN, 4, HokenDefined.TEN_NYUIN_SEISHIN_KIKAN_181_1Y() ) );
					HOKEN_ELSE();
						ADD( ref haiti, GETTEN_CODE( HokenDefined.CM_KASAN, NCODE_KASAN, 4, 10 ) );
					HOKEN_END_IF();
					SBL_KASAN_AND_SETLOC_STR(HokenDefined.CM_KASAN, NCODE_KASAN, 0, ref ctChuiID, "入院期間加算(精神病棟 181日-1年)", ref rec);
					SET_HOKEN_SEQ( ctChuiID, 4 );
					SETDENCD_LOC( ctChuiID, 4 );
				HOKEN_ELSE();
					ADD( ref haiti, GETTEN_CODE( HokenDefined.CM_KASAN, NCODE_KASAN_TOKU, 4, 5 ) );
					SBL_KASAN_AND_SETLOC_STR(HokenDefined.CM_KASAN, NCODE_KASAN_TOKU, 0, ref ctChuiID, "入院期間加算(精神病棟 特別181日-1年)", ref rec);
					SET_HOKEN_SEQ( ctChuiID, 4 );
					SETDENCD_LOC( ctChuiID, 4 );
				HOKEN_END_IF();
				
				SET_NUM( ref NyuinKikan, "181日以上1年以内" );
			
			HOKEN_END_IF();
			
			//--------------
			// 指定難病患者加算
			//--------------
			dt = false;
			// ctChuiID and hokenCount are reused here as search results: a 5930 record enables the
			// add-on, and the ID_SUUJI_SHUSHOKU record decides eligibility.
			ctChuiID = SBL_SEARCH_1_BY_LC( rec, 5930, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0 );
			hokenCount = SBL_SEARCH_1_BY_CODE( rec, HokenDefined.ID_SUUJI_SHUSHOKU, 1, -1, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0 );
			
			// dt stays false before H2604, so the 100-point add-on is never given for earlier
			// dates. From then on it is given if the found record passes the one-month check, or,
			// with no record, if the stay is under one month or exactly one month and 0 days.
			if( CHECK_KEISAN_HANNI( GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE ) )				//H26/04～
			{
				if( ( HOKEN_EXIST( hokenCount ) && 
						CHECK_KIKANNAI( HokenDefined.R_1MONTH, hokenCount ) != 0 ) || 
						( HOKEN_NOT_EXIST( hokenCount ) && ( month < 1 || (month == 1 && DAY == 0) ) ) )
				{
					dt = true;
				}
			}
			
			HOKEN_IF( HOKEN_EXIST( ctChuiID ) );
				HOKEN_IF( dt );
					ADD( ref haiti, GETTEN_CODE( HokenDefined.CM_KASAN, NCODE_KASAN_SHITEI_KANJA, 0, 100 ) );
					
					// hokenCount is overwritten by ref with the new location, which the workers'
					// compensation branch then marks with 30.
					SBL_KASAN_AND_SETLOC( HokenDefined.CM_KASAN, NCODE_KASAN_SHITEI_KANJA, 0, ref hokenCount, ref rec );
					
					HOKEN_IF( HOKEN_HOUBETSU_isRousai(rec) );
						SETDENCD_LOC( hokenCount, 30 );
					HOKEN_END_IF();
				HOKEN_END_IF();
			HOKEN_END_IF();

			//--------------
			// 算定
			//--------------
			SANTEI( haiti );
			cm_AppendNyuinKikanStrToKoumokuMei( rec, NyuinKikan );

			//--------------
			// 各種加算
			//--------------
			HOKEN_IF( !cm_Gaihaku( rec, logic, HO_FLAG(), totalten ) );
				cm_ChiikiIryouSienByouin_Kasan( rec, logic, HO_FLAG() );
				cm_KinkyuIryouKanri_Kasan( rec, logic, HO_FLAG() );
				cm_ZaitakuKanjyaOukyu_Kasan( rec, logic, HO_FLAG() );
				cm_ShinRyouroku_Kasan( rec, logic, HO_FLAG() );

				HOKEN_IF( !ROUJIN_HOKEN_REC(rec) && !SEIHO_AGE70OVER_REC(rec) );
					cm_NyuYouji_Youji_Kasan( rec, logic, HO_FLAG(), ninjiTmp );
					cm_ShinseiJi_NyuuJi_Kasan( rec, logic, HO_FLAG(), brunNyuuinKihonRyou );
				HOKEN_END_IF();

				// From H2804 the disease and infection add-ons are split into two calls; earlier
				// dates use one call with SANTEI_NANBYOU_KANJYA.
				HOKEN_IF( CHECK_KEISAN_HANNI( GET_KEISAN_DATE(), HokenDefined.H2804_START_DATE, HokenDefined.KEISAN_END_DATE ) );
					cm_NanByou_NiruiKansen_Kasan( rec, logic, HO_FLAG() );
					cm_NiruiKansenshouKanjaRyouyou_Kasan( rec, logic, HO_FLAG() );
				HOKEN_ELSE();
					cm_NanByou_NiruiKansen_Kasan( rec, logic, HO_FLAG(), HokenDefined.SANTEI_NANBYOU_KANJYA );
				HOKEN_END_IF();

				cm_TokushuShittukan_Kasan( rec, logic, HO_FLAG() );

				bool isBeforeH2204 = true;
				HOKEN_IF( CHECK_KEISAN_HANNI( GET_KEISAN_DATE(), HokenDefined.H2204_START_DATE, HokenDefined.KEISAN_END_DATE ) );
					SET_NUM( ref isBeforeH2204, false );
				HOKEN_END_IF();

				// && binds tighter than ||, so from H2204 every record gets the call, while
				// earlier dates exclude elderly-insurance and welfare-over-70 records.
				HOKEN_IF( !isBeforeH2204 || !ROUJIN_HOKEN_REC(rec) && !SEIHO_AGE70OVER_REC(rec) );
					cm_ChouJyuushou_JyunChouJyushou_Kasan( rec, logic, HO_FLAG(), isBeforeH2204 );
				HOKEN_END_IF();

				cm_KangoHaichi_Kasan( rec, logic, HO_FLAG(), brunNyuuinKihonRyou );
				cm_KangoHojyo_Kasan( rec, logic, HO_FLAG(), brunNyuuinKihonRyou );

				// Applies only for calculation dates up to H1804 and only with the standard add-on
				// kind.
				HOKEN_IF( CHECK_KEISAN_HANNI( GET_KEISAN_DATE(), 0, HokenDefined.H1804_START_DATE ) );
					HOKEN_IF( ninjiTmp == HokenDefined.BYOINNYUIN_KASAN );
						YAKAN_KINMU_KANGO( rec, (int)logic );
					HOKEN_END_IF();
				HOKEN_END_IF();

				cm_Chiiki_Kasan( rec, logic, HO_FLAG() );
				cm_RyouyouKankyo_Kasan( rec, logic, HO_FLAG() );
				cm_HIVKansenSha_Kasan( rec, logic, HO_FLAG() );
				cm_SeiShinKaSoChi_Kasan( rec, logic, HO_FLAG() );
				cm_SeiShinKaOukyu_Kasan( rec, logic, HO_FLAG() );
				cm_SeiShinKaKakuri_Kasan( rec, logic, HO_FLAG() );
				cm_SeiShinByoutouNyuin_Kasan( rec, logic, HO_FLAG() );

				HOKEN_IF( ninjiTmp == HokenDefined.BYOINNYUIN_KASAN );
					cm_JidouShisyunkiSeisinka_Kasan( rec, logic, HO_FLAG() );
				HOKEN_END_IF();

				cm_RinShouKenshuu_Kasan( rec, logic, HO_FLAG() );
				cm_Ritou_Kasan( rec, logic, HO_FLAG() );
				cm_EiyouKanriJisshi_kasan( rec, logic, HO_FLAG() );
				cm_IryouAnzzenTaisakuJisshi_kasan( rec, logic, HO_FLAG() );
				cm_JyokusouKanjaKanri_kasan( rec, logic, HO_FLAG() );
				cm_JyokusouHiRiskKanjaCare_kasan( rec, logic, HO_FLAG() );
				cm_NinsanpuKinkyuHansoNyuin_Kasan( rec, logic, HO_FLAG() );
				cm_SeishinkaChiikiIkouJisshi_Kasan( rec, logic, HO_FLAG() );

				HOKEN_IF( CHECK_KEISAN_HANNI( GET_KEISAN_DATE(), HokenDefined.H2204_START_DATE, HokenDefined.KEISAN_END_DATE ) );
					// From H2204 logic 4534 and 4535 skip this add-on; earlier dates call it for
					// all nine codes.
					HOKEN_IF( logic != 4534 && logic != 4535 );
						cm_SeishinkaShintaiGappeishouKanri_Kasan2( rec, logic, HO_FLAG() );
					HOKEN_END_IF();
				HOKEN_ELSE();
					cm_SeishinkaShintaiGappeishouKanri_Kasan2( rec, logic, HO_FLAG() );
				HOKEN_END_IF();

				cm_HiRiskNihshinKanri_Kasan( rec, logic, HO_FLAG() );
				cm_IshiJimuSagyouHojoTaisei_Kasan( rec, logic, HO_FLAG() );
				cm_KyoudoKoudouShougai_Kasan( rec, logic, HO_FLAG() );
				cm_JyuudoAlcholIzonshou_Kasan( rec, logic, HO_FLAG() );
				cm_SesshokuShougai_Kasan( rec, logic, HO_FLAG() );
				cm_KouhatsuShiyouTaisei_Kasan( rec, logic, HO_FLAG() );
			HOKEN_END_IF();
		}
	}
}
