/*
 * A rule class for the two logics "0-1362" and "0-1716", with no past-data request. Its core
 * counts entries carrying the SHUJYUTUMIN ID3 code over a one-day range. It then sets the current
 * record's state to HO_YUKOU when the count is zero and to HO_MUKOU otherwise. The branch is
 * written with the HOKEN_IF, HOKEN_ELSE and HOKEN_END_IF calls rather than C# if/else.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SBLBase;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("5814a1e2-ea22-4655-bc8f-b310a9d56b8a")]
    [System.Runtime.InteropServices.AutomationProxy(false)]
    public class SBL1362HP : SBLBaseHP, ISBLogicHP
    {
        // My Settings
        string[] MyLogic = new string[] { "0-1362","0-1716" };
        string[] MyReadPast = new string[] { };
        Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        //  Methods
        public override UInt32[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        public override System.String[] ReadPast()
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
        public override Int16 SBPhase()
        {
            return MySBPhase;
        }

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            int count = 0;
            int sum = 0;

            // The code list ends with 0, as the other code lists in these files do. count receives
            // the number of matches, while sum is filled and not read afterwards.
            COUNT_SUM_ID3(HokenDefined.R_1DAY, new UInt32[] { (UInt32)HokenDefined.SHUJYUTUMIN, 0 }, out count, out sum);

            // The braces below are plain C# blocks that both execute; which state takes effect is
            // carried by the HOKEN_IF/HOKEN_ELSE/HOKEN_END_IF calls, so those three calls must
            // stay together in this order.
            HOKEN_IF(count == 0);
            {
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_YUKOU);
            }
            HOKEN_ELSE();
            {
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            }
            HOKEN_END_IF();
        }
    }
}
