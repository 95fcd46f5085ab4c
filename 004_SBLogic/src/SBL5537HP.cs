/*
 * Computes fee logics 5537, 5538, 5536 and 5789. Before H2404_START_DATE it only marks the logic
 * invalid, and only when the parent record's points were already computed and GETRONRIKEKKA
 * returns 0. From that date on it maps the ward found, 1400 or 1401 paired with 17004, together
 * with the admission day count to point position 1 to 7. It adds 7 to the position from
 * H2604_START_DATE when logic 6306 exists. It charges the fee on the discharge day when logic 6249
 * is found, and otherwise marks the logic invalid.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	[Guid("4FA99444-CFD4-4470-B648-7948875C7C95")]
	public class SBL5537HP : SBLBaseHP, ISBLogicHP
	{
		#region 諸定義

		private string[] MyLogic = {"0-5537", "0-5538", "0-5536", "0-5789"};

		private string[] MyReadPast = {
		};

		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL5537HP() : base()
		{
		}

		/// <summary>
		///     自分が担当するロジックのロジックコードを返します
		/// </summary>
		public override uint[] GetLogicsHP()
		{
			return ParseMyLogic(MyLogic);
		}

		/// <summary>
		///     過去のデータを読み込む条件式をStringの配列にして返します
		/// </summary>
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

		public override void CalcHP(
			int AlgoHandle,
			int AlgoRec,
			int Algologic,
			int Algo_Hoken_if_buf
		)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		#endregion


		/// <summary>
		///     算定ロジック処理記述位置
		/// </summary>
		protected override void CalcHP_Core()
		{
			int target;
			
			if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H2404_START_DATE))
			{
				var oya = hoken[rec].OYA_REC();
				if (hoken[oya].status.tensuu_ga_keisansareta == 1 &&
			    GETRONRIKEKKA(rec, this.logic) == 0)
				{
					SBL_JYOUTAI_KETUSTEI(rec, this.logic, HokenDefined.HO_MUKOU);
					return;
				}
			}
			else
			{
				int year;
				int month;
				int day;
				target = 0;
				// Only the day value is used to pick the point position.
				COUNT_NYUIN_KIKAN_NISUU(out year, out month, out day);

				var nyuinParent = SBL_SEARCH_1_BY_LC(rec, 6249, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
				// The first pair found decides target; if neither pair is found, target stays 0
				// and the logic is marked invalid.
				for (uint nyuinLogic = 1400; nyuinLogic <= 1401; nyuinLogic++)
				{
					if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC_4B(rec, new LogicPair(nyuinLogic, 17004), 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
					{
						
						if (nyuinLogic == 1400)
						{
							// Ward 1400 bands: up to 14 gives 1, up to 30 gives 2, and anything
							// later gives 3.
							if (day <= 14)
							{
								target = 1;
								break;
							}

							if (day <= 30)
							{
								target = 2;
								break;
							}

							target = 3;
							break;
						}
						else if (nyuinLogic == 1401)
						{
							// Ward 1401 bands: up to 30 gives 4, up to 90 gives 5, up to 120 gives
							// 6, and anything later gives 7; for example day 45 gives 5.
							if (day <= 30)
							{
								target = 4;
							}
							else if (day <= 90)
							{
								target = 5;
							}
							else if (day <= 120)
							{
								target = 6;
							}
							else
							{
								target = 7;
							}

							// With logic 7011 and a qualifying visit in the last 14 days, ward
							// 1401 uses the ward 1400 bands instead, so day 45 becomes 3.
							if ( 
							    HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7011, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)) && 
							    IsTentouIn14Days(rec)
						    )
							{
								if (day <= 14)
								{
									target = 1;
									break;
								}

								if (day <= 30)
								{
									target = 2;
									break;
								}

								target = 3;
								break;
							}

							break;
						}
					}
				}
				
				if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE,
				    HokenDefined.KEISAN_END_DATE))
				{
					// Moves to the upper set of positions: target 5 becomes 12 when logic 6306 is
					// found.
					if (target > 0 && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6306, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
					{
						target += 7;
					}
				}

				HOKEN_IF(
					HOKEN_EXIST(nyuinParent) &&
					IS_TAIIN_DAY(rec) &&
					target > 0
				);
				SBL_SANTEI(
					rec,
					rec,
					logic,
					(int)GETTEN_LOC(rec, target, MASTER_TEN(rec)),
					1);
				// target is also stored through SET_HOKEN_SEQ2, in addition to choosing the
				// points.
				SET_HOKEN_SEQ2(rec, target);
				HOKEN_ELSE();

				SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
				HOKEN_END_IF();
			}
		}
		
		
		
		/// <summary>
		/// Same test as in SBL18025HP. Logic 7011 must exist; then records with the current logic
		/// or 4592 from the last 14 days are checked for logic 7010, and the first hit returns
		/// true.
		/// </summary>
		private bool IsTentouIn14Days(int rec)
		{
			var byouin_no = hoken[rec].byouin_no;

			if (HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(
			    rec, 7011, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
			{
				return false;
			} 
			
			Array retreckeen = new int[30];
			int retreckeennum;

			retreckeennum = SBL_SEARCH_BY_LC_ARRAY(
				rec, new uint[] {logic, 4592, 0}, 4, -14, 0, 0, 144, 0, 0, 0, 0, 0,
				ref retreckeen);

			for (var j = 0;
			     j < retreckeennum;
			     j++)
			{
				// 通院の呼出し
				int tenini = (int)retreckeen.GetValue(j);
				if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(
					    tenini, 7010, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
				{
					return true;
				}
			}

			return false;
		}

	}
}
