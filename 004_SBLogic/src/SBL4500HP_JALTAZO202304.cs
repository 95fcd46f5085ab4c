/*
 * Computes the admission base-fee points for the fourteen logic codes 4500 to 4513, building on
 * SBLBaseHP_JALTAZO202304. CalcHP_Core starts from the record's master points and maps the logic
 * to a period code and fee class. It then passes tensu through the reductions, the rousai
 * multiplier, the H2404 admission and discharge reductions, a days-based period add-on and the
 * 180-day reduction, and records the result with SBL_SANTEI. Afterwards it may mark the logic
 * invalid and, when cm_Gaihaku returns false, runs the cm_* add-on calls in a fixed order.
 * Branches use HOKEN_IF/HOKEN_ELSE/HOKEN_END_IF calls whose condition state lives in the base
 * class, and the steps share rec, tensu, koumokumei_flag, nyuinNissuu and the hoken cursor.
 */
using System.Runtime.CompilerServices;
using SBLBase;



namespace SBLogic
{
	#region"★★★HP用 SBLogic_4500_JALTAZO202304 : SBLBaseHP_JALTAZO202304から継承★★★"
	/// <summary>
	/// Implements ISBLogicHP through the base class; this class only supplies its logic list, phase
	/// and the CalcHP_Core body.
	/// </summary>
	public class SBL4500HP_JALTAZO202304 : SBLBase.SBLBaseHP_JALTAZO202304, SBLBase.ISBLogicHP
	{
		/// <summary>
		/// Fourteen codes, 4500 through 4513, which GetLogicsHP hands to ParseMyLogic; every one of
		/// them has a case in the switch in CalcHP_Core.
		/// </summary>
		private string[] MyLogic = { "0-4500", "0-4501", "0-4502", "0-4503", "0-4504", "0-4505", "0-4506", "0-4507", "0-4508", "0-4509", "0-4510", "0-4511", "0-4512", "0-4513" };
		/// <summary>
		/// Empty, so ReadPast reports no codes to be calculated outside the period.
		/// </summary>
		private string[] MyReadPast = { };
		/// <summary>
		/// Returned unchanged by SBPhase; nothing in this class reassigns it.
		/// </summary>
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
		/// <summary>
		///        【提供】    診療報酬計算期間中の提供対象ｽﾄﾗｸﾁｬｰをｾｯﾄする
		///        【保証】    なし
		/// </summary>
		/// <returns></returns>
		public override uint[] GetLogicsHP()
		{
			// Converts the string codes in MyLogic to the numeric form on each call rather than
			// caching the result.
			return ParseMyLogic(MyLogic); ;
		}
		/// <summary>
		///        【提供】    期間外算定ｽﾄﾗｸﾁｬｰをｾｯﾄする
		///        【保証】    なし
		/// </summary>
		/// <returns></returns>
		public override string[] ReadPast()
		{
			return MyReadPast;
		}

		/// <summary>
		/// Adds nothing to the base initialisation; the object array is passed straight through.
		/// </summary>
		public override void Init(object[] oVT)
		{
			base.Init(oVT);
		}

		/// <summary>
		/// Keeps the base end date, so this logic is bounded by whatever the base class returns.
		/// </summary>
		public override long ENDDATE()
		{
			//20240520 2024年度改定対応
			return base.ENDDATE();
		}
		public override short SBPhase()
		{
			return MySBPhase;
		}

