/*
 * For logic 14715, applies SBL_SANTEI_CK when IS_GAIRAI() holds and sets HO_MUKOU otherwise.
 * Within the IS_GAIRAI() branch, the seventh argument comes from an earlier search for 14703: 2
 * when a match exists, 1 when none does. The two read-past entries pair 14715 with itself and with
 * 14703, the same code the search looks for.
 */
using System.Runtime.InteropServices;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    [Guid("ABB0AD85-E020-42c3-817A-D53AE48842EF")]
    public class SBL14715HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = new string[]
        {
            "0-14715"
        };

        /// <summary>
        /// The first entry's second field is 週 and the second entry's is 月; C# accepts the trailing
        /// comma and adds no element.
        /// </summary>
        private string[] MyReadPast = new string[]
        {
            "14715,週,0,1,14715,0,0,0,1",
            "14715,月,0,1,14703,0,0,0,1",
        };

        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;
        
        public SBL14715HP()
        { }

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
            int tmp = 0;

            // The search runs ahead of both HOKEN_IF calls, so it is issued whether or not
            // IS_GAIRAI() holds.
            tmp = SBL_SEARCH_1_BY_LC(rec, 14703, 2, 0, 80, 0, 96, 0, 0, 0, 0, 0);
            HOKEN_IF(hoken[rec].IS_GAIRAI());

            // This inner test opens and closes before the outer HOKEN_ELSE, keeping the two pairs
            // nested.
            HOKEN_IF(HOKEN_EXIST(tmp));
                SBL_SANTEI_CK(rec, 3, 0, 112, 0, 128, 2, logic, hoken[rec].MASTER_TEN());
            HOKEN_ELSE();
                SBL_SANTEI_CK(rec, 3, 0, 112, 0, 128, 1, logic, hoken[rec].MASTER_TEN());
            HOKEN_END_IF();

            HOKEN_ELSE();
                SBL_JYOUTAI_KETUSTEI(rec, logic, SBLBase.HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }

    }
}
