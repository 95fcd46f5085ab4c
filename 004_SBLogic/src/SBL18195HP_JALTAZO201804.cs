/*
 * Computes the daily points for logic 18195 under the JALTAZO201804 base. Stays of up to 7 days
 * take GETTEN_CODE(113, 40261, 1, 0), and stays up to the GetShouniTokuteiShuchuDays limit take
 * code 2. The result passes through the admission reduction, the institution-group reductions and
 * H30_NYUUIN_GENSAN, and is then posted by SBL_SANTEI_CK with mode 4. In the H2404–H2604 window,
 * when 6327 exists, SEQ3 is set using fixed limits of 7 and 14. Gaihaku handling and the
 * re-pointing of the engine record come last.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;
using System.Windows.Forms;
namespace SBLogic
{
    /// <summary>
    /// This class carries no Guid, so no fixed COM identity is declared. With
    /// ClassInterfaceType.None, no class interface is generated.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL18195HP_JALTAZO201804 : SBLBaseHP_JALTAZO201804, ISBLogicHP
    {
        //マスタ
        private string[] MyLogic = { HP + "-" + 18195 }; //1-9フィールド　必須属性
        /// <summary>
        /// Requests past data on 18195, and ReadPast returns this array unchanged.
        /// </summary>
        private string[] MyReadPast = { "18195,日,0,1,18195,0,0,0,1" };  //読込過去情報


        //SBPhase
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;


        //******************************************************************************************
        //SBL18195HP_JALTAZO201804
        public SBL18195HP_JALTAZO201804()
        {
        }

        //******************************************************************************************
        //GetLogicsHP
        public override uint[] GetLogicsHP()
        {
            // Returns the code parsed from "HP-18195".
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
            //点数を取得する
            int nyuinMonths;
            int nyuinDays;
            int NyuuinKikanNissu;
            // Starts at 0 and gets a value only through the banding below.
            int TensuCD = 0;
            int ShoniTokuteishuchuNissu;

            ((ISBLFunction)HokenDefined.SBLF).MI_SBL_GET_NYUIN_PERIOD(PHALGO_STRUCT(), rec, out nyuinMonths, out nyuinDays, out NyuuinKikanNissu);
            // Sets the upper limit for band 2. The lower band always stops at 7 days.
            ShoniTokuteishuchuNissu = GetShouniTokuteiShuchuDays(rec);

            //入院期間
            HOKEN_IF(NyuuinKikanNissu <= 7);   //1～7日
            {
                //点数セット
                SET_NUM(ref TensuCD, (int)GETTEN_CODE(113, 40261, 1, 0));
                // Stays of 1 to 7 days use band 1.
                SETDENCD_LOC(rec, 1);
            }
            // For example, with a limit of 21, a stay of 20 days is band 2 and 22 days is in no
            // band. A limit of 7 or less leaves this band unreachable.
            HOKEN_ELSE_IF(NyuuinKikanNissu <= ShoniTokuteishuchuNissu);    //8～短縮施設区分
            {
                //点数セット
                SET_NUM(ref TensuCD, (int)GETTEN_CODE(113, 40261, 2, 0));
                SETDENCD_LOC(rec, 2);
            }
            // With no HOKEN_ELSE here, stays past the limit select no points code.
            HOKEN_END_IF();


            //入院時減額
            Int32 ResultTensu = TensuCD;
            // The reduction works on a copy of the banded points, so TensuCD can still be compared
            // afterwards.
            SBL_NYUIN_GENGAKU(rec, ref ResultTensu, HokenDefined.TRUE, HokenDefined.TRUE, HokenDefined.FALSE, HokenDefined.FALSE);
            // This comparison decides whether TensuCD, the reference passed to H30_NYUUIN_GENSAN,
            // takes the reduced amount.
            HOKEN_IF(HokenDefined.GS.SBL_NYUIN_GAIHAKU == 1 && TensuCD != ResultTensu);    //入院時減額対象であるとき
            SET_NUM(ref TensuCD, ResultTensu);  //入院時減額セット
            HOKEN_END_IF();

            //医療機関群
            cm_H14TokuteiNyuinGensan(rec, ref ResultTensu);
            // The by-value argument reflects the previous reduction, because C# evaluates
            // arguments left to right.
            cm_H14TokuteiNyuinRyouTouGensan(rec, HO_FLAG(), ref ResultTensu, ResultTensu);

            //入院減算
            H30_NYUUIN_GENSAN(rec, HO_FLAG(), ref ResultTensu, TensuCD);

            //この時点で照会適用か判断する
            SET_ALGO_HOKEN_LOC(GET_HOKEN_REC(rec));
            // Posts the amount left after all three reduction steps, with mode 4 and a count of 1.
            SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, ResultTensu);

            //適応期間での調整（14複数科目算定ルールの点数符号の採用順が第1位に残るため）
            int seq3_7 = SBL_SEARCH_1_BY_LC(rec, 6327, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);

            // The date window and the presence of 6327 are separate conditions, each with its own
            // HOKEN_END_IF.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2404_START_DATE, HokenDefined.H2604_START_DATE));
            HOKEN_IF(HOKEN_EXIST(seq3_7));
            {
                HOKEN_IF(NyuuinKikanNissu <= 7);   //1～7日
                SET_HOKEN_SEQ3(rec, 21);
                // This uses a fixed 14 days, not ShoniTokuteishuchuNissu, so a longer limit still
                // leaves stays beyond 14 days without a SEQ3 value.
                HOKEN_ELSE_IF(NyuuinKikanNissu <= 14);    //8～14日
                SET_HOKEN_SEQ3(rec, 22);
                HOKEN_END_IF();
            }
            HOKEN_END_IF();
            HOKEN_END_IF();

            //ガイハク日収載
            HOKEN_IF(!cm_Gaihaku(rec, logic, HO_FLAG(), ResultTensu));
            // This condition has no body, but cm_Gaihaku still runs as its argument.
            HOKEN_END_IF();


            //呼出側にセットする
            if (HOKEN_LOC() != GET_HOKEN_REC(rec))
            {
                // This runs outside any HOKEN_IF, whenever the pinned location differs from rec's
                // base table.
                SET_ALGO_REC(SRCH_HOKEN_LOC(rec));
                // rec is refreshed to match the engine record just set.
                rec = REC();
            }
        }

    }// SBL18195HP() class
}
