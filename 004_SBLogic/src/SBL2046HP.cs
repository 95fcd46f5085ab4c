/*
 * Registers logics 2046 and 2047 in the default phase with one past-record read. CalcHP_Core makes
 * one SBL_MUKOU_KO_LC call over oya_logic and oya_logic + 1, with 4 in the fifth argument.
 */
using System.Runtime.InteropServices;

using SailBoatLib;
using SBLBase;
using System;

namespace SBLogic
{
	[ClassInterface(ClassInterfaceType.None)]
    [Guid("ec3dc959-86a0-4672-a807-5788debe6443")]
	[AutomationProxy(false)]
	public class SBL2046HP : SBLBaseHP, ISBLogicHP
	{
		public SBL2046HP() : base(){ }


		string[] MyLogic = { "0-2046", "0-2047" };
		/// <summary>
		/// The single past-read entry names both of this class's numbers, 2047 in the first field
		/// and 2046 in the fifth.
		/// </summary>
		string[] MyReadPast = { "2047,日,0,1,2046,0,0,0,1" };
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
		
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
			base.Init(oVT);		// フレームワーク内では、かならずコール
			// ここから↓はロジック固有の初期化処理
		}
		public override long STARTDATE()
		{
			// ここには、対象とするレセプトの「開始日」を記載
			return base.STARTDATE();
		}
		public override long ENDDATE()
		{
			// ここには、対象とするレセプトの「終了日」を記載
			return base.ENDDATE();
		}
		public override short SBPhase()
		{
			return MySBPhase;
		}

		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);		// フレームワーク内では、かならずコール
		}
		protected override void CalcHP_Core()
		{
			// The second logic is derived: if oya_logic is 2046, the pair passed is 2046 and 2047,
			// matching MyLogic.
			SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 4, 0, 0, 0, 0, 0);
		}
	}
}
