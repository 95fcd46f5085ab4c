/*
 * Computes the daily points for logic 18185 under the JALTAZO201804 base. The day count from
 * COUNT_NYUIN_KIKAN_NISUU chooses GETTEN_CODE(113, 1037, n, 0) for stays of up to 30, up to 60 or
 * more days. The admission reduction, the institution-group reductions and H30_NYUUIN_GENSAN then
 * adjust ResultTensu in turn before SBL_SANTEI_CK posts it. The H2404–H2604 window with 6327
 * present sets SEQ3 to 21, 22 or 23, and gaihaku handling plus record re-pointing close the run.
 */
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;
using System.Windows.Forms;
namespace SBLogic
{
    /// <summary>
    /// Unlike the classes here that carry a Guid, no fixed COM identity is declared. No class
    /// interface is generated either.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL18185HP_JALTAZO201804 : SBLBaseHP_JALTAZO201804, ISBLogicHP
    {
        //マスタ
        private string[] MyLogic = { HP + "-" + 18185 }; //1-9フィールド　必須属性
        /// <summary>
        /// Requests past data on 18185. The string is handed back unchanged by ReadPast.
        /// </summary>
        private string[] MyReadPast = { "18185,日,0,1,18185,0,0,0,1" };  //読込過去情報

        //SBPhase
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;


        //******************************************************************************************
        //SBL18185HP_JALTAZO201804
        public SBL18185HP_JALTAZO201804()
        {
        }

        //******************************************************************************************
        //GetLogicsHP
        public override uint[] GetLogicsHP()
        {
            // Returns the code parsed from "HP-18185".
            return ParseMyLogic(MyLogic);
        }

        //******************************************************************************************
        //ReadPast
        public override string[] ReadPast()
        {
            //読み込み過去配列
            return MyReadPast;
        }

        //******************************************************************************************
        //Init
        public override void Init(object[] oVT)
        {
            //MyBase呼出
            base.Init(oVT);
        }
        //******************************************************************************************
        //開始日
        public override long STARTDATE()
        {
            //MyBase呼出
            return base.STARTDATE();
        }

        //******************************************************************************************
        //終了日
        public override long ENDDATE()
        {
            //MyBase呼出
            return base.ENDDATE();
        }

        //******************************************************************************************
        //SBPhase
        public override short SBPhase()
        {
            // Always the default phase.
            return MySBPhase;
        }

        //******************************************************************************************
        //CalcHP
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            //MyBase呼出
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        //******************************************************************************************
        //CalcHP
        protected override void CalcHP_Core()
        {
            int EndDate = 0;
            int TensuCD = 0;
            // NyuuinKikanNissu is assigned through the out parameter below.
            int NyuuinKikanNissu, StartDate = 0;
            int ResultTensu = 0;

            //点数セット
            ResultTensu = MASTER_TEN(rec);
            // TensuCD starts as the master points. It changes only if the admission reduction
            // applies, and it is later handed to H30_NYUUIN_GENSAN.
            TensuCD = ResultTensu;


            //入院期間
            COUNT_NYUIN_KIKAN_NISUU(out StartDate, out EndDate, out NyuuinKikanNissu);
            // Because plain statements run on every path, the banded values are set through
            // SET_NUM. For example, 31 days falls in band 2, while 60 days still does and 61 days
            // is band 3.
            HOKEN_IF(NyuuinKikanNissu <= 30);
            SET_NUM(ref ResultTensu, (int)GETTEN_CODE(113, 1037, 1, 0));
            SETDENCD_LOC(rec, 1);
            HOKEN_ELSE_IF(NyuuinKikanNissu <= 60);
            SET_NUM(ref ResultTensu, (int)GETTEN_CODE(113, 1037, 2, 0));
            SETDENCD_LOC(rec, 2);
            HOKEN_ELSE();
            SET_NUM(ref ResultTensu, (int)GETTEN_CODE(113, 1037, 3, 0));
            SETDENCD_LOC(rec, 3);
            // Ends the three-way banding, whose band number is also stored through SETDENCD_LOC.
            HOKEN_END_IF();


            //入院時減額
            SBL_NYUIN_GENGAKU(rec, ref ResultTensu, HokenDefined.TRUE, HokenDefined.TRUE, HokenDefined.FALSE, HokenDefined.FALSE);
            // TensuCD is overwritten only when SBL_NYUIN_GAIHAKU is 1 and the reduction changed
            // the points. That choice decides which reference value the later reduction step
            // receives.
            HOKEN_IF(HokenDefined.GS.SBL_NYUIN_GAIHAKU == 1 && TensuCD != ResultTensu);    //入院時減額対象であるとき
            SET_NUM(ref TensuCD, ResultTensu);  //入院時減額セット
            HOKEN_END_IF();

            //医療機関群
            cm_H14TokuteiNyuinGensan(rec, ref ResultTensu);
            // The by-value argument is read after the previous reduction, since C# evaluates
            // arguments left to right.
            cm_H14TokuteiNyuinRyouTouGensan(rec, HO_FLAG(), ref ResultTensu, ResultTensu);

            //入院減算
            H30_NYUUIN_GENSAN(rec, HO_FLAG(), ref ResultTensu, TensuCD);

            //この時点で照会適用か判断する
            SET_ALGO_HOKEN_LOC(GET_HOKEN_REC(rec));
            // The points posted are the amount left after all three reduction steps, with mode 4
            // and a count of 1.
            SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, ResultTensu);

            //適応期間での調整（14複数科目算定ルールの点数符号の採用順が第1位に残るため）
            int seq3_7 = SBL_SEARCH_1_BY_LC(rec, 6327, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);

            // The calculation-date window and the presence of 6327 are two separate conditions,
            // each closed by its own HOKEN_END_IF.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2404_START_DATE, HokenDefined.H2604_START_DATE));
            HOKEN_IF(HOKEN_EXIST(seq3_7));
            {
                // SEQ3 follows the stay bands: 21, 22, or 23.
                HOKEN_IF(NyuuinKikanNissu <= 30);
                SET_HOKEN_SEQ3(rec, 21);
                HOKEN_ELSE_IF(NyuuinKikanNissu <= 60);
                SET_HOKEN_SEQ3(rec, 22);
                HOKEN_ELSE();
                SET_HOKEN_SEQ3(rec, 23);
                HOKEN_END_IF();
            }
            HOKEN_END_IF();
            HOKEN_END_IF();

            //ガイハク日収載
            HOKEN_IF(!cm_Gaihaku(rec, logic, HO_FLAG(), ResultTensu));
            //呼出側にセットする
            if (HOKEN_LOC() != GET_HOKEN_REC(rec))
            {
                // This C# if runs on its own comparison. It moves the engine record when the
                // pinned location differs from rec's base table.
                SET_ALGO_REC(SRCH_HOKEN_LOC(rec));
                // rec is refreshed so that it matches the engine record set above.
                rec = REC();
            }
            // Closes the gaihaku condition.
            HOKEN_END_IF();
        }
    }// SBL18185HP() class
}
