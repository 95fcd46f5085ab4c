/*
 * Pricing rule registered for codes 2936 and 2937 whose whole check is one SBL_MUKOU_KO_LC call.
 * ReadPast returns an empty array, and the other overrides forward to SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	[Guid("bb112448-4b7d-40ff-aefd-33aaf5c0cf8b")]
	public class SBL2936HP:SBLBaseHP,ISBLogicHP
	{

		private string[] MyLogic = { "0-2936", "0-2937" };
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

		/// <summary>
		/// The call takes oya_logic and oya_logic + 1, which cover 2936 and 2937 when oya_logic is
		/// 2936. Its fourth argument is 6, where the otherwise matching calls in SBL2096HP through
		/// SBL2582HP pass 5.
		/// </summary>
		protected override void CalcHP_Core()
		{
			// --------------------------------------
			// ■防）HIV感染症患者療養環境特別加算（１日につき）
			// --------------------------------------
			SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 6, 0, 0, 0, 0, 0);
		}
	}
}
