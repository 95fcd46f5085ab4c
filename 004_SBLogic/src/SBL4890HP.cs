/*
 * Logic 4890 has no past-read entries. CalcHP_Core makes one SBL_SANTEI_CK call for the current
 * record, with 4 and 3 as its only nonzero numeric arguments and a final argument of 0. Every
 * other member forwards to SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using SBLBase;

namespace SBLogic
{
	[ClassInterface(ClassInterfaceType.None),Guid("6b41e669-875e-4751-9f72-ee28bce4475a"),AutomationProxyAttribute(false)]
	public class SBL4890HP:SBLBaseHP,ISBLogicHP
	{
		private string[] MyLogic={"0-4890"};	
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
			// The arguments match those in SBL4900HP, so the two logics differ only in number and
			// GUID.
			SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 3, logic, 0);
		}
	}
}
