/*
 * Gives a COM-exposed rule class for one logic constant, with no past-read records and the default
 * phase, and passes Init, the dates and CalcHP straight to SBLBaseHP. In CalcHP_Core, a record for
 * which IS_NYUIN holds goes to SBL_SANTEI_CK with SBL_SANTEI_TOUIN, CM_INSTITUTION, HO_KAUNT and
 * the record's MASTER_TEN. Any other record goes to SBL_JYOUTAI_KETUSTEI with HO_MUKOU.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    [Guid("fbc86f23-f95f-405a-94cb-246fc5336fe5")]
    public class SBL1199HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { HokenDefined.STR_LOGIC_1199 };
        /// <summary>
        /// An empty array, not null, so ReadPast yields a zero-length result.
        /// </summary>
        private string[] MyReadPast = { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL1199HP()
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
            // MASTER_TEN in the next call is evaluated whatever IS_NYUIN returns, since HOKEN_IF
            // does not stop C# from running the calls after it.
            HOKEN_IF(hoken[rec].IS_NYUIN());
                SBL_SANTEI_CK(rec, HokenDefined.SBL_SANTEI_TOUIN, HokenDefined.COD_ID_ZERO, HokenDefined.CM_INSTITUTION, HokenDefined.COD_ID_ZERO, HokenDefined.CM_INS_TO_IN, HokenDefined.HO_KAUNT, logic, hoken[rec].MASTER_TEN());
            HOKEN_ELSE();
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }
    }
}
