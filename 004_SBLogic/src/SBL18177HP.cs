/*
 * Marks the current record HO_MUKOU unless it is an admission start and a record for logic 6309
 * exists. The test uses HOKEN_IF, HOKEN_ELSE and HOKEN_END_IF, which are plain method calls, so
 * their order alone carries the nesting. No past receipts are read.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    [Guid("1AC4973B-17DA-4f2e-888B-E6596F928322"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL18177HP : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = {
            "0-18177"
        };

        string[] MyReadPast = {
        };

        Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL18177HP()
            :
            base()
        { }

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

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            // R_MUKOU_MUSHI_REC is passed in the eighth position, and the other filters are zero.
            int target_hoken = SBL_SEARCH_1_BY_LC(rec, 6309, 6, 0, 0, 0, 0, R_MUKOU_MUSHI_REC, 0, 0, 0, 0);

            // Nothing is called between HOKEN_IF and HOKEN_ELSE, so the passing case has no action
            // of its own and only the else arm sets HO_MUKOU.
            HOKEN_IF(IS_NYUIN_KAISHI(rec) && HOKEN_EXIST(target_hoken));
            HOKEN_ELSE();
            SBL_JYOUTAI_KETUSTEI(rec, logic, HO_MUKOU);
            HOKEN_END_IF();
        }
    }
}
