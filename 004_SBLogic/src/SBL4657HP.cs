/*
 * Applies only to rousai records: it charges a found 5334 at that record's master points and a
 * found 5214 at the point value from GETTEN, each on its own record.
 */
using SailBoatLib;
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
	[Guid("0fd90ab2-fec2-428c-b8df-a05f990bdcec"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
	public class SBL4657HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
	{
		private string[] MyLogic = new string[]
		{
			"0-4657"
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
			// This local `rec` holds search results and hides the field, so `this.rec` is used for
			// the current record.
			int rec = 0;
			// When the record is not rousai, neither charge is made.
			HOKEN_IF(HOKEN_HOUBETSU_isRousai(this.rec));
			rec = SBL_SEARCH_1_BY_LC(this.rec, 5334u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			HOKEN_IF(HOKEN_EXIST(rec));
			SBL_SANTEI(rec, this.rec, 5334u, hoken[rec].MASTER_TEN(), 1);
			HOKEN_END_IF();
			rec = SBL_SEARCH_1_BY_LC(this.rec, 5214u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			HOKEN_IF(HOKEN_EXIST(rec));
			SBL_SANTEI(rec, this.rec, 5214u, (int)GETTEN(rec, 5214, 113, 1040, 0, SBLBase.HokenDefined.TEN_ROUSAI_BYOIKASAN()), 1);
			HOKEN_END_IF();
			HOKEN_END_IF();
		}
	}
}
