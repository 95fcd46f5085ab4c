/*
 * Registers logic 0-18174 with no past-read entries and the default phase, and passes
 * initialization, dates and CalcHP through to SBLBaseHP. CalcHP_Core returns at once, so this
 * class adds no scoring step of its own. What it contributes comes only from its registration data
 * and the inherited behaviour.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
	/// <summary>
	/// SBL18174HP ロジッククラスです
	/// </summary>
	[Guid( "A7990EFC-891E-46db-9D84-22C38D0252DE" )]
	[AutomationProxy( false )]
	[ClassInterface( ClassInterfaceType.None )]
	public class SBL18174HP : SBLBase.SBLBaseHP, ISBLogicHP
	{
		private string[] MyLogic = new string[]{"0-18174"};
		private string[] MyReadPast = new string[] { };
		private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;
		
		public SBL18174HP() : base() {}
		
		public override uint[] GetLogicsHP()
		{
			return ParseMyLogic( MyLogic );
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

		public override void CalcHP(int AlgoHandle,int AlgoRec,int Algologic,int Algo_Hoken_if_buf)
		{
			// 各レコードへのポインタ、グローバル変数代入
			base.CalcHP( AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf );
		}

		protected override void CalcHP_Core()
		{
			// Returning here leaves every record unchanged by this class.
			return;
		}
	}
}
