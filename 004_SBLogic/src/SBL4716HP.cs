/*
 * Applies one rule for logic 0-4716 through a single MUKOU_KO_LC_ID1_REI_REIS call. The call
 * receives the combined R_ flags, the logic, item 992, a list of HokenDefined kind codes, null,
 * and a list holding item 5895. The class keeps no local state; the call works from the current
 * record held by SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    [Guid("12ff7b76-153f-4af9-be7a-341a85a1a168")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4716HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-4716" };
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
            MUKOU_KO_LC_ID1_REI_REIS(
                HokenDefined.R_1DAY | HokenDefined.R_NYUIN_REC | HokenDefined.R_REIS_KO_YUKOU,
                logic,
                992u,
                new uint[] {
                    (uint)HokenDefined.NAIHUKU, (uint)HokenDefined.TONHUKU, (uint)HokenDefined.GAIYOU,
                    (uint)HokenDefined.CHUYAKU, (uint)HokenDefined.KENSA, (uint)HokenDefined.CHUSHA, 0 },
                null,
                new uint[] { 5895u, 0 });

        }
    }
}
