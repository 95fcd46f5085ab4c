/*
 * Provides a COM-exposed rule class with one logic constant, one past-read record and the default
 * phase, and hands Init, the dates and CalcHP to SBLBaseHP unchanged. CalcHP_Core calls
 * SBL_SEARCH_1_BY_LC for a CM_COP_NYUIN_KANRI entry. When HOKEN_EXIST accepts the result, it calls
 * SBL_SANTEI_CK with SBL_SANTEI_ANSHIN, zero code and comment ids, HO_KANO and the record's
 * MASTER_TEN. Otherwise it calls SBL_JYOUTAI_KETUSTEI with HO_MUKOU.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    [Guid("87451509-1884-4846-ac55-8a51e498f09d")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1965HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { HokenDefined.STR_LOGIC_1965 };
        /// <summary>
        /// ReadPast hands out this array itself, so a caller that writes into it changes what later
        /// calls see.
        /// </summary>
        private string[] MyReadPast = { "1965,日,0,1,1965,0,0,0,1" };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL1965HP()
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
            // The search index is only tested, never kept. Here the literal 6 and trailing zeros
            // go in where the second search in SBL4337HP passes TH_ bounds.
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, HokenDefined.CM_COP_NYUIN_KANRI, 6, HokenDefined.MT_ZERO, HokenDefined.G_DEPTSYU_EX_NO, HokenDefined.F_ZERO, HokenDefined.G_DOCTOR_NO, 
                            HokenDefined.S_FROM_ZERO, HokenDefined.E_FROM_MAX, HokenDefined.D_ZERO, 0, 0)));
                SBL_SANTEI_CK(rec, HokenDefined.SBL_SANTEI_ANSHIN, HokenDefined.COD_ID_ZERO, HokenDefined.COMENT_ID_ZERO, HokenDefined.COD_ID_ZERO, HokenDefined.COMENT_ID_ZERO, HokenDefined.HO_KANO, logic, hoken[rec].MASTER_TEN());
            HOKEN_ELSE();
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }
    }
}
