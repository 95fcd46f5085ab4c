/*
 * Logic 14710 handles both logic numbers 14710 and 14711. Both past-read entries point at 14703
 * under the period word 月. CalcHP_Core checks the record for 14703 and then calls one of two
 * SBL_MUKOU_KO variants on the pair oya_logic and oya_logic+1.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using SBLBase;

namespace SBLogic
{
	[ClassInterface(ClassInterfaceType.None),Guid("34DE9298-B8FA-4ce7-B7AD-98B74A43C080"),AutomationProxyAttribute(false)]
	public class SBL14710HP:SBLBaseHP,ISBLogicHP
	{
		private string[] MyLogic={"0-14710","0-14711"};	
		private string[] MyReadPast={"14710,月,0,1,14703,0,0,0,1","14711,月,0,1,14703,0,0,0,1",	};

		short MySBPhase=HokenDefined.SBPHASE_DEFAULT;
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
			base.Init (oVT);
		}
		public override long STARTDATE()
		{
			return	base.STARTDATE();
		}
		public override long ENDDATE()
		{
			return	base.ENDDATE();
		}
		public override short SBPhase()
		{
			return	MySBPhase;
		}
		public override void CalcHP(int AlgoHandle,int AlgoRec,int Algologic,int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle,AlgoRec,Algologic,Algo_Hoken_if_buf);
		}
		protected override void CalcHP_Core()
		{
			int id;

			// The HOKEN_IF below depends only on this one search for 14703.
			id=SBL_SEARCH_1_BY_LC(rec,14703,2,0,80,0,96,0,0,0,0,0);
			HOKEN_IF(HOKEN_EXIST(id));
				// When 14703 is present, the REIGAI variant is used and receives a two-element
				// list, 14709 followed by 0.
				SBL_MUKOU_KO_LC_REIGAI(rec,oya_logic,oya_logic+1,new uint[]{14709,0},4,0,0,0,0,0);
			HOKEN_ELSE();
				// Without 14703, the plain variant gets the same pair and trailing arguments, but
				// no list.
				SBL_MUKOU_KO_LC(rec,oya_logic,oya_logic+1,4,0,0,0,0,0);
			HOKEN_END_IF();
		}
	}
}
