/*
 * Posts one output column for the current record by calling SBL_MUKOU_KO_LC_ID1_REI_REIS. The call
 * takes a fixed exclusion list and a list of category constants. The inputs are local copies of
 * rec and logic, and the flags combine the R_NYUIN_REC and R_REIS_KO_YUKOU bits.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
	[Guid("6047dead-b798-4f7b-88dc-00566033ba07")]

	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL1892HP : SBLBase.SBLBaseHP, ISBLogicHP
	{
		#region membsers...
				
		private string[] MyLogic = new string[] { "0-1892" };
		private string[] MyReadPast = new string[] {  };
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
		#endregion
		
		#region ISBLogicHPメンバの実装
		public override uint[] GetLogicsHP()
		{
			return ParseMyLogic(MyLogic);
		}
		public override string[] ReadPast()
		{
			return MyReadPast;
		}			
		/// <summary>
		/// SBLが実行される最初に実行されます。
		/// </summary>
		public override void Init(object[] oVT )
		{
			base.Init (oVT);
		}
		public override long STARTDATE()
		{
			return base.STARTDATE ();
		}
		public override long ENDDATE()
		{
			return base.ENDDATE ();
		}
		public override short SBPhase()
		{
			return MySBPhase;
		}
		/// <summary>
		/// オブジェクトの初期化(前回レコードの読込み)
		/// </summary>
		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP (AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}
		#endregion


		protected override void CalcHP_Core()
		{
			// Copies of rec and logic taken before the call; nothing else in the method changes
			// them.
			int rec_for_zenkai = rec;
			uint logic_for_zenkai = logic;
			int output_column_for_zenkai = 7011;     // 前回レセ電入外フラグ
			// Both lists end with a 0 entry, which serves as the terminator for the callee.
			uint[] JyubyoJyogaiByou = { 5895, 0 };
			uint[] not_daikaisiteikei_youten_kansan = { (uint)SBLBase.HokenDefined.NAIHUKU, (uint)SBLBase.HokenDefined.TONHUKU, (uint)SBLBase.HokenDefined.GAIYOU, (uint)SBLBase.HokenDefined.CHUYAKU, (uint)SBLBase.HokenDefined.KENSA, (uint)SBLBase.HokenDefined.CHUSHA, 0 };


			// The flags are joined with bitwise OR, so both bits are passed in one argument.
			SBL_MUKOU_KO_LC_ID1_REI_REIS(rec_for_zenkai, logic_for_zenkai, (uint)output_column_for_zenkai, null, JyubyoJyogaiByou, not_daikaisiteikei_youten_kansan, 4, 0, 0, 0, 0, HokenDefined.R_NYUIN_REC | HokenDefined.R_REIS_KO_YUKOU);
		}
	}
}
