/*
 * Handles logic code 1881 by checking the current record's validity, then searching for related
 * records and leaving only one of them valid. The search fills a 20-slot ID array. The first loop
 * picks the ID whose element has the largest id_14, and the second marks that ID HO_YUKOU and
 * every other found ID HO_MUKOU.
 */
using System;

using SailBoatLib;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	[Guid("f3a05c00-ade1-42e5-81b9-97b024ca1626")]
	public class SBL1881HP : SBLBaseHP, ISBLogicHP
	{
		
		private string[] MyLogic = {"0-1881"};
		
		private string[] MyReadPast = {"1881,月,0,1,1881,0,0,0,1"};
		
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
		
		
		
		public SBL1881HP() : base()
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
			YUKOU_HI_TEN_LC_WITHOUT_ID(R_CAL_1M, logic, 1);
			// When the record fails MI_SBL_IS_VALID, its result is set to HO_MUKOU, yet the search
			// below still runs.
			if (!SBLF.MI_SBL_IS_VALID(PHALGO_STRUCT(), rec))
			{
				HC07.MI_SETRONRIKEKKA(PHALGO_STRUCT(), rec, 1, rec, (int) logic, HO_MUKOU);
			}
			Array ID_group = new int[20];
			CHokenElement elem = new CHokenElement(rec);
			ID_group = new int[20];
			// Found IDs are written into the array passed by ref, and the first entry at or below
			// zero ends both loops.
			SBL_SEARCH_BY_LC(rec, logic, 2, 0, 80, 0, 96, 0, 0, 0, 0, 0, ref ID_group);
			float max_id14 = 0.0f;
			int max_ID = 0;
			foreach (int i in ID_group)
			{
				CHokenElement WK_Elem = new CHokenElement(i);
				if (i <= 0)
				{
					break;
				}
				// Strict greater-than keeps the earliest ID on ties: IDs 5, 7 and 9 with id_14
				// values of 1.0, 3.0 and 3.0 give max_ID 7. If no id_14 exceeds zero, max_ID stays
				// 0, so every found ID is marked HO_MUKOU.
				if (WK_Elem.id_14 > max_id14)
				{
					max_id14 = WK_Elem.id_14;
					max_ID = i;
				}
			}
			foreach (int i in ID_group)
			{
				if (i <= 0)
				{
					break;
				}
				if (max_ID == i)
				{
					SBLF.MI_SBL_SET_VALIDATION(PHALGO_STRUCT(), i, logic, HO_YUKOU);
				}
				else
				{
					SBLF.MI_SBL_SET_VALIDATION(PHALGO_STRUCT(), i, logic, HO_MUKOU);
				}
			}
		}
	}
}
