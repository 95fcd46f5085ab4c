/*
 * Defines a COM-visible check class for logic code 1940. Its members are set up the same way as
 * the other SBL classes. CalcHP_Core chooses between two SBL_SANTEI_CK calls based on the record's
 * NYUIN_GETU value. The calls differ only in their seventh argument.
 */
using System;
using System.Runtime.InteropServices;

using SBLBase;

namespace SBLogic
{
	[Guid("57ae6dd5-8f58-4f51-a932-9e5bdab41841")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]	
	public class SBL1940HP:SBLBaseHP, ISBLogicHP
	{
        private string[] MyLogic = { "0-1940" };
        private string[] MyReadPast = { "1940,月,0,1,1940,0,0,0,1" };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL1940HP()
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

        protected override void CalcHP_Core()
        {
            // Both SBL_SANTEI_CK lines run as ordinary C# statements. Any choice between them
            // happens inside these HOKEN_ calls, so IF, ELSE and END_IF must stay in this order.
            // For example, NYUIN_GETU of 1 passes the test and selects the call with 4, while 2 or
            // more selects the call with 2.
            HOKEN_IF(hoken[rec].NYUIN_GETU() < 2);
            SBL_SANTEI_CK(rec, 2, 0, 80, 0, 96, 4, logic, hoken[rec].MASTER_TEN());
            HOKEN_ELSE();
            SBL_SANTEI_CK(rec, 2, 0, 80, 0, 96, 2, logic, hoken[rec].MASTER_TEN());
            HOKEN_END_IF();
        }
	}
}
