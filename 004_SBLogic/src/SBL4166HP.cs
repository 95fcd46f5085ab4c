/*
 * Charges 0-4166 through a single SBL_SANTEI_CODE_CK call on rec, passing rec's SHOCHI_ID3,
 * SHOCHI_NCODE and MASTER_TEN with the fixed arguments 4, 0, 0, 0, 0 and 1. ReadPast returns one
 * entry for 4166, which is passed on as written.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
	//算定回数評価(SBD2 #3182)2016年2月
	//4166	小児抗菌薬適正使用支援加算
	[Guid("fc5600f7-6567-48e7-84a0-89aef049e907")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL4166HP : SBLBaseHP, ISBLogicHP
	{
		private String[] MyLogic = new String[1] { "0-4166" };
		private String[] MyReadPast = new String[1] { "4166,日,0,1,4166,0,0,0,1" };
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL4166HP() {}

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
			// All checking and charging is left to SBL_SANTEI_CODE_CK; the literal arguments
			// before logic go through unchanged, and the amount offered is rec's MASTER_TEN.
			SBL_SANTEI_CODE_CK(rec,
							   4, 0, 0, 0, 0,
							   1,
							   logic,
							   hoken[rec].SHOCHI_ID3(),
							   hoken[rec].SHOCHI_NCODE(),
							   hoken[rec].MASTER_TEN()
							   );
		}
	}
}
