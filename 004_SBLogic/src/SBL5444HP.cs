/*
 * Posts the record's master points through a single SBL_SANTEI_CK call, with no reductions or
 * additions. The logic entry and past-record request come from the fields, and the other overrides
 * pass straight through to SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
	[Guid("8a726553-04eb-42a5-8bf0-7295fc6b8d81")]

	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL5444HP : SBLBase.SBLBaseHP, ISBLogicHP
	{
		#region membsers...
				
		private string[] MyLogic = new string[] { "0-5444" };
		private string[] MyReadPast = new string[] { "5444,日,0,1,5444,0,0,0,1" };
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
		/// <summary>
		/// ロジックを実装
		/// </summary>
		protected override void CalcHP_Core()
		{
			// The points are taken unchanged from hoken[rec].MASTER_TEN().
			SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, hoken[rec].MASTER_TEN());
		}
	}
}
