/*
 * Calls COUNT_SUM_CODE_REIGAI with R_1RAIIN, SHUJYUTUMIN and this class's own code 1215, and uses
 * the returned SearchWithoutReigai to choose between two outcomes. When it is 0, rec is charged at
 * its master points; otherwise rec's state for logic is set to HO_MUKOU. The other members only
 * delegate to SBLBaseHP or return the fields.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic 
{
	[Guid("8d657cad-b143-4fe8-9c10-776fa61dde06")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL1215HP : SBLBaseHP, ISBLogicHP {

		private string[] MyLogic = new string[]{  "0-1215"};
		private string[] MyReadPast = new string[]{ };
		private short MySBPhase = (short)HokenDefined.SBPHASE_DEFAULT;

		public SBL1215HP() 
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
		    // Both out variables must be assigned by COUNT_SUM_CODE_REIGAI, and that call must run
		    // before the HOKEN_IF that reads SearchWithoutReigai.
		    int SearchWithoutReigai;	// 採血除外
		    int WithoutReigaiCnt;		// 採血除外個数
    
		    // 検体（１日につき）（検査料に含むものを除く。主たる検体の場合）
		    COUNT_SUM_CODE_REIGAI( HokenDefined.R_1RAIIN,
						new uint[]{ (uint)HokenDefined.SHUJYUTUMIN, 0 },
						null,
						new uint[]{ 1215, 0 },
						out SearchWithoutReigai, out WithoutReigaiCnt);

		    // 算定可能な場合…RECに算定する。
		    HOKEN_IF(SearchWithoutReigai==0);
				SBL_SANTEI(rec,rec,logic,hoken[rec].MASTER_TEN(),1);
		    // The comparison SearchWithoutReigai==0 is evaluated in C# before HOKEN_IF is called,
		    // so the helper receives only true or false. Any nonzero count, such as 1 or 2, pairs
		    // with this HO_MUKOU call instead of the charge.
		    HOKEN_ELSE ();
		        SBL_JYOUTAI_KETUSTEI(rec,logic,HokenDefined.HO_MUKOU);	// 算定不可
		    HOKEN_END_IF ();
		}
	}
}
