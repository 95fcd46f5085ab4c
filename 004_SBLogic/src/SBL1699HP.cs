/*
 * For calculation dates from H8 on, looks for logic 5341. If it is found, records it at half of
 * SUM_SHOTEI_TEN(1). On every call, whatever the date, it then passes the current logic to
 * SET_PRITY_LC_INSHOHU with 3. The other overrides only return fields or call the base class.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Data.SqlClient;
using SBLBase;

namespace SBLogic
{
    [Guid("3ca2fb7f-801b-4aae-9a70-1b6d6233cf6c")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1699HP : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = { "0-1699" };
        /// <summary>
        /// Empty, so ReadPast returns an array with no entries.
        /// </summary>
        string[] MyReadPast = {};
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL1699HP()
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
            int x = 0;
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H8_START_DATE, HokenDefined.KEISAN_END_DATE));
            // x is assigned even when the date check fails, because HOKEN_IF does not skip C#
            // statements.
            x = SBL_SEARCH_1_BY_LC(rec, 5341, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            HOKEN_IF(HOKEN_EXIST(x));
            // The found 5341 record goes in as the first argument, and the current rec as the
            // second. For example, SUM_SHOTEI_TEN(1) of 85 gives R4SHA5NYU(42.5).
            SBL_SANTEI(x, rec, 5341, R4SHA5NYU(SUM_SHOTEI_TEN(1) * 0.5), 3);
            HOKEN_END_IF();
            HOKEN_END_IF();
            // Only the first slot is filled; the second stays 0.
            UInt32[] W_LOGIC = new UInt32[2];
            W_LOGIC[0] = logic;
            SET_PRITY_LC_INSHOHU(W_LOGIC, 3);
        }
    }
}
