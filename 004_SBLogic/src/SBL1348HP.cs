/*
 * Scores logic 1348 from one of three sources, tried in order. The first is records for codes
 * 1894, 1896, 1897 or 1898, then a 1347 record, then a 1823 record. Each branch builds Ten from
 * GETTEN values, adds the 5015 amount when that record exists (and in the first branch also the
 * 5014 amount), and posts a result on rec with SBL_SANTEI. It then sets inshohu priority 2 and
 * marks the records used as HO_YUKOU. The whole chain is guarded by Nenrei, taken from the
 * record's HOKEN_KEISAN_KEKKA, being non-zero. ReadPast returns one comma-separated entry that
 * names 1348 and 1347.
 */
using System;
using SBLBase;

namespace SBLogic
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("0eaeb01a-76e9-437e-a669-1776c542ad6a")]
    [System.Runtime.InteropServices.AutomationProxy(false)]
    public class SBL1348HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-1348" };
        /// <summary>
        /// Returned unchanged by ReadPast; it is the only non-empty ReadPast list among these
        /// handlers.
        /// </summary>
        private string[] MyReadPast = { "1348,日,0,1,1347,0,0,0,1" };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL1348HP()
            : base()
        {
        }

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
            int HiRec;
            int Ten = 0;
            int Nenrei = 0;

            //        '★★★入院
            HiRec = SBL_SEARCH_1_BY_LC(rec, 1894, 4);
            // The three companion searches run before the Nenrei check so that their results can
            // feed both the first branch's condition and its HO_YUKOU marks.
            int CompRec = SBL_SEARCH_1_BY_LC(rec, 1896, 4);
            int CompRec1 = SBL_SEARCH_1_BY_LC(rec, 1897, 4);
            int CompRec2 = SBL_SEARCH_1_BY_LC(rec, 1898, 4);
            // Nenrei holds the record's HOKEN_KEISAN_KEKKA value; zero leaves the chain below
            // unscored, and in the 1823 branch it is combined with Ten.
            SET_NUM(ref Nenrei, (int) hoken[rec].HOKEN_KEISAN_KEKKA());
            HOKEN_IF(!(Nenrei == 0));
            HOKEN_IF(HOKEN_EXIST(HiRec) || HOKEN_EXIST(CompRec) || HOKEN_EXIST(CompRec1) || HOKEN_EXIST(CompRec2));
            // SET_NUM replaces Ten rather than adding; it combines the GETTEN values for variants
            // 1 and 2 of code 1894.
            SET_NUM(ref Ten, (int) GETTEN(HiRec, 1894, 115, 7, 1, HokenDefined.TEN_NYU_SITURYO()) + (int) GETTEN(HiRec, 1894, 115, 7, 2, HokenDefined.TEN_NYU_KYUSHOKU()));

            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 5015, 4)));
            // These additions pass HiRec to GETTEN, although the existence test searched from rec.
            ADD(ref Ten, (int) GETTEN(HiRec, 5015, 113, 1009, 0, HokenDefined.TEN_KYUSHOKU_KIJUNKASAN()));
            HOKEN_END_IF();
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 5014, 4)));
            ADD(ref Ten, (int) GETTEN(HiRec, 5014, 113, 1008, 0, HokenDefined.TEN_SITURYO_BYOIKASAN()));
            HOKEN_END_IF();
            // Posted with rec as both record arguments, so the result belongs to the current
            // record rather than the found one.
            SBL_SANTEI(rec, rec, logic, Ten, 1);
            uint[] inshohuLogic = new uint[2] { logic, 0 };
            SET_PRITY_LC_INSHOHU(inshohuLogic, 2); //'優先度入力 : 20031022

            // Each of the four search results is marked HO_YUKOU, whichever of them opened the
            // branch.
            SBL_JYOUTAI_KETUSTEI(HiRec, 1894, HokenDefined.HO_YUKOU);
            SBL_JYOUTAI_KETUSTEI(CompRec, 1896, HokenDefined.HO_YUKOU);
            SBL_JYOUTAI_KETUSTEI(CompRec1, 1897, HokenDefined.HO_YUKOU);
            SBL_JYOUTAI_KETUSTEI(CompRec2, 1898, HokenDefined.HO_YUKOU);
            // The assignment inside the argument always runs, because HOKEN_ELSE_IF is a method
            // call; from here on HiRec holds the 1347 result.
            HOKEN_ELSE_IF(HOKEN_EXIST(HiRec = SBL_SEARCH_1_BY_LC(rec, 1347, 4)));
            SET_NUM(ref Ten, (int) GETTEN(HiRec, 1347, 113, 1014, 0, HokenDefined.TEN_NYU_KYUSHOKU()));
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 5015, 4)));
            ADD(ref Ten, (int) GETTEN(HiRec, 5015, 113, 1009, 0, HokenDefined.TEN_KYUSHOKU_KIJUNKASAN()));
            HOKEN_END_IF();
            SBL_SANTEI(rec, rec, logic, Ten, 1);
            uint[] inshohuLogic2 = new uint[2] { logic, 0 };
            SET_PRITY_LC_INSHOHU(inshohuLogic2, 2); //'優先度入力 : 20031022

            SBL_JYOUTAI_KETUSTEI(HiRec, 1347, HokenDefined.HO_YUKOU);

            // Likewise HiRec is overwritten with the 1823 result whenever this line executes.
            HOKEN_ELSE_IF(HOKEN_EXIST(HiRec = SBL_SEARCH_1_BY_LC(rec, 1823, 4)));

            // This source uses different GETTEN arguments (54, 1283) from the 1347 branch.
            SET_NUM(ref Ten, (int) GETTEN(HiRec, 1823, 54, 1283, 0, HokenDefined.TEN_NYU_KYUSHOKU()));

            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 5015, 4)));
            ADD(ref Ten, (int) GETTEN(HiRec, 5015, 113, 1009, 0, HokenDefined.TEN_KYUSHOKU_KIJUNKASAN()));
            HOKEN_END_IF();

            // MINUS_ALGO writes a difference of Nenrei and Ten back into Nenrei, and that value is
            // posted instead of Ten.
            MINUS_ALGO(ref Nenrei, Nenrei, Ten);
            SBL_SANTEI(rec, rec, logic, Nenrei, 1);
            uint[] inshohuLogic3 = new uint[2] { logic, 0 };
            SET_PRITY_LC_INSHOHU(inshohuLogic3, 2); //'優先度入力 : 20031022

            SBL_JYOUTAI_KETUSTEI(HiRec, 1823, HokenDefined.HO_YUKOU);
            // Closes the source chain; the next call closes the Nenrei check.
            HOKEN_END_IF();
            HOKEN_END_IF();
        }
    }
}
