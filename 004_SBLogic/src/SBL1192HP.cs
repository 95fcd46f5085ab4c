/*
 * Logic 1192 registers one past-read entry under the period word 月, and CalcHP_Core makes a single
 * SBL_SANTEI_CK call for the current record. All other members forward to SBLBaseHP or return this
 * class's fields.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using SBLBase;

namespace SBLogic
{
	[ClassInterface(ClassInterfaceType.None),Guid("1bb46b79-2d80-4fb1-8019-3b4821130cc1"),AutomationProxyAttribute(false)]
	public class SBL1192HP:SBLBaseHP,ISBLogicHP
	{
		private string[] MyLogic={"0-1192"};	
		private string[] MyReadPast={"1192,月,0,1,1192,0,0,0,1",	};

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
			// The last argument is the record's own master point from hoken[rec].MASTER_TEN(),
			// where logic 1182 passes 0.
			SBL_SANTEI_CK(rec,2,0,80,0,96,1,logic,hoken[rec].MASTER_TEN());
		}
	}
}
