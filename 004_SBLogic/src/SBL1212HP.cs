/*
 * Computes one amount for 0-1212 and books it on rec. PLUS_ALGO receives velocity by ref, together
 * with rec's MASTER_TEN and an extra term that scales TEN_SINKEIRYUSETUJO by SHUJYUTU_SHINKEISYU.
 * SBL_SANTEI is then called with rec, logic, velocity and a count of 1.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
	//算定回数評価(SBD2 #3182を参照)2016年2月
	[Guid("db73e02b-f494-483f-b926-a5f7ee885d12")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL1212HP : SBLBaseHP, ISBLogicHP
	{
		private String[] MyLogic = new String[1] { "0-1212" };
		private String[] MyReadPast = new String[0] { };
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL1212HP() {}

		public override uint[] GetLogicsHP()
		{
			return ParseMyLogic(this.MyLogic);
		}
		
		public override String[] ReadPast()
		{
			return MyReadPast;
		}

		public override void Init(Object[] oVT)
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

		public override void CalcHP(
			int AlgoHandle,
			int AlgoRec,
			int Algologic,
			int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}
		
		protected override void CalcHP_Core()
		{
			int		velocity = 0;

			// The multiplier is SHUJYUTU_SHINKEISYU minus 1, clamped at 0. A value of 3 gives 2
			// times TEN_SINKEIRYUSETUJO, while 1, 0 or a negative value gives 0, so the extra term
			// is never scaled by a negative count. The (int) cast drops any fraction of the
			// product.
			PLUS_ALGO(
				ref velocity,
				hoken[rec].MASTER_TEN(),
				(int)(HokenDefined.TEN_SINKEIRYUSETUJO() *
					(hoken[rec].SHUJYUTU_SHINKEISYU() >= 1 ?
					hoken[rec].SHUJYUTU_SHINKEISYU() - 1 : 0)));

			// velocity is passed in whatever state PLUS_ALGO left it.
			SBL_SANTEI(rec, rec, logic, velocity, 1);
		}
	}
}
