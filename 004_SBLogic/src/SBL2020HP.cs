/*
 * Handles logics 2020 and 2021 together. When the calculation date falls in the range from 0 to
 * H14_START_DATE, or from H2004_START_DATE to KEISAN_END_DATE, it calls SBL_MUKOU_KO_LC for
 * oya_logic and oya_logic + 1. Dates between those ranges make the HOKEN_IF condition false.
 */
namespace SBLogic
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using SBLBase;

    [Guid("F2BB6CD0-A557-47AC-B869-F317AE6449AB"), AutomationProxy(false), ClassInterface(ClassInterfaceType.None)]
    public class SBL2020HP: SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-2020", "0-2021" };
        private string[] MyReadPast = { "2021,月,0,1,2020,0,0,0,1" };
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
            // The two ranges are joined with ||, so both CHECK_KEISAN_HANNI calls run only when
            // the first one is false.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H14_START_DATE) ||
                     CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2004_START_DATE, HokenDefined.KEISAN_END_DATE));
                // If oya_logic is 2020, the second argument is 2021, the other entry in MyLogic.
                // The pair only lines up when the two logics are consecutive numbers.
                SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1,
                2, 0,
                80, 0,
                96, 0);
            HOKEN_END_IF();
        }
        #endregion
    }
}
