/*
 * Provides a COM-exposed rule class for the constants STR_LOGIC_2776 and STR_LOGIC_2777, with no
 * past-read records and the default phase. Everything but CalcHP_Core passes through to SBLBaseHP.
 * CalcHP_Core makes one SBL_MUKOU_KO_LC call for record rec over oya_logic and oya_logic + 1u,
 * with SBL_SANTEI_ANSHIN and zero code and comment ids.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    [AutomationProxy(false)]
    [Guid("74428566-e053-4907-ac61-0d2d24d515e6")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SBL2776HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { HokenDefined.STR_LOGIC_2776, HokenDefined.STR_LOGIC_2777 };
        /// <summary>
        /// Zero-length rather than null, so ReadPast yields an empty set of records.
        /// </summary>
        private string[] MyReadPast = { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL2776HP()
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
            return MySBPhase;
        }

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {

            // No test guards this call: it is made on every run of CalcHP_Core, with no check on
            // rec first.
            SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1u,
                HokenDefined.SBL_SANTEI_ANSHIN,
                HokenDefined.COD_ID_ZERO,
                HokenDefined.COMENT_ID_ZERO,
                HokenDefined.COD_ID_ZERO,
                HokenDefined.COMENT_ID_ZERO,
                0
             );

        }
    }
}
