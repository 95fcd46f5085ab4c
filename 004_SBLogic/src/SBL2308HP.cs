/*
 * Supplies the calculation plug-in for logic pair 2308/2309. GetLogicsHP parses the two logic
 * strings, and every other member except CalcHP_Core returns a field or forwards to the base.
 * CalcHP_Core uses a static count of active runs to choose which extra steps it takes.
 */
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    [Guid("6F27EA43-C782-4036-BC40-E594C3C180B0")]
    public class SBL2308HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = { "0-2308", "0-2309" };
        private string[] MyReadPast = { "2309,月,0,1,2308,0,0,0,1" };
        private Int16 MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;
        /// <summary>
        /// Shared by all instances. CalcHP_Core adds one on entry and subtracts one at its end, so
        /// the value counts runs that have begun and not yet finished.
        /// </summary>
        static int ct = 0;

        public SBL2308HP()
        {

        }

        #region ISBLogicHP メンバ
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

        //abstractメソッドのオーバーライド
        protected override void CalcHP_Core()
        {
            //マイロジック２３０８／２３０９

            int MukoRec = 0;

            ct++;

            // HOKEN_IF, HOKEN_ELSE and HOKEN_END_IF are plain method calls, not C# branches, so
            // every statement after them still executes. HOKEN_IF receives whether the calculation
            // date lies between H2004_START_DATE and KEISAN_END_DATE.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), SBLBase.HokenDefined.H2004_START_DATE, SBLBase.HokenDefined.KEISAN_END_DATE));

            if (ct < 10)
            {
                SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 2, 0, 80, 0, 96, 0);

                if (HO_FLAG())
                {
                    rec = REC();
                }
            }

            // With a single active run ct is 1, so only the ct < 10 block runs. This block needs
            // exactly nine active runs. It then marks the record found for oya_logic + 1 as
            // HO_YUKOU, and the rec refreshed above for oya_logic as HO_MUKOU, both together with
            // HO_HYOUKA.
            if (ct == 9)
            {
                MukoRec = LOCATE_LC(SBLBase.HokenDefined.R_CAL_1M | SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, oya_logic + 1);

                JYOUTAI_KETUSTEI_LOC(oya_logic + 1, MukoRec, SBLBase.HokenDefined.HO_HYOUKA | SBLBase.HokenDefined.HO_YUKOU);
                JYOUTAI_KETUSTEI_LOC(oya_logic, rec, SBLBase.HokenDefined.HO_HYOUKA | SBLBase.HokenDefined.HO_MUKOU);
            }

            HOKEN_ELSE();

            SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 2, 0, 80, 0, 96, 0);

            HOKEN_END_IF();

            ct--;
        }
        #endregion
    }
}
