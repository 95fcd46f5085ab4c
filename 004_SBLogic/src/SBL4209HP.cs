/*
 * Calculates logic 4209 in the default phase with one past-record read. CalcHP_Core first counts
 * matching records with SBL_COUNT_SUM_LC, passing R_MUKOU_MUSHI_REC. It then calls SBL_SANTEI with
 * one of two GETTEN results, and the count picks which one.
 */
using System.Runtime.InteropServices;

using SailBoatLib;
using SBLBase;
using System;

namespace SBLogic
{
	[ClassInterface(ClassInterfaceType.None)]
    [Guid("6e660552-eb92-4c24-911f-808af7de9a9d")]
	[AutomationProxy(false)]
	public class SBL4209HP : SBLBaseHP, ISBLogicHP
	{
		public SBL4209HP() : base(){ }

		string[] MyLogic = { "0-4209" };
		string[] MyReadPast = { "4209,週,0,1,4209,0,0,0,1" };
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
			// [4209]
			int half;
			float i;
			int iRec = rec;

			// The logic array pairs this logic with 0; half receives the count that drives the
			// choice below.
			SBL_COUNT_SUM_LC( iRec, new uint[]{logic, 0}, 1, 3,0,112, 0, 0 ,(int)HokenDefined.R_MUKOU_MUSHI_REC, out half, out i);
			// A half of 3 or less uses GETTEN variant 1 with TEN_ROU_MAKKIKANGO21, and 4 or more
			// uses variant 2 with TEN_ROU_MAKKIKANGO22. Each result is cast to int, and as plain
			// calls both SBL_SANTEI lines are evaluated by C#.
			HOKEN_IF(half < 4);
			SBL_SANTEI(rec, rec, logic, (int)GETTEN(rec, 4209, 35, 1066,	1, HokenDefined.TEN_ROU_MAKKIKANGO21()), 1);
			HOKEN_ELSE();
			SBL_SANTEI(rec, rec, logic, (int)GETTEN(rec, 4209, 35, 1066,	2, HokenDefined.TEN_ROU_MAKKIKANGO22()), 1);
			HOKEN_END_IF();
		}
	}
}
