/*
 * Registers logic 0-14784 and, in CalcHP_Core, splits on IS_TAIIN_DAY for the current record. On
 * that branch the record is scored with its own MASTER_TEN and a count of 1; otherwise its state
 * is set to HO_MUKOU. HOKEN_IF, HOKEN_ELSE and HOKEN_END_IF are ordinary method calls, so C#
 * executes every line between them, and any skipping has to come from state the base class keeps
 * across those calls.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
	/// <summary>
	/// SBL14784HP ロジッククラスです
	/// </summary>
	[Guid( "6C525297-C0DC-4b62-BF3C-11726C2D263D" )]
	[AutomationProxy( false )]
	[ClassInterface( ClassInterfaceType.None )]
	public class SBL14784HP : SBLBase.SBLBaseHP, ISBLogicHP
	{
		private string[] MyLogic = new string[]{"0-14784"};
		private string[] MyReadPast = new string[] { };
		private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL14784HP() : base() {}

		public override uint[] GetLogicsHP()
		{
			return ParseMyLogic( MyLogic );
		}
		
		/// <summary>
		/// Returns the field itself, so a caller writing into the array changes what later calls
		/// return.
		/// </summary>
		public override string[] ReadPast()
		{
			return MyReadPast;
		}
		
		public override void Init(object[] oVT)
		{
			base.Init( oVT );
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
		
		// 医科点数設計書　変更依頼一覧（Var.2）_130912　依頼№125
		public override void CalcHP(int AlgoHandle,int AlgoRec,int Algologic,int Algo_Hoken_if_buf)
		{
			// 各レコードへのポインタ、グローバル変数代入
			base.CalcHP( AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf );
		}

		/// <summary>
		/// Same discharge-day rule as the JALTAZO201804 version, but without the paediatric add-on.
		/// </summary>
		protected override void CalcHP_Core()
		{
			// Keep HOKEN_IF, HOKEN_ELSE and HOKEN_END_IF paired and in this order, since C# does
			// not group the indented lines under them.
			HOKEN_IF( IS_TAIIN_DAY( rec ) );   // 退院日
				SBL_SANTEI( rec, rec, logic, MASTER_TEN( rec ), 1);
			HOKEN_ELSE();
				SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU); // 新規外来
			HOKEN_END_IF();  // 退院日
		}
	}
}
