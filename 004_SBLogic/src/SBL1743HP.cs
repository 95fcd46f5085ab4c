/*
 * Charges rec through a single SBL_SANTEI_CODE_CK call that receives logic plus hoken[rec]'s
 * SHOCHI_ID3, SHOCHI_NCODE and master points. The class has no searches or branches of its own,
 * and its remaining members delegate to SBLBaseHP or return its fields.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic 
{
	[Guid("9f0f2e48-41ac-4111-bb8c-bd410e073dcc")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL1743HP : SBLBaseHP, ISBLogicHP {

		private string[] MyLogic = new string[]{  "0-1743"};
		private string[] MyReadPast = new string[]{ };
		private short MySBPhase = (short)HokenDefined.SBPHASE_DEFAULT;

		public SBL1743HP() 
		{

		}

		public override uint[] GetLogicsHP()
		{
			return ParseMyLogic(MyLogic);
		}

		public override string[] ReadPast()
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
		
		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

        protected override void CalcHP_Core()
		{
   			// SBL1970HP passes 4 and only the master points to SBL_SANTEI_CK. This call instead
   			// passes 5 and two extra per-record values, all read from hoken[rec] at call time.
   			SBL_SANTEI_CODE_CK( rec, 5, 0, 0, 0, 0, 1, logic,
                   hoken[rec].SHOCHI_ID3(),
                   hoken[rec].SHOCHI_NCODE(),
                   hoken[rec].MASTER_TEN()
                   );
 		}

	}
}
