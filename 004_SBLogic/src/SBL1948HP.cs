/*
 * For a record where KIJUN_CHOUKI() is nonzero and IS_NYUIN holds, it picks i by the calculation
 * date and calls SBL_SANTEI_CK with 0 as its last argument. Otherwise the HOKEN_ELSE part sets
 * HO_MUKOU.
 */
namespace SBLogic
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using SBLBase;

    [AutomationProxy(false), ClassInterface(ClassInterfaceType.None), Guid("86C07DC3-BE62-4b18-956A-C9E600B00D03")]
    public class SBL1948HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-1948" };
        private string[] MyReadPast = { "1948,月,0,1,1948,0,0,0,1" };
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
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            int i = 0;

            // The && operator short-circuits, so IS_NYUIN is not checked when KIJUN_CHOUKI()
            // returns 0.
            HOKEN_IF(KIJUN_CHOUKI() != 0 && this.hoken[this.rec].IS_NYUIN());
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H8_START_DATE, HokenDefined.H12_START_DATE));
                    SET_NUM(ref i, 2);
                // H12_START_DATE closes the first range and opens this one. On that exact date,
                // the earlier branch wins if CHECK_KEISAN_HANNI includes its upper bound.
                HOKEN_ELSE_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H12_START_DATE, HokenDefined.KEISAN_END_DATE));
                    SET_NUM(ref i, 4);
                // A date in neither range leaves 1 as the target for i.
                HOKEN_ELSE();
                    SET_NUM(ref i, 1);
                HOKEN_END_IF();

                // Unlike the other SBL_SANTEI_CK calls in this document, the last argument is 0
                // rather than a MASTER_TEN value.
                SBL_SANTEI_CK(rec, 2,
                              0, 80, 0, 0,
                              i, logic, 0);
            HOKEN_ELSE();
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }
        #endregion
    }
}
