/*
 * Registers logic codes 0-2426 and 0-2427. In CalcHP_Core it settles the validity of up to four
 * related records found by LC 2422, 2424, 2426 and 2427 searches. When all four exist, 2427 is
 * marked HO_YUKOU and the other three HO_MUKOU, and the method stops. Otherwise each record that
 * exists is marked on its own: 2422, 2424 and 2426 get HO_YUKOU and 2427 gets HO_MUKOU. Every mark
 * is combined with HO_HYOUKA and written through MI_SBL_SET_VALIDATION.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
    /// <summary>
    /// SBL2426HP ロジッククラスです
    /// </summary>
    [Guid( "a33d609d-d5b8-4472-ad9b-bd8c5de63d3f" )]
    [AutomationProxy( false )]
    [ClassInterface( ClassInterfaceType.None )]
    public class SBL2426HP : SBLBase.SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = new string[]{"0-2426","0-2427"};
        private string[] MyReadPast = new string[] { };
        private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL2426HP() : base() { }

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

        public override Int16 SBPhase()
        {
            return MySBPhase;
        }

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            // All four searches pass R_MUKOU_MUSHI_REC in the same position, and the tests below
            // treat a result of -1 as not found.
            int src的や = SBL_SEARCH_1_BY_LC(rec, 2422, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            int src_細的PEG = SBL_SEARCH_1_BY_LC(rec, 2424, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            int src超音波 = SBL_SEARCH_1_BY_LC(rec, 2426, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            int src_なし = SBL_SEARCH_1_BY_LC(rec, 2427, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);

            // (2422)(2424)(2426)(2427)がすべてある場合は、（2427）を有効にし他を無効にする
            if (src_なし != -1 && src的や != -1 && src_細的PEG != -1 && src超音波 !=-1)
            {
                // Example: if all four searches return a record, the 2422, 2424 and 2426 records
                // get HO_MUKOU | HO_HYOUKA and the 2427 record gets HO_YUKOU | HO_HYOUKA.
                HokenDefined.SBLF.MI_SBL_SET_VALIDATION(PHALGO_STRUCT(), src的や, 2422, HokenDefined.HO_MUKOU | HokenDefined.HO_HYOUKA);
                HokenDefined.SBLF.MI_SBL_SET_VALIDATION(PHALGO_STRUCT(), src_細的PEG, 2424, HokenDefined.HO_MUKOU | HokenDefined.HO_HYOUKA);
                HokenDefined.SBLF.MI_SBL_SET_VALIDATION(PHALGO_STRUCT(), src超音波, 2426, HokenDefined.HO_MUKOU | HokenDefined.HO_HYOUKA);
                HokenDefined.SBLF.MI_SBL_SET_VALIDATION(PHALGO_STRUCT(), src_なし, 2427, HokenDefined.HO_YUKOU | HokenDefined.HO_HYOUKA);
                // Without this return, the per-record writes below would run next and flip all
                // four marks back to the opposite state.
                return;
            }

            // （2422）あり場合3-2422を有効にする
            if (src的や != -1)
            {
                // Example: with only 2422 and 2427 found, the 2422 record is marked HO_YUKOU here
                // and the 2427 record HO_MUKOU further down, the reverse of the all-four case.
                HokenDefined.SBLF.MI_SBL_SET_VALIDATION(PHALGO_STRUCT(), src的や, 2422, HokenDefined.HO_YUKOU | HokenDefined.HO_HYOUKA);
            }

            // （2424）あり場合3-2424を有効にする
            if (src_細的PEG != -1)
            {
                HokenDefined.SBLF.MI_SBL_SET_VALIDATION(PHALGO_STRUCT(), src_細的PEG, 2424, HokenDefined.HO_YUKOU | HokenDefined.HO_HYOUKA);
            }

            // （2426）あり場合3-2426を有効にする
            if (src超音波 != -1)
            {
                HokenDefined.SBLF.MI_SBL_SET_VALIDATION(PHALGO_STRUCT(), src超音波, 2426, HokenDefined.HO_YUKOU | HokenDefined.HO_HYOUKA);
            }

            // （2427）あり場合3-2427を無効にする
            if (src_なし != -1)
            {
                // Each write has its own -1 test, so a record that was not found is never written,
                // and the ones that were found are marked independently of each other.
                HokenDefined.SBLF.MI_SBL_SET_VALIDATION(PHALGO_STRUCT(), src_なし, 2427, HokenDefined.HO_MUKOU | HokenDefined.HO_HYOUKA);
            }
        }
    }
}
