/*
 * Fits into SBLBase.SBLBaseHP by listing three logic codes, an empty read-past list and the
 * default phase. It hands initialization, dates and CalcHP straight to the base, and overrides
 * only the core step, with one SBL_SANTEI_CK call.
 */
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{	
	[ClassInterface(ClassInterfaceType.None),AutomationProxy(false),Guid("f0ac0b34-4ebd-49e1-8c8f-66697a010887")]
		public class SBL4805HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
	{
		/// <summary>
		/// ParseMyLogic turns these strings into the uint array that GetLogicsHP returns.
		/// </summary>
		string[] MyLogic = new string[] { "0-4805", "0-4806", "0-4807" };
		string[] MyReadPast = new string[] {  };
		short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;
		/// <summary>
		/// オブジェクト初期化
		/// </summary>
		public SBL4805HP() { }
				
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
		
		/// <summary>
		/// The single check uses the current rec, logic and the master point value of hoken[rec].
		/// </summary>
		protected override void CalcHP_Core()
		{		
			/////診査料マスターテンプレート
			SBL_SANTEI_CK(rec, 2, 0, 80, 0, 96, 1, logic, hoken[rec].MASTER_TEN());
		}
	}
}
