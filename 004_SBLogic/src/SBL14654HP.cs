/*
 * Handles logic 14654 alone: it always sets code 546280 and runs SBL_SANTEI_CK with the record's
 * master points, with no condition on other records.
 */
using System;
using System.Runtime.InteropServices;
using HDF = global::SBLBase.HokenDefined;

namespace SBLogic
{
	[Guid("F46CAED4-2B4E-4b8d-B314-B3BE4323A9ED")]
	[AutomationProxy(false)]
	[ClassInterface(ClassInterfaceType.None)]
	public class SBL14654HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
	{
		string[] MyLogic = new string[]{
			"0-14654",
		};
		string[] MyReadPast = new string[]{
		};
		short MySBPhase = HDF.SBPHASE_DEFAULT;

		public SBL14654HP()
		{
		}

		public override uint[] GetLogicsHP()
		{
			return ParseMyLogic(this.MyLogic);
		}

		public override string[] ReadPast()
		{
			return this.MyReadPast;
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
			return this.MySBPhase;
		}

		override public void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		protected override void CalcHP_Core()
		{
			{
			    SET_HOKEN_KU_DENCD(rec,546280);
			    // The argument pattern 4, 0,0,0,0, 1 matches the neighbouring logic classes, and
			    // the points come straight from hoken[rec].MASTER_TEN().
			    SBL_SANTEI_CK(rec,4,0,0,0,0,1,logic,hoken[rec].MASTER_TEN());
			}
		}
	}
}
