/*
 * Registers logic "0-18226" with one ReadPast entry. CalcHP_Core validates the record through
 * SBL_SANTEI_CK with fixed arguments and the record's MASTER_TEN. The phase is the default and the
 * remaining overrides forward to SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
    [Guid("A737A051-5AEB-478a-88BF-058A387EB371")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL18226HP : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = new string[] { "0-18226" };
        /// <summary>
        /// ReadPast returns this one entry unchanged. Its first field repeats the logic number in
        /// MyLogic.
        /// </summary>
        string[] MyReadPast = new string[] { "18226,週,0,1,18226,0,0,0,1" };
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL18226HP()
        {
        }

        public override UInt32[] GetLogicsHP()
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

        public override Int64 STARTDATE()
        {
            return base.STARTDATE();
        }

        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
        }

        public override short SBPhase()
        {
            return MySBPhase;
        }

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            // Arguments pass through unchanged. The inherited rec and logic drive CalcHP_Core.
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            // Compared with SBL1779HP, this call passes 3, 112 and 128 in place of 5 and two
            // zeros. The points are still the record's MASTER_TEN.
            SBL_SANTEI_CK(rec, 3, 0, 112, 0, 128, 1, logic, hoken[rec].MASTER_TEN());
        }

    }
}
