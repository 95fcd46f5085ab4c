/*
 * Registers logic codes 0-2124 and 0-2125. In CalcHP_Core it makes one unconditional
 * SBL_MUKOU_KO_LC call on the current record with oya_logic and oya_logic + 1, the same body as
 * the 2114 logic.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
	/// <summary>
	/// SBL2124HP ロジッククラスです
	/// </summary>
	[Guid( "c1d830bc-e59c-4805-af74-5d8692deb198" )]
	[AutomationProxy( false )]
	[ClassInterface( ClassInterfaceType.None )]
	public class SBL2124HP : SBLBase.SBLBaseHP, ISBLogicHP
	{
		private string[] MyLogic = new string[]{"0-2124","0-2125"};
		private string[] MyReadPast = new string[] { };
		private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL2124HP() : base() {}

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

		/// <summary>
		/// Example: the registered pair 2124 and 2125 differ by one, matching the oya_logic and
		/// oya_logic + 1 pair passed here.
		/// </summary>
		protected override void CalcHP_Core()
		{
			// 改正対応追加 NOW3-2647-1 2018/09/08 常に前段無効を入れるように変更
			SBL_MUKOU_KO_LC(rec, (uint)oya_logic+0, (uint)oya_logic+1, 5, 0, 0, 0, 0, 0);
		}
	}
}
