/*
 * Defines a COM-visible check class for logic code 1244. It returns one logic string, one
 * past-read entry and the default phase. It passes Init, the dates and CalcHP straight to
 * SBLBaseHP. Its own logic is in CalcHP_Core, which gives the current record's SHOCHI_ID3,
 * SHOCHI_NCODE and MASTER_TEN values to SBL_SANTEI_CODE_CK.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
	/// <summary>
	/// With ClassInterfaceType.None, COM generates no class interface, so clients reach this object
	/// only through ISBLogicHP.
	/// </summary>
	[Guid("6ccac316-7d77-4fda-9b9e-68f86c911ba5")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]	
    public class SBL1244HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-1244" };
        private string[] MyReadPast = { "1244,日,0,1,1244,0,0,0,1" };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL1244HP()
		{
		}

        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        public override string[] ReadPast()
        {
            // Returns the field's own array, not a copy, so a caller that writes into it changes
            // what later calls return.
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
            // rec, logic and hoken are inherited state read at call time, and the literal
            // arguments are passed unchanged.
            SBL_SANTEI_CODE_CK(rec,4,0,0,0,0,1,logic,hoken[rec].SHOCHI_ID3(),hoken[rec].SHOCHI_NCODE(),hoken[rec].MASTER_TEN());
        }
	}
}
