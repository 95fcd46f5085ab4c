/*
 * Voids related outpatient items for one record. If the record is inpatient or has an LC-1000
 * record, the record is marked HO_MUKOU. Otherwise child records listed by ID are voided through
 * SBL_MUKOU_KO_LC_ID1_REI_REIS. After that, each matching LC-1058 record without an LC-5895 record
 * is voided along with its addition, and the record's own kubun-355 addition follows.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SailBoatLib;
using SBLBase;
namespace SBLogic
{
	[AutomationProxy(false)]
	[ClassInterface(ClassInterfaceType.None)]
	public class SBL14887HP_JALTAZO202004: SBLBaseHP_JALTAZO202004, ISBLogicHP
	{
		string[] MyLogic = { "0-14887" };
		string[] MyReadPast = { "4709,月,0,1,1000,0,0,0,1",
								"14887,月,0,1,5895,0,0,0,1",
		};
		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
		public SBL14887HP_JALTAZO202004()
		{}

		public override UInt32[] GetLogicsHP()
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

		public override Int64 ENDDATE()
		{
			return base.ENDDATE();
		}

		public override short SBPhase()
		{
			return MySBPhase;
		}

		public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		protected override void CalcHP_Core()
		{
			Int32 algorec_sinryoushikibetu4 = -1;
			algorec_sinryoushikibetu4 = SBL_SEARCH_1_BY_LC(rec, 1000u, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);

			// HOKEN_IF, HOKEN_ELSE and HOKEN_END_IF are method calls rather than C# branches, so
			// every statement between them runs in C#. Keep the three calls paired.
			HOKEN_IF(IS_NYUIN(rec) || HOKEN_EXIST(algorec_sinryoushikibetu4));
			SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
			HOKEN_ELSE();

			Int32 cur_algo = rec;
			UInt32 oya_logic = logic;
			UInt32 daikou_tensyu = 992;
			// 16753u is one of the parent IDs listed here. As in the other arrays below, the
			// trailing 0u closes the list, so new IDs go before it.
			uint[] id_bako = { logic, 981u, 997u, 4731u, 4873u, 1942u, 14928u, 4709u, 1841u, 14087u, 16753u, 0u };
			uint[] id_ko = { 4731u, 5895u, 1000u, 1001u, 1058u, 1510u, logic, 0u };

			SBL_MUKOU_KO_LC_ID1_REI_REIS(cur_algo, oya_logic, daikou_tensyu, id_bako, id_ko, null, 2, 0, 80, 0, 96,
					HokenDefined.R_GAIRAI_REC | HokenDefined.R_SAME_HOKEN3);

			Array algorecs = new int[10];
			// algorecs holds ten slots, and only the first recs of them are read.
			int recs = SBL_SEARCH_BY_LC(rec, 1058u, 2, 0, 80, 0, 96, HokenDefined.R_GAIRAI_REC, 0, 0, 0, 0, ref algorecs);
			int cur_algorec = -1;
			for (int i = 0; i < recs; i++)
			{
				cur_algorec = (int)algorecs.GetValue(i);

				// Filtering happens only for results 1 and 2 (matching id_ko, or the same main
				// handle). Any other result lets every LC-1058 record through.
				if (CheckHokenChigai(rec) == 1)
				{
					int ko1 = hoken[rec].id_ko;
					int ko2 = hoken[cur_algorec].id_ko;
					if (ko1 != ko2) continue;
				}
				else if (CheckHokenChigai(rec) == 2)
				{
					if (GetMainHohandle(rec) != GetMainHohandle(cur_algorec)) continue;
				}


				// An LC-1058 record is voided only when no LC-5895 record is found for it.
				if (HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(cur_algorec, 5895u, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
				{
					int[] kasan_codes = { HokenDefined.CM_KASAN, HokenDefined.CM_KASAN, 0 };
					int[] ippanmei_codes = { HokenDefined.CM_IPPANMEI_KASAN1, HokenDefined.CM_IPPANMEI_KASAN2, 0 };
					int[] kasan_nos = { -1, -1, 0 };
					int kasan_algorec = SBL_SEARCH_1_BY_CODE_ARRAY(cur_algorec, kasan_codes, ippanmei_codes, kasan_nos, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
					// Its addition, if present, is voided under its own logic_code2 before the
					// LC-1058 record is voided with 992.
					if (HOKEN_EXIST(kasan_algorec))
					{
						((IMCINF07)HokenDefined.HC07).MI_SETRONRIKEKKA(PHALGO_STRUCT(), rec, RET_HO_FLAG(), kasan_algorec, (int)hoken[kasan_algorec].logic_code2, HokenDefined.HO_MUKOU);
					}
					((IMCINF07)HokenDefined.HC07).MI_SETRONRIKEKKA(PHALGO_STRUCT(), rec, RET_HO_FLAG(), cur_algorec, 992, HokenDefined.HO_MUKOU);
				}
			}

			int[] own_kasan_codes = { HokenDefined.CM_KASAN, HokenDefined.CM_KASAN, 0 };
			int[] own_kubun_codes = { 355, 0 };
			int[] own_kasan_nos = { -1, -1, 0 };
			// This searches the record itself, not the loop's records, using kubun code 355.
			int own_kasan_algorec = SBL_SEARCH_1_BY_CODE_ARRAY(rec, own_kasan_codes, own_kubun_codes, own_kasan_nos, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			if (HOKEN_EXIST(own_kasan_algorec))
			{
				((IMCINF07)HokenDefined.HC07).MI_SETRONRIKEKKA(PHALGO_STRUCT(), rec, RET_HO_FLAG(), own_kasan_algorec, (int)hoken[own_kasan_algorec].logic_code2, HokenDefined.HO_MUKOU);
			}
			HOKEN_END_IF();
		}

	}
}
