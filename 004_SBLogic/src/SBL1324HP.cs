/*
 * Builds the points for logics 1324 and 1325. It starts from the current record's master points
 * and adds fixed amounts when 5014, 5015 or 5250 exist, with 5250 also needing 6063 or 6064. It
 * charges 5213, 5029 and 5028 separately on their own records, sets a priority for a list of
 * logics, and finally registers the accumulated total with SBL_SANTEI_CK.
 */
using SailBoatLib;
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
	[Guid("0c54651b-c7c2-4517-a397-a7f24e45198b"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
	public class SBL1324HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
	{
		private string[] MyLogic = new string[]
		{
			"0-1324",
			"0-1325"
		};

		private string[] MyReadPast = new string[0];

		private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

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
			int ten = 0;
			int kasanRec = 0;
			// The master points of the current record are the base that the ADD calls raise.
			ten = hoken[rec].MASTER_TEN();
			HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 5014u, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
			// Each ADD takes its amount from GETTEN, keyed by the current record.
			ADD(ref ten, (int)GETTEN(rec, 1325, 109, 20, 0, SBLBase.HokenDefined.TEN_SITURYO_BYOIKASAN()));
			HOKEN_END_IF();
			// `kasanRec` keeps the 5213 search result for its own charge. The 5015 and 5250 point
			// lookups below use the current record.
			kasanRec = SBL_SEARCH_1_BY_LC(rec, 5213u, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			// Only a found 5213 record is charged, at its own record with points from GETTEN.
			HOKEN_IF(HOKEN_EXIST(kasanRec));
			SBL_SANTEI(kasanRec, rec, 5213u, (int)GETTEN(kasanRec, 5213, 113, 1041, 0, SBLBase.HokenDefined.TEN_ROUSAI_SINGUKASAN()), 1);
			HOKEN_END_IF();
			HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 5015u, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
			ADD(ref ten, (int)GETTEN(rec, 5015, 113, 1009, 0, SBLBase.HokenDefined.TEN_KYUSHOKU_KIJUNKASAN()));
			HOKEN_END_IF();
			// 5029 and 5028 are charged at their own master points and do not change `ten`.
			kasanRec = SBL_SEARCH_1_BY_LC(rec, 5029u, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			HOKEN_IF(HOKEN_EXIST(kasanRec));
			SBL_SANTEI(kasanRec, rec, 5029u, hoken[kasanRec].MASTER_TEN(), 1);
			HOKEN_END_IF();
			kasanRec = SBL_SEARCH_1_BY_LC(rec, 5028u, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			HOKEN_IF(HOKEN_EXIST(kasanRec));
			SBL_SANTEI(kasanRec, rec, 5028u, hoken[kasanRec].MASTER_TEN(), 1);
			HOKEN_END_IF();
			HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 5250u, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
			// 6063 is checked first, so when both 6063 and 6064 exist only the first night
			// addition is added.
			HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6063u, 6, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			ADD(ref ten, (int)GETTEN(rec, 5250, 113, 1081, 1, SBLBase.HokenDefined.TEN_KANGO_YAKAN1()));
			HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6064u, 6, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			ADD(ref ten, (int)GETTEN(rec, 5250, 113, 1081, 2, SBLBase.HokenDefined.TEN_KANGO_YAKAN2()));
			HOKEN_END_IF();
			HOKEN_END_IF();
			// The list ends with 0u, like the other logic arrays in these files. 5214 is listed
			// here even though this method never searches for it.
			SET_PRITY_LC_INSHOHU(new uint[]
			{
				5013u,
				5014u,
				5015u,
				5029u,
				5028u,
				5213u,
				5214u,
				5250u,
				0u
			}, 1);
			// For example, with master points 300 and 5014 and 5015 present, both GETTEN amounts
			// are added to 300 before registration.
			SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, ten);
		}
	}
}
