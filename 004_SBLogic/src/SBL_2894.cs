/*
 * Three logic classes plug into the SBLBase.SBLBaseHP framework as COM-visible components. Each
 * class names its logic identifiers in MyLogic and forwards Init, CalcHP and the date queries to
 * the base class. The real work is in each CalcHP_Core override, which reads the inherited rec,
 * logic, oya_logic and hoken state and books results through base helpers. SBL4433HP builds an
 * item code in tmaxii and a unit count in tmaxii_mlt from the care level, several searched records
 * and the calculation date; it books them when the count is positive and otherwise marks the
 * record HO_MUKOU. HOKEN_IF, HOKEN_ELSE_IF, HOKEN_ELSE and HOKEN_END_IF are ordinary method calls
 * rather than C# control flow, so every statement between them, including plain assignments, still
 * executes.
 */
using System;
using System.Data.SqlClient;
using System.Runtime.InteropServices;

namespace SBLogic
{
	/// <summary>
	/// Guid fixes the COM class identity, and ClassInterfaceType.None generates no class interface,
	/// so COM clients reach the object only through the interfaces it implements, such as
	/// ISBLogicHP.
	/// </summary>
	[Guid("88ef328b-d0d3-40a5-839f-024dfb9d638b"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
	public class SBL4433HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
	{
		/// <summary>
		/// Logic identifiers this class registers; GetLogicsHP turns them into numbers through
		/// ParseMyLogic.
		/// </summary>
		private string[] MyLogic = new string[] {"0-4433"};
		/// <summary>
		/// Empty, so ReadPast reports nothing; every call returns this same array instance.
		/// </summary>
		private string[] MyReadPast = new string[]{ };
		private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

		public SBL4433HP()
		{
		}

		public override System.UInt32[] GetLogicsHP()
		{
			return ParseMyLogic(this.MyLogic);
		}

		public override string[] ReadPast()
		{
			return MyReadPast;
		}

		/// <summary>
		/// Init, STARTDATE, ENDDATE and CalcHP only forward to the base class and add no behaviour
		/// here.
		/// </summary>
		public override void Init(object[] oVT)
		{
			base.Init(oVT);
		}

		public override System.Int64 STARTDATE()
		{
			return base.STARTDATE();
		}

		public override System.Int64 ENDDATE()
		{
			return base.ENDDATE();
		}

		public override short SBPhase()
		{
			return MySBPhase;
		}

		public override void CalcHP(System.Int32 AlgoHandle, System.Int32 AlgoRec, System.Int32 Algologic, System.Int32 Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		/// <summary>
		/// Builds the code and units for rec in stages: care level, the 7117–7121 searches, a
		/// date-gated remap keyed on the 5489–5494 searches, independent bookings for 5695–5697,
		/// 4437 and 14551, and a final book-or-invalidate step.
		/// </summary>
		protected override void CalcHP_Core()
		{
			// tmaxii accumulates the item code and receives 530000 only just before booking;
			// tmaxii_mlt is the unit count; tkenosshori1_mlt is held apart and joins the units
			// only at the very end.
			Int32 tmaxii = 0;
			Int32 tmaxii_mlt = 0;
			Int32 tkenosshori1_mlt = 0;
			// The starting values of search5 and search6 are never tested, because the plain C#
			// block that follows always runs and assigns both first.
			Int32 search1 = 0, search2 = 0, search3 = 0, search4 = 0, search5 = -1, search6;
			Double Roundii = 0, Roundmuc = 0, Roundhyakuc = 0;
			Int32 kaigodo = 0;
			Int32 hokenten = 0;
			string wkstr = null;   //メッセージ表示用

			kaigodo = GET_YOUKAIGO_KUBUN(rec);

			// Example: for YOUKAIGO_3, tmaxii becomes 2430 and tmaxii_mlt takes the KAIGO_GETTEN
			// result for {1128, 992, 843, 843}; the later ADD of 1 makes it 2431.
			tmaxii = (Int32)2400;
			tmaxii_mlt = 0;
			HOKEN_IF(kaigodo == SBLBase.HokenDefined.YOUKAIGO_1);
			ADD(ref tmaxii, 10);        //2410
			SET_NUM(ref tmaxii_mlt, KAIGO_GETTEN(new int[] { 1048, 730, 581, 581 }));
			HOKEN_ELSE_IF(kaigodo == SBLBase.HokenDefined.YOUKAIGO_2);
			ADD(ref tmaxii, 20);        //2420
			SET_NUM(ref tmaxii_mlt, KAIGO_GETTEN(new int[] { 1088, 841, 692, 692 }));
			HOKEN_ELSE_IF(kaigodo == SBLBase.HokenDefined.YOUKAIGO_3);
			ADD(ref tmaxii, 30);        //2430
			SET_NUM(ref tmaxii_mlt, KAIGO_GETTEN(new int[] { 1128, 992, 843, 843 }));
			HOKEN_ELSE_IF(kaigodo == SBLBase.HokenDefined.YOUKAIGO_4);
			ADD(ref tmaxii, 40);        //2440
			SET_NUM(ref tmaxii_mlt, KAIGO_GETTEN(new int[] { 1168, 1149, 1000, 1000 }));
			HOKEN_ELSE_IF(kaigodo == SBLBase.HokenDefined.YOUKAIGO_5);
			ADD(ref tmaxii, 50);        //2450
			SET_NUM(ref tmaxii_mlt, KAIGO_GETTEN(new int[] { 1209, 1190, 1041, 1041 }));
			HOKEN_END_IF();

			// When one branch of each chain applies, this 1 plus the next chain's 1 to 5 leave the
			// last digit of tmaxii between 1 and 6.
			ADD(ref tmaxii, 1);

			// Branches for 7117, 7118 and 7120 set tkenosshori1_mlt to 23, 14 or 7. The 7119
			// branch applies only before H15_START_DATE and, like the 7121 branch, changes
			// tmaxii_mlt directly, by +5 or -25.
			HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7117, 6, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			ADD(ref tmaxii, 1);
			SET_NUM(ref tkenosshori1_mlt, 23);
			HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7118, 6, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			ADD(ref tmaxii, 2);
			SET_NUM(ref tkenosshori1_mlt, 14);
			HOKEN_ELSE_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, SBLBase.HokenDefined.H15_START_DATE) && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7119, 6, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			ADD(ref tmaxii, 3);
			ADD(ref tmaxii_mlt, 5);
			HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7120, 6, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			ADD(ref tmaxii, 4);
			SET_NUM(ref tkenosshori1_mlt, 7);
			HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7121, 6, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			ADD(ref tmaxii, 5);
			ADD(ref tmaxii_mlt, -25);
			HOKEN_END_IF();


			// tmaxii is Int32, so these are integer splits: 2433 gives Roundii 2400, Roundmuc 33
			// and Roundhyakuc 3. Roundhyakuc keeps the pre-remap last digit for the later
			// adjustments.
			SET_NUM(ref Roundii, (tmaxii / 100) * 100);
			SET_NUM(ref Roundmuc, tmaxii % 100);
			SET_NUM(ref Roundhyakuc, tmaxii % 10);

			// Only for calculation dates from H15_START_DATE through KEISAN_END_DATE. The six
			// searches are tested in order, and only the first one found drives the remap.
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), SBLBase.HokenDefined.H15_START_DATE, SBLBase.HokenDefined.KEISAN_END_DATE));
			{
				search1 = SBL_SEARCH_1_BY_LC(rec, 5489, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
				search2 = SBL_SEARCH_1_BY_LC(rec, 5490, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
				search3 = SBL_SEARCH_1_BY_LC(rec, 5491, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
				search4 = SBL_SEARCH_1_BY_LC(rec, 5492, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
				search5 = SBL_SEARCH_1_BY_LC(rec, 5493, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
				search6 = SBL_SEARCH_1_BY_LC(rec, 5494, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);

				// Example for logic 4433 with tmaxii 2433: 2433 - 2400 - 10 + 8000 = 8023, then
				// (2400 - 2200) / 100 * 50 adds 100, giving 8123. The last digit was 3, so no
				// decrement follows, and the units are scaled by 0.7 through R4SHA5NYU.
				HOKEN_IF(HOKEN_EXIST(search1));
				{
					HOKEN_IF(((logic == 4431) || (logic == 4432) || (logic == 4433)));
					{
						SET_NUM(ref tmaxii, tmaxii - Roundii - 10 + 8000);
						ADD(ref tmaxii, (Roundii - 2200) / 100 * 50);
					}
					HOKEN_ELSE_IF(((logic == 4447) || (logic == 4448)));
					{
						SET_NUM(ref tmaxii, (tmaxii - 3100) / 10 + 8200);
					}
					HOKEN_ELSE_IF(((logic == 4460) || (logic == 4461) || (logic == 4462)));
					{
						SET_NUM(ref tmaxii, (tmaxii - 4100) / 10 + 8300);
					}
					HOKEN_END_IF();
					// Drops the code by one when the original last digit, kept in Roundhyakuc, is
					// 5 or more, which is the case after the 7120 or 7121 branch.
					HOKEN_IF(Roundhyakuc >= 5);
					{
						SET_NUM(ref tmaxii, tmaxii - 1);
					}
					HOKEN_END_IF();
					SET_NUM(ref tmaxii_mlt, R4SHA5NYU(tmaxii_mlt * 0.7));
				}
				HOKEN_ELSE_IF(HOKEN_EXIST(search2));
				{
					// From H1710_START_DATE only the unit count changes for the listed logics.
					// Before that date, tmaxii is remapped as well.
					HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), SBLBase.HokenDefined.H1710_START_DATE, SBLBase.HokenDefined.KEISAN_END_DATE));        //H17.10.1から
					{
						HOKEN_IF(((logic == 4989) || (logic == 4991) || (logic == 4433) || (logic == 4602) || (logic == 4462) || (logic == 4607)));
						{
							SET_NUM(ref tmaxii_mlt, R4SHA5NYU(tmaxii_mlt * 0.7));
						}
						HOKEN_END_IF();
					}
					HOKEN_ELSE();  //H17.10.1より前
					{
						HOKEN_IF(((logic == 4433) || (logic == 4462)));
						{
							HOKEN_IF((logic == 4433));
							{
								// Example for 2433: (2433 - 2410) is 23, integer division by 10
								// gives 2, times 5 gives 10, plus 9000 gives 9010, and Roundhyakuc
								// 3 makes 9013.
								SET_NUM(ref tmaxii, (tmaxii - 2410) / 10 * 5 + 9000);
								ADD(ref tmaxii, Roundhyakuc);
							}
							HOKEN_ELSE_IF((logic == 4462));
							{
								SET_NUM(ref tmaxii, (tmaxii - 4300) / 10 + 9500);
							}
							HOKEN_END_IF();

							HOKEN_IF(Roundhyakuc >= 5);
							{
								SET_NUM(ref tmaxii, tmaxii - 1);
							}
							HOKEN_END_IF();
							SET_NUM(ref tmaxii_mlt, R4SHA5NYU(tmaxii_mlt * 0.7));
						}
						HOKEN_END_IF();
					}
					HOKEN_END_IF();
				}
				HOKEN_ELSE_IF(HOKEN_EXIST(search3));
				{
					HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), SBLBase.HokenDefined.H1710_START_DATE, SBLBase.HokenDefined.KEISAN_END_DATE));        //H17.10.1から
					{
						HOKEN_IF(((logic == 4989) || (logic == 4991) || (logic == 4431) || (logic == 4980) || (logic == 4432) || (logic == 4981) || (logic == 4433) || (logic == 4602) || (logic == 4460) || (logic == 4605) || (logic == 4461) || (logic == 4606) || (logic == 4462) || (logic == 4607)));
						{
							SET_NUM(ref tmaxii_mlt, R4SHA5NYU(tmaxii_mlt * 0.7));
						}
						HOKEN_END_IF();
					}
					HOKEN_ELSE();  //H17.10.1より前
					{
						HOKEN_IF(((logic == 4431) || (logic == 4432) || (logic == 4433) || ((logic == 4460 || logic == 4461 || logic == 4462))));
						{
							HOKEN_IF(((logic == 4431) || (logic == 4432) || (logic == 4433)));
							{
								// Example for 2433: (2433 - 2400 - 10) / 10 * 5 = 10, plus 9100
								// gives 9110; (2400 - 2200) / 100 * 25 adds 50 and Roundhyakuc
								// adds 3, giving 9163.
								SET_NUM(ref tmaxii, (tmaxii - (Int32)Roundii - 10) / 10 * 5 + 9100);
								ADD(ref tmaxii, (Roundii - 2200) / 100 * 25);
								ADD(ref tmaxii, Roundhyakuc);
							}
							HOKEN_ELSE_IF(((logic == 4460) || (logic == 4461) || (logic == 4462)));
							{
								SET_NUM(ref tmaxii, (tmaxii - Roundii) / 10 + 9600);
								ADD(ref tmaxii, (Roundii - 4100) / 100 * 5);
							}
							HOKEN_END_IF();

							HOKEN_IF((Roundhyakuc >= 5));
							{
								SET_NUM(ref tmaxii, tmaxii - 1);
							}
							HOKEN_END_IF();
							SET_NUM(ref tmaxii_mlt, R4SHA5NYU(tmaxii_mlt * 0.7));
						}
						HOKEN_END_IF();
					}
					HOKEN_END_IF();
				}
				// Same layout as the search2 branch, but with 9200/9700 offsets and a 0.9 unit
				// factor instead of 0.7.
				HOKEN_ELSE_IF(HOKEN_EXIST(search4));
				{
					HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), SBLBase.HokenDefined.H1710_START_DATE, SBLBase.HokenDefined.KEISAN_END_DATE));        //H17.10.1から
					{
						HOKEN_IF(((logic == 4989) || (logic == 4991) || (logic == 4433) || (logic == 4602) || (logic == 4462) || (logic == 4607)));
						{
							SET_NUM(ref tmaxii_mlt, R4SHA5NYU(tmaxii_mlt * 0.9));
						}
						HOKEN_END_IF();
					}
					HOKEN_ELSE();  //H17.10.1より前
					{
						HOKEN_IF(((logic == 4433) || (logic == 4462)));
						{
							HOKEN_IF((logic == 4433));
							{
								SET_NUM(ref tmaxii, (tmaxii - 2410) / 10 * 5 + 9200);
								ADD(ref tmaxii, Roundhyakuc);
							}
							HOKEN_ELSE_IF((logic == 4462));
							{
								SET_NUM(ref tmaxii, (tmaxii - 4300) / 10 + 9700);
							}
							HOKEN_END_IF();

							HOKEN_IF((Roundhyakuc >= 5));
							{
								SET_NUM(ref tmaxii, tmaxii - 1);
							}
							HOKEN_END_IF();
							SET_NUM(ref tmaxii_mlt, R4SHA5NYU(tmaxii_mlt * 0.9));
						}
						HOKEN_END_IF();
					}
					HOKEN_END_IF();
				}
				// Mirrors the search3 branch with 9300/9800 offsets, but the unit count drops by a
				// fixed 12 in both date periods.
				HOKEN_ELSE_IF(HOKEN_EXIST(search5));
				{
					HOKEN_IF((CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), SBLBase.HokenDefined.H1710_START_DATE, SBLBase.HokenDefined.KEISAN_END_DATE)));        //H17.10.1から
					{
						HOKEN_IF(((logic == 4989) || (logic == 4991) || (logic == 4431) || (logic == 4980) || (logic == 4432) || (logic == 4981) || (logic == 4433) || (logic == 4602) || (logic == 4460) || (logic == 4605) || (logic == 4461) || (logic == 4606) || (logic == 4462) || (logic == 4607)));
						{
							SET_NUM(ref tmaxii_mlt, tmaxii_mlt - 12);   //乗算ではなく減算
						}
						HOKEN_END_IF();
					}
					HOKEN_ELSE();  //H17.10.1より前
					{
						HOKEN_IF(((logic == 4431) || (logic == 4432) || (logic == 4433) || ((logic == 4460 || logic == 4461 || logic == 4462))));
						{
							HOKEN_IF(((logic == 4431) || (logic == 4432) || (logic == 4433)));
							{
								SET_NUM(ref tmaxii, (tmaxii - (Int32)Roundii - 10) / 10 * 5 + 9300);
								ADD(ref tmaxii, (Roundii - 2200) / 100 * 25);
								ADD(ref tmaxii, Roundhyakuc);
							}
							HOKEN_ELSE_IF(((logic == 4460) || (logic == 4461) || (logic == 4462)));
							{
								SET_NUM(ref tmaxii, (tmaxii - Roundii) / 10 + 9800);
								ADD(ref tmaxii, (Roundii - 4100) / 100 * 5);
							}
							HOKEN_END_IF();

							HOKEN_IF((Roundhyakuc >= 5));
							{
								SET_NUM(ref tmaxii, tmaxii - 1);
							}
							HOKEN_END_IF();
							SET_NUM(ref tmaxii_mlt, tmaxii_mlt - 12);   //乗算ではなく減算
						}
						HOKEN_END_IF();
					}
					HOKEN_END_IF();
				}
				// Mirrors the search4 branch with 9400/9900 offsets and the 0.9 unit factor.
				HOKEN_ELSE_IF((HOKEN_EXIST(search6)));
				{
					HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), SBLBase.HokenDefined.H1710_START_DATE, SBLBase.HokenDefined.KEISAN_END_DATE));        //H17.10.1から
					{
						HOKEN_IF(((logic == 4989) || (logic == 4991) || (logic == 4433) || (logic == 4602) || (logic == 4462) || (logic == 4607)));
						{
							SET_NUM(ref tmaxii_mlt, R4SHA5NYU(tmaxii_mlt * 0.9));
						}
						HOKEN_END_IF();
					}
					HOKEN_ELSE();  //H17.10.1より前
					{
						HOKEN_IF(((logic == 4433) || (logic == 4462)));
						{
							HOKEN_IF((logic == 4433));
							{
								SET_NUM(ref tmaxii, (tmaxii - 2410) / 10 * 5 + 9400);
								ADD(ref tmaxii, Roundhyakuc);
							}
							HOKEN_ELSE_IF((logic == 4462));
							{
								SET_NUM(ref tmaxii, (tmaxii - 4300) / 10 + 9900);
							}
							HOKEN_END_IF();

							HOKEN_IF((Roundhyakuc >= 5));
							{
								SET_NUM(ref tmaxii, tmaxii - 1);
							}
							HOKEN_END_IF();
							SET_NUM(ref tmaxii_mlt, R4SHA5NYU(tmaxii_mlt * 0.9));
						}
						HOKEN_END_IF();
					}
					HOKEN_END_IF();
				}
				HOKEN_END_IF();
			}
			HOKEN_END_IF();

			// These searches run regardless of the date block above. 5695–5697 form one exclusive
			// chain, and the later two are gated by calculation-date cutoffs; 4437 and 14551 are
			// checked on their own, so both may book.
			search1 = SBL_SEARCH_1_BY_LC(rec, 5695, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			search2 = SBL_SEARCH_1_BY_LC(rec, 5696, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			search3 = SBL_SEARCH_1_BY_LC(rec, 5697, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			search4 = SBL_SEARCH_1_BY_LC(rec, 4437, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			search5 = SBL_SEARCH_1_BY_LC(rec, 14551, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);

			HOKEN_IF((HOKEN_EXIST(search1)));
			{
				// Each found record is booked under its own code at the absolute master points,
				// and afterwards its id_sum is set to the negated value, so the stored sum is
				// negative whatever sign MASTER_TEN returns.
				SET_NUM(ref hokenten, System.Math.Abs(MASTER_TEN(search1)));
				SET_HOKEN_KU_DENCD(search1, 532601);
				SBL_SANTEI(search1, rec, 5695, hokenten, 1);
				//計算結果を再格納
				hoken[search1].id_sum = -hokenten;
			}
			HOKEN_ELSE_IF(HOKEN_EXIST(search2) && GET_KEISAN_DATE() < 20080401);
			{
				SET_NUM(ref hokenten, System.Math.Abs(MASTER_TEN(search2)));
				SET_HOKEN_KU_DENCD(search2, 532602);
				SBL_SANTEI(search2, rec, 5696, hokenten, 1);
				hoken[search2].id_sum = -hokenten;
			}
			HOKEN_ELSE_IF(HOKEN_EXIST(search3) && GET_KEISAN_DATE() < 20070401);
			{
				SET_NUM(ref hokenten, System.Math.Abs(MASTER_TEN(search3)));
				SET_HOKEN_KU_DENCD(search3, 532603);
				SBL_SANTEI(search3, rec, 5697, hokenten, 1);
				hoken[search3].id_sum = -hokenten;
			}
			HOKEN_END_IF();

			HOKEN_IF((HOKEN_EXIST(search4)));
			{
				SET_NUM(ref hokenten, System.Math.Abs(MASTER_TEN(search4)));
				SET_HOKEN_KU_DENCD(search4, 532700);
				SBL_SANTEI(search4, rec, 4437, hokenten, 1);
				hoken[search4].id_sum = -hokenten;
			}
			HOKEN_END_IF();

			HOKEN_IF((HOKEN_EXIST(search5)));
			{
				SET_NUM(ref hokenten, System.Math.Abs(MASTER_TEN(search5)));
				SET_HOKEN_KU_DENCD(search5, 532834);
				SBL_SANTEI(search5, rec, 14551, hokenten, 1);
				hoken[search5].id_sum = -hokenten;
			}
			HOKEN_END_IF();

			// Added after any 0.7/0.9 scaling or the subtraction of 12, so tkenosshori1_mlt is
			// never scaled. For example, units of 700 after scaling plus 14 from the 7118 branch
			// give 714.
			ADD(ref tmaxii_mlt, tkenosshori1_mlt);
			// When the units are zero or less, no code is booked and the record is marked invalid
			// instead.
			HOKEN_IF((tmaxii_mlt > 0));
			{
				// Example: 8123 becomes 538123, which is set as the code on rec; SBL_SANTEI_CK
				// then books that code under the current logic with tmaxii_mlt as the count.
				ADD(ref tmaxii, 530000);
				SET_HOKEN_KU_DENCD(rec, tmaxii);
				SBL_SANTEI_CK(rec, 5, 0, 0, 0, 0, 1, logic, tmaxii_mlt);
			}
			HOKEN_ELSE();
			{
				// A plain C# test. The warning needs HOKEN_GAI on rec to be 0, the
				// MI_SBL_GET_RONRI_KEKKA result to be 0 (counted as 0 when HO_FLAG is false), and
				// hoken mode slot 0 to equal 1.
				if (SBLBase.HokenDefined.Hoken7Mode)
				{
					//計算結果が0の場合は注意メッセージを表示する
					bool warnZero = hoken[rec].HOKEN_GAI() == 0
						&& (HO_FLAG() ? ((SailBoatLib.ISBLFunction)SBLBase.HokenDefined.SBLF).MI_SBL_GET_RONRI_KEKKA(PHALGO_STRUCT(), rec, logic) : 0) == 0
						&& (byte)GET_NUM_hoken_mode(0) == 1;
					HOKEN_IF(warnZero);
					{
						// The warning text is the fixed HokenDefined string halgo20_tmpstr4c.
						SET_NUM(ref wkstr, SBLBase.HokenDefined.halgo20_tmpstr4c);
						OUT_WARNINGMSG(wkstr);
					}
					HOKEN_END_IF();
				}
				//状態決定
				SBL_JYOUTAI_KETUSTEI(rec, logic, SBLBase.HokenDefined.HO_MUKOU);
			}
			HOKEN_END_IF();
		}
	}

	/// <summary>
	/// Same COM registration pattern as SBL4433HP, with its own Guid.
	/// </summary>
	[Guid("0a2507cc-ab06-44d7-89ac-e81953bf54a2"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
	public class SBL4401HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
	{
		private string[] MyLogic = new string[] {"0-4401"};
		private string[] MyReadPast = new string[]{ };
		private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

		public SBL4401HP()
		{
		}

		public override System.UInt32[] GetLogicsHP()
		{
			return ParseMyLogic(this.MyLogic);
		}

		public override string[] ReadPast()
		{
			return MyReadPast;
		}

		public override void Init(object[] oVT)
		{
			base.Init(oVT);
		}

		public override System.Int64 STARTDATE()
		{
			return base.STARTDATE();
		}

		public override System.Int64 ENDDATE()
		{
			return base.ENDDATE();
		}

		public override short SBPhase()
		{
			return MySBPhase;
		}

		public override void CalcHP(System.Int32 AlgoHandle, System.Int32 AlgoRec, System.Int32 Algologic, System.Int32 Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		/// <summary>
		/// Books rec against itself under the current logic, at its master points and a count of 1,
		/// with no conditions.
		/// </summary>
		protected override void CalcHP_Core()
		{
			SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);
		}
	}

	
	/// <summary>
	/// Same COM registration pattern as the other two classes, with its own Guid.
	/// </summary>
	[Guid("e5037a31-6da3-45ee-804b-f1149aa84d07"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
	public class SBL2894HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
	{
		/// <summary>
		/// Two identifiers, so GetLogicsHP yields a number for each and this one class serves both.
		/// </summary>
		private string[] MyLogic = new string[] { "0-2894", "0-2895" };
		private string[] MyReadPast = new string[] { };
		private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

		public SBL2894HP()
		{
		}

		public override System.UInt32[] GetLogicsHP()
		{
			return ParseMyLogic(this.MyLogic);
		}

		public override string[] ReadPast()
		{
			return MyReadPast;
		}

		public override void Init(object[] oVT)
		{
			base.Init(oVT);
		}

		public override System.Int64 STARTDATE()
		{
			return base.STARTDATE();
		}

		public override System.Int64 ENDDATE()
		{
			return base.ENDDATE();
		}

		public override short SBPhase()
		{
			return MySBPhase;
		}

		public override void CalcHP(System.Int32 AlgoHandle, System.Int32 AlgoRec, System.Int32 Algologic, System.Int32 Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		protected override void CalcHP_Core()
		{
			// Hands rec, the parent logic number, the number after it and fixed constant arguments
			// to a single base check; nothing else is computed here.
			SBL_YUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 2, 0, 80, 0, 96, 0);
		}
 
	}

}
