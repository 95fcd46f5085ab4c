/*
 * Registers logic 0-18196 with one past-read entry. In CalcHP_Core it looks up an LC 6271 record
 * with R_1RAIIN. When that record exists it runs SANTEI_CK with range R_NYUINBI_WSAI, a count of 1
 * and the current logic; otherwise the current record is set to HO_MUKOU.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
	/// <summary>
	/// SBL18196HP ロジッククラスです
	/// </summary>
	[Guid( "B7FCDD05-D4E0-4e77-AAB7-14040FBD81A0" )]
	[AutomationProxy( false )]
	[ClassInterface( ClassInterfaceType.None )]
	public class SBL18196HP : SBLBase.SBLBaseHP, ISBLogicHP
	{
		private string[] MyLogic = new string[]{"0-18196"};
		private string[] MyReadPast = new string[]{"18196,入,0,1,18196,0,0,0,1"};
		private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL18196HP() : base() {}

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
			// _rec only decides the branch; the points passed below come from hoken[rec], the
			// current record, not from _rec.
			int _rec = CHECK_LC( HokenDefined.R_1RAIIN, 6271);	// 入院１回目

			HOKEN_IF( HOKEN_EXIST( _rec ));
				// 入院時食事療養費
				int _範囲 = HokenDefined.R_NYUINBI_WSAI;
				int _回数 = 1;
				// Two slots with only the first filled; the second keeps the C# default of 0.
				uint[] _logics = new uint[2];
				_logics[0] = logic;
				SANTEI_CK( _範囲, _回数, _logics, hoken[rec].MASTER_TEN() );
			HOKEN_ELSE();
				// 入院していない場合
				SBL_JYOUTAI_KETUSTEI( rec, logic, HokenDefined.HO_MUKOU );
			HOKEN_END_IF();
		}
	}
}
