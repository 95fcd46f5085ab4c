/*
 * A rule class for logics "0-2152" and "0-2153", with one past-data request that names both
 * numbers. Its core is a single SBL_MUKOU_KO_LC call on the current record. That call pairs
 * oya_logic with the logic number after it and passes 4 followed by zeros for the remaining
 * arguments.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SBLBase;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("e7d211b5-6c4b-4f72-9109-6d4f75ec0bf8")]
    [System.Runtime.InteropServices.AutomationProxy(false)]
    public class SBL2152HP : SBLBaseHP, ISBLogicHP
    {
        // My Settings
        string[] MyLogic = new string[] { "0-2152", "0-2153" };
        /// <summary>
        /// Handed back unchanged by ReadPast; the fields are not parsed in this class.
        /// </summary>
        string[] MyReadPast = new string[] { "2153,日,0,1,2152,0,0,0,1" };
        Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        //  Methods
        public override UInt32[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        public override System.String[] ReadPast()
        {
            return MyReadPast;
        }
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }
        public override Int64 STARTDATE()
        {
            return base.STARTDATE();
        }
        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
        }
        public override Int16 SBPhase()
        {
            return MySBPhase;
        }

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            // oya_logic + 1 relies on the paired logics being consecutive, as 2152 and 2153 in
            // MyLogic are: when oya_logic holds 2152, the second argument is 2153.
            SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 4, 0, 0, 0, 0, 0);
        }

    }
}
