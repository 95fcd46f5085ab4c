/*
 * Computes the daily points for the inpatient basic fee items 4585, 4586, 4587, 4588 and 4658,
 * working on the shared record index rec, the current logic code and the hoken[] array from
 * SBLBaseHP. CalcHP_Core gets an inpatient mode from YushouShinryouMode, counts the inpatient
 * days, and takes the base points from the table that matches the calculation date (GetTenH2604,
 * GetTenH2204 or inline codes). It then applies date-bound reductions and additions, workers'
 * accident multipliers and day-tier additions, and records Ten through SANTEI. After that it runs
 * the shared cm_ addition routines unless cm_Gaihaku takes over, and last applies the 6006
 * multiplier and records Ten again.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using HINB = SBLBase.HokenDefined;


namespace SBLogic
{
	/// <summary>
	/// 4585HP の概要の説明です。
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[System.Runtime.InteropServices.Guid("09832e3b-a8e5-4543-b323-ac29fa24ec94")]
	[AutomationProxy(false)]
	public class SBL4585HP: SBLBaseHP, ISBLogicHP
	{
		/// <summary>
		/// Logic codes handled by this class, turned into uint values by ParseMyLogic in
		/// GetLogicsHP.
		/// </summary>
		private string[] MyLogic = new string[]
		{
			"0-4585","0-4586","0-4587","0-4588","0-4658"
		};
		/// <summary>
		/// Five past-read entries, one for each code in MyLogic; apart from the leading code, all
		/// five entries have the same fields.
		/// </summary>
		private string[] MyReadPast = new string[]
		{
			"4585,日,7,1,19026,0,0,0,1",
			"4586,日,7,1,19026,0,0,0,1",
			"4587,日,7,1,19026,0,0,0,1",
			"4588,日,7,1,19026,0,0,0,1",
			"4658,日,7,1,19026,0,0,0,1"
		};

		/// <summary>
		/// Returned unchanged by SBPhase; nothing in this class writes it.
		/// </summary>
		private short MySBPhase = HINB.SBPHASE_DEFAULT;

		/// <summary>
		/// Item code used with HINB.CM_NYUIN_3 for the multiple-staffing addition in the
		/// H1804–H2004 window of CalcHP_Core.
		/// </summary>
		private readonly int	NCODE_FUKUSUU_KASAN			 = 1416;
		/// <summary>
		/// Item code used with HINB.CM_NYUIN_3 for the nursing-staffing addition when only 6130 is
		/// found in the H1804–H2004 window.
		/// </summary>
		private readonly int	NCODE_YU_KANGOHAICHI_KASAN	 = 1482;

		public SBL4585HP()
		{

		}
		//追加　21.11.11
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

		public override Int16 SBPhase()
		{
			return MySBPhase;
		}

		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			// Hands the call to the base class; the points logic itself is in the CalcHP_Core
			// override below.
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}
 
		protected override void CalcHP_Core()
		{
			// ==================================================

			int Nyuin_Kikan_Nissuu	= 0;	// 入院期間
			// Set from YushouShinryouMode; it is 0 when the logic code has no mode in the date
			// window, and then no mode-specific table or addition below applies.
			int Mode		= 0;	// 入院料種別
			// Only passed on to cm_NyuYouji_Youji_Kasan; this method never changes it.
			int Kosei_Shisetu_Ryo	= HINB.SHINRYOSHO_KASAN;	// 管理療養費加算

			int Ten;
			int Y_Ten;

			int y_cnt;
			// Filled by COUNT_NYUIN_KIKAN_NISUU together with y_cnt; the two are tested together
			// before 5515 is computed.
			int shid1;              // 診療側 他科算定回数

			int ct;
			int n;
			int mu_cnt;

			string pHokenName = "";
			const int ARRAY_SIZE = 5;

			// Receives the record indexes found by SBL_SEARCH_BY_LC in the workers' accident loop;
			// a -1 entry marks the end of the found records.
			Array tList = new int[ARRAY_SIZE];
 
			// Sums of id_14 and id_sum from other records whose two values differ; they stay 0
			// when no such record exists.
			float Ten_Nyuin_Gensan;
			float Ten_Gensan;

			// --------------------------------------------------
			Ten				= 0;
			Y_Ten			= 0;
			Ten_Nyuin_Gensan= 0;
			Ten_Gensan	    = 0;
			ct				= 0;
			n 				= 0;
			mu_cnt			= 0;
 
			// --------------------------------------------------
			// 入院料算定種別を取得する
			Mode = YushouShinryouMode(GET_KEISAN_DATE(), (int)logic);

			// 有床診療所入院基本料
			SET_NUM(ref Ten, MASTER_TEN(rec));
			
			// 入院日数
			COUNT_NYUIN_KIKAN_NISUU(out y_cnt, out shid1, out Nyuin_Kikan_Nissuu);

			// H2604 is tested first because its window and the H2204 window both run to
			// KEISAN_END_DATE, so the H2204 table only covers dates before H2604. The inline table
			// covers H1804 up to H2204. Before H1804 the master points set above are kept.
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HINB.H2604_START_DATE, HINB.KEISAN_END_DATE));
				SET_NUM(ref Ten, GetTenH2604(Mode, Nyuin_Kikan_Nissuu, ref pHokenName));
			HOKEN_ELSE_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HINB.H2204_START_DATE, HINB.KEISAN_END_DATE));
				SET_NUM(ref Ten, GetTenH2204(Mode, Nyuin_Kikan_Nissuu, ref pHokenName));
			HOKEN_ELSE_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HINB.H1804_START_DATE, HINB.H2204_START_DATE));
				HOKEN_IF(Mode == HINB.NYUINKIHONRYO_1);
					//入院基本料 790点
					HOKEN_IF(Nyuin_Kikan_Nissuu <= 7);//7日以内
						// Four day tiers (7, 14, 30, over 30) each choose a location 2 to 5 of
						// code 1321; that location is also written as the hoken sequence and
						// denomination location. For example, 10 days picks location 3 with 660 as
						// the value passed in.
						SET_NUM(ref Ten, GETTEN_CODE(113, 1321, 2, 810));
						SET_HOKEN_SEQ(rec, 2);
						SETDENCD_LOC(rec, 2);
						SET_NUM(ref pHokenName, "7日以内");
					HOKEN_ELSE_IF(Nyuin_Kikan_Nissuu <= 14);//8日以上14日以内
						SET_NUM(ref Ten, GETTEN_CODE(113, 1321, 3, 660));
						SET_HOKEN_SEQ(rec, 3);
						SETDENCD_LOC(rec, 3);
						SET_NUM(ref pHokenName, "8日以上14日以内");
					HOKEN_ELSE_IF(Nyuin_Kikan_Nissuu <= 30);//15日以上30日以内
						SET_NUM(ref Ten, GETTEN_CODE(113, 1321, 4, 490));
						SET_HOKEN_SEQ(rec, 4);
						SETDENCD_LOC(rec, 4);
						SET_NUM(ref pHokenName, "15日以上30日以内");
					HOKEN_ELSE();//31日以上
						SET_NUM(ref Ten, GETTEN_CODE(113, 1321, 5, 450));
						SET_HOKEN_SEQ(rec, 5);
						SETDENCD_LOC(rec, 5);
						SET_NUM(ref pHokenName, "31日以上");
					HOKEN_END_IF();
				HOKEN_ELSE_IF(Mode == HINB.NYUINKIHONRYO_2);
					//入院基本料 650点
					HOKEN_IF(Nyuin_Kikan_Nissuu <= 7);//7日以内
						SET_NUM(ref Ten, GETTEN_CODE(113, 1324, 2, 640));
						SET_HOKEN_SEQ(rec, 2);
						SETDENCD_LOC(rec, 2);
						SET_NUM(ref pHokenName, "7日以内");
					HOKEN_ELSE_IF(Nyuin_Kikan_Nissuu <= 14);//8日以上14日以内
						SET_NUM(ref Ten, GETTEN_CODE(113, 1324, 3, 480));
						SET_HOKEN_SEQ(rec, 3);
						SETDENCD_LOC(rec, 3);
						SET_NUM(ref pHokenName, "8日以上14日以内");
					HOKEN_ELSE_IF(Nyuin_Kikan_Nissuu <= 30); //15日以上30日以内
						SET_NUM(ref Ten, GETTEN_CODE(113, 1324, 4, 320));
						SET_HOKEN_SEQ(rec, 4);
						SETDENCD_LOC(rec, 4);
						SET_NUM(ref pHokenName, "15日以上30日以内");
					HOKEN_ELSE();//31日以上
						SET_NUM(ref Ten, GETTEN_CODE(113, 1324, 5, 280));
						SET_HOKEN_SEQ(rec, 5);
						SETDENCD_LOC(rec, 5);
						SET_NUM(ref pHokenName, "31日以上");
					HOKEN_END_IF();
				HOKEN_END_IF();
			HOKEN_END_IF();

			// Before H1804, records under the elderly scheme or welfare age 70+ take location 1 of
			// the record, with the current Ten passed as the fallback value.
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HINB.H1804_START_DATE));
				//老人保健・国保ですか？
				HOKEN_IF(ROUJIN_HOKEN_REC(rec) || SEIHO_AGE70OVER_REC(rec));
					SET_NUM(ref Ten, GETTEN_LOC(rec, 1, Ten));

					HOKEN_IF(GETDENCD_LOC(rec, 1) != 0);
						SETDENCD_LOC(rec, 1);
					HOKEN_END_IF();
				HOKEN_END_IF();
			HOKEN_END_IF();

			// Snapshot of the base points before any reduction. Later it is the reference passed
			// to H22_KIHON_NYUUIN_GENSAN and cm_Gaihaku.
			SET_NUM(ref Y_Ten, Ten);
			
			// 減額
			// ======

			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HINB.H1804_START_DATE));
				// Before H1804: when 5376 is located, its master points are subtracted and it is
				// computed. When only 7116 is present, the fixed reduction
				// HINB.TEN_INNNAIKANSENBOUSHI_MIJITSUSHI_GENZSAN is subtracted instead. Either way
				// 7116 is then added as a logic with 0 points.
				ct = LOCATE_LC(HINB.R_1SHOHOU, 5376);

				HOKEN_IF(HOKEN_EXIST(CHECK_LC(HINB.R_1REC, 7116)) || HOKEN_EXIST(ct));
					//１種類目請求の場合　または　減額対象の２号該当以上を算定する場合
					HOKEN_IF(HOKEN_EXIST(ct));
						//２号該当以上月けた減算
						SUB(ref Ten, MASTER_TEN(ct));
						SANTEI_LOC(5376, ct, 0, 1);
					HOKEN_ELSE();
						//２種類目以降請求　かつ　再診時処方箋多数回
						SUB(ref Ten, HINB.TEN_INNNAIKANSENBOUSHI_MIJITSUSHI_GENZSAN);
					HOKEN_END_IF();
					
					ADD_LOGIC(ref Ten, 0, 7116);
				HOKEN_END_IF();

				ct = LOCATE_LC(HINB.R_1SHOHOU, 5377);
				//減額　選択理由非該当（3号該当以上月算定時）
				HOKEN_IF(HOKEN_EXIST(ct));
					SUB(ref Ten, MASTER_TEN(ct));
					SANTEI_LOC(5377, ct, 0, 1);
				HOKEN_END_IF();
			HOKEN_END_IF();
			
			// ==================================================
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HINB.H1604_START_DATE, HINB.KEISAN_END_DATE));
				HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HINB.H1804_START_DATE));
					HOKEN_IF(Mode == HINB.NYUINKIHONRYO_1);
						ct = LOCATE_LC(HINB.R_1SHOHOU, 5504);

						HOKEN_IF(HOKEN_EXIST(CHECK_LC(HINB.R_1REC, 6160)) || HOKEN_EXIST(ct));
							//１種類目請求の場合　または　算定項目が既に算定されていたら
							HOKEN_IF(HOKEN_EXIST(ct));
								// An existing 5504 item adds its own master points; otherwise the
								// fixed value from TEN_NYU_YUSHOU_FUKUSUUHAICHI_KASAN is added.
								ADD(ref Ten, MASTER_TEN(ct));
								SANTEI_LOC(5504, ct, 0, 1);
							HOKEN_ELSE();
								ADD(ref Ten, HINB.TEN_NYU_YUSHOU_FUKUSUUHAICHI_KASAN());
							HOKEN_END_IF();

							ADD_LOGIC(ref Ten, 0, 6160);
						HOKEN_END_IF();

						ct = LOCATE_LC(HINB.R_1SHOHOU, 5504);

						// Picks the denomination variant of 113/1416. With 6160 or 5504 present it
						// is 4 or 5 when 6130 exists and 0 or 1 when it does not; the elderly or
						// age-70+ case takes the odd value. Without them, variants 2 or 3 are set
						// only when 6130 exists.
						HOKEN_IF(HOKEN_EXIST(CHECK_LC(HINB.R_1REC, 6160)) || HOKEN_EXIST(ct));
							ct = LOCATE_LC(HINB.R_1SHOHOU, 6130);

							HOKEN_IF(HOKEN_EXIST(ct));
								HOKEN_IF(ROUJIN_HOKEN_REC(rec) || SEIHO_AGE70OVER(rec));
									SETDENCD_CODE(rec, 113, 1416, 5);
								HOKEN_ELSE();
									SETDENCD_CODE(rec, 113, 1416, 4);
								HOKEN_END_IF();
							HOKEN_ELSE();
								HOKEN_IF(ROUJIN_HOKEN_REC(rec) || SEIHO_AGE70OVER(rec));
									SETDENCD_CODE(rec, 113, 1416, 1);
								HOKEN_ELSE();
									SETDENCD_CODE(rec, 113, 1416, 0);
								HOKEN_END_IF();
							HOKEN_END_IF();
						HOKEN_ELSE();    // 2種類目以降
							ct = LOCATE_LC(HINB.R_1SHOHOU, 6130);

							HOKEN_IF(HOKEN_EXIST(ct));
								HOKEN_IF(ROUJIN_HOKEN_REC(rec) || SEIHO_AGE70OVER(rec));
									SETDENCD_CODE(rec, 113, 1416, 3);
								HOKEN_ELSE();
									SETDENCD_CODE(rec, 113, 1416, 2);
								HOKEN_END_IF();
							HOKEN_END_IF();
						HOKEN_END_IF();
					HOKEN_END_IF();
				HOKEN_ELSE_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HINB.H1804_START_DATE, HINB.H2004_START_DATE));
					ct = LOCATE_LC(HINB.R_1SHOHOU, 5504);

					HOKEN_IF(HOKEN_EXIST(CHECK_LC(HINB.R_1REC, 6160)) || HOKEN_EXIST(ct));
						HOKEN_IF(HOKEN_EXIST(ct));
							SANTEI_LOC(5504, ct, 0, 1);
							ADD_LOGIC(ref Ten, MASTER_TEN(ct), 6160);
						HOKEN_ELSE();
							SBL_KASAN_AND_SETLOC_STR(HINB.CM_NYUIN_3, NCODE_FUKUSUU_KASAN, 0, ref ct, "有床診療所入院基本料 複数医療配置加算", ref rec);
							ADD_LOGIC(ref Ten, (int)GETTEN_CODE(HINB.CM_NYUIN_3, NCODE_FUKUSUU_KASAN, 0, HINB.TEN_NYU_YUSHOU_FUKUSUUHAICHI_KASAN()), 6160);
						HOKEN_END_IF();
					HOKEN_END_IF();
				HOKEN_END_IF();
			HOKEN_END_IF();

			// Nursing-staffing addition for NYUINKIHONRYO_1. From H14 to before H1804 a found 6130
			// adds a flat 15. From H1804 to before H2004 an existing 5516 adds its master points,
			// or else a found 6130 creates the NCODE_YU_KANGOHAICHI_KASAN item worth 15.
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HINB.H14_START_DATE, HINB.H1804_START_DATE));
				ct = LOCATE_LC(HINB.R_1SHOHOU, 6130);

				HOKEN_IF(HOKEN_EXIST(ct) && (Mode == HINB.NYUINKIHONRYO_1));
					ADD_LOGIC(ref Ten, 15, 6130);
				HOKEN_END_IF();
			HOKEN_ELSE_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HINB.H1804_START_DATE, HINB.H2004_START_DATE));
				ct = SBL_SEARCH_1_BY_LC(rec, 5516, 6);
				n = SBL_SEARCH_1_BY_LC(rec, 6130, 6);

				HOKEN_IF(HOKEN_EXIST(ct) && (Mode == HINB.NYUINKIHONRYO_1));
					SBL_SANTEI(ct, rec, 5516);
					ADD_LOGIC(ref Ten, MASTER_TEN(ct), 6130);
				HOKEN_ELSE_IF(HOKEN_EXIST(n) && (Mode == HINB.NYUINKIHONRYO_1));
					SBL_KASAN_AND_SETLOC_STR(HINB.CM_NYUIN_3, NCODE_YU_KANGOHAICHI_KASAN, 0, ref ct, "有床診療所入院基本料 看護配置適合加算", ref rec);
					ADD_LOGIC(ref Ten, (int)GETTEN_CODE(HINB.CM_NYUIN_3, NCODE_YU_KANGOHAICHI_KASAN, 0, 15), 6130);
				HOKEN_END_IF();
			HOKEN_END_IF();
			
			SBL_NYUIN_GENGAKU(rec, ref Ten); // 入院診療の減額

			// 算定選択した場合、現状として外泊時等の減額対象分を取戻して算定しない
			HOKEN_IF((GS.SBL_NYUIN_GAIHAKU == 1 ) && (Ten != Y_Ten));
				SET_NUM(ref Y_Ten, Ten);
			HOKEN_END_IF();

			cm_H14NyuinGensan(rec, ref Ten);
			// Kept so the next step can tell whether H22_KIHON_NYUUIN_GENSAN changed Ten; if it
			// did, Y_Ten is moved to the new value.
			int Ten_Mae_Gensan = Ten;

			H22_KIHON_NYUUIN_GENSAN(rec, HO_FLAG(), ref Ten, Y_Ten); // 平成２２年度改定　入院基本料（他科受診等による減算）
			if(Ten_Mae_Gensan != Ten)
			{
				Y_Ten = Ten;
			}
			/////////////////
			//他科減算の追加
			//////////////////
			uint[] KamokuTable = new uint[] { 4585, 14813, 14814, 14815, 14816, 14817,14818};//他科算定項目リスト
			// Workers' accident records: when 18290 is present, Ten is only stored in
			// hoken[rec].id_12. Otherwise the sums from other records feed the 1.3 multiplier for
			// up to 14 days, or a 1.01 multiplier for longer stays.
			HOKEN_IF(HOKEN_HOUBETSU_isRousai(rec));
				HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 18290, 8)));
					if(HO_FLAG()) hoken[rec].id_12 = Ten;		//状態保存
				HOKEN_ELSE();
					if(HO_FLAG())//recごとでやらなくてはいけないHOかどうかの判断もここで行います
					{
						float tmp_N_Ten, tmp_Y_Ten;
						//項目がある部分をすべて調べる
						foreach(uint item in KamokuTable)
						{
							//Loc,LC順で取得
							SBL_SEARCH_BY_LC(rec, item, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref tList);

							// For each code in KamokuTable, every other record found whose result
							// has the HO_HYOUKA bit and whose SHOCHI_ID3 is not CM_KASAN adds
							// id_14 and id_sum to the two sums, but only when the two differ.
							// Records equal to rec are skipped.
							foreach(int workRec in tList)
							{
								//件数が制御されて なくなった場合は破談
								if(workRec == -1) break;

								if(workRec != rec)
								{
									if((GETRONRIKEKKA(workRec, item) & HINB.HO_HYOUKA) != 0)//医科
									{
										if(hoken[workRec].SHOCHI_ID3() != HINB.CM_KASAN)//公費の医療保険じゃない時のみ
										{
											tmp_N_Ten = hoken[workRec].id_14;
											tmp_Y_Ten = hoken[workRec].id_sum;
											if(tmp_N_Ten != tmp_Y_Ten)
											{
												Ten_Nyuin_Gensan += tmp_N_Ten;//減額前の入院基本料の保存する
												Ten_Gensan += tmp_Y_Ten;//加算後の入院基本料の保存する
											}
										}
									}
								} // if
							} // foreach
						} // foreach
					}

					HOKEN_IF(Nyuin_Kikan_Nissuu <= 14);
						// The sums change the result only when scaling the combined pre-reduction
						// points differs from the stored added points plus scaled Ten. Example:
						// sums 0 and 0 make both sides R4SHA5NYU(Ten * 1.3), so the else branch
						// runs. With sums 100 and 130 and Ten 200, Ten becomes R4SHA5NYU(390.0) -
						// 130 unless that equals 130 + R4SHA5NYU(260.0).
						HOKEN_IF(R4SHA5NYU((Ten_Nyuin_Gensan + Ten) * 1.3) != Ten_Gensan + R4SHA5NYU(Ten * 1.3));
							SET_NUM(ref Ten, R4SHA5NYU((Ten_Nyuin_Gensan + Ten) * 1.3) - Ten_Gensan);
						HOKEN_ELSE();
							SET_NUM(ref Ten, R4SHA5NYU(Ten * 1.3)); // ①療養担当手当の増点
						HOKEN_END_IF();
						//項目追加
						KasanRousaiCode(ref rec, HINB.CM_KASAN, HINB.NCODE_KASAN_ROUSAI_NYUIN13, logic); // ①療養担当手当の増点
					HOKEN_ELSE();
						SET_NUM(ref Ten, R4SHA5NYU(Ten * 1.01));// ②療養担当手当の増点
						//項目追加２
						KasanRousaiCode(ref rec, HINB.CM_KASAN, HINB.NCODE_KASAN_ROUSAI_NYUIN101, logic); // ②療養担当手当の増点
					HOKEN_END_IF();
				HOKEN_END_IF();
			HOKEN_END_IF(); // HOKEN_HOUBETSU_isRousai(rec)
			//////////////
			//他科減算ここまで
			////////////////
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HINB.H1804_START_DATE));// 平成１８年３月３１日迄
				/* 療養担当手当の増加 入院基本料 省略 */
				HOKEN_IF(!ROUJIN_HOKEN_REC(rec) && !SEIHO_AGE70OVER_REC(rec));
					HOKEN_IF((4585 <= logic) && (logic <= 4587));// 入院基本料(減額があれば)
						HOKEN_IF(Nyuin_Kikan_Nissuu <= 7); // 7日以内
							ADD(ref Ten, 223);

							HOKEN_IF(GETDENCD_CODE(HINB.CM_KASAN, HINB.CM_NYUIN_KIKAN_YUUSYOU1_7DAYS, 0) != 0);
								KASAN_AND_SETLOC(HINB.CM_KASAN, HINB.CM_NYUIN_KIKAN_YUUSYOU1_7DAYS, 0, ref ct);

								// After KASAN_AND_SETLOC adds an item, rec is reloaded from REC()
								// so that the later steps use the record REC() reports.
								if(HO_FLAG()) rec = REC();
							HOKEN_END_IF();

							SET_NUM(ref pHokenName, "7日以内");
						HOKEN_ELSE_IF(Nyuin_Kikan_Nissuu <= 14); // 14日以内
							ADD(ref Ten, 188);

							HOKEN_IF(GETDENCD_CODE( HINB.CM_KASAN, HINB.CM_NYUIN_KIKAN_YUUSYOU1_14DAYS, 0) != 0);
								KASAN_AND_SETLOC( HINB.CM_KASAN, HINB.CM_NYUIN_KIKAN_YUUSYOU1_14DAYS, 0, ref ct);

								if(HO_FLAG()) rec = REC();
							HOKEN_END_IF();

							SET_NUM(ref pHokenName, "8日以上14日以内");
						HOKEN_ELSE_IF(Nyuin_Kikan_Nissuu <= 30); // 30日以内
							ADD(ref Ten, 85);

							HOKEN_IF(GETDENCD_CODE(HINB.CM_KASAN, HINB.CM_NYUIN_KIKAN_YUUSYOU1_30DAYS, 0) != 0);
								KASAN_AND_SETLOC(HINB.CM_KASAN, HINB.CM_NYUIN_KIKAN_YUUSYOU1_30DAYS, 0, ref ct);

								if(HO_FLAG()) rec = REC();
							HOKEN_END_IF();

							SET_NUM(ref pHokenName, "15日以上30日以内");
						HOKEN_ELSE_IF(Nyuin_Kikan_Nissuu <= 90); // 90日以内
							ADD(ref Ten, 47);

							HOKEN_IF(GETDENCD_CODE(HINB.CM_KASAN, HINB.CM_NYUIN_KIKAN_YUUSYOU1_90DAYS, 0) != 0);
								KASAN_AND_SETLOC(HINB.CM_KASAN, HINB.CM_NYUIN_KIKAN_YUUSYOU1_90DAYS, 0, ref ct);
						
								if(HO_FLAG()) rec = REC();
							HOKEN_END_IF();
							
							SET_NUM(ref pHokenName, "31日以上90日以内");
						HOKEN_END_IF();
					HOKEN_ELSE(); // Ａ－２
						HOKEN_IF(Nyuin_Kikan_Nissuu <= 7); // 7日以内
							ADD(ref Ten, 223);

							HOKEN_IF(GETDENCD_CODE(HINB.CM_KASAN, HINB.CM_NYUIN_KIKAN_YUUSYOU2_7DAYS, 0) != 0);
								KASAN_AND_SETLOC(HINB.CM_KASAN, HINB.CM_NYUIN_KIKAN_YUUSYOU2_7DAYS, 0, ref ct);

								if(HO_FLAG()) rec = REC();
							HOKEN_END_IF();

							SET_NUM(ref pHokenName, "7日以内");
						HOKEN_ELSE_IF(Nyuin_Kikan_Nissuu <= 14); // 14日以内
							ADD(ref Ten, 188);

							HOKEN_IF(GETDENCD_CODE(HINB.CM_KASAN, HINB.CM_NYUIN_KIKAN_YUUSYOU2_14DAYS, 0) != 0);
								KASAN_AND_SETLOC(HINB.CM_KASAN, HINB.CM_NYUIN_KIKAN_YUUSYOU2_14DAYS, 0, ref ct);

								if(HO_FLAG()) rec = REC();
							HOKEN_END_IF();

							SET_NUM(ref pHokenName, "8日以上14日以内");
						HOKEN_ELSE_IF(Nyuin_Kikan_Nissuu <= 30); // 30日以内
							ADD(ref Ten, 85);

							HOKEN_IF(GETDENCD_CODE(HINB.CM_KASAN, HINB.CM_NYUIN_KIKAN_YUUSYOU2_30DAYS, 0) != 0);
								KASAN_AND_SETLOC(HINB.CM_KASAN, HINB.CM_NYUIN_KIKAN_YUUSYOU2_30DAYS, 0, ref ct);

								if(HO_FLAG()) rec = REC();
							HOKEN_END_IF();

							SET_NUM(ref pHokenName, "15日以上30日以内");
						HOKEN_ELSE_IF(Nyuin_Kikan_Nissuu <= 90); // 90日以内
							ADD(ref Ten, 47);
							
							HOKEN_IF(GETDENCD_CODE(HINB.CM_KASAN, HINB.CM_NYUIN_KIKAN_YUUSYOU2_90DAYS, 0) != 0);
								KASAN_AND_SETLOC(HINB.CM_KASAN, HINB.CM_NYUIN_KIKAN_YUUSYOU2_90DAYS, 0, ref ct);

								if(HO_FLAG()) rec = REC();
							HOKEN_END_IF();
						
							SET_NUM(ref pHokenName, "31日以上90日以内");
						HOKEN_END_IF();
					HOKEN_END_IF();
				HOKEN_ELSE();
					HOKEN_IF((4585 <= logic) && (logic <= 4587));// 入院基本料
						HOKEN_IF(Nyuin_Kikan_Nissuu <= 7); // 7日以内
							ADD(ref Ten, 220);

							HOKEN_IF(GETDENCD_CODE(HINB.CM_KASAN, HINB.CM_NYUIN_KIKAN_YUUSYOU1_7DAYS, 0) != 0);
								KASAN_AND_SETLOC(HINB.CM_KASAN, HINB.CM_NYUIN_KIKAN_YUUSYOU1_7DAYS, 0, ref ct);

								if(HO_FLAG()) rec = REC();

								SETDENCD_LOC(ct, 1);
							HOKEN_END_IF();

							SET_NUM(ref pHokenName, "7日以内");
						HOKEN_ELSE_IF(Nyuin_Kikan_Nissuu <= 14); // 14日以内
							ADD(ref Ten, 206);

							HOKEN_IF(GETDENCD_CODE(HINB.CM_KASAN, HINB.CM_NYUIN_KIKAN_YUUSYOU1_14DAYS, 0) != 0);
								KASAN_AND_SETLOC(HINB.CM_KASAN, HINB.CM_NYUIN_KIKAN_YUUSYOU1_14DAYS, 0, ref ct);

								if(HO_FLAG()) rec = REC();

								SETDENCD_LOC(ct, 1);
							HOKEN_END_IF();

							SET_NUM(ref pHokenName, "8日以上14日以内");
						HOKEN_ELSE_IF(Nyuin_Kikan_Nissuu <= 30); // 30日以内
							ADD(ref Ten, 104);

							HOKEN_IF(GETDENCD_CODE(HINB.CM_KASAN, HINB.CM_NYUIN_KIKAN_YUUSYOU1_30DAYS, 0) != 0);
								KASAN_AND_SETLOC(HINB.CM_KASAN, HINB.CM_NYUIN_KIKAN_YUUSYOU1_30DAYS, 0, ref ct);

								if(HO_FLAG()) rec = REC();

								SETDENCD_LOC(ct, 1);
							HOKEN_END_IF();

							SET_NUM(ref pHokenName, "15日以上30日以内");
						HOKEN_ELSE_IF(Nyuin_Kikan_Nissuu <= 90); // 90日以内
							ADD(ref Ten, 69);

							HOKEN_IF(GETDENCD_CODE(HINB.CM_KASAN, HINB.CM_NYUIN_KIKAN_YUUSYOU1_90DAYS, 0) != 0);
								KASAN_AND_SETLOC(HINB.CM_KASAN, HINB.CM_NYUIN_KIKAN_YUUSYOU1_90DAYS, 0, ref ct);

								if(HO_FLAG()) rec = REC();

								SETDENCD_LOC(ct, 1);
							HOKEN_END_IF();

							SET_NUM(ref pHokenName, "31日以上90日以内");
						HOKEN_END_IF();
					HOKEN_ELSE(); // Ａ－２
						HOKEN_IF(Nyuin_Kikan_Nissuu <= 7); // 7日以内
							ADD(ref Ten, 220);
							
							HOKEN_IF(GETDENCD_CODE(HINB.CM_KASAN, HINB.CM_NYUIN_KIKAN_YUUSYOU2_7DAYS, 0) != 0);
								KASAN_AND_SETLOC(HINB.CM_KASAN, HINB.CM_NYUIN_KIKAN_YUUSYOU2_7DAYS, 0, ref ct);

								if(HO_FLAG()) rec = REC();

								SETDENCD_LOC(ct, 1);
							HOKEN_END_IF();

							SET_NUM(ref pHokenName, "7日以内");
						HOKEN_ELSE_IF(Nyuin_Kikan_Nissuu <= 14); // 14日以内
							ADD(ref Ten, 206);
							
							HOKEN_IF(GETDENCD_CODE(HINB.CM_KASAN, HINB.CM_NYUIN_KIKAN_YUUSYOU2_14DAYS, 0) != 0);
								KASAN_AND_SETLOC(HINB.CM_KASAN, HINB.CM_NYUIN_KIKAN_YUUSYOU2_14DAYS, 0, ref ct);

								if(HO_FLAG()) rec = REC();

								SETDENCD_LOC(ct, 1);
							HOKEN_END_IF();

							SET_NUM(ref pHokenName, "8日以上14日以内");
						HOKEN_ELSE_IF(Nyuin_Kikan_Nissuu <= 30); // 30日以内
							ADD(ref Ten, 104);

							HOKEN_IF(GETDENCD_CODE(HINB.CM_KASAN, HINB.CM_NYUIN_KIKAN_YUUSYOU2_30DAYS, 0) != 0);
								KASAN_AND_SETLOC(HINB.CM_KASAN, HINB.CM_NYUIN_KIKAN_YUUSYOU2_30DAYS, 0, ref ct);

								if(HO_FLAG()) rec = REC();

								SETDENCD_LOC(ct, 1);
							HOKEN_END_IF();

							SET_NUM(ref pHokenName, "15日以上30日以内");
						HOKEN_ELSE_IF(Nyuin_Kikan_Nissuu <= 90); // 90日以内
							ADD(ref Ten, 69);

							HOKEN_IF(GETDENCD_CODE(HINB.CM_KASAN, HINB.CM_NYUIN_KIKAN_YUUSYOU2_90DAYS, 0) != 0);
								KASAN_AND_SETLOC(HINB.CM_KASAN, HINB.CM_NYUIN_KIKAN_YUUSYOU2_90DAYS, 0, ref ct);

								if(HO_FLAG()) rec = REC();

								SETDENCD_LOC(ct, 1);
							HOKEN_END_IF();

							SET_NUM(ref pHokenName, "31日以上90日以内");
						HOKEN_END_IF();
					HOKEN_END_IF();
				HOKEN_END_IF();
			HOKEN_END_IF();
			// ================================================== 
			               
			ct = SBL_SEARCH_1_BY_LC(rec, 5515, 5);

			// 5515 is computed only when y_cnt is below 3, or exactly 3 with shid1 0. Examples:
			// y_cnt 2 qualifies; y_cnt 3 with shid1 1 does not.
			HOKEN_IF(HOKEN_EXIST(ct) && ((y_cnt < 3) || ((y_cnt == 3) && (shid1 == 0))));
				SBL_SANTEI_CK(ct, 4, 0, 0, 0, 0, 0, 5515, MASTER_TEN(ct));
			HOKEN_END_IF();
			               
			// Records Ten before the day-range label is appended and before the cm_ additions. The
			// final SANTEI at the end records Ten again after the 6006 multiplier.
			SANTEI(Ten);	
			cm_AppendNyuinKikanStrToKoumokuMei(rec, pHokenName);
			
			// 一般病棟入院基本料等の場合の在宅等の算定回数の期限延長
			ct = SBL_SEARCH_1_BY_LC(rec, 6327, 5);
			// From H2404 to before H2604, when 6327 is found, the third sequence is set by day
			// range: 21 for up to 14 days, 22 for 15–30 days, 23 for longer stays.
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HINB.H2404_START_DATE, HINB.H2604_START_DATE));
				HOKEN_IF(HOKEN_EXIST(ct));
					HOKEN_IF(Nyuin_Kikan_Nissuu <= 14);
						SET_HOKEN_SEQ3(rec, 21);
					HOKEN_ELSE_IF(Nyuin_Kikan_Nissuu <= 30);
						SET_HOKEN_SEQ3(rec, 22);
					HOKEN_ELSE();
						SET_HOKEN_SEQ3(rec, 23);
					HOKEN_END_IF();
				HOKEN_END_IF();
			HOKEN_END_IF();

			// 外泊時等処理以外
			HOKEN_IF(!cm_Gaihaku(rec, logic, HO_FLAG(), Y_Ten));
				//外泊項目が現れた時のみ下記７項目で外泊状態が続くか処理を入れます
				if(HO_FLAG()) 
				{
					ct = SBL_SEARCH_1_BY_LC(rec, 18027, 6);
					n = SBL_SEARCH_1_BY_LC(rec, 6277, 5);
					mu_cnt = SBL_SEARCH_1_BY_LC(rec, 19026, 4, -6, 0, 0, 0, HINB.R_MUKOU_MUSHI_REC);
					HOKEN_IF(HOKEN_EXIST(ct));
						// 18027 is computed with its master points when 6277 exists and either the
						// stay is at most 7 days or the 19026 search with R_MUKOU_MUSHI_REC finds
						// a record. In every other case a found 18027 is marked HO_MUKOU.
						HOKEN_IF(HOKEN_EXIST(n) && ((Nyuin_Kikan_Nissuu <= 7) || HOKEN_EXIST(mu_cnt)));				//7に限りれているので※２
							SBL_SANTEI(ct, rec, 18027, MASTER_TEN(ct), 1);
						HOKEN_ELSE();					//一般に外泊項目があると算定不可
							SBL_JYOUTAI_KETUSTEI(ct, 18027, HINB.HO_MUKOU);
						HOKEN_END_IF();
					HOKEN_END_IF();
				}

				// 緊急入院の際の指導料等の加算
				cm_KinkyuIryouKanri_Kasan(rec, logic, HO_FLAG());

				// 在宅患者緊急患者積極的受入れ体制整備
				cm_ZaitakuKanjyaOukyu_Kasan(rec, logic, HO_FLAG());

				// 新生児特定集中治療室の病床の場合の新療録加算
				cm_ShinRyouroku_Kasan(rec, logic, HO_FLAG());

				// These two additions are skipped for records under the elderly scheme or welfare
				// age 70+.
				HOKEN_IF(!ROUJIN_HOKEN_REC(rec) && !SEIHO_AGE70OVER_REC(rec));			// 老人保険でなく生保でない
					// 乳幼児救急医療加算
					cm_NyuYouji_Youji_Kasan(rec, logic, HO_FLAG(), Kosei_Shisetu_Ryo);

					// 新生児特定集中治療室の病床の場合の新生児加算
					cm_ShinseiJi_NyuuJi_Kasan(rec, logic, HO_FLAG(), Mode);
				HOKEN_END_IF();

				// 難病患者訪問看護療養費
				cm_NanByou_NiruiKansen_Kasan(rec, logic, HO_FLAG(), HINB.SANTEI_NANBYOU_KANJYA);

				// Only logic 4588 and 4658 get the special nursing and nursing-assistant
				// additions.
				HOKEN_IF((logic == 4588) || (logic == 4658));
					// 特別な管理体制の療養病床又は回復期リハビリテーション病棟入院医療管理料
					cm_TokubetuKango_Kasan(rec, logic, HO_FLAG());

					// 特別な管理体制の療養病床又は回復期リハビリテーション病棟補助加算
					cm_TokubetuKangoHojyo_Kasan(rec, logic, HO_FLAG());
				HOKEN_END_IF();

				cm_Chiiki_Kasan(rec, logic, HO_FLAG());
				cm_HIVKansenSha_Kasan(rec, logic, HO_FLAG());
				cm_Ritou_Kasan(rec, logic, HO_FLAG());
				cm_EiyouKanriJisshi_kasan(rec, logic, HO_FLAG());
				cm_IryouAnzzenTaisakuJisshi_kasan(rec, logic, HO_FLAG());
				cm_JyokusouKanjaKanri_kasan(rec, logic, HO_FLAG());
				cm_ChouKyuseikiNousocchuu_Kasan(rec, logic, HO_FLAG());
				cm_NinsanpuKinkyuHansoNyuin_Kasan(rec, logic, HO_FLAG());
				cm_NiruiKansenshouKanjaRyouyou_Kasan(rec, logic, HO_FLAG());
				cm_HiRiskNihshinKanri_Kasan(rec, logic, HO_FLAG());
				cm_KoukiSougouHyouka_Kasan(rec, logic, HO_FLAG());

				// Applied only before H2204; the group after the next two calls applies only from
				// H2204 on.
				HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HINB.H2204_START_DATE));
					cm_KoukiGairaiKinkyuNyuinShinryo_Kasan(rec, logic, HO_FLAG());
					cm_KoukiTaiinChousei_Kasan(rec, logic, HO_FLAG());
				HOKEN_END_IF();

				cm_KyuseikiTaiinChousei_Kasan(rec, logic, HO_FLAG());
				cm_KouhatsuShiyouTaisei_Kasan(rec, logic, HO_FLAG());

				HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HINB.H2204_START_DATE, HINB.KEISAN_END_DATE));
					cm_TokushuShittukan_Kasan(rec, logic, HO_FLAG());
					cm_ChouJyuushou_JyunChouJyushou_Kasan(rec, logic, HO_FLAG(), false);
					cm_MukinChiryouShitsu_Kasan(rec, logic, HO_FLAG());
					cm_HouShaSenChiryouByoushitsu_Kasan(rec, logic, HO_FLAG());
					cm_JyuuShouHifuKaiyou_Kasan(rec, logic, HO_FLAG());
				HOKEN_END_IF();

				HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HINB.H1604_START_DATE, HINB.KEISAN_END_DATE));
					cm_ShouniRyouyouKankyoTokubetu_Kasan(rec, logic, HO_FLAG());
				HOKEN_END_IF();
			HOKEN_END_IF();

			// When 6006 is present, Ten is scaled by 0.9 for elderly or age-70+ records and by 0.8
			// otherwise. Example: Ten 1000 becomes R4SHA5NYU(900.0) or R4SHA5NYU(800.0).
			ct = CHECK_LC(HINB.R_1SHOHOU, 6006);

			HOKEN_IF(HOKEN_EXIST(ct));
				HOKEN_IF(ROUJIN_HOKEN_REC(rec) || SEIHO_AGE70OVER_REC(rec));
					SET_NUM(ref Ten, R4SHA5NYU(Ten * 0.9));
				HOKEN_ELSE();
					SET_NUM(ref Ten, R4SHA5NYU(Ten * 0.8));
				HOKEN_END_IF();
			HOKEN_END_IF();

			SANTEI(Ten); // 点数設定命令
		}

		/// <summary>
		/// 有床診療所入院基本料の入院診療種別を返却する
		/// </summary>
		/// <param name="keisanDate">算定日</param>
		/// <param name="logic">算定項目</param>
		/// <returns>種別</returns>
		public int YushouShinryouMode(int keisanDate, int logic)
		{
			// Stays 0 for any logic not mapped in the matching date window. Example: from H2204
			// on, 4587 and 4658 both return 0.
			int Mode = 0;

			HOKEN_IF(CHECK_KEISAN_HANNI(keisanDate, HINB.H2204_START_DATE, HINB.KEISAN_END_DATE));
				HOKEN_IF(logic == 4585);
					SET_NUM(ref Mode, HINB.NYUINKIHONRYO_1);
				HOKEN_ELSE_IF(logic == 4586);
					SET_NUM(ref Mode, HINB.NYUINKIHONRYO_2);
				HOKEN_ELSE_IF(logic == 4588);
					SET_NUM(ref Mode, HINB.NYUINKIHONRYO_3);
				HOKEN_END_IF();
			// In the H1804–H2204 window, 4588 maps to NYUINKIHONRYO_2, but from H2204 on it maps
			// to NYUINKIHONRYO_3, so the same code changes mode with the date.
			HOKEN_ELSE_IF(CHECK_KEISAN_HANNI(keisanDate, HINB.H1804_START_DATE, HINB.H2204_START_DATE));
				HOKEN_IF(logic == 4585);
					SET_NUM(ref Mode, HINB.NYUINKIHONRYO_1);
				HOKEN_ELSE_IF(logic == 4588);
					SET_NUM(ref Mode, HINB.NYUINKIHONRYO_2);
				HOKEN_END_IF();
			HOKEN_ELSE();
				// Before H1804 the switch runs only when HO_FLAG() is true; 4587 and 4588 share
				// NYUINKIHONRYO_3, and only here does 4658 get NYUINKIHONRYO_4.
				if (HO_FLAG())
				{
					switch (logic)
					{
						case 4585:
							Mode = HINB.NYUINKIHONRYO_1;
							break;
						case 4586:
							Mode = HINB.NYUINKIHONRYO_2;
							break;
						case 4587:
						case 4588:
							Mode = HINB.NYUINKIHONRYO_3;
							break;
						case 4658:
							Mode = HINB.NYUINKIHONRYO_4;
							break;
						default:
							break;
					}
				}
			HOKEN_END_IF();

			return Mode;
		}

		/// <summary>
		/// 平成22年4月～平成26年3月入院期間を取得する
		/// </summary>
		/// <param name="mode">入院料種別</param>
		/// <param name="NYUIN_KIKAN_NISUU">入院診療期間</param>
		/// <param name="pstr">入院期間文字列</param>
		/// <returns>平成22年4月～平成26年3月入院期間点数</returns>
		private int GetTenH2204(int mode, int NYUIN_KIKAN_NISUU, ref string pstr)
		{
			// Returns 0 without touching sequence, location or pstr when HO_FLAG() is false, and
			// also for any mode other than NYUINKIHONRYO_1 to 3.
			int Ten;

			// ================================
			// 平成２２年４月以降の入院基本料
			if (!HO_FLAG())
			{
				return 0;
			}

			Ten = 0;

			// Three day tiers: up to 14, 15–30 and over 30. Modes 1 and 2 use locations 2, 4 and 5
			// of codes 1321 and 1324; mode 3 uses locations 2, 3 and 4 of code 40186. Example:
			// mode 1 with 20 days gives location 4 with 590 passed in.
			HOKEN_IF(mode == HINB.NYUINKIHONRYO_1);
				//入院基本料 760点
				HOKEN_IF(NYUIN_KIKAN_NISUU <= 14);//14日以内
					SET_NUM(ref Ten, GETTEN_CODE(113, 1321, 2, 760));
					SET_HOKEN_SEQ(rec, 2);
					SETDENCD_LOC(rec, 2);
					SET_NUM(ref pstr, "14日以内");
				HOKEN_ELSE_IF(NYUIN_KIKAN_NISUU <= 30);//15日以上30日以内
					SET_NUM(ref Ten, GETTEN_CODE(113, 1321, 4, 590));
					SET_HOKEN_SEQ(rec, 4);
					SETDENCD_LOC(rec, 4);
					SET_NUM(ref pstr, "15日以上30日以内");
				HOKEN_ELSE();//31日以上
					SET_NUM(ref Ten, GETTEN_CODE(113, 1321, 5, 200));
					SET_HOKEN_SEQ(rec, 5);
					SETDENCD_LOC(rec, 5);
					SET_NUM(ref pstr, "31日以上");
				HOKEN_END_IF();
			HOKEN_ELSE_IF(mode == HINB.NYUINKIHONRYO_2);
				//入院基本料 680点
				HOKEN_IF(NYUIN_KIKAN_NISUU <= 14);//14日以内
					SET_NUM(ref Ten, GETTEN_CODE(113, 1324, 2, 680));
					SET_HOKEN_SEQ(rec, 2);
					SETDENCD_LOC(rec, 2);
					SET_NUM(ref pstr, "14日以内");
				HOKEN_ELSE_IF(NYUIN_KIKAN_NISUU <= 30);//15日以上30日以内
					SET_NUM(ref Ten, GETTEN_CODE(113, 1324, 4, 510));
					SET_HOKEN_SEQ(rec, 4);
					SETDENCD_LOC(rec, 4);
					SET_NUM(ref pstr, "15日以上30日以内");
				HOKEN_ELSE();//31日以上
					SET_NUM(ref Ten, GETTEN_CODE(113, 1324, 5, 460));
					SET_HOKEN_SEQ(rec, 5);
					SETDENCD_LOC(rec, 5);
					SET_NUM(ref pstr, "31日以上");
				HOKEN_END_IF();
			HOKEN_ELSE_IF(mode == HINB.NYUINKIHONRYO_3);
				//入院基本料 680点
				HOKEN_IF(NYUIN_KIKAN_NISUU <= 14);//14日以内
					SET_NUM(ref Ten, GETTEN_CODE(113, 40186, 2, 680));
					SET_HOKEN_SEQ(rec, 2);
					SETDENCD_LOC(rec, 2);
					SET_NUM(ref pstr, "14日以内");
				HOKEN_ELSE_IF(NYUIN_KIKAN_NISUU <= 30);//15日以上30日以内
					SET_NUM(ref Ten, GETTEN_CODE(113, 40186, 3, 510));
					SET_HOKEN_SEQ(rec, 3);
					SETDENCD_LOC(rec, 3);
					SET_NUM(ref pstr, "15日以上30日以内");
				HOKEN_ELSE();//31日以上
					SET_NUM(ref Ten, GETTEN_CODE(113, 40186, 4, 460));
					SET_HOKEN_SEQ(rec, 4);
					SETDENCD_LOC(rec, 4);
					SET_NUM(ref pstr, "31日以上");
				HOKEN_END_IF();
			HOKEN_END_IF();

			// ================================
			return Ten;
		}

		/// <summary>
		/// 平成26年4月入院料のテーブルから取得する
		/// </summary>
		/// <param name="mode">入院料種別</param>
		/// <param name="NYUIN_KIKAN_NISUU">入院診療期間</param>
		/// <param name="pstr">入院期間文字列</param>
		/// <returns>平成26年4月入院料点数</returns>
		private int GetTenH2604(int mode, int NYUIN_KIKAN_NISUU, ref string pstr)
		{
			// Returns 0 without setting sequence or location when HO_FLAG() is false; mode is
			// never read, so the record's own point table decides the value.
			if (!HO_FLAG())
			{
				return 0;
			}

			int Ten = 0;
			int nLoc3 = 3;
			int nLoc4 = 4;

			// When location 3 of the record gives 0, the two longer tiers move up by one location.
			// Example: 20 days then uses location 4 instead of 3, and 40 days uses 5 instead of 4.
			if(GETTEN_LOC(rec, 3, 0) == 0)
			{
				nLoc3 = 4;
				nLoc4 = 5;
			}
			
			// ================================
			// ここから入院料をテーブルから

			HOKEN_IF(NYUIN_KIKAN_NISUU <= 14);//14日以内
				// Each tier falls back to the record's master points when the location gives
				// nothing, and writes the same location as hoken sequence and denomination
				// location.
				SET_NUM(ref Ten, GETTEN_LOC(rec, 2, MASTER_TEN(rec)));
				SET_HOKEN_SEQ(rec, 2);
				SETDENCD_LOC(rec, 2);
				SET_NUM(ref pstr, "14日以内");
			HOKEN_ELSE_IF(NYUIN_KIKAN_NISUU <= 30);//15日以上30日以内
				SET_NUM(ref Ten, GETTEN_LOC(rec, nLoc3, MASTER_TEN(rec)));
				SET_HOKEN_SEQ(rec, nLoc3);
				SETDENCD_LOC(rec, nLoc3);
				SET_NUM(ref pstr, "15日以上30日以内");
			HOKEN_ELSE();//31日以上
				SET_NUM(ref Ten, GETTEN_LOC(rec, nLoc4, MASTER_TEN(rec)));
				SET_HOKEN_SEQ(rec, nLoc4);
				SETDENCD_LOC(rec, nLoc4);
				SET_NUM(ref pstr, "31日以上");
			HOKEN_END_IF();

			// ================================
			return Ten;
		}
	} // class
} // namespace
