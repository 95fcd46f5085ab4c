/*
 * Handles two parent logics, 2258 and 2259, which GetLogicsHP reports. CalcHP_Core hands oya_logic
 * and oya_logic + 1 to SBL_MUKOU_KO_LC, and the other overrides defer to the base class.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SailBoatLib;
using SBLBase;


namespace SBLogic
{
	[AutomationProxy(false)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("da96f585-fb82-442c-a262-2f76d7b3d7e0")]

	public class SBL2258HP: SBLBaseHP, ISBLogicHP
	{
		string[] MyLogic = { "0-2258",
							"0-2259"
		};
		string[] MyReadPast = { "2259,日,0,1,2258,0,0,0,1",
		};

		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL2258HP()
		{

		}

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
			// If oya_logic is 2258, the second argument is 2259, the other entry in MyLogic. If
			// oya_logic is 2259, the argument becomes 2260.
			SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 4, 0, 0, 0, 0, 0);
		}
	}
}
