/*
 * Assesses the current logic at zero points through SBL_SANTEI_CK, choosing the seventh argument
 * from code 5843 and the date. It passes 5 when 5843 is found on or after H8_START_DATE, 3 when
 * found before that date, and 1 when not found.
 */
using System;
using System.Runtime.InteropServices;

using SBLBase;

namespace SBLogic
{
    // 4150	R5.3まで	回ごと	血液学的検査判断料
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    [Guid("0e4f78b9-6215-4079-a3fa-fb43937a4525")]
    public class SBL4150HP : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = new string[] { "0-4150" };
        string[] MyReadPast = new string[] { };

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
            int den_oadl = 0;

            // The search runs before the HOKEN_IF so its result can be tested. den_oadl is not
            // read again after that test.
            den_oadl = SBL_SEARCH_1_BY_LC(rec, 5843, 6, 0, 0, 0, 0, 0,0,0,0,0);
            HOKEN_IF(HOKEN_EXIST(den_oadl));
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H8_START_DATE, HokenDefined.KEISAN_END_DATE));
            // The three calls differ only in the seventh argument; the points argument stays 0 in
            // each.
            SBL_SANTEI_CK(rec, 5, 0, 0, 0, 0, 5, logic, 0);
            HOKEN_ELSE();
            SBL_SANTEI_CK(rec, 5, 0, 0, 0, 0, 3, logic, 0);
            HOKEN_END_IF();
            HOKEN_ELSE();
            // This branch is taken when 5843 is absent, whatever the date, so a recent date with
            // no 5843 still passes 1.
            SBL_SANTEI_CK(rec, 5, 0, 0, 0, 0, 1, logic, 0);
            HOKEN_END_IF();
        }
    }
}
