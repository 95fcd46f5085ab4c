/*
 * Computes the daily points for logic 18195 from the length of stay and a limit supplied by
 * GetShouniTokuteiShuchuDays. Stays of up to 7 days take GETTEN_CODE(113, 40261, 1, 0), and stays
 * up to that limit take code 2; there is no third band. The banded points then pass through the
 * admission and institution-group reductions before SBL_SANTEI_CK posts them with mode 4. In the
 * H2404–H2604 window, when 6327 is present, SEQ3 is set using fixed limits of 7 and 14. Gaihaku
 * handling follows, and then the engine record is re-pointed if the insurance location moved.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;
using System.Windows.Forms;
namespace SBLogic
{
    /// <summary>
    /// Version without the 2018 reduction step; otherwise it applies the same stay-length banding
    /// as SBL18195HP_JALTAZO201804.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL18195HP : SBLBaseHP, ISBLogicHP
    {
        //マスタ
        private string[] MyLogic = { HP + "-" + 18195 }; //1-9フィールド　必須属性
        /// <summary>
        /// Requests past data on 18195 and is returned as is by ReadPast.
        /// </summary>
        private string[] MyReadPast = { "18195,日,0,1,18195,0,0,0,1" };  //読込過去情報


        //SBPhase
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;


        //******************************************************************************************
        //SBL18195HP
        public SBL18195HP()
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
            int	 nyuinDays = 0;
            // TensuCD starts at 0, rather than at the master points as in 18185.
            int	 TensuCD = 0;
            int	 NyuuinKikanNissu;
            // These are all filled as out arguments by MI_SBL_GET_NYUIN_PERIOD, and only the total
            // day count drives the bands.
            int	 nyuinMonths, ShoniTokuteishuchuNissu;

            ((ISBLFunction)HokenDefined.SBLF).MI_SBL_GET_NYUIN_PERIOD(PHALGO_STRUCT(), rec, out nyuinMonths, out nyuinDays, out NyuuinKikanNissu);
            ShoniTokuteishuchuNissu = GetShouniTokuteiShuchuDays(rec);

            //入院期間
            HOKEN_IF(NyuuinKikanNissu <= 7);   //1～7日
            {
                //点数セット
                SET_NUM(ref TensuCD, (int)GETTEN_CODE(113, 40261, 1, 0));
                // Band 1 covers stays of 1 to 7 days.
                SETDENCD_LOC(rec, 1);
            }
            // The upper limit of this band comes from GetShouniTokuteiShuchuDays. For example,
            // with a limit of 14, 10 days is band 2; if the limit is 7 or less, this band cannot
            // be reached.
            HOKEN_ELSE_IF(NyuuinKikanNissu <= ShoniTokuteishuchuNissu);    //8～短縮施設区分
            {
                //点数セット
                SET_NUM(ref TensuCD, (int)GETTEN_CODE(113, 40261, 2, 0));
                SETDENCD_LOC(rec, 2);
            }
            // There is no HOKEN_ELSE, so a stay longer than the limit falls in neither band.
            HOKEN_END_IF();


            //入院時減額
            Int32 ResultTensu = TensuCD;
            // The reductions start from the banded TensuCD, not from the master points.
            SBL_NYUIN_GENGAKU(rec, ref ResultTensu, HokenDefined.TRUE, HokenDefined.TRUE, HokenDefined.FALSE, HokenDefined.FALSE);
            // TensuCD takes the reduced value only when SBL_NYUIN_GAIHAKU is 1 and the points
            // changed.
            HOKEN_IF(HokenDefined.GS.SBL_NYUIN_GAIHAKU == 1 && TensuCD != ResultTensu);    //入院時減額対象であるとき
            SET_NUM(ref TensuCD, ResultTensu);  //入院時減額セット
            HOKEN_END_IF();

            //医療機関群
            cm_H14TokuteiNyuinGensan(rec, ref ResultTensu);
            // The by-value argument holds the amount after cm_H14TokuteiNyuinGensan, because
            // arguments are evaluated left to right.
            cm_H14TokuteiNyuinRyouTouGensan(rec, HO_FLAG(), ref ResultTensu, ResultTensu);

            //この時点で照会適用か判断する
            SET_ALGO_HOKEN_LOC(GET_HOKEN_REC(rec));
            // The location is pinned to rec's base table before posting with mode 4 and a count of
            // 1.
            SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, ResultTensu);

            //適応期間での調整（14複数科目算定ルールの点数符号の採用順が第1位に残るため）
            int seq3_7 = SBL_SEARCH_1_BY_LC(rec, 6327, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);

            // There are two nested conditions, the date window and 6327, and each is closed by its
            // own HOKEN_END_IF.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2404_START_DATE, HokenDefined.H2604_START_DATE));
            HOKEN_IF(HOKEN_EXIST(seq3_7));
            {
                HOKEN_IF(NyuuinKikanNissu <= 7);   //1～7日
                SET_HOKEN_SEQ3(rec, 21);
                // The SEQ3 limits are a fixed 14 days rather than the limit used for the bands, so
                // a stay of 15 days or more gets no SEQ3 value.
                HOKEN_ELSE_IF(NyuuinKikanNissu <= 14);    //8～14日
                SET_HOKEN_SEQ3(rec, 22);
                HOKEN_END_IF();
            }
            HOKEN_END_IF();
            HOKEN_END_IF();

            //ガイハク日収載
            HOKEN_IF(!cm_Gaihaku(rec, logic, HO_FLAG(), ResultTensu));
            // The condition is closed without any body, but cm_Gaihaku is still called because it
            // is the argument.
            HOKEN_END_IF();


            //呼出側にセットする
            if (HOKEN_LOC() != GET_HOKEN_REC(rec))
            {
                // Unlike 18185, the re-point sits outside the gaihaku condition. It runs whenever
                // the pinned location differs from rec's base table.
                SET_ALGO_REC(SRCH_HOKEN_LOC(rec));
                rec = REC();
            }
        }

    }// SBL18195HP() class

}
