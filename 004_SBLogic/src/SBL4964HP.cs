/*
 * Logic 4964 is marked HO_MUKOU on any record that IS_NYUIN does not report as inpatient, and it
 * reads no past data. Besides CalcHP_Core, each override either returns a field of this class or
 * passes straight to the base class.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    [Guid("8fbefef7-2fc8-418d-96cc-d7864eb859ae")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4964HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = new string[1] { "0-4964" };
        /// <summary>
        /// An empty array, so ReadPast asks for no past records.
        /// </summary>
        private string[] MyReadPast = new string[0];
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL4964HP() : base()
        {
        }

        public override uint[] GetLogicsHP()
        {
            // このロジックの番号を返す
            return ParseMyLogic(MyLogic);
        }

        public override string[] ReadPast()
        {
            return (MyReadPast);
        }

        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        /// <summary>
        /// Unlike the 2658 class, this one also overrides STARTDATE, but only hands the call on to
        /// the base.
        /// </summary>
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
            // 入院以外のレセプトは無効
            HOKEN_IF(!hoken[rec].IS_NYUIN());
            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }
    }
}
