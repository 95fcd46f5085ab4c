/*
 * Provides a COM-exposed rule class registered for the two constants STR_LOGIC_2174 and
 * STR_LOGIC_2175, with no past-read records and the default phase. Every override except
 * CalcHP_Core forwards to SBLBaseHP. CalcHP_Core makes a single SBL_MUKOU_KO_LC call for record
 * rec over the pair oya_logic and oya_logic + 1u.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("858515b7-2e8a-46b9-98cf-2a2b79fc267d")]
    [AutomationProxy(false)]
    public class SBL2174HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// Both strings go to ParseMyLogic together and in this order, so GetLogicsHP returns what
        /// it makes of the pair.
        /// </summary>
        private string[] MyLogic = { HokenDefined.STR_LOGIC_2174, HokenDefined.STR_LOGIC_2175 };
        private string[] MyReadPast = { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL2174HP()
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

            // The fourth argument is the literal 5, where SBL2776HP passes SBL_SANTEI_ANSHIN; all
            // the code and comment ids after it are zero.
            SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1u,
                                5,
                                HokenDefined.COD_ID_ZERO,
                                HokenDefined.COMENT_ID_ZERO,
                                HokenDefined.COD_ID_ZERO,
                                HokenDefined.COMENT_ID_ZERO,
                                0
                             );

        }
    }
}
