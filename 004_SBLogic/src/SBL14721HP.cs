/*
 * Logic 14721 builds a point total and bills it with SBL_SANTEI. It has no past-read entries.
 * Every other member forwards to SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using SBLBase;

namespace SBLogic
{
	[ClassInterface(ClassInterfaceType.None),Guid("9DADBB94-5065-407d-ABBA-F546EEB75D2C"),AutomationProxyAttribute(false)]
	public class SBL14721HP:SBLBaseHP,ISBLogicHP
	{
		private string[] MyLogic={"0-14721"};	
		private string[] MyReadPast={};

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
			int te=0;
			// te starts at the record's master point, so when SHOCHI_JIKAN() is 3 or less the
			// billed total is the master point alone.
			SET_NUM(ref te,hoken[rec].MASTER_TEN());//基準点
			// The HOKEN_IF, HOKEN_ELSE_IF and HOKEN_END_IF calls bracket the ADD lines. Choosing
			// between them is left to the base class, since C# runs each ADD statement.
			HOKEN_IF(hoken[rec].SHOCHI_JIKAN()>8);
			// Above 8, one GETTEN amount with final argument 200 is added, with no time
			// multiplier.
			ADD(ref te,GETTEN(rec,(int)logic,(int)hoken[rec].SHOCHI_ID3(),hoken[rec].SHOCHI_NCODE(),1,200));
			HOKEN_ELSE_IF(hoken[rec].SHOCHI_JIKAN()>3);
			// Above 3, the GETTEN amount with final argument 40 is multiplied by KIRIAGE of the
			// excess over 3. For a value of 5, the multiplier is KIRIAGE(2).
			ADD(ref te,GETTEN(rec,(int)logic,(int)hoken[rec].SHOCHI_ID3(),hoken[rec].SHOCHI_NCODE(),1,40)*KIRIAGE(hoken[rec].SHOCHI_JIKAN()-3));
			HOKEN_END_IF();
			SBL_SANTEI(rec,rec,logic,te,1);
		}

	}
}
