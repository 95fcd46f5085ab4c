/*
 * Pricing rule for code 18118 that prices the current record with SBL_SANTEI. When HO_FLAG()
 * returns true, it then sets the record's volume to its MASTER_TEN divided by a unit value fetched
 * from GETTEN_CODE.
 */
using System.Runtime.InteropServices;
using SBLBase;
using System;
using System.Windows.Forms;
namespace SBLogic
{
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	[Guid("5BDB99A7-730B-48f2-9280-34C0CB69EA4A")]
	public class SBL18118HP:SBLBaseHP,ISBLogicHP
	{

		private string[] MyLogic = { "0-18118"};
		private string[] MyReadPast = { };
        private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;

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

		public override Int64 STARTDATE()
		{
			return base.STARTDATE();
		}

		public override Int64 ENDDATE()
		{
			return base.ENDDATE();
		}

        public override Int16 SBPhase()
        {
            return MySBPhase;
        }

		public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		protected override void CalcHP_Core()
		{
			// --------------------------------------------------
			// ■骨転移を有する進行性膀胱癌放射線治療対策加算（１照射に）、骨転移を有する前立腺癌放射線治療対策加算（１照射に）
			// --------------------------------------------------
			SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);
			if (HO_FLAG())
			{
            // The (int) cast drops any fraction of the fetched value. The division below is
            // integer division, so a MASTER_TEN of 250 over a unit of 100 gives volume 2, and a
            // unit of 0 throws DivideByZeroException.
            int						tmp_volume = (int)GETTEN_CODE(173,7202,0,0.0);
			int						volume;
			volume=hoken[rec].MASTER_TEN()/tmp_volume;
			SET_VOLUME(rec,volume);
			}
		}
	}
}
