/*
 * Scores logic 1337 by counting this logic's records twice with SBL_COUNT_SUM_LC. When both counts
 * are low enough, it adds 130 points to the GETTEN base value. CalcHP only forwards to the base
 * class; the rule sits in CalcHP_Core.
 */
using System;
using SBLBase;

namespace SBLogic
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("ed99f4e1-727b-408d-a133-9984186a7035")]
    [System.Runtime.InteropServices.AutomationProxy(false)]
    public class SBL1337HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-1337" };
        private string[] MyReadPast = { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL1337HP()
            : base()
        {
        }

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
            int RCnt;

            int Cnt = 0;

            float Info = 0;

            // First count, written to RCnt; the two calls differ in their selector and range
            // arguments, and both write their sum into Info.
            SBL_COUNT_SUM_LC(rec, new uint[]{ logic, 0 }, 1, 2, 0, 80, 0, 208, 0, out RCnt, out Info);

            SBL_COUNT_SUM_LC(rec, new uint[]{ logic, 0 }, 1, 4, -3, 1, 0, 0, 0, out Cnt, out Info);

            // Example: RCnt 6 with Cnt 3 takes the +130 branch, while RCnt 7, or Cnt 4, falls to
            // the plain value below.
            HOKEN_IF(RCnt <= 6 && !(Cnt > 3));

            // The 130 is added after the cast to int, so it is whole points on top of the GETTEN
            // result.
            SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1
                , logic, (int)GETTEN(rec, 1337, 110, 1001, 0, HokenDefined.TEN_NYU_SITURYO()) + 130
                );

            HOKEN_ELSE();

            // Same GETTEN arguments as the branch above, without the addition.
            SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1
                , logic, (int)GETTEN(rec, 1337, 110, 1001, 0, HokenDefined.TEN_NYU_SITURYO()));

            HOKEN_END_IF();
        }
    }
}
