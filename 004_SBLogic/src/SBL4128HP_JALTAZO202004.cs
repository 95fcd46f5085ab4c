/*
 * Marks a logic 4128 record HO_MUKOU when any one of four conditions holds. CalcHP_Core first
 * looks up a matching 4128 entry in T2_tenki and falls back to the current record. It then reads
 * that record's age alongside further searches in one HOKEN_IF block.
 */
using System.Runtime.InteropServices;
using System.CodeDom;
using System.Windows.Forms;

using SBLBase;

namespace SBLogic
{
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4128HP_JALTAZO202004 : SBLBaseHP_JALTAZO202004, ISBLogicHP
    {
        string[] MyLogic = { "0-4128" };
        string[] MyReadPast = { "4128,月,0,1,4128,0,0,0,1" };
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL4128HP_JALTAZO202004()
            : base()
        {
        }

        //判定するロジックコード
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        //当ロジック単独での参照テーブルを返す
        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        public override short SBPhase()
        {
            return MySBPhase;
        }

        /*
        high-speed version entry
        */
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /*
        high-speed version algorithm core
       */
        protected override void CalcHP_Core()
        {
            int SeshinKiin_rec = 0;

            // The result is a record index that the HOKEN_EXIST and HOKEN_NOT_EXIST checks test.
            SeshinKiin_rec = SBL_SEARCH_1_BY_LC(rec, 4128, 2 /*T2_tenki*/, 0, 80, 0, 96, 0, 0, 0, 0, 0);

            /**** 判定ロジック ***/
            HOKEN_IF(HOKEN_NOT_EXIST(SeshinKiin_rec));
            {
                // The fallback sets SeshinKiin_rec to rec through SET_NUM under the HOKEN_IF on a
                // failed search, before hoken[SeshinKiin_rec].NENREI() is read below.
                SET_NUM(ref SeshinKiin_rec, rec);
            }
            HOKEN_END_IF();

            // The four terms are joined with ||, so any one marks the record HO_MUKOU: no 6078 hit
            // in table 6, an age of 6 or more, a record that is not IS_GAIRAI, or a date inside
            // the H2604_START_DATE to KEISAN_END_DATE range together with a 16716 hit in
            // T14_1_shoubyoumei.
            HOKEN_IF(
                !HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6078, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) ||
                hoken[SeshinKiin_rec].NENREI() >= 6 ||
                !hoken[rec].IS_GAIRAI() ||
                (
                //高額長期特例適用保険者
                CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE) &&
                HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 16716, 5 /*T14_1_shoubyoumei*/, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0))
                )
            ); SBL_JYOUTAI_KETUSTEI(rec, logic, (HokenDefined.HO_MUKOU)); HOKEN_END_IF();
            /************/
        }
    }
}
