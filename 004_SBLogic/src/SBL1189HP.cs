/*
 * Provides a COM-exposed rule class with a fixed logic list, one past-read record and the default
 * phase. Init, the two dates and CalcHP are passed straight to SBLBaseHP, and CalcHP_Core holds
 * the only decision. A record for which IS_GAIRAI holds is sent to SBL_SANTEI_CK_Core with its
 * MASTER_TEN and R_GAIRAI_REC. Any other record goes to SBL_JYOUTAI_KETUSTEI with HO_MUKOU.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// ClassInterfaceType.None generates no class interface, so COM clients reach this type through
    /// ISBLogicHP.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("01bf1d4d-7dca-40be-a4ca-1c092733f9e4")]
    [AutomationProxy(false)]
    public class SBL1189HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { HokenDefined.STR_LOGIC_1189 };
        private string[] MyReadPast = { "1189,月,0,1,1189,0,0,0,1" };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL1189HP()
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

            // The HOKEN_ calls are ordinary methods, not C# branches, so both inner calls and
            // their arguments are evaluated; picking one of them rests on the base helpers.
            HOKEN_IF(hoken[rec].IS_GAIRAI());
                SBL_SANTEI_CK_Core(rec, HokenDefined.SBL_SANTEI_DENSU, HokenDefined.COD_ID_ZERO, HokenDefined.CM_COP_HM_GAI, HokenDefined.COD_ID_ZERO, HokenDefined.CM_HM_GAI_TO_HM, HokenDefined.HO_KANO, logic, hoken[rec].MASTER_TEN(), HokenDefined.R_GAIRAI_REC, 0);
            HOKEN_ELSE();
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }
    }
}
