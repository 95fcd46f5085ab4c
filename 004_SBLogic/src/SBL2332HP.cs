/*
 * Applies SBL_MUKOU_KO_LC to oya_logic and oya_logic + 1 with no date or record check. Each of its
 * two logics names the other in its past-read entry.
 */
namespace SBLogic
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using SBLBase;

    [AutomationProxy(false), ClassInterface(ClassInterfaceType.None), Guid("19549269-4108-4F2E-902B-81CFC5494B40")]
    public class SBL2332HP: SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-2332", "0-2333" };
        /// <summary>
        /// The entries mirror each other: the first names 2332 with 2333 in the fifth field, and
        /// the second does the reverse, so each logic points at the other.
        /// </summary>
        private string[] MyReadPast = { "2332,月,0,1,2333,0,0,0,1", "2333,月,0,1,2332,0,0,0,1" };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(this.MyLogic);
        }

        public override string[] ReadPast()
        {
            return this.MyReadPast;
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
            return this.MySBPhase;
        }

        #region レセ電算処理システムためのメソッド

        //外部から呼び出されるメソッド。
        public override void CalcHP (int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP (AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            // If oya_logic is 2332, the second argument is 2333. The argument list is the same as
            // in the date-limited call for the 2020 pair.
            SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1,
            2, 0,
            80, 0,
            96, 0);
        }

        #endregion
    }
}
