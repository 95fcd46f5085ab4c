/*
 * Registers two logic codes, 0-1429 and 0-14931, with no past-read entries and the default phase,
 * and passes initialization, dates and CalcHP through to SBLBaseHP unchanged. CalcHP_Core makes
 * two checks, one after the other, on the current record rec under logic. The first is a code
 * check with a leading 5 that passes the record's SHOCHI_ID3 and SHOCHI_NCODE. The second is a
 * plain check with a leading 6. Both pass the record's MASTER_TEN and a trailing 1.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
	/// <summary>
	/// SBL1429HP ロジッククラスです
	/// </summary>
	[Guid( "6ceacd85-16a0-4a1e-bfc4-9a44f4d81b86" )]
	[AutomationProxy( false )]
	[ClassInterface( ClassInterfaceType.None )]
	public class SBL1429HP : SBLBase.SBLBaseHP, ISBLogicHP
	{
		private string[] MyLogic = new string[]{"0-1429","0-14931"};
		private string[] MyReadPast = new string[] { };
		private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL1429HP() : base() {}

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
			// 初診料（入院） 【初診料（同一月特医療）で最上位を除く、もしくは、【初診料（同一月特医療）で２回目のコードがある場合に、判定を作成】
			SBL_SANTEI_CODE_CK( rec, 5, 0, 0, 0, 0, 1, logic, SHOCHI_ID3( rec ), SHOCHI_NCODE( rec ), hoken[rec].MASTER_TEN());
			// 初診料「再診扱い」に設定されている場合、初診料「再診扱い」の判定を作成
			SBL_SANTEI_CK( rec, 6, 0, 0, 0, 0, 1, logic, hoken[rec].MASTER_TEN());
		}
	}
}
