/*
 * Computes the points for an inpatient basic fee (入院基本料) under logic codes 4585, 4586, 4587, 4588
 * and 4658, then applies reductions, an uplift for records that HOKEN_HOUBETSU_isRousai flags,
 * add-ons and a final rate cut. CalcHP_Core maps the logic code and calculation date to a fee mode
 * with YushouShinryouMode and counts the stay days. It then picks points by date bracket through
 * GetTenH2604, GetTenH2204 or inline tables for the H18–H22 period. The running amount
 * Shinryousho_Kasan is passed by ref through each reduction helper and recorded with SANTEI, and a
 * bracket label is appended to the item name. Branches are written as HOKEN_IF/HOKEN_ELSE calls,
 * and the plain C# statements inside them are guarded by HO_FLAG().
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
	/// <summary>
	/// Calculator for these logic codes over the JALTAZO202304 base. The members in the パラメータ不要
	/// region only forward to the base or return the fields below, and all calculation lives in
	/// CalcHP_Core.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]  // Not ClassInterfaceType.AutoDual
	[AutomationProxy(false)]
	public class SBL4585HP_JALTAZO202304 : SBLBaseHP_JALTAZO202304, ISBLogicHP
	{
		/// <summary>
		/// Logic codes handled by this class, parsed by ParseMyLogic in GetLogicsHP; they match the
		/// logic values tested later in CalcHP_Core and YushouShinryouMode.
		/// </summary>
		private string[] MyLogic = { "0-4585", "0-4586", "0-4587", "0-4588", "0-4658" };

		/// <summary>
		/// One past-read entry per logic code, returned unchanged by ReadPast; each entry starts
		/// with its matching code.
		/// </summary>
		private string[] MyReadPast = { "4585,日,21,1,19026,0,0,0,1", "4586,日,21,1,19026,0,0,0,1", "4587,日,21,1,19026,0,0,0,1", "4588,日,21,1,19026,0,0,0,1", "4658,日,21,1,19026,0,0,0,1" };

		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		private readonly int NCODE_FUKUSUU_KASAN = 1416;

		private readonly int NCODE_YU_KANGOHAICHI_KASAN = 1482;

		#region パラメータ不要
		public SBL4585HP_JALTAZO202304()
		{
		}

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
		#endregion パラメータ不要

		// 入院基本料等(JALTAZO202304時点)
		//	  4585, 4586, 4587, 4588, 4658
		protected override void CalcHP_Core()
		{
			//計算用の変数
			int INYUINKIHONRYO_MODE = 0;     //	入院基本料モード
			int GensanNum = 0;
			int Shinryousho_Kasan = 0;
			int NYUIN_KIKAN_NISUU = 0;       //入院期間の日数
			string YusyouShinryouStr = "";    //入院期間の文字列
			int CntShinryousutepCd = 0;
			int CntGaihaku = 0;
			int CntKinkyuIryou = 0;
			int CntRaseiCandidate = 0;

			// Five-slot buffer that SBL_SEARCH_BY_LC fills with matching record indexes. A -1
			// entry ends the list early; if all five slots hold matches, all five are read.
			Array NST = new int[5]; //	診療識別用の配列の宣言

			// These accumulate other records' id_14 and id_sum values for the uplift balancing
			// further down.
			float sum_old = 0, sum_new = 0;

			// GensanNum is passed only to cm_NyuYouji_Youji_Kasan.
			GensanNum = HokenDefined.SHINRYOSHO_KASAN;

			//1.計算する入院基本料のモードを特定する。
			INYUINKIHONRYO_MODE = YushouShinryouMode(GET_KEISAN_DATE(), (int)logic);

			//マスター点数を取得
			SET_NUM(ref Shinryousho_Kasan, MASTER_TEN(rec));

			//入院期間の日数を取得	
			COUNT_NYUIN_KIKAN_NISUU(out CntGaihaku, out CntKinkyuIryou, out NYUIN_KIKAN_NISUU);     //	入院基本料の入院期間の日数を取得

			//H26年4月以降
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE));
				// Date brackets are tested newest first. The H2604 and H2204 ranges both run to
				// KEISAN_END_DATE, so any date in the H2604 range would also match the H2204 test
				// if that test came first.
				SET_NUM(ref Shinryousho_Kasan, this.GetTenH2604(INYUINKIHONRYO_MODE, NYUIN_KIKAN_NISUU, ref YusyouShinryouStr));
			//H22年4月以降
			HOKEN_ELSE_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2204_START_DATE, HokenDefined.KEISAN_END_DATE));
				SET_NUM(ref Shinryousho_Kasan, this.GetTenH2204(INYUINKIHONRYO_MODE, NYUIN_KIKAN_NISUU, ref YusyouShinryouStr));
			//H18年4月～H22年3月
			HOKEN_ELSE_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1804_START_DATE, HokenDefined.H2204_START_DATE));
				// In the H18–H22 window only modes NYUINKIHONRYO_1 (code 1321) and NYUINKIHONRYO_2
				// (code 1324) have tables, with four day brackets each. For example, 10 days in
				// mode 1 falls into slot 3 and the 8–14 day label.
				HOKEN_IF(INYUINKIHONRYO_MODE == HokenDefined.NYUINKIHONRYO_1);
					HOKEN_IF(NYUIN_KIKAN_NISUU <= 7);
						//	7日以内
						SET_NUM(ref Shinryousho_Kasan, GETTEN_CODE(113, 1321, 2, 810));
						// SET_HOKEN_SEQ and SETDENCD_LOC receive the same slot number as
						// GETTEN_CODE, which keeps the chosen bracket, its points and its label
						// aligned.
						SET_HOKEN_SEQ(rec, 2);
						SETDENCD_LOC(rec, 2);

						SET_NUM(ref YusyouShinryouStr, "7日以内");
					HOKEN_ELSE_IF(NYUIN_KIKAN_NISUU <= 14);
						//	8日以上14日以内
						SET_NUM(ref Shinryousho_Kasan, GETTEN_CODE(113, 1321, 3, 660));
						SET_HOKEN_SEQ(rec, 3);
						SETDENCD_LOC(rec, 3);

						SET_NUM(ref YusyouShinryouStr, "8日以上14日以内");
					HOKEN_ELSE_IF(NYUIN_KIKAN_NISUU <= 30);
						//	15日以上30日以内
						SET_NUM(ref Shinryousho_Kasan, GETTEN_CODE(113, 1321, 4, 490));
						SET_HOKEN_SEQ(rec, 4);
						SETDENCD_LOC(rec, 4);

						SET_NUM(ref YusyouShinryouStr, "15日以上30日以内");
					HOKEN_ELSE();
						//	31日以上
						SET_NUM(ref Shinryousho_Kasan, GETTEN_CODE(113, 1321, 5, 450));
						SET_HOKEN_SEQ(rec, 5);
						SETDENCD_LOC(rec, 5);

						SET_NUM(ref YusyouShinryouStr, "31日以上");
					HOKEN_END_IF();
				HOKEN_ELSE_IF(INYUINKIHONRYO_MODE == HokenDefined.NYUINKIHONRYO_2);
					HOKEN_IF(NYUIN_KIKAN_NISUU <= 7);
						//	7日以内
						SET_NUM(ref Shinryousho_Kasan, GETTEN_CODE(113, 1324, 2, 640));
						SET_HOKEN_SEQ(rec, 2);
						SETDENCD_LOC(rec, 2);

						SET_NUM(ref YusyouShinryouStr, "7日以内");
					HOKEN_ELSE_IF(NYUIN_KIKAN_NISUU <= 14);
						//	8日以上14日以内
						SET_NUM(ref Shinryousho_Kasan, GETTEN_CODE(113, 1324, 3, 480));
						SET_HOKEN_SEQ(rec, 3);
						SETDENCD_LOC(rec, 3);

						SET_NUM(ref YusyouShinryouStr, "8日以上14日以内");
					HOKEN_ELSE_IF(NYUIN_KIKAN_NISUU <= 30);
						//	15日以上30日以内
						SET_NUM(ref Shinryousho_Kasan, GETTEN_CODE(113, 1324, 4, 320));
						SET_HOKEN_SEQ(rec, 4);
						SETDENCD_LOC(rec, 4);

						SET_NUM(ref YusyouShinryouStr, "15日以上30日以内");
					HOKEN_ELSE();
						//	31日以上
						SET_NUM(ref Shinryousho_Kasan, GETTEN_CODE(113, 1324, 5, 280));
						SET_HOKEN_SEQ(rec, 5);
						SETDENCD_LOC(rec, 5);

						SET_NUM(ref YusyouShinryouStr, "31日以上");
					HOKEN_END_IF();
				HOKEN_END_IF();
			HOKEN_END_IF();

			// KihonRyou_Hantei keeps the amount from before SBL_NYUIN_GENGAKU, so the later
			// reduction helpers and cm_Gaihaku can compare against it. It is refreshed only when
			// the GS setting SBL_NYUIN_GAIHAKU is 1 and the amount changed.
			int KihonRyou_Hantei = 0;
			SET_NUM(ref KihonRyou_Hantei, Shinryousho_Kasan);
			SBL_NYUIN_GENGAKU(rec, ref Shinryousho_Kasan);

			HOKEN_IF(SBLBase.HokenDefined.GS.SBL_NYUIN_GAIHAKU == 1 && Shinryousho_Kasan != KihonRyou_Hantei);
				SET_NUM(ref KihonRyou_Hantei, Shinryousho_Kasan);
			HOKEN_END_IF();

			cm_H14NyuinGensan(rec, ref Shinryousho_Kasan);

			// hd takes a snapshot before the H22 and H30 reductions. If either one changes the
			// amount, KihonRyou_Hantei is updated to the reduced figure.
			int hd = Shinryousho_Kasan;
			H22_KIHON_NYUUIN_GENSAN(rec, HO_FLAG(), ref Shinryousho_Kasan, KihonRyou_Hantei);
			H30_NYUUIN_GENSAN(rec, HO_FLAG(), ref Shinryousho_Kasan, KihonRyou_Hantei);
			if (hd != Shinryousho_Kasan)
			{
				KihonRyou_Hantei = Shinryousho_Kasan;
			}


			// Codes whose other records feed the uplift balancing; the first entry is this class's
			// own 4585.
			uint[] aryRouSai_Nyuin = new uint[] { 4585, 14813, 14814, 14815, 14816, 14817, 14818 };

			//	--算定分--
			bool blnRouSai = HOKEN_HOUBETSU_isRousai(rec);
			HOKEN_IF(blnRouSai);
				// When a record for code 18290 is found, the current amount is stored in id_12 and
				// no uplift is applied.
				HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 18290, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
					if (HO_FLAG())
					{
						hoken[rec].id_12 = Shinryousho_Kasan;
					}
				HOKEN_ELSE();
					if (HO_FLAG())
					{
						float f_old, f_new;

						// For each code, the loop gathers matching records other than rec that
						// carry the HO_HYOUKA bit and are not CM_KASAN add-ons. A record's id_14
						// and id_sum are summed only when the two values differ.
						foreach (uint NY in aryRouSai_Nyuin)
						{
							SBL_SEARCH_BY_LC(rec, NY, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref NST);
							foreach (int BCD in NST)
							{
								if (BCD == -1) { break; }                                       // 全確認終わり
																								//	自分自身はだめよ
								if (BCD == rec) { continue; }
								if ((GETRONRIKEKKA(BCD, NY) & HokenDefined.HO_HYOUKA) != 0 &&
									hoken[BCD].SHOCHI_ID3() != HokenDefined.CM_KASAN)
								{
									f_old = hoken[BCD].id_14;
									f_new = hoken[BCD].id_sum;
									if (f_old != f_new)
									{
										sum_old += f_old;
										sum_new += f_new;
									}
								}
							}
						}
					}

					// 自身の点数を付け足す
					HOKEN_IF(NYUIN_KIKAN_NISUU <= 14);
						// For stays of up to 14 days, the 1.3 factor is rounded on the combined
						// total so that per-record rounding does not drift. Example: sum_old 4,
						// sum_new 6 and amount 10 give R(14×1.3)=18 against 6+R(13)=19, so the
						// amount becomes 18−6=12; when the two sides agree, the amount is
						// R(10×1.3)=13.
						HOKEN_IF(R4SHA5NYU(((sum_old + Shinryousho_Kasan) * 1.3)) != sum_new + R4SHA5NYU(Shinryousho_Kasan * 1.3));
							SET_NUM(ref Shinryousho_Kasan, R4SHA5NYU((sum_old + Shinryousho_Kasan) * 1.3) - sum_new);
						HOKEN_ELSE();
							SET_NUM(ref Shinryousho_Kasan, R4SHA5NYU(Shinryousho_Kasan * 1.3));
						HOKEN_END_IF();

						// The add-on code attached here depends on the bracket:
						// NCODE_KASAN_ROUSAI_NYUIN13 for up to 14 days and
						// NCODE_KASAN_ROUSAI_NYUIN101 beyond that.
						KasanRousaiCode(ref rec, HokenDefined.CM_KASAN, HokenDefined.NCODE_KASAN_ROUSAI_NYUIN13, logic);
					HOKEN_ELSE();
						// Beyond 14 days the 1.01 factor is applied directly, with no balancing
						// across records; for example, 1000 becomes 1010.
						SET_NUM(ref Shinryousho_Kasan, R4SHA5NYU(Shinryousho_Kasan * 1.01));

						KasanRousaiCode(ref rec, HokenDefined.CM_KASAN, HokenDefined.NCODE_KASAN_ROUSAI_NYUIN101, logic);
					HOKEN_END_IF();
				HOKEN_END_IF();
			HOKEN_END_IF();

			//入院基本料減算チェック
			CntShinryousutepCd = SBL_SEARCH_1_BY_LC(rec, 5515, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			// Reduction code 5515 is checked when CntGaihaku is below 3, or exactly 3 with
			// CntKinkyuIryou at zero, both as counted by COUNT_NYUIN_KIKAN_NISUU.
			HOKEN_IF(HOKEN_EXIST(CntShinryousutepCd) && ((CntGaihaku < 3) || ((CntGaihaku == 3) && (CntKinkyuIryou == 0))));	//	入院基本料の減算
				SBL_SANTEI_CK(CntShinryousutepCd, 4, 0, 0, 0, 0, 0, 5515, MASTER_TEN(CntShinryousutepCd));
			HOKEN_END_IF();

			//算定
			SANTEI(Shinryousho_Kasan);

			//コメント出力
			cm_AppendNyuinKikanStrToKoumokuMei(rec, YusyouShinryouStr);


			//	--算定なし分--
			CntShinryousutepCd = SBL_SEARCH_1_BY_LC(rec, 6327, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			// In the H24–H26 window, a 6327 record sets SEQ3 by stay bracket: 21, 22 or 23. For
			// example, a 20-day stay gives 22.
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2404_START_DATE, HokenDefined.H2604_START_DATE));
				HOKEN_IF(HOKEN_EXIST(CntShinryousutepCd));
					HOKEN_IF(NYUIN_KIKAN_NISUU <= 14);
						// 14日以内
						SET_HOKEN_SEQ3(rec, 21);
					HOKEN_ELSE_IF(NYUIN_KIKAN_NISUU <= 30);
						// 15日以上30日以内
						SET_HOKEN_SEQ3(rec, 22);
					HOKEN_ELSE();
						// 31日以上
						SET_HOKEN_SEQ3(rec, 23);
					HOKEN_END_IF();
				HOKEN_END_IF();
			HOKEN_END_IF();

			// The add-ons below run only when cm_Gaihaku returns false for this record.
			HOKEN_IF(!cm_Gaihaku(rec, logic, HO_FLAG(), KihonRyou_Hantei));
				if (HO_FLAG())
				{
					CntShinryousutepCd = SBL_SEARCH_1_BY_LC(rec, 18027, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
					// CntGaihaku is reused here for the 6277 search result; from this point it no
					// longer holds the count from COUNT_NYUIN_KIKAN_NISUU.
					CntGaihaku = SBL_SEARCH_1_BY_LC(rec, 6277, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
					CntRaseiCandidate = SBL_SEARCH_1_BY_LC(rec, 19026, 4, -20, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);

					HOKEN_IF(HOKEN_EXIST(CntShinryousutepCd));
						// Code 18027 is recorded when 6277 exists and either the stay is 21 days
						// or less or a 19026 record is found; otherwise 18027 is marked HO_MUKOU.
						// The values 21 and 19026 also appear in every MyReadPast entry.
						HOKEN_IF((HOKEN_EXIST(CntGaihaku)) && ((NYUIN_KIKAN_NISUU <= 21) || (HOKEN_EXIST(CntRaseiCandidate))));
							SBL_SANTEI(CntShinryousutepCd, rec, 18027, MASTER_TEN(CntShinryousutepCd), 1);
						HOKEN_ELSE();
							SBL_JYOUTAI_KETUSTEI(CntShinryousutepCd, 18027, HokenDefined.HO_MUKOU);
						HOKEN_END_IF();
					HOKEN_END_IF();
				}

				//その他の加算
				cm_KinkyuIryouKanri_Kasan(rec, logic, HO_FLAG());
				cm_ZaitakuKanjyaOukyu_Kasan(rec, logic, HO_FLAG());
				cm_ShinRyouroku_Kasan(rec, logic, HO_FLAG());
				// These two add-ons are skipped for ROUJIN_HOKEN_REC and SEIHO_AGE70OVER_REC
				// records.
				HOKEN_IF(!ROUJIN_HOKEN_REC(rec) && !SEIHO_AGE70OVER_REC(rec));
					cm_NyuYouji_Youji_Kasan(rec, logic, HO_FLAG(), GensanNum);
					cm_ShinseiJi_NyuuJi_Kasan(rec, logic, HO_FLAG(), INYUINKIHONRYO_MODE);
				HOKEN_END_IF();
				cm_NanByou_NiruiKansen_Kasan(rec, logic, HO_FLAG(), HokenDefined.SANTEI_NANBYOU_KANJYA);
				// 4588, 4658のみ
				HOKEN_IF(logic == 4588 || logic == 4658);
					cm_TokubetuKango_Kasan(rec, logic, HO_FLAG());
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
				cm_KyuseikiTaiinChousei_Kasan(rec, logic, HO_FLAG());
				cm_KouhatsuShiyouTaisei_Kasan202304(rec, logic, HO_FLAG());
				// These add-ons apply only from H22 onward. cm_ShouniRyouyouKankyoTokubetu_Kasan
				// below applies from H16 onward.
				HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2204_START_DATE, HokenDefined.KEISAN_END_DATE));
					cm_TokushuShittukan_Kasan(rec, logic, HO_FLAG());
					cm_ChouJyuushou_JyunChouJyushou_Kasan(rec, logic, HO_FLAG(), false);
					cm_MukinChiryouShitsu_Kasan(rec, logic, HO_FLAG());
					cm_HouShaSenChiryouByoushitsu_Kasan(rec, logic, HO_FLAG());
					cm_JyuuShouHifuKaiyou_Kasan(rec, logic, HO_FLAG());
				HOKEN_END_IF();
				HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1604_START_DATE, HokenDefined.KEISAN_END_DATE));
					cm_ShouniRyouyouKankyoTokubetu_Kasan(rec, logic, HO_FLAG());
				HOKEN_END_IF();
			HOKEN_END_IF();


			// If a 6006 record is found under R_1SHOHOU, the amount is scaled and rounded before
			// the second SANTEI records it. For example, 1000 becomes 900 for ROUJIN_HOKEN_REC or
			// SEIHO_AGE70OVER_REC records and 800 otherwise.
			CntShinryousutepCd = CHECK_LC(HokenDefined.R_1SHOHOU, 6006);
			HOKEN_IF(HOKEN_EXIST(CntShinryousutepCd));
				HOKEN_IF(ROUJIN_HOKEN_REC(rec) || SEIHO_AGE70OVER_REC(rec));
					SET_NUM(ref Shinryousho_Kasan, R4SHA5NYU(Shinryousho_Kasan * 0.9));//	基準に掛率90/100を掛け端数四捨五入
				HOKEN_ELSE();
					SET_NUM(ref Shinryousho_Kasan, R4SHA5NYU(Shinryousho_Kasan * 0.8));//	基準に掛率80/100を掛け端数四捨五入
				HOKEN_END_IF();
			HOKEN_END_IF();
			SANTEI(Shinryousho_Kasan);
		}

		/// <summary>
		/// Maps the logic code and date to a fee mode, and the mapping changes by period. From H22,
		/// 4585, 4586 and 4588 give modes 1, 2 and 3. In H18–H22, 4585 gives 1 and 4588 gives 2.
		/// Before H18 all five codes map, with 4587 and 4588 sharing mode 3. A code with no branch
		/// in its period, such as 4587 from H22 on, leaves IResult at 0.
		/// </summary>
		public int YushouShinryouMode(int keisanDate, int logic)
		{
			int IResult = 0;
			//　①数値取得
			HOKEN_IF(CHECK_KEISAN_HANNI(keisanDate, HokenDefined.H2204_START_DATE, HokenDefined.KEISAN_END_DATE));
				// H22年4月以降
				HOKEN_IF(logic == 4585);
					SET_NUM(ref IResult, HokenDefined.NYUINKIHONRYO_1);
				HOKEN_ELSE_IF(logic == 4586);
					SET_NUM(ref IResult, HokenDefined.NYUINKIHONRYO_2);
				HOKEN_ELSE_IF(logic == 4588);
					SET_NUM(ref IResult, HokenDefined.NYUINKIHONRYO_3);
				HOKEN_END_IF();
			HOKEN_ELSE_IF(CHECK_KEISAN_HANNI(keisanDate, HokenDefined.H1804_START_DATE, HokenDefined.H2204_START_DATE));
				HOKEN_IF(logic == 4585);
					SET_NUM(ref IResult, HokenDefined.NYUINKIHONRYO_1);
				HOKEN_ELSE_IF(logic == 4588);
					SET_NUM(ref IResult, HokenDefined.NYUINKIHONRYO_2);
				HOKEN_END_IF();
			HOKEN_ELSE();
				// H18年4月より前
				if (HO_FLAG())
				{
					// Before H18 the mapping uses plain C# branches, so the surrounding if
					// (HO_FLAG()) keeps them from assigning while HO_FLAG() is false.
					if (logic == 4585)
					{
						IResult = HokenDefined.NYUINKIHONRYO_1;
					}
					else if (logic == 4586)
					{
						IResult = HokenDefined.NYUINKIHONRYO_2;
					}
					else if (logic == 4587 || logic == 4588)
					{
						IResult = HokenDefined.NYUINKIHONRYO_3;
					}
					else if (logic == 4658)
					{
						IResult = HokenDefined.NYUINKIHONRYO_4;
					}
				}
			HOKEN_END_IF();
			return IResult;
		}
		
		//プライベートのメソッド
		private int GetTenH2204(int mode,int NYUIN_KIKAN_NISUU,ref string pstr)
		{
			//①数値取得

			if (!HO_FLAG()) return 0;

			// Returns 0 early when HO_FLAG() is false. Modes 1 and 2 use codes 1321 and 1324 with
			// slots 2, 4 and 5 for up to 14, 15–30 and 31 or more days. Mode 3 uses code 40186
			// with slots 2, 3 and 4. Any other mode returns 0.
			int IResult = 0;
			
			HOKEN_IF(mode == HokenDefined.NYUINKIHONRYO_1);
				HOKEN_IF(NYUIN_KIKAN_NISUU <= 14);
					//	14日以内
					SET_NUM(ref IResult, GETTEN_CODE(113, 1321, 2, 760));
					SET_HOKEN_SEQ(rec, 2);
					SETDENCD_LOC(rec, 2);

					SET_NUM(ref pstr, "14日以内");
				HOKEN_ELSE_IF(NYUIN_KIKAN_NISUU <= 30);
					//	15日以上30日以内
					SET_NUM(ref IResult, GETTEN_CODE(113, 1321, 4, 590));
					SET_HOKEN_SEQ(rec, 4);
					SETDENCD_LOC(rec, 4);

					SET_NUM(ref pstr, "15日以上30日以内");
				HOKEN_ELSE();
					//	31日以上
					SET_NUM(ref IResult, GETTEN_CODE(113, 1321, 5, 200));
					SET_HOKEN_SEQ(rec, 5);
					SETDENCD_LOC(rec, 5);

					SET_NUM(ref pstr, "31日以上");
				HOKEN_END_IF();
			HOKEN_ELSE_IF(mode == HokenDefined.NYUINKIHONRYO_2);
				HOKEN_IF(NYUIN_KIKAN_NISUU <= 14);
					//	14日以内
					SET_NUM(ref IResult, GETTEN_CODE(113, 1324, 2, 680));
					SET_HOKEN_SEQ(rec, 2);
					SETDENCD_LOC(rec, 2);

					SET_NUM(ref pstr, "14日以内");
				HOKEN_ELSE_IF(NYUIN_KIKAN_NISUU <= 30);
					//	15日以上30日以内
					SET_NUM(ref IResult, GETTEN_CODE(113, 1324, 4, 510));
					SET_HOKEN_SEQ(rec, 4);
					SETDENCD_LOC(rec, 4);

					SET_NUM(ref pstr, "15日以上30日以内");
				HOKEN_ELSE();
					//	31日以上
					SET_NUM(ref IResult, GETTEN_CODE(113, 1324, 5, 460));
					SET_HOKEN_SEQ(rec, 5);
					SETDENCD_LOC(rec, 5);

					SET_NUM(ref pstr, "31日以上");
				HOKEN_END_IF();
			HOKEN_ELSE_IF(mode == HokenDefined.NYUINKIHONRYO_3);
				HOKEN_IF(NYUIN_KIKAN_NISUU <= 14);
					//	14日以内
					SET_NUM(ref IResult, GETTEN_CODE(113, 40186, 2, 680));
					SET_HOKEN_SEQ(rec, 2);
					SETDENCD_LOC(rec, 2);

					SET_NUM(ref pstr, "14日以内");
				HOKEN_ELSE_IF(NYUIN_KIKAN_NISUU <= 30);
					//	15日以上30日以内
					SET_NUM(ref IResult, GETTEN_CODE(113, 40186, 3, 510));
					SET_HOKEN_SEQ(rec, 3);
					SETDENCD_LOC(rec, 3);

					SET_NUM(ref pstr, "15日以上30日以内");
				HOKEN_ELSE();
					//	31日以上
					SET_NUM(ref IResult, GETTEN_CODE(113, 40186, 4, 460));
					SET_HOKEN_SEQ(rec, 4);
					SETDENCD_LOC(rec, 4);

					SET_NUM(ref pstr, "31日以上");
				HOKEN_END_IF();
			HOKEN_END_IF();
			return IResult;
		}
		
		/// <summary>
		/// Reads points from the record's own slots with GETTEN_LOC instead of fixed code tables.
		/// The slot number also drives SET_HOKEN_SEQ and SETDENCD_LOC, and the label goes out
		/// through pstr.
		/// </summary>
		private int GetTenH2604(int mode, int NYUIN_KIKAN_NISUU, ref string pstr)
		{
			if (!HO_FLAG()) return 0;

			int IResult = 0;
			int BunriNo = 3;
			int mokuhyou = 4;
			// If slot 3 holds no points, the upper brackets shift up one slot: 15–30 days reads
			// slot 4 and 31 or more days reads slot 5. For example, a 40-day stay with slot 3
			// empty reads slot 5.
			if (GETTEN_LOC(rec, BunriNo, 0) == 0) {BunriNo = 4; mokuhyou = 5;}
			HOKEN_IF(NYUIN_KIKAN_NISUU <= 14);
				//	14日以内
				SET_NUM(ref IResult, GETTEN_LOC(rec, 2, MASTER_TEN(rec)));
				SET_HOKEN_SEQ(rec, 2);
				SETDENCD_LOC(rec, 2);

				SET_NUM(ref pstr, "14日以内");
			HOKEN_ELSE_IF(NYUIN_KIKAN_NISUU <= 30);
				//	15日以上30日以内
				SET_NUM(ref IResult, GETTEN_LOC(rec, BunriNo, MASTER_TEN(rec)));
				SET_HOKEN_SEQ(rec, BunriNo);
				SETDENCD_LOC(rec, BunriNo);

				SET_NUM(ref pstr, "15日以上30日以内");
			HOKEN_ELSE();
				//	31日以上
				SET_NUM(ref IResult, GETTEN_LOC(rec, mokuhyou, MASTER_TEN(rec)));
				SET_HOKEN_SEQ(rec, mokuhyou);
				SETDENCD_LOC(rec, mokuhyou);

				SET_NUM(ref pstr, "31日以上");
			HOKEN_END_IF();
			return IResult;
		}


	}
}
