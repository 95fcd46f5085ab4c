/*
 * Registers logic 0-1904, and in CalcHP_Core makes one SBL_YUKOU_HI_TEN_LC call on the current
 * record with the current logic, a leading 5 and a trailing 1. There is no condition, so the call
 * is made on every run of this logic. The other members pass through to SBLBaseHP or return fixed
 * fields.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
	/// <summary>
	/// SBL1904HP ロジッククラスです
	/// </summary>
	[Guid( "4233682b-2c2d-41a3-8514-17bcdd4eb8f4" )]
	[AutomationProxy( false )]
	[ClassInterface( ClassInterfaceType.None )]
	public class SBL1904HP : SBLBase.SBLBaseHP, ISBLogicHP
	{
		private string[] MyLogic = new string[]{"0-1904"};
		private string[] MyReadPast = new string[] { };
		private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL1904HP() : base() {}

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
			// すべて、前段の保険の時、併用する
			SBL_YUKOU_HI_TEN_LC( rec, 5, 0, 0, 0, 0, 0, logic, 1);
		}
	}
}
