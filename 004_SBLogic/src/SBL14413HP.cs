/*
 * Assesses the current logic only when GET_HOBETU is 117, the record is outpatient, and at least
 * one of codes 1997, 2750 or 14111 is found. Otherwise the record is marked through
 * SBL_JYOUTAI_KETUSTEI with HO_MUKOU. One monthly past-record entry is returned by ReadPast.
 */
using System;
using System.Runtime.InteropServices;

using SBLBase;

namespace SBLogic
{
    // 14413	R4.8以前	月ごと	入院時食事療養費Ⅱ	
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    [Guid("AD74C04B-2761-430d-A2DB-5CC24DD4F1EA")]
    public class SBL14413HP : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = new string[] { "0-14413" };
        string[] MyReadPast = new string[] { "14413,月,0,1,14413,0,0,0,1" };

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
            int e=0, i=0, l=0;

            // All three searches run before the HOKEN_IF, so their results are ready for its
            // condition. Any one of them existing is enough.
            l = SBL_SEARCH_1_BY_LC(rec, 1997,4, 0,0,0,0,0,0,0,0,0);
            e = SBL_SEARCH_1_BY_LC(rec, 2750,4, 0,0,0,0,0,0,0,0,0);
            i = SBL_SEARCH_1_BY_LC(rec, 14111,4, 0,0,0,0,0,0,0,0,0);

            HOKEN_IF (GET_HOBETU(rec) == 117 && hoken[rec].IS_GAIRAI() && (HOKEN_EXIST(l) || HOKEN_EXIST(e) || HOKEN_EXIST(i)));
            // This uses the same argument pattern as the single call in SBL1554HP, with MASTER_TEN
            // as the points.
            SBL_SANTEI_CK(rec, 2, 0, 80, 0, 96, 1, logic, hoken[rec].MASTER_TEN());
            HOKEN_ELSE();
            // This branch is taken whenever any part of the condition fails. An example is an
            // outpatient record with GET_HOBETU 117 but none of the three codes found.
            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }
    }
}
