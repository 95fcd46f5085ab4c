/*
 * Charges logic 1280 at one of two GETTEN point values, depending on whether a record with code
 * 1642 is found for the current record. Both branches make the same SBL_SANTEI_CK call with fixed
 * arguments 4 and 1 and differ only in the GETTEN variant and its fallback. ReadPast lists two
 * entries, the second naming 1642.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
	/// <summary>
	/// home2007E310400 【共通】リハビリテーション総合計画評価料について明確化
	/// </summary>

	[Guid("ffa26524-c791-4bdb-861e-0d37619037dc")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL1280HP : SBLBaseHP, ISBLogicHP
	{
		string [] MyLogic = {"0-1280"};

		public SBL1280HP()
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

		string[] MyReadPast = {"1280,週,0,1,1280,0,0,0,1" , "1280,月,0,1,1642,0,0,0,1"};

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
			// The search passes R_MUKOU_MUSHI_REC. A hit selects GETTEN variant 1 with
			// TEN_NETAKIRI_ROU_HOMON2; no hit selects variant 2 with HOMON1.
			HOKEN_IF( HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec,
				1642,
				2, 0, 80, 0, 96, HokenDefined.R_MUKOU_MUSHI_REC,
				0, 0, 0, 0)));

				SBL_SANTEI_CK( rec, 4, 0, 0, 0, 0, 1, logic, (Int32)GETTEN(rec, 1280, 28, 2, 1, HokenDefined.TEN_NETAKIRI_ROU_HOMON2()));
			
			HOKEN_ELSE();

				SBL_SANTEI_CK( rec, 4, 0, 0, 0, 0, 1, logic, (Int32)GETTEN(rec, 1280, 28, 2, 2,
				HokenDefined.TEN_NETAKIRI_ROU_HOMON1()));
			
			HOKEN_END_IF();
		}

	}
}
