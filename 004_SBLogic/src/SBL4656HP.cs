/*
 * Registers logic 0-4656 with one past-read entry and an empty calculation, so CalcHP_Core
 * contributes no points and any result rests on the base class.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using System.Data.SqlClient;

namespace SBLogic
{
	[Guid("A809C10F-514D-4d3f-B765-AC6B4DAA4BE9")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL4656HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
	{
		private string[] MyLogic = { 
			"0-4656",
		};

       /// <summary>
       /// ReadPast returns this single entry as is, as one comma-separated string with nine fields.
       /// </summary>
       private string[] MyReadPast = {
            "4656,日,3,0,4656,0,0,0,1",
		};

		private Int16 MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

		public SBL4656HP()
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
		/// <summary>
		/// Left empty, so no points are submitted here for this logic.
		/// </summary>
		protected override void CalcHP_Core()
		{
		}
	}
}
