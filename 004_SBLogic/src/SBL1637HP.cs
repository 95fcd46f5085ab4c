/*
 * Calls SBL_SANTEI_CK in one of three branches of a HOKEN_IF chain, chosen by two searches for
 * 1638 on the current record, with points from GETTEN and a value i. The value i is 1, and SET_NUM
 * targets 100 when the shared HokenDefined.GS setting SBL_KOUDONANCHOU_SANTEI equals 1.
 */
namespace SBLogic
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using SBLBase;

    [AutomationProxy(false), Guid("76410AFB-F79C-4DAD-AEBA-7E24E9A319D8"), ClassInterface(ClassInterfaceType.None)]
    public class SBL1637HP: SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-1637" };
        private string[] MyReadPast = { "1637,生,0,1,1638,0,0,0,1", "1637,生,0,1,1637,0,0,0,1" };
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
            int i = 0;

            // Set directly rather than through SET_NUM, so this starting value does not depend on
            // any HOKEN block.
            i = 1;
            HOKEN_IF(SBLBase.HokenDefined.GS.SBL_KOUDONANCHOU_SANTEI == 1);
                SET_NUM(ref i, 100);
            HOKEN_END_IF();

            // Every search and GETTEN call in this chain is evaluated when its line is reached,
            // because HOKEN_ELSE_IF and HOKEN_ELSE are ordinary calls. Only the branch markers
            // decide which SBL_SANTEI_CK counts.
            HOKEN_IF(HOKEN_EXIST(
                SBL_SEARCH_1_BY_LC (rec,
                                    1638, 2, -3, 144,0, 0, 0,
                                    0, 0, 0, 0)));
                SBL_SANTEI_CK(rec, 2, 0, 80, 0, 96,
                              i, logic, (int)GETTEN(rec, 1637, 4, 1048, 1, hoken[rec].MASTER_TEN()));
            HOKEN_ELSE_IF(HOKEN_EXIST(
                     SBL_SEARCH_1_BY_LC (rec,
                                         1638, 4, 0, 16, 0, 0,
                                         0, 0, 0, 0, 0)));
                SBL_SANTEI_CK(rec, 2, 0, 80, 0, 96,
                              i, logic, (int)GETTEN(rec, 1637, 4, 1048, 2, hoken[rec].MASTER_TEN()));
            // This fallback differs from the branch above only in the SBL_SANTEI_CK arguments, 4,
            // 0, 16, 0, 0 in place of 2, 0, 80, 0, 96. GETTEN receives 2 in both.
            HOKEN_ELSE();
                SBL_SANTEI_CK(rec, 4, 0, 16, 0, 0, 
                              i, logic, (int)GETTEN(rec, 1637, 4, 1048, 2, hoken[rec].MASTER_TEN()));
            HOKEN_END_IF();
        }
        #endregion
    }
}
