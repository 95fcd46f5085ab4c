/*
 * Runs two searches on the current record, then uses a HOKEN_IF block to set HO_MUKOU when the
 * record IS_GAIRAI, when the first search finds anything, or when the second counts 6 or more. In
 * the HOKEN_ELSE part it calls SBL_SANTEI with MASTER_TEN and 1. Both searches run before the
 * condition is built, whatever its outcome.
 */
namespace SBLogic
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using SBLBase;

    [AutomationProxy(false), ClassInterface(ClassInterfaceType.None), Guid("45CA3F1A-7855-4a17-B9AF-43C1C3C1A0DF")]
    public class SBL14795HP:
        SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-14795" };
        private string[] MyReadPast = { "14795,入,0,1,14795,0,0,0,1" };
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
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            // Declared as System.Array but holding an int[10]. It is passed by ref, so
            // SBL_SEARCH_BY_LC may replace it.
            System.Array p_sA_LogicBuf = new int[10];
            int p_i_logiccnt;

            int fukucho_count = SBL_SEARCH_1_BY_LC(rec, logic, 3,
                                                        0, 112,
                                                        0, 208,
                                                        0, 0,
                                                        0, 0, 0);

            // This is a count, not an existence test. A result of 5 still leaves the HOKEN_ELSE
            // path possible, while 6 alone is enough to reach HO_MUKOU.
            p_i_logiccnt = SBL_SEARCH_BY_LC(rec, logic, 4,
                                         0, 16,
                                         0, 208,
                                         0, 0,
                                         0, 0, 0, ref p_sA_LogicBuf);
            
            // The || operator short-circuits: when IS_GAIRAI(rec) is true, HOKEN_EXIST is not
            // called, though both searches above have already run.
            HOKEN_IF( IS_GAIRAI(rec) 
                 || HOKEN_EXIST(fukucho_count) 
                 || p_i_logiccnt >= 6);
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_ELSE();
                SBL_SANTEI(rec, rec, logic, MASTER_TEN(rec), 1);
            HOKEN_END_IF();
        }
        #endregion
    }
}
