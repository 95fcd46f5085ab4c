/*
 * Implements logic 1669 as a COM-registered SBLBaseHP subclass that reports one logic id, one
 * past-read spec and the default phase. Setup, date and CalcHP calls go to the base class
 * unchanged. CalcHP_Core sets rec's status from searches for other matching records.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using SBLBase;

namespace SBLogic
{
	#region SBL Source Code
	[Guid("a6ea3ce1-0fc5-4f60-8845-694a6148b89f"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
	public class SBL1669HP: SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-1669" }; //算定ロジック
        private string[] MyReadPast = new string[] { "1669,月,0,1,1669,0,0,0,1" };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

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
			base.CalcHP(AlgoHandle,AlgoRec,Algologic,Algo_Hoken_if_buf);
		}

		protected override void CalcHP_Core()
		{
            int found;
            // HOKEN_IF, HOKEN_ELSE and HOKEN_END_IF are plain inherited method calls, so every
            // statement between them, the searches included, still runs as C#.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2004_START_DATE, HokenDefined.KEISAN_END_DATE));

                found = SBL_SEARCH_1_BY_CODE(rec, SHOCHI_ID3(rec), SHOCHI_NCODE(rec), -1, 2, 0, 80, 0, 96, 0, 0, 0, 0, 0);
                // A match at a smaller record index than rec gives rec HO_MUKOU status; a match at
                // rec or later does not.
                HOKEN_IF(HOKEN_EXIST(found) && found < rec);
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
                HOKEN_END_IF();
                HOKEN_ELSE();
                found = SBL_SEARCH_1_BY_LC(rec, logic, 2, 0, 80, 0, 96, 0, 0, 0, 0, 0);
                HOKEN_IF(HOKEN_EXIST(found));
                // The record with the lower HOK_COMEH_NO prevails: rec becomes HO_MUKOU when the
                // found record's number is lower, and otherwise, equal numbers included, rec goes
                // to SBL_YUKOU_HI_TEN_LC.
                HOKEN_IF(hoken[found].HOK_COMEH_NO() < hoken[rec].HOK_COMEH_NO());
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
                HOKEN_ELSE();
                SBL_YUKOU_HI_TEN_LC(rec, 5, 0, 0, 0, 0, 0, logic, 1);
                HOKEN_END_IF();
                HOKEN_END_IF();
            HOKEN_END_IF();

		}
	}
	#endregion
}
