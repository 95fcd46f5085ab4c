/*
 * Sets the points value ten for logic "0-4052" and passes it to SBL_SANTEI_CK. The stay length
 * comes from MI_SBL_GET_NYUIN_PERIOD, and only when HO_FLAG() holds. When BYOUIN_OR_SHINRYOU is
 * HALGO_BYOUIN and no 6001 record is found, the stay length chooses 75 or 125. Otherwise ten is
 * 75.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
    // 病理診断管理加算
    [Guid("90a76096-d3ca-4c02-8cf4-dfd2312214f5")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4052HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-4052" };
        private string[] MyReadPast = { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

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
            // These stay at 0 when HO_FLAG() is false, which puts the stay inside the first band
            // and gives 75.
            int nyuinMonths = 0;
            int nyuinDays = 0;
            int nyuinNissuu = 0;
            int ten = 0;

            if (HO_FLAG())
            {
                ((ISBLFunction)HokenDefined.SBLF).MI_SBL_GET_NYUIN_PERIOD(PHALGO_STRUCT(), rec, out nyuinMonths, out nyuinDays, out nyuinNissuu);
            }

            // The stay-length split below applies only on this branch, so a 6001 record forces 75
            // whatever the stay length.
            HOKEN_IF(HokenDefined.BYOUIN_OR_SHINRYOU == HokenDefined.HALGO_BYOUIN && HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 6001, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
            // The band ends at 2, or at 3 when nyuinDays is 0, using the same rule as the
            // management fee. Beyond that the amount is 125.
            HOKEN_IF(nyuinMonths <= 2 || (nyuinMonths == 3 && nyuinDays == 0));
            // For example, nyuinMonths 3 with nyuinDays 0 still gives 75, while nyuinMonths 3 with
            // nyuinDays 1 gives 125.
            SET_NUM(ref ten, 75);
            HOKEN_ELSE();
            SET_NUM(ref ten, 125);
            HOKEN_END_IF();
            HOKEN_ELSE();
            // This is the outer else branch, which covers a non-HALGO_BYOUIN caller or a 6001
            // record being found.
            SET_NUM(ref ten, 75);
            HOKEN_END_IF();
            // ten is always set to 75 or 125 before this call.
            SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, ten);
        }
    }
}
