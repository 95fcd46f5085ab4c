/*
 * Scores logic 14193 by patient age alone: NENREI under 6 takes MASTER_TEN through SBL_SANTEI, and
 * any other age marks the record HO_MUKOU. ReadPast returns an empty array.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;
namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL14193HP_JALTAZO202004 : SBLBaseHP_JALTAZO202004, ISBLogicHP
    {
        string[] MyLogic = { "0-14193" };
        string[] MyReadPast = { };

        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL14193HP_JALTAZO202004() { }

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
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }


        /// <summary>
        /// rec, logic and the helper calls used here come from SBLBaseHP_JALTAZO202004, not from
        /// SBLBaseHP.
        /// </summary>
        protected override void CalcHP_Core()
        {

            SBL_SEARCH_1_BY_CODE(rec, HokenDefined.ID_SUUJI_SHUSHOKU, 0, -1, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);

            // The test is a strict less-than, so a patient aged 5 is scored while one aged 6 is
            // made HO_MUKOU.
            if (hoken[rec].NENREI() < 6)
            {
                SBL_SANTEI(rec, rec, logic, MASTER_TEN(rec), 1);
            }
            else
            {
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            }

        }

    }
}
