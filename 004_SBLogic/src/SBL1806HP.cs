/*
 * For logic 1806, counts matches on R_NYUINBI for a fixed list of logic numbers using
 * COUNT_SUM_LC. It sets the current logic to HO_MUKOU when that count is above 14. Otherwise this
 * logic does nothing itself; the other overrides return fields or call the base class.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Data.SqlClient;
using SBLBase;

namespace SBLogic
{
    [Guid("39b0d385-a58b-41da-83eb-f69b15a53928")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1806HP : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = { "0-1806" };
        string[] MyReadPast = {};
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL1806HP()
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
            int cnt = 0;
            float sickday = 0.0f;
            // The array lists nine logic numbers followed by 0. cnt receives the count that
            // decides the check below.
            COUNT_SUM_LC(HokenDefined.R_NYUINBI, new uint[] { 1315, 1316, 1317, 1318, 1319, 1343, 1344, 4076, 18039, 0 }, 1, out cnt, out sickday);
            // The test is strictly greater than 14, so a count of 14 leaves the logic alone and 15
            // sets it to HO_MUKOU.
            HOKEN_IF(cnt > 14);
            //発行対象外
            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }
    }
}
