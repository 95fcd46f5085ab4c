/*
 * Registers logic 1161 and prices it in three bands of the record's SHOCHI_JIKAN value. Up to 0.5
 * it books the GETTEN start amount backed by TEN_JINKOKOKYU_STA. Above 5 it books the
 * TEN_JINKOKOKYU_TIME amount through SBL_SANTEI_CK and sets the sequence to 2. In between it adds
 * TEN_JINKOKOKYU_ADD steps to the start amount.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;
namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("29ed9c06-3202-4896-bd59-46f57a2a3926")]
    [AutomationProxy(false)]
    public class SBL1161HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-1161" };
        private string[] MyReadPast = { };
        private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL1161HP() { ;}

        override public uint[] GetLogicsHP() { return ParseMyLogic(MyLogic); }
        override public String[] ReadPast() { return MyReadPast; }
        override public void Init(object[] oVT) { base.Init(oVT); }
        override public long STARTDATE() { return base.STARTDATE(); }
        override public long ENDDATE() { return base.ENDDATE(); }
        override public Int16 SBPhase() { return MySBPhase; }
        override public void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {//入院時食事療養費過算定用チェック

            // The bands are set by HOKEN_IF calls, not C# if statements, so every statement below
            // runs, GETTEN arguments included, whatever the time is.
            HOKEN_IF(hoken[rec].SHOCHI_JIKAN() <= 0.5);
            SBL_SANTEI(rec, rec, logic, (int)GETTEN(rec, 1161, 54, 1089, 1, HokenDefined.TEN_JINKOKOKYU_STA()));
            SET_HOKEN_SEQ2(rec, 0);
            SETDENCD_LOC(rec, 0);
            HOKEN_ELSE_IF(hoken[rec].SHOCHI_JIKAN() > 5);
            SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, (int)GETTEN(rec, 1161, 54, 1089, 2, HokenDefined.TEN_JINKOKOKYU_TIME()));
            SET_HOKEN_SEQ2(rec, 2);
            HOKEN_ELSE();
            // A value of exactly 5 lands here, since (5 - 0.5) * 2 = 9 goes to KIRIAGE. For 2.0
            // the factor is KIRIAGE(3.0).
            SBL_SANTEI(rec, rec, logic, (int)(GETTEN(rec, 1161, 54, 1089, 1, HokenDefined.TEN_JINKOKOKYU_STA()) + KIRIAGE((hoken[rec].SHOCHI_JIKAN() - 0.5) * 2) * HokenDefined.TEN_JINKOKOKYU_ADD()));
            SET_HOKEN_SEQ2(rec, 0);
            SETDENCD_LOC(rec, 0);
            HOKEN_END_IF();
        }
    };
}
