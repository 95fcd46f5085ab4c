/*
 * Logic 14859 marks the current item HO_MUKOU when an ID_SUUJI_SHUSHOKU entry exists outside the
 * 12-month range and the returned date is not the triple 1900, 0, 0. It has no past-read entries,
 * and every other member forwards to SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using SBLBase;

namespace SBLogic
{
	[ClassInterface(ClassInterfaceType.None),Guid("442E0E6E-4B19-45cb-AEE4-1BAE96CE4873"),AutomationProxyAttribute(false)]
	public class SBL14859HP:SBLBaseHP,ISBLogicHP
	{
		private string[] MyLogic={"0-14859"};	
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
			int id=SBL_SEARCH_1_BY_CODE(rec,ID_SUUJI_SHUSHOKU,0,-1,6,0,0,0,0,R_MUKOU_MUSHI_REC,0,0,0,0);
			int[] ymd=new int[3];
			// If HOKEN_EXIST is false, the && short-circuits and CHECK_KIKANNAI_GETKIKAN never
			// runs. ymd then stays {0,0,0}, which already differs from 1900 in the inner test.
			HOKEN_IF(HOKEN_EXIST(id)
				&& !(CHECK_KIKANNAI_GETKIKAN(R_12MONTH,id,ref ymd) == 1));
			// The inner HOKEN_IF is nested inside the outer one, so two HOKEN_END_IF calls are
			// needed, closing inner first.
			HOKEN_IF(ymd[0]!=1900 || ymd[1]!=0 || ymd[2]!=0);
			SBL_JYOUTAI_KETUSTEI(rec,logic,HO_MUKOU);
			HOKEN_END_IF();
			HOKEN_END_IF();
		}
	}
}
