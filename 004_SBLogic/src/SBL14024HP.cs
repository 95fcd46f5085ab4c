/*
 * Registers logics 14024 and 14025 in the default phase with no past reads. CalcHP_Core makes one
 * SBL_MUKOU_KO_LC call over the pair oya_logic and oya_logic + 1, with 5 in the fifth argument.
 */
using System.Runtime.InteropServices;

using SailBoatLib;
using SBLBase;
using System;

namespace SBLogic
{
	[ClassInterface(ClassInterfaceType.None)]
    [Guid("0F8335EB-FC59-4d8f-84D3-E1778C1C4DBE")]
	[AutomationProxy(false)]
	public class SBL14024HP : SBLBaseHP, ISBLogicHP
	{
		public SBL14024HP() : base(){ }
		
		string[] MyLogic = { "0-14024", "0-14025" };
		string[] MyReadPast = { };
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
			// The second logic is derived rather than stored: if oya_logic is 14024, the pair
			// passed is 14024 and 14025, the two numbers in MyLogic. The similar classes pass 4
			// where this passes 5.
			SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 5, 0, 0, 0, 0, 0);
		}
	}
}
