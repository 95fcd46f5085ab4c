/*
 * Marks logic 1787 valid or invalid on the current record depending on which other records are
 * found. A single HOKEN_IF/HOKEN_ELSE pair calls SBL_JYOUTAI_KETUSTEI on both paths, so the record
 * always receives one of the two states. The configuration and pass-through overrides match the
 * sibling SBLBaseHP subclasses, and ReadPast is empty.
 */
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    [Guid("b259517e-14f2-47f4-83be-9a98485dc1f5")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1787HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = {"0-1787"};

        private string[] MyReadPast = { };

        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        public SBL1787HP()
        {

        }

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
        public override short SBPhase()
        {
            return MySBPhase;
        }
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        //------------
        // 診療内容
        //------------
        protected override void CalcHP_Core()
        {
            // In C#, && binds tighter than ||, so the test reads as (7002 and 6049) or 7003 or
            // 7012. A 7002 record alone is not enough, while either 7003 or 7012 alone gives
            // HO_YUKOU. All four searches use the same arguments apart from the code.
            HOKEN_IF (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7002, 6, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) && (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6049, 6, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0))) || HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7003, 6, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) || HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7012, 6, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
                SBL_JYOUTAI_KETUSTEI(rec, logic, SBLBase.HokenDefined.HO_YUKOU);
            HOKEN_ELSE();
                SBL_JYOUTAI_KETUSTEI(rec, logic, SBLBase.HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }
    }
}
