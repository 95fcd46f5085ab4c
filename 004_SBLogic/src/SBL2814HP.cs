/*
 * Runs SBL_MUKOU_KO_LC_ID1_REI_REIS for logics 2814 and 2815 unless a second oya_logic record lies
 * in a month earlier than rec's. That record is found by chaining two oya_logic searches, the
 * second starting from the result of the first.
 */
using SailBoatLib;
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    /// <summary>
    /// 再評価料(当月)等(病院)を管理するクラスです。
    /// </summary>
    [Guid("855072f1-5127-4f3e-927a-b9fb7aad66dc")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL2814HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = { "0-2814", "0-2815" };
        /// <summary>
        /// Each entry names both logics, in opposite order.
        /// </summary>
        private string[] MyReadPast = { "2815,月,1,1,2814,0,0,0,1", "2814,月,1,1,2815,0,0,0,1" };
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        public SBL2814HP() : base() { }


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
            int l_rec = 0;
            int l_rec2 = 0;

            l_rec2 = SBL_SEARCH_1_BY_LC(rec, oya_logic, 2, 0, 80, 0, 96, 0, 0, 0, 0, 0);
            // Starts from l_rec2, the result of the first search, rather than from rec.
            l_rec = SBL_SEARCH_1_BY_LC(l_rec2, oya_logic, 4, -2, 0, 0, 0x90, 0, 0, 0, 0, 0);

            // The short-circuit || keeps hoken[l_rec] from being read when l_rec is not found.
            // Only months are compared: rec month 6 with l_rec month 4 skips the call, while month
            // 4 with month 4 runs it.
            HOKEN_IF(!HOKEN_EXIST(l_rec) || !(hoken[rec].month > hoken[l_rec].month));
                SBL_MUKOU_KO_LC_ID1_REI_REIS(rec, oya_logic, oya_logic + 1, null, new uint[] { 5895, 0 }, null, 2, 0, 80, 0, 96, 0);
            HOKEN_END_IF();

        }
    }
}