		/// <summary>
		/// Passes the four algorithm handles to the base implementation unchanged.
		/// </summary>
		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		/// <summary>
		/// Builds one tensu value step by step, and the order of the reduction calls matters
		/// because each one receives the tensu left by the previous one through ref.
		/// </summary>
		protected override void CalcHP_Core()
		{
            //20240520 2024年度改定対応
            int tensu = 0;
            // Fee class; it stays BYOINNYUIN_KASAN unless the logic is in the special range 4510
            // to 4513, and later branches choose codes 279 versus 280, 281 versus 282, and 300/155
            // versus the general amounts by it.
            int NyuinKihon = 0;
            // Filled only when HO_FLAG() is true at the period lookup; otherwise it stays 0, which
            // then satisfies every nyuinNissuu <= 14 and <= 90 test below.
            int nyuinNissuu = 0;

            // Period code passed to cm_ShinseiJi_NyuuJi_Kasan, cm_KangoHaichi_Kasan and
            // cm_KangoHojyo_Kasan; it remains 0 for a logic value outside the switch.
            int ItsupankikanCd = 0;

            int cd_nyuin = 0;
            int cd_151_nyuin = 0;
            int cd_urg = 0;

            int nyuin_ku1 = 0;

            // Holds the base point value that the reduction and cm_Gaihaku calls compare against;
            // it starts as the master points and is overwritten only at the two points below.
            int koumokumei_flag = 0;


            // Label built from the day band and any H2404 reduction, later appended to the item
            // name; it stays empty when nyuinNissuu is above 30 and no reduction flag is set.
            string shin_nyuin_str = "";
            int nyuinMonths = 0;
            int nyuinDays = 0; //20220401 add

			// Moves the hoken cursor to this record before anything reads hoken[rec] or searches
			// relative to it.
			SET_ALGO_HOKEN_LOC(GET_HOKEN_REC(rec));//20220401 カーソルセット

			int tensu_buf = 0;

            NyuinKihon = HokenDefined.BYOINNYUIN_KASAN;

            // Pairs map to one period code: 4500 and 4505 to NYUINKIHONRYO_1, 4501 and 4506 to _2,
            // and so on up to 4504 and 4509, while 4510 to 4513 share NYUINKIHONRYO_SONOTA.
            switch (logic)
            {
                case 4500:
                case 4505:
                    ItsupankikanCd = HokenDefined.NYUINKIHONRYO_1;
                    break;
                case 4501:
                case 4506:
                    ItsupankikanCd = HokenDefined.NYUINKIHONRYO_2;
                    break;
                case 4502:
                case 4507:
                    ItsupankikanCd = HokenDefined.NYUINKIHONRYO_3;
                    break;
                case 4503:
                case 4508:
                    ItsupankikanCd = HokenDefined.NYUINKIHONRYO_4;
                    break;
                case 4504:
                case 4509:
                    ItsupankikanCd = HokenDefined.NYUINKIHONRYO_5;
                    break;
                case 4510:
                case 4511:
                case 4512:
                case 4513:
                    ItsupankikanCd = HokenDefined.NYUINKIHONRYO_SONOTA;
                    //特例一般共通
                    NyuinKihon = HokenDefined.BYOINTOKUBETSU_NYUIN_KASAN;
                    break;
            }

            // tensu starts from the master points of the current record; every later step works on
            // this value.
            SET_NUM(ref tensu, hoken[rec].MASTER_TEN());

			SET_NUM(ref koumokumei_flag, tensu);

			//#後期高齢者診療料 
			HOKEN_IF(
				CHECK_KEISAN_HANNI(
					GET_KEISAN_DATE(),
					HokenDefined.H2804_START_DATE, HokenDefined.KEISAN_END_DATE
				) && HOKEN_EXIST(
					SBL_SEARCH_1_BY_LC(
						rec,
						6398,
						6,
						0,
						0,
						0, 0, 0, 0, 0, 0, 0
					)
				)
			);
			{
				// Example: master points 1000 become R4SHA5NYU(700.0) when the 6398 record is
				// found and the date is from H2804.
				SET_NUM(ref tensu, R4SHA5NYU(tensu * 0.7));
			}
			HOKEN_END_IF();

			H26_YAKIN_CHOUKA_GENZAN(rec, HO_FLAG(), false, ref tensu);


			//20240520 2024年度改定対応
			SBL_NYUIN_GENGAKU(rec, ref tensu);

			SBL_2018_NYUIN_TOKUTEIBIGENZAN(rec, ref tensu, 4500 );

			// When SBL_NYUIN_GAIHAKU is on and the earlier reductions changed tensu,
			// koumokumei_flag is refreshed to the reduced value so the next reductions measure
			// against it.
			HOKEN_IF(HokenDefined.GS.SBL_NYUIN_GAIHAKU == 1 && tensu != koumokumei_flag);
			{
				//点数計算前の点数（基本料）を取得
				SET_NUM(ref koumokumei_flag, tensu);
			}
			HOKEN_END_IF();

			cm_H14NyuinGensan(rec, ref tensu);

			// Snapshot taken so the next two reductions can be detected by comparing values.
			tensu_buf = tensu;

			H22_KIHON_NYUUIN_GENSAN(rec, HO_FLAG(), ref tensu, koumokumei_flag);//入院基本料の減算

			H30_NYUUIN_GENSAN(rec, HO_FLAG(), ref tensu, koumokumei_flag);//特定入院料の減算

			//20220401
			//減算点数が反映されているか、否か（tensuの差で判定する）
			if (tensu_buf != tensu)
			{
				//以前の処理通り、減算した後の点数をkoumokumei_flagに代入
				koumokumei_flag = tensu;
			}

			//入院日数の取得
			if (HO_FLAG())
			{

				((SailBoatLib.ISBLFunction)(HokenDefined.SBLF)).MI_SBL_GET_NYUIN_PERIOD(
					PHALGO_STRUCT(), rec, out nyuinMonths, out nyuinDays,
					out nyuinNissuu);
			}

			// Rousai records either store tensu unchanged in id_12 when a 18290 record exists, or
			// get a multiplier chosen by stay length.
			HOKEN_IF(HOKEN_HOUBETSU_isRousai(rec));
			{
				HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(
					rec,
					18290,
					8,
					0, 0,
					0, 0, 0, 0, 0, 0, 0)));
				{
					if (HO_FLAG())
					{
						hoken[rec].id_12 = tensu;
					}
				}
				HOKEN_ELSE();
				{
					HOKEN_IF(nyuinNissuu <= 14);
					{
						// Example: 1000 points within 14 days become R4SHA5NYU(1300.0), and the
						// NYUIN13 add code is registered.
						SET_NUM(ref tensu, R4SHA5NYU(tensu * 1.3));

						KasanRousaiCode(
							ref rec,
							HokenDefined.CM_KASAN,
							HokenDefined.NCODE_KASAN_ROUSAI_NYUIN13,
							logic
						);
					}
					HOKEN_ELSE();
					{
						// Example: 1000 points after 14 days become R4SHA5NYU(1010.0), with the
						// NYUIN101 add code.
						SET_NUM(ref tensu, R4SHA5NYU(tensu * 1.01));

						KasanRousaiCode(
							ref rec,
							HokenDefined.CM_KASAN,
							HokenDefined.NCODE_KASAN_ROUSAI_NYUIN101,
							logic
						);
					}
					HOKEN_END_IF();
				}
				HOKEN_END_IF();
			}
			HOKEN_END_IF();


