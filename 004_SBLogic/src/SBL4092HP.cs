/*
 * Reduces logic 4092 by a factor picked from the first found of 6094, 6095 and 6098, or, failing
 * those, 6097 or 6096. Each found code is recorded in rp through ADD_LOGIC before GENNGAKU runs.
 * The factors are 0.8, 0.85 and 0.9 for the first three, and 0.7 and 0.6 for the last two.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;


namespace SBLogic
{
    [Guid("918daa30-869d-4ba7-86a8-747c05b1141e"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL4092HP : SBLBaseHP, ISBLogicHP
	{
        private string[] MyLogic = { "0-4092" };

        private string[] MyReadPast = { };

        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;


        // constructor
        public SBL4092HP()
        {
        }
        public override uint[] GetLogicsHP()
        {
            return base.ParseMyLogic(MyLogic);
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
            // Collects found logic codes through ADD_LOGIC, each added with 0 as the second
            // argument.
            int rp = 0;
            // 脳・脊髄損傷・頭部外傷等は -20%
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6094, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
            ADD_LOGIC(ref rp, 0, 6094);
            // The chain stops at the first true branch: a 6094 record gives 0.8 even when 6095 or
            // 6098 also exist.
            GENNGAKU(0.8, 3);
            // ２０歳未満は -15%
            HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6095, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
            ADD_LOGIC(ref rp, 0, 6095);
            GENNGAKU(0.85, 3); //20070301
            // Ａ４は-10%
            HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6098, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
            ADD_LOGIC(ref rp, 0, 6098);
            GENNGAKU(0.9, 3);
            // 夜間等
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6097, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
            ADD_LOGIC(ref rp, 0, 6097);
            HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6096, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
            ADD_LOGIC(ref rp, 0, 6096);
            HOKEN_END_IF();
            // Back on the outer chain, reached only when none of 6094, 6095 and 6098 was found;
            // 6097 takes precedence over 6096.
            HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6097, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
            ADD_LOGIC(ref rp, 0, 6097);
            GENNGAKU(0.7, 3);
            HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6096, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
            ADD_LOGIC(ref rp, 0, 6096);
            GENNGAKU(0.6, 3);
            // With none of the five codes found, no GENNGAKU call applies.
            HOKEN_END_IF();
        }
    }
}
