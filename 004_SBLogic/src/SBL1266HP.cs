/*
 * Charges logic 1266 at the record's master points on a day where IS_TAIIN_DAY holds, and
 * otherwise marks the logic HO_MUKOU. The past-record list reads 1266 on a 月 basis only.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// The fixed Guid with ClassInterfaceType.None gives the class a stable COM identity. COM
    /// clients reach it only through the interfaces it implements.
    /// </summary>
    [Guid("84899a71-e2a4-4fec-bb3f-f86131492130")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1266HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = {
            "0-1266"};


        private string[] MyReadPast = {
            "1266,月,0,1,1266,0,0,0,1"};


        private short MySBPhase    = HokenDefined.SBPHASE_DEFAULT;

        public SBL1266HP()
            : base()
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
            return(MySBPhase);
        }

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle,AlgoRec,Algologic,Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            // The branches are exclusive, so each record is either charged with MASTER_TEN or
            // voided, never left unresolved by this logic.
            HOKEN_IF(hoken[rec].IS_TAIIN_DAY());
                SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);
            HOKEN_ELSE();
                SBL_JYOUTAI_KETUSTEI(rec,logic ,HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }
    }
}
