/*
 * Registers codes 14260 and 14197 on SBLBaseHP_JALTAZO202004. Only 14197 is computed directly: a
 * month search for code 14259 guards an SBL_YUKOU_HI_TEN_LC call. Every other code is handed to
 * DeferCall on HC07 with 14197 as the target. No STARTDATE override appears here, so that value
 * comes from the base class.
 */
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
	/// <summary>
	/// (14260) 小児かかりつけ診療料（入院） , 2020/05/01
	/// </summary>
	[
	System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.None),
	AutomationProxy (false), 
	]
	public class SBL14260HP_JALTAZO202004 : SBLBaseHP_JALTAZO202004, ISBLogicHP
	{
		private string [] MyLogic = {"0-14260","0-14197"};

		/// <summary>
		/// Two descriptors with the same month shape. One refers to 14259, the other to 14260
		/// itself.
		/// </summary>
		private string [] MyReadPast = {"14260,月,1,1,14259,0,0,0,1","14260,月,1,1,14260,0,0,0,1"};

		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public override uint [] GetLogicsHP()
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
			// The comparison uses the uint logic value. Code 14260 takes the else branch and is
			// deferred with the arguments 14197 and 1, not computed here.
			if(logic == 14197u){
				int rec365 = SBL_SEARCH_1_BY_LC(rec, 14259, SearchPeriod.Month, 0,80, 0,96, 0,0, 0,0,0);
				HOKEN_IF(HOKEN_EXIST(rec365));
					// The flag word is 1 OR-ed with HALGO_NO_ID_CHECK, where SBL14260HP passes 1
					// alone.
					SBL_YUKOU_HI_TEN_LC(rec, 3, 0,112, 0,128,  0,  logic, 1 | HokenDefined.HALGO_NO_ID_CHECK);
				HOKEN_END_IF();
			} else {
				((IMCINF07)HokenDefined.HC07).DeferCall(PHALGO_STRUCT(), (int)logic, 14197, 1);
			}
		}
	}
}
