/*
 * Settles the current record for logic 0-14803 with one check. If a 14804 record is found for it,
 * the record is submitted at its own master points; otherwise it is marked with the HO_MUKOU
 * state. The remaining overrides return fixed settings or pass to the base class.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using System.Data.SqlClient;

namespace SBLogic
{
	[Guid("40DBEE3F-22E0-4874-81A4-5DA3E2C9A0CC")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL14803HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
	{
		private string[] MyLogic = { 
			"0-14803",
		};

       private string[] MyReadPast = {
		};

		private Int16 MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

		public SBL14803HP()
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
		public override Int16 SBPhase()
		{
			return MySBPhase;
		}
		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}
		protected override void CalcHP_Core()
		{
			// Only the existence of 14804 matters; the found index is used for nothing beyond this
			// test.
			int nIdx = SBL_SEARCH_1_BY_LC(rec, 14804, 6);
			HOKEN_IF(HOKEN_EXIST(nIdx));
			SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, MASTER_TEN(rec));
			HOKEN_ELSE();
			SBL_JYOUTAI_KETUSTEI(rec, logic, SBLBase.HokenDefined.HO_MUKOU);
			HOKEN_END_IF();
		}
	}
}
