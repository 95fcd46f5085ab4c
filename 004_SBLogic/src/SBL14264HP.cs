/*
 * Decides whether logic 14264 is calculated at its master points or marked invalid. It looks up a
 * valid ID_SUUJI_SHUSHOKU record with code 0 and applies a one-day period check to it. The class
 * registers "0-14264", reads no past data and defers dates and initialisation to SBLBaseHP.
 */
using SBLBase;
using SailBoatLib;
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    [Guid("A2CCDEBE-FDD5-4b2e-99E3-AD2ABCBD44A6")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL14264HP : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = new string[]{
            "0-14264"
        };
        string[] MyReadPast = new string[]
        {
        };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL14264HP()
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
            // kensu is a record number, or a not-found value tested by HOKEN_EXIST. It is not a
            // count.
            int kensu = SBL_SEARCH_1_BY_CODE(rec, HokenDefined.ID_SUUJI_SHUSHOKU, 0,        -1,     6,      0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            // Because || short-circuits, CHECK_KIKANNAI runs only when a record was found. A
            // missing record alone is enough to calculate.
            HOKEN_IF( HOKEN_NOT_EXIST(kensu) || CHECK_KIKANNAI(HokenDefined.R_1DAY, kensu) != 0);
			SBL_SANTEI( rec, rec, logic, hoken[rec].MASTER_TEN(), 1);
            HOKEN_ELSE();
			    // Marked HO_MUKOU only when the record exists and CHECK_KIKANNAI returns 0.
			    SBL_JYOUTAI_KETUSTEI( rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();


        }

    }
}
