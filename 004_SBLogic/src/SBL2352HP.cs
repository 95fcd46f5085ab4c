/*
 * Registers logic codes 0-2352 and 0-2353 with two past-read entries. CalcHP_Core first calls
 * SBL_YUKOU_KO_LC_REIS on the current record. It passes oya_logic, oya_logic + 1, a two-slot list
 * holding 5895, and R_MUKOUWL992_MUSHI_REC as the last argument. It then looks for an LC 4007
 * record and hands logic to RedirectLogicHP with 4007. That happens when the 4007 record exists
 * and the current record's status is HO_MUKOU.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
	/// <summary>
	/// SBL2352HP ロジッククラスです
	/// </summary>
	[Guid( "da392078-1a19-433e-ace2-94df87c10b48" )]
	[AutomationProxy( false )]
	[ClassInterface( ClassInterfaceType.None )]
	public class SBL2352HP : SBLBase.SBLBaseHP, ISBLogicHP
	{
		private string[] MyLogic = new string[]{"0-2352","0-2353"};
		private string[] MyReadPast = new string[]{"2353,月,0,1,2352,0,0,0,1","2353,月,0,1,1060,0,0,0,1"};
		private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL2352HP() : base() {}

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
			// The 0 is overwritten by the LC 4007 search before it is read.
			int a = 0;
			int b = HokenDefined.R_MUKOUWL992_MUSHI_REC;
			int _rec = this.rec;
			uint _origLogic = this.oya_logic;
			uint _origLogic1 = this.oya_logic + 1;
			// Only slot 0 is set; slot 1 keeps the C# default of 0.
			uint[] _修正識別_718 = new uint[2];
			_修正識別_718[0] = 5895;
			SBL_YUKOU_KO_LC_REIS(_rec, _origLogic, _origLogic1, _修正識別_718, 5, 0, 0, 0, 0, b);	// 5895 と、無効摘用無しレコードを入れる。
			// NOW3-2647-1 2018/09/08 
			a = this.SBL_SEARCH_1_BY_LC(this.rec, 4007, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);				// LC4007が存在し、無効の時は、4007へリダイレクト
			// The status masked with HO_YUMU_MA is read from rec, not from a. Because this runs
			// after the REIS call, it sees whatever status that call left. && short-circuits, so
			// the status is read only when the 4007 record exists.
			if (HOKEN_EXIST(a) && ((CK_HOKEN_REC_STATUS(rec) & HokenDefined.HO_YUMU_MA) == (HokenDefined.HO_MUKOU)))
				RedirectLogicHP(this.PHALGO_STRUCT(), a, (int)logic, 4007);
			// NOW3-2647-1 2018/09/08 
		}
	}
}
