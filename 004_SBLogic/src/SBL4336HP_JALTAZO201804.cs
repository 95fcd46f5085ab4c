/*
 * Computes one billing rule for a record, exposed to COM clients through the ISBLogicHP interface.
 * It reports its logic pattern, a past-record rule and a start date, and hands CalcHP straight to
 * the base class. CalcHP_Core holds the rule itself. For patients under 20 it looks up a
 * diagnosis, a start record and code 14427. It then either marks code 14427 with HO_MUKOU or
 * applies a 500 or 350 addition, depending on the period checks. It ends by passing any record
 * found with search argument 3 to SBL_SANTEI.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.Data.SqlTypes;
using System.Windows.Forms;

using SailBoatLib;
using SBLBase;
using System.Runtime.ExceptionServices;
using static SBLBase.HokenDefined;
using SBL = SBLBase.HokenDefined;


namespace SBLogic
{
	/// <summary>
	/// With ClassInterfaceType.None, COM generates no class interface, so callers reach these
	/// members only through ISBLogicHP.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	
	public class SBL4336HP_JALTAZO201804 : SBLBaseHP_JALTAZO201804, ISBLogicHP
	{
		//HP連動用ここから
		//レセプト電算データ算定ロジックパターン
		string[] MyLogic = { "0-4336" };
		//過去レセデータ
		string[] MyReadPast = { "4336,月,3,1,14427,0,0,0,1" };

		//主診療科用フラグデータ
		short MySBPhase = SBL.SBPHASE_DEFAULT;


		public SBL4336HP_JALTAZO201804() { }

		//レセプト電算データ算定ロジックパターンゲット
		public override UInt32[] GetLogicsHP()
		{
		    // The single pattern string is handed to the base class's ParseMyLogic, which produces
		    // the returned UInt32 array.
		    return ParseMyLogic(MyLogic);
		}

		//過去レセデータ（条件⇒+表示）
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
			return STARTDATE_201804;
		}

		public override long ENDDATE()
		{
			return base.ENDDATE();
		}


		//主診療科用（SBPhase）
		public override short SBPhase()
		{
			return MySBPhase;
		}

		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			// All four arguments are forwarded unchanged; the rule itself is written in
			// CalcHP_Core below.
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}
		
		protected override void CalcHP_Core()
		{
			// jouhou is reused for several things: it receives the ref output of KASAN_AND_SETLOC
			// and holds each later search result.
			int jouhou = 0;
			int cd_number;

			// The braces after each HOKEN_IF are ordinary C# blocks, so the searches inside them
			// always run. Only the statements guarded by HO_FLAG() depend on the condition.
			HOKEN_IF(hoken[rec].NENREI() < 20);
			{
				if (HO_FLAG())
				{
					//初診料を算定しているかどうか
					if (SBL.Hoken7Mode)
					{
    					// shin is searched before KASAN_AND_SETLOC runs, so the check further down
    					// sees the state from before that addition.
    					var shin = SBL_SEARCH_1_BY_CODE(rec, ID_SUUJI_SHUSHOKU, -1, -1, 6, 0, 0, 0, 0, R_MUKOU_MUSHI_REC, 0, 0, 0, 0);

						KASAN_AND_SETLOC(ID_SUUJI_SHUSHOKU, 0, 0, ref jouhou);

						if (HO_FLAG())
						{
							// rec is reloaded from REC() after an addition, so that later searches
							// use the record the base class now reports.
							rec = REC();
						}

						HOKEN_IF(HOKEN_NOT_EXIST(shin));
						{
							SET_SUUJI_SHUSHOKU(jouhou, TANNI_JIKOKU, "通院・在宅精神療法開始日(初診の日)");
						}
						HOKEN_END_IF();
					}

				    //通院・在宅精神療法の病名コードが存在するか
				    int hoken_base_bi = -1,
				        sbby          = -1,
				        byomei        = SBL_SEARCH_1_BY_LC(rec, 6301, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);

				    HOKEN_IF(HOKEN_EXIST(byomei));
					{
						bool bla = false;
						jouhou = SBL_SEARCH_1_BY_CODE(rec, ID_SUUJI_SHUSHOKU, 0, -1, 6, 0, 0, 0, 0, R_MUKOU_MUSHI_REC, 0, 0, 0, 0);

						var yotyou_13130YearOld = SBL_SEARCH_1_BY_LC(rec, 14427, 2, -3, 0, 0, 208, 0, 0, 0, 0, 0);
						hoken_base_bi = SBL_SEARCH_1_BY_LC(rec, 14427, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
						sbby = SBL_SEARCH_1_BY_LC(rec, 16744, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);

						HOKEN_IF(HOKEN_NOT_EXIST(yotyou_13130YearOld) && HOKEN_NOT_EXIST(hoken_base_bi) && HOKEN_NOT_EXIST(sbby));
						{
							// All four tests must hold. For example, a SHOCHI_JIKAN of 0.5 fails
							// the 1.0 minimum, so InsertKo2 is skipped.
							HOKEN_IF(HOKEN_EXIST(jouhou) && 1.0 <= hoken[rec].SHOCHI_JIKAN() && CHECK_KIKANNAI(R_3MONTH, jouhou) == 1 && (0 != (byte)GET_NUM_hoken_mode(0) || false == SBL.Hoken7Mode));
							{
								if (HO_FLAG())
								{
									//二次
									var ko_rec = rec + 1;
									((IMCINF07)(SBL.HC07)).InsertKo2(PHALGO_STRUCT(), ref rec, ref ko_rec, logic, 55, 1504, 0);
								}
							}
							HOKEN_END_IF();
						}
						HOKEN_ELSE();
						{
							jouhou = SBL_SEARCH_1_BY_CODE(rec, ID_SUUJI_SHUSHOKU, 0, -1, 6, 0, 0, 0, 0, R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
							hoken_base_bi = SBL_SEARCH_1_BY_LC(rec, 14427, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);

							HOKEN_IF(HOKEN_EXIST(hoken_base_bi));
							{
								// This condition fails exactly when the one in the first branch
								// passes, or when yotyou_13130YearOld or sbby was found.
								HOKEN_IF(HOKEN_NOT_EXIST(jouhou) || 1.0 > hoken[rec].SHOCHI_JIKAN() || CHECK_KIKANNAI(R_3MONTH, jouhou) != 1 || HOKEN_EXIST(yotyou_13130YearOld) || HOKEN_EXIST(sbby));
								{
									if (HO_FLAG())
									{
										SBL_JYOUTAI_KETUSTEI(hoken_base_bi , 14427, HO_MUKOU);
										// bla remembers the invalidation, so the later lookup
										// treats code 14427 as absent instead of searching for it
										// again.
										bla = true;
									}
								}
								HOKEN_END_IF();
							}
							HOKEN_END_IF();
						}
						HOKEN_END_IF();

						// The search is repeated because either branch above may have changed the
						// records.
						jouhou = SBL_SEARCH_1_BY_CODE(rec, ID_SUUJI_SHUSHOKU, 0, -1, 6, 0, 0, 0, 0, R_MUKOU_MUSHI_REC, 0, 0, 0, 0);

						if (true == bla)
						{
							hoken_base_bi = -1;
						}
						else
						{
							hoken_base_bi = SBL_SEARCH_1_BY_LC(rec, 14427, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
						}

						HOKEN_IF(HOKEN_EXIST(jouhou) && HOKEN_NOT_EXIST(hoken_base_bi));
					    {
							// The under-16, 24-month test is tried first. At age 17 within 24
							// months it fails, and the 12-month test below decides whether the 350
							// addition applies.
							HOKEN_IF(hoken[rec].NENREI() < 16 && CHECK_KIKANNAI(R_24MONTH, jouhou) == 1);
							{
								//加算5
								KASAN(CM_KASAN, CM_JIDOUSHISHUNKI_KANRI, 500);

								if (HO_FLAG())
								{
									rec = REC();
								}
							}
							HOKEN_ELSE_IF(CHECK_KIKANNAI(R_12MONTH, jouhou) == 1);
							{
								//加算4
								KASAN_STR(CM_KASAN, CM_TSUUIN_SEI_JIDOU, "通院・在宅精神療法（２０歳未満）加算", 350);

								if (HO_FLAG())
								{
									rec = REC();
								}
							}
							HOKEN_END_IF();
						}
						HOKEN_END_IF();
					}
					HOKEN_ELSE();
					{
						hoken_base_bi = SBL_SEARCH_1_BY_LC(rec, 14427, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);

						HOKEN_IF(HOKEN_EXIST(hoken_base_bi));
						{
							if (HO_FLAG())
							{
								// Without the diagnosis, the code 14427 record is marked using
								// logic rather than 14427, and it is also flagged delete_sareta.
								SBL_JYOUTAI_KETUSTEI(hoken_base_bi , logic, HO_MUKOU);
								hoken[hoken_base_bi].status.delete_sareta = 1;
							}
						}
						HOKEN_END_IF();

						jouhou = SBL_SEARCH_1_BY_CODE(rec, ID_SUUJI_SHUSHOKU, 0, -1, 6, 0, 0, 0, 0, R_MUKOU_MUSHI_REC, 0, 0, 0, 0);

						HOKEN_IF(HOKEN_EXIST(jouhou) && CHECK_KIKANNAI(R_12MONTH, jouhou) == 1);
						{
							//加算6
							KASAN_STR(CM_KASAN, CM_TSUUIN_SEI_JIDOU, "通院・在宅精神療法（２０歳未満）加算", 350);

							if (HO_FLAG())
							{
								rec = REC();
							}
						}
						HOKEN_END_IF();
					}
					HOKEN_END_IF();
				}
			}
			HOKEN_END_IF();

			// This part runs for every patient, outside the age test, and searches with third
			// argument 3.
			jouhou = SBL_SEARCH_1_BY_CODE(rec, ID_SUUJI_SHUSHOKU, 3, -1, 6, 0, 0, 0, 0, R_MUKOU_MUSHI_REC, 0, 0, 0, 0);

			HOKEN_IF(HOKEN_EXIST(jouhou));
			{
				cd_number = 0;
				// cd_number starts from HOK_LOGIC of the record found, and SET_NUM is called again
				// with 996 when that lookup succeeds.
				SET_NUM(ref cd_number, HOK_LOGIC(jouhou, 0));

				HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(jouhou, 996, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
				{
					SET_NUM(ref cd_number, 996);
				}
				HOKEN_END_IF();

				HOKEN_IF(CHECK_KIKANNAI(R_4WEEK, jouhou) == 1);
				{
					// cd_number is cast unchecked to uint, because SBL_SANTEI takes an unsigned
					// code.
					SBL_SANTEI(jouhou, rec, unchecked((uint)cd_number), 0, 1);
				}
				HOKEN_END_IF();
			}
			HOKEN_END_IF();
		}
	}
}
