/*
 * Checks logic 1065 for the current record. CalcHP hands off to the base class, and CalcHP_Core
 * makes one SBL_SANTEI_CODE_CK call with fixed arguments plus SHOCHI_ID3, SHOCHI_NCODE and
 * MASTER_TEN read from that record. ReadPast supplies one entry, and SBPhase returns the default
 * phase.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
	/// <summary>
	/// 算定構造改善ＨＰ
	//検査数チェック
	//2008以前
	/// </summary>
	[Guid("64f42661-f7c6-4d99-96f1-b9ebd7bdc7c2")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL1065HP : SBLBaseHP, ISBLogicHP
	{
		string [] MyLogic = {"0-1065"};

		public SBL1065HP()
		{
		}

		public override uint[]  GetLogicsHP()
		{
			return ParseMyLogic(MyLogic);
		}

		public override string [] ReadPast()
		{
			return MyReadPast;
		}

		/// <summary>
		/// Declared after ReadPast, but as a field initializer it is assigned before any method
		/// runs, so ReadPast never returns null.
		/// </summary>
		string[] MyReadPast = {"1065,月,0,1,1065,0,0,0,1"};

		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public override void Init(Object [] oVT)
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

		public override short SBPhase()
		{
			return MySBPhase;
		}

		public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
		{
			base.CalcHP( AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		protected override void CalcHP_Core()
		{
			SBL_SANTEI_CODE_CK( rec, 2, 0, 80, 0, 96, 1, logic, hoken[rec].SHOCHI_ID3(),
				hoken[rec].SHOCHI_NCODE(), hoken[rec].MASTER_TEN() );
			return;
		}

	}
}
