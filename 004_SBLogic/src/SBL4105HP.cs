/*
 * Computes item 4105 through SBL_SANTEI_CK with points from GETTEN, choosing between two GETTEN
 * variants. The first is used when BYOUIN_OR_SHINRYOU is HALGO_BYOUIN and no 6001 is found for
 * rec; the second is used otherwise.
 */
using SailBoatLib;
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    /// <summary>
    /// 療養生活継続支援加算２
    /// </summary>
    [Guid("b5120cc5-37bc-491e-aabf-b5f0543a5966")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4105HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = { "0-4105" };

        private string[] MyReadPast = { "4105,生,0,1,4105,0,0,0,1" };

        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        public SBL4105HP() : base() { }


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
            // The 6001 search passes R_MUKOU_MUSHI_REC. Both SBL_SANTEI_CK lines are plain
            // statements, so both GETTEN calls are evaluated in C# regardless of the condition.
            HOKEN_IF(SBLBase.HokenDefined.BYOUIN_OR_SHINRYOU == SBLBase.HokenDefined.HALGO_BYOUIN && HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 6001, 6, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
                // Apart from the points, both calls pass identical arguments. GETTEN differs only
                // in 1 with TEN_SIDOU_ROU_TAIIN2 against 2 with TEN_SIDOU_ROU_TAIIN1, and its
                // result is cast to int.
                SBL_SANTEI_CK(rec, 4, 0, 16, 0, 0, 1, logic, (int)GETTEN(rec, 4105, 4, 1054, 1, SBLBase.HokenDefined.TEN_SIDOU_ROU_TAIIN2()));
            HOKEN_ELSE();
                SBL_SANTEI_CK(rec, 4, 0, 16, 0, 0, 1, logic, (int)GETTEN(rec, 4105, 4, 1054, 2, SBLBase.HokenDefined.TEN_SIDOU_ROU_TAIIN1()));
            HOKEN_END_IF();
        }
    }
}
