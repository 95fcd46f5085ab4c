/*
 * Adds one logic code with a single past-read entry. Its core step branches on the parent record's
 * status, then sets a location code when a related item is found. The branches are written as
 * paired HOKEN_IF, HOKEN_ELSE and HOKEN_END_IF calls. C# runs every statement between them, and
 * only the condition values are passed in.
 */
using System;
using SailBoatLib;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	[Guid("14524B98-F33B-4f5f-9FCB-7BE8E06EC2CD")]
	public class SBL14476HP : SBLBaseHP, ISBLogicHP
	{

		private string[] MyLogic = {"0-14476"};

		private string[] MyReadPast = {"14476,週,0,1,14476,0,0,0,1"};

		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;



		public SBL14476HP() : base()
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
			int oyaRec = 0;
			int Ko_ID = 0;
			oyaRec = OYA_REC(rec);
			// The bitwise AND isolates the HO_MUKOU bit of the parent status, so the condition is
			// true only when that bit is clear.
			HOKEN_IF((CK_HOKEN_REC_STATUS(oyaRec) & HO_MUKOU) == 0);
			SBL_SANTEI_CK(rec, 3, 0, 112, 0, 128, 1, logic, hoken[rec].MASTER_TEN());
			HOKEN_ELSE();
			SBL_JYOUTAI_KETUSTEI(rec, logic, HO_MUKOU);
			HOKEN_END_IF();
			// The search result overwrites the zero set above and is tested with HOKEN_EXIST
			// before SET_HOKEN_KU_DENCD uses the record.
			Ko_ID = SBL_SEARCH_1_BY_LC(rec, 14900, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			HOKEN_IF(HOKEN_EXIST(Ko_ID));
			SET_HOKEN_KU_DENCD(rec, GETDENCD_LOC(rec, 1));
			HOKEN_END_IF();
		}
	}
}
