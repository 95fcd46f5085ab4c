/*
 * Logic 14159 registers one past-read entry under the period word 日. CalcHP_Core makes one
 * SBL_SANTEI_CK call for the current record, and every other member is a pass-through to
 * SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using SBLBase;

namespace SBLogic
{
	[ClassInterface(ClassInterfaceType.None),Guid("673D9CF3-80CD-49e1-BF99-6AB41C8312FE"),AutomationProxyAttribute(false)]
	public class SBL14159HP:SBLBaseHP,ISBLogicHP
	{
		private string[] MyLogic={"0-14159"};	
		private string[] MyReadPast={"14159,日,0,1,14159,0,0,0,1",	};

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
			// The point value comes from the base helper MASTER_TEN(rec), not
			// hoken[rec].MASTER_TEN(). Apart from the second and seventh, the leading numeric
			// arguments are all 0.
			SBL_SANTEI_CK(rec,4,0,0,0,0,1,logic,MASTER_TEN(rec));
		}
	}
}
