/*
 * Registers logic 0-14869, and in CalcHP_Core changes the current record only when
 * HOKEN_HOUBETSU_isRousai returns true for it, calling SETDENCD_LOC with 30. For any other record
 * the method does nothing. This is a real C# if, unlike the HOKEN_IF calls, so the call is
 * actually skipped when the test fails.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
	/// <summary>
	/// SBL14869HP ロジッククラスです
	/// </summary>
	[Guid( "E3F3B6B8-10BA-432d-9B01-AD0234A24E74" )]
	[AutomationProxy( false )]
	[ClassInterface( ClassInterfaceType.None )]
	public class SBL14869HP : SBLBase.SBLBaseHP, ISBLogicHP
	{
		private string[] MyLogic = new string[]{"0-14869"};
		private string[] MyReadPast = new string[] { };
		private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;
		
		public SBL14869HP() : base() {}
		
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
			// 労災/自賠責の場合は電算コードを再設定　SBLibからの移植
			if( HOKEN_HOUBETSU_isRousai( rec ) )
			{
				// Acts on the same rec that was just tested.
				SETDENCD_LOC( rec, 30 );
			}
		}
	}
}
