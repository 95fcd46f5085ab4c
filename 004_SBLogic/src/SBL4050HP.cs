/*
 * Decides how logic 0-4050 is charged for the current record. If GET_HOBETU gives 117 and the
 * record is inpatient, SBL_SANTEI_CK receives the record's master points. Otherwise
 * SBL_JYOUTAI_KETUSTEI sets the logic to HO_MUKOU. The other overrides only return fixed fields or
 * forward to SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    [Guid("6eac33d9-21bc-4455-a30a-633056214392")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4050HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-4050" };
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
            // HOKEN_IF, HOKEN_ELSE and HOKEN_END_IF are ordinary calls, so C# reaches both the
            // SBL_SANTEI_CK and the SBL_JYOUTAI_KETUSTEI line whatever the condition. The &&
            // short-circuits, so IS_NYUIN is not called when GET_HOBETU is not 117.
            HOKEN_IF((GET_HOBETU(rec) == 117) && hoken[rec].IS_NYUIN());
            SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, hoken[rec].MASTER_TEN());
            HOKEN_ELSE();
            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }
    }
}
