/*
 * Declares one logic entry and one past-month read rule, and hands initialisation, start and end
 * dates and CalcHP to the base class. GetLogicsHP, ReadPast and SBPhase return this class's own
 * field values. CalcHP_Core makes a single SBL_SANTEI_CK_LOGIC4B call with fixed arguments.
 */
using System;
using SBLBase;

namespace SBLogic ////KOUSEISHINCHOUKI
{
    [System.Runtime.InteropServices.Guid("E2786760-1A51-4d6b-ABD9-6B155FE9439C")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.AutomationProxy(false)]
    public class SBL14942HP : SBLBaseHP, ISBLogicHP
    {
        //仕様追加: 2010/11/02 Ver0.1.0.4 横断基本6 20100901

        public SBL14942HP()
        {
        }

        /// <summary>
        /// Held as strings. ParseMyLogic converts them to numeric IDs on every GetLogicsHP call.
        /// </summary>
        private string[] MyLogic = new string[] {"0-14942"};

        //過去月参照方法
        private string[] MyReadPast = new string[] {"14942,月,0,1,14942,0,0,0,1"};
        /// <summary>
        /// Returned unchanged by SBPhase.
        /// </summary>
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public override uint[] GetLogicsHP()
        {
            // This cast throws InvalidCastException at runtime if ParseMyLogic returns anything
            // other than a uint array.
            return (uint[])ParseMyLogic(MyLogic);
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
            // rec and pair come from the base class. Every other argument is a fixed literal.
            SBL_SANTEI_CK_LOGIC4B(rec, 2, 0, 80, 0, 96, 1, pair, 0);
        }

    }
}
