/*
 * Handles two logic codes, 1554 and 1580, with one monthly past-record entry each. Whichever code
 * is current is assessed with a single SBL_SANTEI_CK at the record's MASTER_TEN, with no date or
 * insurance condition.
 */
using System;
using System.Runtime.InteropServices;

using SBLBase;

namespace SBLogic
{
    // 1554	R4.3以前	月ごと	訪問看護リハビリテーション指導管理料(1554、1580)
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    [Guid("86f2296b-5cd1-4f80-91b2-e4987fec8023")]
    public class SBL1554HP : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = new string[] { "0-1554","0-1580" };
        /// <summary>
        /// One entry per code in MyLogic, in the same order.
        /// </summary>
        string[] MyReadPast = new string[] { "1554,月,0,1,1554,0,0,0,1" , "1580,月,0,1,1580,0,0,0,1" };

        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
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
            return (base.STARTDATE());
        }
        public override long ENDDATE()
        {
            return (base.ENDDATE());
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
            // logic is inherited state, so this one call serves both codes without a branch.
            SBL_SANTEI_CK(rec, 2, 0,80, 0,96, 1, logic, hoken[rec].MASTER_TEN());
        }
    }
}
