/*
 * Registers logic codes 0-2404 and 0-2405 with two past-read entries. CalcHP_Core makes the same
 * SBL_YUKOU_KO_LC_REIS call as the 2352 logic, with 5895 in the list. The difference is that its
 * last argument is 0 instead of R_MUKOUWL992_MUSHI_REC, and no search or redirect follows.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
	/// <summary>
	/// SBL2404HP ロジッククラスです
	/// </summary>
	[Guid( "f62fe18c-2730-4cda-b95b-d6d9d7c565e0" )]
	[AutomationProxy( false )]
	[ClassInterface( ClassInterfaceType.None )]
	public class SBL2404HP : SBLBase.SBLBaseHP, ISBLogicHP
	{
		private string[] MyLogic = new string[]{"0-2404","0-2405"};
		private string[] MyReadPast = new string[]{"2405,月,0,1,2404,0,0,0,1","2405,月,0,1,1060,0,0,0,1"};
		private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL2404HP() : base() {}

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
			int _rec = rec;
			uint _origLogic = oya_logic + 0;
			uint _origLogic1 = oya_logic + 1;
			// Two slots, only the first set to 5895; the second stays 0 by C# default.
			uint[] 	_修正識別_718 = new uint[2];
			
			_修正識別_718[0] = 5895;
			// The final 0 is where the 2352 logic passes R_MUKOUWL992_MUSHI_REC.
			SBL_YUKOU_KO_LC_REIS( _rec, _origLogic, _origLogic1, _修正識別_718, 5, 0, 0, 0, 0, 0 );
		}
	}
}
