/*
 * Sets logic 1963 to HO_MUKOU when CHECK_KIKANNAI with R_6MONTH, applied to an ID_SUUJI_SHUSHOKU
 * search result, does not return 1. When HokenDefined.Hoken7Mode is true, a preparatory block runs
 * first: a search, then KASAN_AND_SETLOC into tmp1, then a possible switch of rec to REC(), then
 * SET_SUUJI_SHUSHOKU guarded by the search result.
 */
using SBLBase;
using System.Runtime.InteropServices;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    [Guid("46ff27cf-3e1e-47ca-a37a-502582ba7652")]
    public class SBL1963HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = new string[]
        {
            "0-1963"
        };

        private string[] MyReadPast = new string[0];

        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL1963HP()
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
            int tmp = 0;
            int tmp1 = 0;

            // A real C# if, unlike HOKEN_IF: with Hoken7Mode false, none of these calls run and
            // tmp stays 0.
            if(HokenDefined.Hoken7Mode == true){
                tmp = SBL_SEARCH_1_BY_CODE(rec, HokenDefined.ID_SUUJI_SHUSHOKU, -1, -1, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
                // tmp1 is passed by ref, so KASAN_AND_SETLOC can set the value that
                // SET_SUUJI_SHUSHOKU receives.
                KASAN_AND_SETLOC(HokenDefined.ID_SUUJI_SHUSHOKU, 0, 0, ref tmp1);
                if (HO_FLAG() == true){
                    // Changing rec here also changes the record used by the second search and by
                    // the final state call.
                    rec = REC();
                }

                HOKEN_IF(HOKEN_NOT_EXIST(tmp));
                SET_SUUJI_SHUSHOKU(tmp1, HokenDefined.TANNI_JIKOKU, HokenDefined.halgo11_tmpstr0);
                HOKEN_END_IF();
            }

            // This repeats the first search after KASAN_AND_SETLOC and any change to rec, and it
            // overwrites tmp1.
            tmp1 = SBL_SEARCH_1_BY_CODE(rec, HokenDefined.ID_SUUJI_SHUSHOKU, -1, -1, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            // Any result other than exactly 1, such as 0, leads to HO_MUKOU.
            HOKEN_IF(CHECK_KIKANNAI(HokenDefined.R_6MONTH, tmp1) != 1);
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }
    }
}
