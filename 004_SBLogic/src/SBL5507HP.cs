/*
 * Checks logic 5507 only for calculation dates outside the range from 0 to H2404_START_DATE. It
 * searches the current record for four values in order. When one is found, the record is scored
 * with its MASTER_TEN value and SETDENCD_LOC receives that value's 1-based position. When none is
 * found, nothing is changed.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
    [Guid("14CAB473-3980-47e2-A2A2-8F6E005B7908")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL5507HP : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = new string[] { "0-5507" };
        string[] MyReadPast = new string[] { };
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL5507HP()
        {

        }

        public override UInt32[] GetLogicsHP()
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

        protected override void CalcHP_Core()
        {
            //計算開始日チェック
            if (CHECK_KEISAN_HANNI(this.GET_KEISAN_DATE(), 0, HokenDefined.H2404_START_DATE)){ return; }

            // Order matters: the first value found wins, and its position becomes the code passed
            // to SETDENCD_LOC.
            uint[] check_yakuzai = new uint[4] { 4721, 4079, 1923, 14806 };
            // 0 means that no value was found. Positions start at 1, so 0 never collides with a
            // match.
            int i = 0;
            for (int j = 0; j < check_yakuzai.Length; j++)
            {
                if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, check_yakuzai[j], 6, 0, 0, 0, 0, 0, 0, 0, 0,0)))
                {
                    // Example: if 4721 is absent and 4079 is present, i becomes 2 and the loop
                    // stops without searching 1923 or 14806.
                    i = j + 1;
                    break;
                }
            }
            // The else branch below is empty, so a record with no match is left as it is.
            HOKEN_IF((i > 0)); 
            SANTEI_LOC((int) logic, rec, MASTER_TEN(rec), 1);
            // Records the 1-based position found above, which is between 1 and 4 on this path.
            SETDENCD_LOC(rec, i);
            HOKEN_ELSE();
            HOKEN_END_IF();
        }

    }
}
