/*
 * For logics 4038 and 4039, records the current record through SBL_SANTEI_CK_WITH_BUI at its
 * master points. The third argument is -1 only for logic 4039 when logic 5907 is found with 58 and
 * 58 in the last two search arguments. In every other case it is 0. The other overrides return
 * fields or call the base class.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Data.SqlClient;
using SBLBase;

namespace SBLogic
{
    [Guid("1759943a-8c11-45be-9a69-759407e9acab")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4038HP : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = { "0-4038" , "0-4039"};
        /// <summary>
        /// Holds one past-read entry per registered logic. ReadPast returns them unchanged.
        /// </summary>
        string[] MyReadPast = { "4038,月,0,1,4038,0,0,0,1", "4039,月,2,1,4039,0,0,0,1"};
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL4038HP()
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
            // The logic number is checked first, so for 4038 the else branch is taken.
            HOKEN_IF((logic == 4039) && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 5907, 6, 0, 0, 0, 0, 0, 0, 0, 58, 58)));
            SBL_SANTEI_CK_WITH_BUI(rec, 2, -1, 80, 0, 96, 1, logic, hoken[rec].MASTER_TEN());
            HOKEN_ELSE();
            SBL_SANTEI_CK_WITH_BUI(rec, 2, 0, 80, 0, 96, 1, logic, hoken[rec].MASTER_TEN());
            HOKEN_END_IF();
        }
    }
}
