/*
 * Implements logic 1090 as an HP calculation class. GetLogicsHP exposes the single code "0-1090"
 * through ParseMyLogic, and ReadPast returns an empty list. Init, STARTDATE, ENDDATE and CalcHP
 * all defer to SBLBaseHP. CalcHP is the public entry, while the protected CalcHP_Core chooses one
 * of four GETTEN variants from the record's TANI_HOUR flag and its SHOCHI_JIKAN value. The
 * HOKEN_IF, HOKEN_ELSE and HOKEN_END_IF calls are ordinary method calls, so the nesting exists
 * only through their order.
 */
using SBLBase;
using SailBoatLib;
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    [Guid("e9eb68a6-a265-42d0-983f-bb4ab5fd8251")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1090HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// The single logic code this class registers; it is parsed on every GetLogicsHP call.
        /// </summary>
        string[] MyLogic = new string[]{
            "0-1090"
        };
        string[] MyReadPast = new string[]
        {
        };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL1090HP()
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

        public override void Init(Object[] oVT)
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
            return (MySBPhase);
        }

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        //●前段階予約があるため外部に公開しないように
        protected override void CalcHP_Core()
        {
            //1090 分娩誘発			
            //12の改正で３段階になっているので・・・		
            HOKEN_IF(hoken[rec].TANI_HOUR());
                // The thresholds are strict. A value of 2.0 takes variant 1. Exactly 1.5 fails
                // this test and takes variant 2 below. Exactly 1 fails both tests and takes
                // variant 3.
                HOKEN_IF(hoken[rec].SHOCHI_JIKAN()>1.5);
                    SBL_SANTEI(rec, rec, logic, (int)GETTEN(rec, 1090, 73, 4800, 1, HokenDefined.TEN_BUNBEN_KANSI3()), 1);
                    // SETDENCD_LOC receives the same number as the GETTEN variant, 1 here and 2 in
                    // the next branch; the variant 3 branch sets none.
                    SETDENCD_LOC(rec, 1);
                HOKEN_ELSE_IF(hoken[rec].SHOCHI_JIKAN()> 1);
                    SBL_SANTEI(rec, rec, logic, (int)GETTEN(rec, 1090, 73, 4800, 2, HokenDefined.TEN_BUNBEN_KANSI2()), 1);
                    SETDENCD_LOC(rec, 2);
                HOKEN_ELSE();
                    SBL_SANTEI(rec, rec, logic, (int)GETTEN(rec, 1090, 73, 4800, 3, HokenDefined.TEN_BUNBEN_KANSI1()), 1);
                HOKEN_END_IF();
            // Records without TANI_HOUR take variant 4 whatever their SHOCHI_JIKAN, again with
            // TEN_BUNBEN_KANSI1 as the last GETTEN argument.
            HOKEN_ELSE();
                SBL_SANTEI(rec, rec, logic, (int)GETTEN(rec, 1090, 73, 4800, 4, HokenDefined.TEN_BUNBEN_KANSI1()), 1);
            HOKEN_END_IF();
        }

    }
}
