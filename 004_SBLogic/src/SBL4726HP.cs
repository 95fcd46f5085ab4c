/*
 * Sets the current logic to HO_MUKOU when COUNT_SUM_LC_COMEH_DAYS, counting over R_NYUINBI for
 * logics 4070 and 4080, reports a nissu_sa above 21. ReadPast supplies past entries for 4726, 4070
 * and 4080, the same codes this count looks at.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;


namespace SBLogic
{
    [Guid("6b9d06c5-5110-4b23-9400-d8a8115e4107"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL4726HP : SBLBaseHP, ISBLogicHP
	{
        private string[] MyLogic = { "0-4726" };

        /// <summary>
        /// ReadPast returns this array instance itself; the second and third entries name 4070 and
        /// 4080.
        /// </summary>
        private string[] MyReadPast = { "4726,入,0,1,4726,0,0,0,1", "4726,入,0,1,4070,0,0,0,1", "4726,入,0,1,4080,0,0,0,1" }; //同一月併用除外実施（４０７０等と入院初日算定は基本併用不可）


        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;




        public SBL4726HP()
        {
        }
        public override uint[] GetLogicsHP()
        {
            return base.ParseMyLogic(MyLogic);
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
            // ３．処理
            // ┏──────────────────────────────────┓
            // │　起算条件                        │
            // └──────────────────────────────────┘
            int ishiki = 0;
            float hindo = 0;
            int nissu = 0;
            int nissu_sa = 0;
            // Only nissu_sa is tested; the other three out values are received because the call
            // requires them.
            COUNT_SUM_LC_COMEH_DAYS(HokenDefined.R_NYUINBI, new uint[] { 4070, 4080, 0 }, 7, out ishiki, out hindo, out nissu, out nissu_sa, 0, 0);
            // Strictly greater than: nissu_sa 21 leaves the logic as it is, while 22 marks it
            // HO_MUKOU.
            HOKEN_IF(nissu_sa > 21);
            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }
    }
}
