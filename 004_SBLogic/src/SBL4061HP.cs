/*
 * Charges logic 0-4061 only through item 5319. It searches for 5319 from the current record, and
 * if that record exists it calls SBL_SANTEI with points taken from GETTEN. It then passes the
 * logic to SET_PRITY_LC_INSHOHU. The other overrides return fixed fields or forward to SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    [Guid("479b0393-e8ef-403c-a74c-b910a27196e0")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4061HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-4061" };
        private string[] MyReadPast = { 
                                        
                                      };
        private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public override UInt32[] GetLogicsHP()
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

        public override Int64 STARTDATE()
        {
            return base.STARTDATE();
        }

        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
        }

        public override Int16 SBPhase()
        {
            return MySBPhase;
        }

        public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            int iHok = default(int);

            // The index returned here is tested by HOKEN_EXIST and reused as the first argument of
            // both SBL_SANTEI and GETTEN.
            iHok = SBL_SEARCH_1_BY_LC(rec, 5319u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            HOKEN_IF(HOKEN_EXIST(iHok));
            // C# evaluates every GETTEN argument, including TEN_KANGO_TOKUBETU_JIKAN4(), before
            // SBL_SANTEI runs. HOKEN_IF does not stop this line from being reached when iHok does
            // not exist.
            SBL_SANTEI(iHok, rec, 5319u, (int)GETTEN(iHok, 5319, 113, 1124, 4, HokenDefined.TEN_KANGO_TOKUBETU_JIKAN4()), 5);
            HOKEN_END_IF();

            // Ends in 0, like every uint list passed to the base helpers in these files; keep the
            // 0 last when adding codes.
            SET_PRITY_LC_INSHOHU(new uint[] { logic, 0 }, 1);
        }
    }
}
