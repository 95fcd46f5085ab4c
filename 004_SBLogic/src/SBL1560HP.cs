/*
 * Scales the SUM_SHOTEI_TEN(1) total by 2.0 if a 5997 entry is found, by 1.5 if only 5996 is
 * found, and leaves it unscaled otherwise, then scores the record. Outside Hoken7Mode, a scaled
 * case also adds a KASAN line whose code comes from GET_MULTIPLY_NCODE. Time-band records may
 * queue a deferred 14896 call. A priority of 2 or 5 is set last.
 */
using System;
using System.Data.OleDb;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
	[Guid("72ca15a6-b95d-4b0c-bf15-89d0715f3920")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL1560HP : SBLBaseHP, ISBLogicHP
	{
		private string[] MyLogic = { "0-1560" };
		private string[] MyReadPast =
		{
		};
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL1560HP()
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

		
		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}
	
		
		protected override void CalcHP_Core()
		{
			int cp2 = 0;
			int cp3 = 0;
			int cp4 = 0;
			int cp5 = 0;
			int cp6 = 0;
			int cp7 = 0;
			int c1 = 2;

			cp7 = SBL_SEARCH_1_BY_LC(rec, 5997, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			cp3 = SBL_SEARCH_1_BY_LC(rec, 5996, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			// cp6 is the base total, and each branch derives cp5 from it. For example, a cp6 of
			// 105 gives KIRIAGE(210.0) at 2.0 and KIRIAGE(157.5) at 1.5.
			SET_NUM(ref cp6, SUM_SHOTEI_TEN(1));
			HOKEN_IF(HOKEN_EXIST(cp7));
			SET_NUM(ref cp5, KIRIAGE(cp6 * 2.0));
			APPENDBAIRITSUINSHOCHIMEI(cp6, 2.0);
				HOKEN_IF(!HokenDefined.Hoken7Mode);
					// rec is passed by reference, so the SBL_SANTEI call below scores whatever
					// record this call leaves in rec.
					SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, GET_MULTIPLY_NCODE(rec, 2.0), 0, ref cp4, ref rec);
				HOKEN_END_IF();
			HOKEN_ELSE_IF(HOKEN_EXIST(cp3));
				SET_NUM(ref cp5, KIRIAGE(cp6 * 1.5));
				APPENDBAIRITSUINSHOCHIMEI(cp6, 1.5);
				HOKEN_IF(!HokenDefined.Hoken7Mode);
					SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, GET_MULTIPLY_NCODE(rec, 1.5), 0, ref cp4, ref rec);
				HOKEN_END_IF();
			HOKEN_ELSE();
				SET_NUM(ref cp5, KIRIAGE(cp6));
			HOKEN_END_IF();

			SBL_SANTEI(rec, rec, logic, cp5, 1);

			if (hoken[rec].IS_JIKANGAI() || hoken[rec].IS_SHINYA() || hoken[rec].IS_KYUJITU())
			{
				//14896 遠隔連携診療料（連携先患者）	7日内を含む	請求対象外	
				cp7 = SBL_SEARCH_1_BY_LC(rec, 14896, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);

				//加算検査の記載のみの場合で、遠隔連携主治医料が存在しないレセプト
				cp2 = SBL_SEARCH_1_BY_LC(rec, 16719, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
				// cp7 was reused just above, so it no longer holds the 5997 result from the
				// scaling step.
				if (HOKEN_NOT_EXIST(cp7) && HOKEN_EXIST(cp2))
				{
					((IMCINF07)HokenDefined.HC07).DeferCall(PHALGO_STRUCT(), (int)logic, 14896, 3);
				}
			}
			
			// c1 starts at 2 and becomes 5 only inside this date range when 14110 is found at
			// R_1REC scope.
			if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1804_START_DATE, HokenDefined.KEISAN_END_DATE))
			{
				HOKEN_IF(HOKEN_EXIST(CHECK_LC(HokenDefined.R_1REC, 14110)));
					SET_NUM(ref c1, 5);
				HOKEN_END_IF();
			}
			SET_PRITY_LC_INSHOHU(new uint[] { logic, 0 }, c1);
		}

		private int GET_MULTIPLY_NCODE(int rec, double rate)
		{
			int cp1 = 0;
			// Exact equality is workable because CalcHP_Core passes only the literals 1.5 and 2.0.
			// Any other rate returns 0.
			if (rate == 1.50)
			{
				if (hoken[rec].id_3 == HokenDefined.SHOCHIMIN)
				{
					cp1 = HokenDefined.NCODE_KASAN_ROUSAI_SHOCHI15;
				}
				else if (hoken[rec].id_3 == HokenDefined.SHUJYUTUMIN)
				{
					cp1 = HokenDefined.NCODE_KASAN_ROUSAI_SHUJYUTU15;
				}
				else if (hoken[rec].id_3 >= HokenDefined.RIGAKUMIN && hoken[rec].id_3 <= HokenDefined.RIGAKUMAX)
				{
					cp1 = HokenDefined.NCODE_KASAN_ROUSAI_RIHABIRI15;
				}
			}
			else if (rate == 2.00)
			{
				if (hoken[rec].id_3 == HokenDefined.SHOCHIMIN)
				{
					cp1 = HokenDefined.NCODE_KASAN_ROUSAI_SHOCHI20;
				}
				else if (hoken[rec].id_3 == HokenDefined.SHUJYUTUMIN)
				{
					cp1 = HokenDefined.NCODE_KASAN_ROUSAI_SHUJYUTU20;
				}
			}
			return cp1;
		}
	}
}