			// In C# the braces after HOKEN_IF are a plain block, so the out call below always
			// runs; that is what lets these flags be read by the plain if statements further down.
			bool b202404_tokuteiji_kamiya, b202404_tokurei_kamiya;
			HOKEN_IF(
				CHECK_KEISAN_HANNI(
					GET_KEISAN_DATE(),
					HokenDefined.H2404_START_DATE, HokenDefined.KEISAN_END_DATE
				)
			);
			{

				//入院減額
				SBL_H24_NYUIN_GENGAKU(rec, ref tensu, logic, out b202404_tokuteiji_kamiya, out b202404_tokurei_kamiya);

				// Each reduction flag registers one add code, with the special-class code when
				// NyuinKihon is BYOINTOKUBETSU_NYUIN_KASAN; neither is registered in Hoken7Mode.
				HOKEN_IF(b202404_tokuteiji_kamiya && !HokenDefined.Hoken7Mode);
				{
					HOKEN_IF((NyuinKihon == HokenDefined.BYOINTOKUBETSU_NYUIN_KASAN));
					{
						SBL_KASAN_AND_SETLOC(
							HokenDefined.CM_KASAN,
							280,
							0, ref cd_nyuin, ref rec
						);
					}
					HOKEN_ELSE();
					{
						SBL_KASAN_AND_SETLOC(
							HokenDefined.CM_KASAN,
							279,
							0, ref cd_nyuin, ref rec
						);
					}
					HOKEN_END_IF();
				}
				HOKEN_END_IF();

				HOKEN_IF(b202404_tokurei_kamiya && !HokenDefined.Hoken7Mode);
				{
					HOKEN_IF((NyuinKihon == HokenDefined.BYOINTOKUBETSU_NYUIN_KASAN));
					{
						SBL_KASAN_AND_SETLOC(
							HokenDefined.CM_KASAN,
							282,
							0, ref cd_nyuin, ref rec
						);
					}
					HOKEN_ELSE();
					{
						SBL_KASAN_AND_SETLOC(
							HokenDefined.CM_KASAN,
							281,
							0, ref cd_nyuin, ref rec
						);
					}
					HOKEN_END_IF();
				}
				HOKEN_END_IF();

			}
			HOKEN_END_IF();
			// From H1804 a period add-on is made by day band: up to 14 days and 15 to 30 days each
			// add a class-specific amount, and stays over 30 add nothing.
			HOKEN_IF(
				CHECK_KEISAN_HANNI(
					GET_KEISAN_DATE(),
					HokenDefined.H1804_START_DATE, HokenDefined.KEISAN_END_DATE
				)
			);
			{
				HOKEN_IF((nyuinNissuu <= 14));
				{

					HOKEN_IF((NyuinKihon != HokenDefined.BYOINTOKUBETSU_NYUIN_KASAN));
					{

						HOKEN_IF(
							CHECK_KEISAN_HANNI(
								GET_KEISAN_DATE(),
								HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE
							)
						);
						{
							// From H2604 the amount comes from GETTEN_CODE with
							// TEN_NYUIN_ITSUPAN_KIKAN_14() as its last argument; before that the
							// constant itself is added.
							ADD(ref tensu, (double)GETTEN_CODE(
										HokenDefined.CM_KASAN,
										HokenDefined.CM_NYUIN_KIKAN_IPPAN_H1804,
										0,
										HokenDefined.TEN_NYUIN_ITSUPAN_KIKAN_14()
									)
							);
						}
						HOKEN_ELSE();
						{
							ADD(ref tensu, HokenDefined.TEN_NYUIN_ITSUPAN_KIKAN_14());
						}
						HOKEN_END_IF();

						// The add code is registered only when its DENCD entry at index 0 is
						// nonzero, and its location is then set to index 0.
						HOKEN_IF(GETDENCD_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_IPPAN_H1804, 0) != 0);
						{
							SBL_KASAN_AND_SETLOC(
								HokenDefined.CM_KASAN,
								HokenDefined.CM_NYUIN_KIKAN_IPPAN_H1804,
								0, ref cd_nyuin, ref rec
							);
							HOKEN_IF(HOKEN_EXIST(cd_nyuin));
							{
								SETDENCD_LOC(cd_nyuin, 0);
							}
							HOKEN_END_IF();
						}
						HOKEN_END_IF();
					}
					HOKEN_ELSE();
					{
						HOKEN_IF(
							CHECK_KEISAN_HANNI(
								GET_KEISAN_DATE(),
								HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE
							)
						);
						{

							// Special class within 14 days: 300 points, or the GETTEN_CODE result
							// with 300 as the last argument from H2604.
							ADD(ref tensu, (double)GETTEN_CODE(
										HokenDefined.CM_KASAN,
										HokenDefined.CM_NYUIN_KIKAN_IPPAN_TOKUBETSU_H1804,
										0, 300d
									)
							);
						}
						HOKEN_ELSE();
						{
							ADD(ref tensu, 300);
						}
						HOKEN_END_IF();

						HOKEN_IF(GETDENCD_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_IPPAN_TOKUBETSU_H1804, 0) != 0);
						{
							SBL_KASAN_AND_SETLOC(
								HokenDefined.CM_KASAN,
								HokenDefined.CM_NYUIN_KIKAN_IPPAN_TOKUBETSU_H1804,
								0, ref cd_nyuin, ref rec
							);
							HOKEN_IF(HOKEN_EXIST(cd_nyuin));
							{
								SETDENCD_LOC(cd_nyuin, 0);
							}
							HOKEN_END_IF();
						}
						HOKEN_END_IF();
					}
					HOKEN_END_IF();
					SET_NUM(ref shin_nyuin_str, "14日以内");
				}
				//15日以上30日以内
				HOKEN_ELSE_IF(15 <= nyuinNissuu && !(nyuinNissuu > 30));
				{
					HOKEN_IF((NyuinKihon != HokenDefined.BYOINTOKUBETSU_NYUIN_KASAN));
					{

						HOKEN_IF(
							CHECK_KEISAN_HANNI(
								GET_KEISAN_DATE(),
								HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE
							)
						);
						{
							// General class for 15 to 30 days adds 192 points; special class adds
							// 155, and both entries use index 1 with SET_HOKEN_SEQ set to 1.
							ADD(ref tensu, (double)GETTEN_CODE(
										HokenDefined.CM_KASAN,
										HokenDefined.CM_NYUIN_KIKAN_IPPAN_H1804,
										1,
										192d
									)
							);
						}
						HOKEN_ELSE();
						{
							ADD(ref tensu, 192);
						}
						HOKEN_END_IF();

						HOKEN_IF(GETDENCD_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_IPPAN_H1804, 1) != 0);
						{
							SBL_KASAN_AND_SETLOC(
								HokenDefined.CM_KASAN,
								HokenDefined.CM_NYUIN_KIKAN_IPPAN_H1804,
								0, ref cd_nyuin, ref rec
							);
							HOKEN_IF(HOKEN_EXIST(cd_nyuin));
							{
								SETDENCD_LOC(cd_nyuin, 1);
								SET_HOKEN_SEQ(cd_nyuin, 1);
							}
							HOKEN_END_IF();
						}
						HOKEN_END_IF();
					}
					HOKEN_ELSE();
					{
						HOKEN_IF(
							CHECK_KEISAN_HANNI(
								GET_KEISAN_DATE(),
								HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE
							)
						);
						{
							ADD(ref tensu, (double)GETTEN_CODE(
										HokenDefined.CM_KASAN,
										HokenDefined.CM_NYUIN_KIKAN_IPPAN_TOKUBETSU_H1804,
										1,
										155d
									)
							);
						}
						HOKEN_ELSE();
						{
							ADD(ref tensu, 155);
						}
						HOKEN_END_IF();

						HOKEN_IF(
							GETDENCD_CODE(HokenDefined.CM_KASAN,
										  HokenDefined.CM_NYUIN_KIKAN_IPPAN_TOKUBETSU_H1804, 1) != 0
						);
						{
							SBL_KASAN_AND_SETLOC(
								HokenDefined.CM_KASAN,
								HokenDefined.CM_NYUIN_KIKAN_IPPAN_TOKUBETSU_H1804,
								0, ref cd_nyuin, ref rec
							);
							HOKEN_IF(HOKEN_EXIST(cd_nyuin));
							{
								SETDENCD_LOC(cd_nyuin, 1);
								SET_HOKEN_SEQ(cd_nyuin, 1);
							}
							HOKEN_END_IF();
						}
						HOKEN_END_IF();
					}
					HOKEN_END_IF();
					SET_NUM(ref shin_nyuin_str, "15日以上30日以内");
				}
				HOKEN_END_IF();
			}
			HOKEN_END_IF();

            // Plain C# checks, so each label is appended whenever SBL_H24_NYUIN_GENGAKU set the
            // flag, with a CRLF before each label.
            if (b202404_tokuteiji_kamiya)
            {
				shin_nyuin_str += "\r\n特定時間入退院減算";
            }
			if (b202404_tokurei_kamiya)
			{
				shin_nyuin_str += "\r\n特定曜日入退院減算";
			}


			// rec is an out parameter here; tensu goes in as computed above and comes back with
			// the 180-day reduction applied.
			cm_H14_Over180DaysNyuinGengaku(out rec, logic, HO_FLAG(), ref tensu, koumokumei_flag);

			//20070401 " 救急あり、夜間休日かかりつけ連携推進加算１・２あり →　夜間～加算を算定不可　
			HOKEN_IF(
				CHECK_KEISAN_HANNI(
					GET_KEISAN_DATE(),
					20021001, HokenDefined.KEISAN_END_DATE
				)
			);
			{
				// From 20021001 a 5472 record is looked for first and then a 5378 record; which of
				// DENCD slots 4 to 7 gets set depends on whether 5378 exists and on the elderly or
				// over-70 test before H1804.
				cd_urg = SBL_SEARCH_1_BY_LC(
					rec,
					5472,
					6, 0,
					0, 0, 0, 0, 0, 0, 0, 0
				);

				HOKEN_IF(HOKEN_EXIST(cd_urg));
				{
					cd_urg = SBL_SEARCH_1_BY_LC(
						rec,
						5378,
						6, 0,
						0, 0, 0, 0, 0, 0, 0, 0
					);

					HOKEN_IF(HOKEN_EXIST(cd_urg));
					{
						HOKEN_IF(
							(ROUJIN_HOKEN_REC(rec) || SEIHO_AGE70OVER_REC(rec))
							&& CHECK_KEISAN_HANNI(
								   GET_KEISAN_DATE(),
								   0, HokenDefined.H1804_START_DATE)
						);
						{
							// A slot is selected only when its DENCD value is nonzero; otherwise
							// no location is set in that branch.
							HOKEN_IF(GETDENCD_LOC(rec, 7) != 0);
							{
								SETDENCD_LOC(rec, 7);
							}
							HOKEN_END_IF();
						}
						HOKEN_ELSE();
						{
							HOKEN_IF(GETDENCD_LOC(rec, 6) != 0);
							{
								SETDENCD_LOC(rec, 6);
							}
							HOKEN_END_IF();
						}
						HOKEN_END_IF();
					}
					HOKEN_ELSE();
					{
						HOKEN_IF(
							(ROUJIN_HOKEN_REC(rec) || SEIHO_AGE70OVER_REC(rec))
							&& CHECK_KEISAN_HANNI(
								  GET_KEISAN_DATE(),
								  0, HokenDefined.H1804_START_DATE)
						);
						{
							HOKEN_IF(GETDENCD_LOC(rec, 5) != 0);
							{
								SETDENCD_LOC(rec, 5);
							}
							HOKEN_END_IF();
						}
						HOKEN_ELSE();
						{
							HOKEN_IF(GETDENCD_LOC(rec, 4) != 0);
							{
								SETDENCD_LOC(rec, 4);
							}
							HOKEN_END_IF();
						}
						HOKEN_END_IF();
					}
					HOKEN_END_IF();
				}
				HOKEN_END_IF();
			}
			HOKEN_END_IF();

			// The final tensu is recorded here; the steps below can still mark the logic invalid
			// or register add-ons, but they do not change tensu in this method.
			SBL_SANTEI(rec, rec, logic, tensu, 1);

			// For 4505 and 4511 from H1804 the calculation is marked invalid unless the patient
			// passes the elderly or over-70 test and nyuinNissuu is over 90; the else branch does
			// nothing.
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),
										HokenDefined.H1804_START_DATE, HokenDefined.KEISAN_END_DATE)
					 && (
							logic == 4505
							|| logic == 4511)
			);
			{
				// For logic 4505 and 4511 from H1804, the result is made invalid when the patient
				// is neither elderly nor over 70, or when nyuinNissuu is at most 90.
				HOKEN_IF(
					!(ROUJIN_HOKEN_REC(rec) || SEIHO_AGE70OVER_REC(rec)) || (nyuinNissuu <= 90)
				);
				JYOUTAI_KETUSTEI(logic, HokenDefined.HO_MUKOU);
				HOKEN_ELSE();
				HOKEN_END_IF();
			}
			HOKEN_END_IF();

			// Adds the day-band and reduction label built above to the item name of the record.
			cm_AppendNyuinKikanStrToKoumokuMei(rec,shin_nyuin_str);

			// The search passes R_MUKOU_MUSHI_REC; when a 4070 record is found, the same visit is
			// checked for 1308 or 1309 entries.
			cd_nyuin = SBL_SEARCH_1_BY_LC(
						 rec,
						 4070,
						 5,
						 0, 0, 0,
						 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);

			if (HOKEN_EXIST(cd_nyuin))
			{
				cd_151_nyuin = LOCATE_LC(
								   HokenDefined.R_1RAIIN | HokenDefined.R_MUKOU_MUSHI_REC,
								   1308
							   );
				nyuin_ku1 = LOCATE_LC(
								HokenDefined.R_1RAIIN | HokenDefined.R_MUKOU_MUSHI_REC,
								1309
							);
				if (HOKEN_EXIST(cd_151_nyuin) || HOKEN_EXIST(nyuin_ku1))
				{
					// Marks this logic invalid and returns at once, so none of the add-on calls
					// below run.
					JYOUTAI_KETUSTEI(logic, HokenDefined.HO_MUKOU); return;
				}
			}

			// The add-on calls in this block are tied to cm_Gaihaku returning false for the
			// current record and koumokumei_flag.
			HOKEN_IF(!cm_Gaihaku(rec, logic, HO_FLAG(), koumokumei_flag, HokenDefined.TRUE)
			);
			//20191101 追加　【入院時医学管理加算、入院診療計画書作成の経過、外来患者診療情報連携提供加算、急性期患者支援療養体制確満加算、救急医療管理体制加算、在宅患者総合診療料、精神療養病棟入院料及び小児科・一般施設防火対策加算】
			{
				cm_NyuinJiIgakuKanri_Kasan(rec, logic, HO_FLAG());
				cm_ShoukaiGairai_Kasan(rec, logic, HO_FLAG());
				cm_KyuseiKiByouin_Kasan(rec, logic, HO_FLAG());
				cm_KyuseiKiTokuteiByouin_Kasan(rec, logic, HO_FLAG());
				cm_ChiikiIryouSienByouin_Kasan(rec, logic, HO_FLAG());
				cm_KinkyuIryouKanri_Kasan(rec, logic, HO_FLAG());
				cm_ZaitakuKanjyaOukyu_Kasan(rec, logic, HO_FLAG());
				cm_ShinRyouroku_Kasan(rec, logic, HO_FLAG());
				cm_NyuYouji_Youji_Kasan(rec, logic, HO_FLAG(), NyuinKihon);
				cm_ShinseiJi_NyuuJi_Kasan(rec, logic, HO_FLAG(), ItsupankikanCd);
				cm_NanByou_NiruiKansen_Kasan(rec, logic, HO_FLAG());


				//20191101特例加算手数料の認定　追加
				bool blTokureiKasanTesu = true;

				//20220401 普通入院基本料等加算は、認定自体は行うが、単位数無しとする。
				HOKEN_IF(
					CHECK_KEISAN_HANNI(
						GET_KEISAN_DATE(),
						HokenDefined.H2204_START_DATE,
						HokenDefined.KEISAN_END_DATE
					)
				);
				{
					SET_NUM(ref blTokureiKasanTesu, false);
				}
				HOKEN_END_IF();

				cm_ChouJyuushou_JyunChouJyushou_Kasan(rec, logic, HO_FLAG(), blTokureiKasanTesu);//20200401 特例加算手数料認定


				//20240520 2024年度改定対応
                
				HOKEN_IF(
				CHECK_KEISAN_HANNI(
					GET_KEISAN_DATE(),
					HokenDefined.H2004_START_DATE, HokenDefined.KEISAN_END_DATE
				)
				);
				cm_KangoHaichi_Kasan(rec, logic, HO_FLAG(), ItsupankikanCd);  //20200401 github#157 _tokurei_haiti_kasan 
				HOKEN_ELSE();
				cm_KangoHaichi_Kasan(rec, logic, HO_FLAG(), ItsupankikanCd);//20200401 github#125          
                HOKEN_END_IF();
				cm_KangoHojyo_Kasan(rec, logic, HO_FLAG(), ItsupankikanCd); 

				// YAKAN_KINMU_KANGO runs only before H1804 and only for the general class.
				HOKEN_IF(
					   CHECK_KEISAN_HANNI(
						   GET_KEISAN_DATE(),
						   0, HokenDefined.H1804_START_DATE
					   )
				   );
				{

					HOKEN_IF(NyuinKihon == HokenDefined.BYOINNYUIN_KASAN);
					{
						YAKAN_KINMU_KANGO(rec, (int)logic);
					}
					HOKEN_END_IF();
				}
				HOKEN_END_IF();


				cm_Chiiki_Kasan(rec, logic, HO_FLAG());

				// If the hoken cursor no longer matches this record, ALGO_REC is reset from
				// SRCH_HOKEN_LOC(rec) and rec is reread, so every call from cm_RyouyouKankyo_Kasan
				// onward uses that record.
				if (HOKEN_LOC() != GET_HOKEN_REC(rec))//判定の後	
				{
					SET_ALGO_REC(SRCH_HOKEN_LOC(rec));
					rec = REC();
				}

				cm_RyouyouKankyo_Kasan(rec, logic, HO_FLAG());
				cm_HIVKansenSha_Kasan(rec, logic, HO_FLAG()); //20160401小児科・一般
				HOKEN_IF(NyuinKihon == HokenDefined.BYOINNYUIN_KASAN);
				{
					cm_JyuuShouSha_Kasan(rec, logic, HO_FLAG());
				}
				HOKEN_END_IF();
				cm_MukinChiryouShitsu_Kasan(rec, logic, HO_FLAG());
				cm_HouShaSenChiryouByoushitsu_Kasan(rec, logic, HO_FLAG());
				//20180401
				HOKEN_IF(
					CHECK_KEISAN_HANNI(
						GET_KEISAN_DATE(),
						0, HokenDefined.H2204_START_DATE
					)
				);
				{
					HOKEN_IF((NyuinKihon == HokenDefined.BYOINNYUIN_KASAN));
					{
						cm_ShinseijiNyuinIryouKanri_Kasan(rec, logic, HO_FLAG());
					}
					HOKEN_END_IF();
				}
				HOKEN_END_IF();

				cm_ShouniRyouyouKankyoTokubetu_Kasan(rec, logic, HO_FLAG());
				HOKEN_IF(NyuinKihon == HokenDefined.BYOINNYUIN_KASAN);
				{
					cm_KanwakeaShinryou_Kasan(rec, logic, HO_FLAG());
				}
				HOKEN_END_IF();

				//20180401
				cm_RinShouKenshuu_Kasan(rec, logic, HO_FLAG());

				cm_Ritou_Kasan(rec, logic, HO_FLAG());

				cm_GanShinryoRenkeiKyotenByoin_kasan(rec, logic, HO_FLAG());//20220401

				//20240401
				HOKEN_IF(
					CHECK_KEISAN_HANNI(
						GET_KEISAN_DATE(),
						0, HokenDefined.H2404_START_DATE
					)
				);
				{
					cm_EiyouKanriJisshi_kasan(rec, logic, HO_FLAG());

				}
				HOKEN_END_IF();
				cm_IryouAnzzenTaisakuJisshi_kasan(rec, logic, HO_FLAG());
				cm_JyokusouKanjaKanri_kasan(rec, logic, HO_FLAG());
				cm_JyokusouHiRiskKanjaCare_kasan(rec, logic, HO_FLAG());
				cm_HiRiskBunbenKanri_kasan(rec, logic, HO_FLAG());
				cm_ChouKyuseikiNousocchuu_Kasan(rec, logic, HO_FLAG());
				cm_NinsanpuKinkyuHansoNyuin_Kasan(rec, logic, HO_FLAG());
				cm_IshiJimuSagyouHojoTaisei_Kasan(rec, logic, HO_FLAG());
				cm_NiruiKansenshouKanjaRyouyou_Kasan(rec, logic, HO_FLAG());
				cm_HiRiskNihshinKanri_Kasan(rec, logic, HO_FLAG());

				// These two add-ons apply only before H2204, while cm_KoukiSougouHyouka_Kasan
				// below has no date gate here.
				HOKEN_IF(
					CHECK_KEISAN_HANNI(
						GET_KEISAN_DATE(),
						0, HokenDefined.H2204_START_DATE
					)
				);
				{
					cm_KoukiGairaiKinkyuNyuinShinryo_Kasan(rec, logic, HO_FLAG());
					cm_KoukiTaiinChousei_Kasan(rec, logic, HO_FLAG());
				}
				HOKEN_END_IF();
				cm_KoukiSougouHyouka_Kasan(rec, logic, HO_FLAG());

				//新設事項 221101
				//2024年度改定反映もあるので、202404追加
				HOKEN_IF(logic == 4500 || logic == 4501 || CHECK_KEISAN_HANNI(
						GET_KEISAN_DATE(),
						HokenDefined.H2404_START_DATE, HokenDefined.KEISAN_END_DATE));
				{
					cm_KyuseikiKangoHojyo_Kasan(rec, logic, HO_FLAG());
					cm_EiyouSupportTeam_Kasan(rec, logic, HO_FLAG());
				}
				HOKEN_END_IF();
              
				cm_KyoudoKoudouShougai_Kasan(rec, logic, HO_FLAG());
				cm_JyuudoAlcholIzonshou_Kasan(rec, logic, HO_FLAG());
				cm_SesshokuShougai_Kasan(rec, logic, HO_FLAG());
				cm_KyukyuHansouShoukai_Kasan(rec, logic, HO_FLAG());
				cm_KyukyuHansouUkeire_Kasan(rec, logic, HO_FLAG());
				cm_KokyuuCareTeam_Kasan(rec, logic, HO_FLAG());
				cm_KyuseikiTaiinChousei_Kasan(rec, logic, HO_FLAG());
				cm_KouhatsuShiyouTaisei_Kasan202304(rec, logic, HO_FLAG());
			}
			HOKEN_END_IF();
		}
    }
	#endregion

}
