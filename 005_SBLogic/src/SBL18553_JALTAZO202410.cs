/*
 * Creates one receipt-wide total for logic 18553 in the final phase, from the 202410 start date
 * on. CalcHP_Core sums CalcSenteiRyouyouSagaku over the matching records, converts the sum and
 * multiplies it by TOUYAKU_DAYS. When a 19176 record exists, its id_14 amount replaces that
 * figure. The result goes to MAKE_TOTAL as one unit. The total is then passed to MI_CHANGE_JIHI2
 * or CHANGE_JIHI and tagged with two more logic numbers, and its id_hogai is set from the paper
 * code. Once is_rsn_ssis is true, every return restores the source record's saved id_hogai.
 */
using System;
using System.Windows.Forms;
using System.Data;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// 18553:加算（最大４％）
    /// </summary>
    public class SBL18553_JALTAZO202410 : SBLBaseHP_JALTAZO202406, ISBLogicHP
    {
        /// <summary>
        /// MyReadPast is empty, so no past-month rows are requested.
        /// </summary>
        private string[] MyLogic = { "0-18553" };
        
        // 過去月参照の解析用配列
        private string[] MyReadPast = { };

        /// <summary>
        /// SBPHASE_FINAL, whereas the other two classes here return the default phase.
        /// </summary>
        private short MySBPhase = SBPHASE_FINAL;

        #region　オーバーライド：GetLogicsHP 

        public override uint[] GetLogicsHP()
        {
            return( ParseMyLogic(MyLogic) );
        }
        #endregion

        #region　オーバーライド：ReadPast

        public override string[] ReadPast()
        {
            return( MyReadPast );
        }

        #endregion

        #region　オーバーライド：Init

        /// <summary>
        /// 各SBLogicで初期化が必要な処理をする
        /// </summary>
        public override void Init( object[] oVT )
        {
            base.Init(oVT);
        }

        #endregion

        #region　オーバーライド：StartEndDate

        /// <summary>
        /// 計算開始月日を返す
        /// </summary>
        /// <returns></returns>
        public override long STARTDATE()
        {
            return STARTDATE_202410;
        }


        /// <summary>
        /// 計算の終了月日を返す
        /// </summary>
        /// <returns></returns>
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        #endregion

        #region　オーバーライド：SBPhase

        public override short SBPhase()
        {
            return MySBPhase;
        }

        #endregion
        #region　オーバーライド：CalcHP

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP( AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf );
        }

        #endregion

        #region　オーバーライド：CalcHP_Core

        protected override void CalcHP_Core()
        {
            // Every search below starts from this record.
            int SENTEI_BEF_REC = REC();
            // 該当科目がない場合
            int logic_rec = SBL_SEARCH_1_BY_LC(SENTEI_BEF_REC, logic, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            // If the search lands on a different record, the method ends and nothing is created.
            if (logic_rec != SENTEI_BEF_REC)
            {
                return;
            }

            // 算定療養科目を抽出（複数想定なので、配列）
            Array rec_SZ = new int[5];
            // rec_SZ has five slots and is reused by the 19176 search further down. cnt_SZ tells
            // how many entries are filled.
            int cnt_SZ = SBL_SEARCH_BY_LC(SENTEI_BEF_REC, logic, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0, ref rec_SZ);
            // 各科目の単価換算点数を合計する（加算対象になる点数を算出する）
            decimal sum_ss_fib_ten = 0;
            for (int i = 0; i < cnt_SZ; i++)
            {
                logic_rec = Convert.ToInt32(rec_SZ.GetValue(i));
                // 1科目に対する加算額
                decimal kasan_one_ss = CalcSenteiRyouyouSagaku(logic_rec);
                sum_ss_fib_ten += kasan_one_ss;

            }
            // The converted sum is multiplied next. For example, with 30 from the conversion and
            // TOUYAKU_DAYS at 7, kasan_tanka becomes 210.
            decimal kasan_ss_ryou = TOUCH_TOUYAKU_RYOU_DECIMAL(sum_ss_fib_ten);
            // 加算はレセプト全般の加算として1単位。よって単価＊日数
            decimal kasan_tanka = kasan_ss_ryou * (decimal)hoken[SENTEI_BEF_REC].TOUYAKU_DAYS();
            // Saved before any change so that each later exit can restore it.
            byte not_hogai = hoken[SENTEI_BEF_REC].id_hogai;
            bool is_rsn_ssis = (((SailBoatLib.IGBINF01)(HokenDefined.GB01)).GB_PAPER_CODE == 107)
                    || (((SailBoatLib.IGBINF01)(HokenDefined.GB01)).GB_PAPER_CODE == 108);
            if (is_rsn_ssis)
            {
                // Cleared only for paper codes 107 and 108 so that MAKE_TOTAL creates the total
                // with no co-payment. The saved value is put back after MAKE_TOTAL or before an
                // earlier exit.
                hoken[SENTEI_BEF_REC].id_hogai = 0; // 一部負担金が乗らないようにする
            }
            // 長期加算シャドーの加算金額を足すか
            int hcl_id = SBL_SEARCH_1_BY_LC(SENTEI_BEF_REC, 19176, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            // The 19176 amount is read from id_14 through float and replaces the computed figure.
            if (HOKEN_EXIST(hcl_id))
            {
                //　すでに長期の加算金額が算定されているので取得して利用する
                kasan_tanka = (decimal)(float)hoken[hcl_id].id_14;
            }
            // The first 19176 record whose OYA_REC is itself becomes oya_id. If there is none,
            // oya_id stays NOT_EXIST and this step changes nothing.
            cnt_SZ = SBL_SEARCH_BY_LC(SENTEI_BEF_REC, 19176, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0, ref rec_SZ);
            int oya_id = HokenDefined.NOT_EXIST;
            for (int i = 0; i < cnt_SZ; i++)
            {
                logic_rec = Convert.ToInt32(rec_SZ.GetValue(i));
                if (hoken[logic_rec].OYA_REC() == logic_rec)
                {
                    oya_id = logic_rec;
                    break;
                }
            }
            if (HOKEN_EXIST(oya_id))
            {
                logic_rec = SBL_SEARCH_1_BY_LC(SENTEI_BEF_REC, logic, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
                // If the two OYA_REC values differ, id_hogai is restored before leaving, so the
                // source record is not left cleared.
                if (hoken[logic_rec].OYA_REC() != hoken[oya_id].OYA_REC())
                {
                    // 長期と当該加算が別科目の場合は加算しない
                    if (is_rsn_ssis) hoken[SENTEI_BEF_REC].id_hogai = not_hogai;
                    return;
                }
                //　すでに長期の加算金額が算定されているので取得して利用する
                kasan_tanka = (decimal)(float)hoken[oya_id].id_14;
            }

            // 加算算定なしは加算なしのため、メソッド抜ける
            if (kasan_tanka == 0) { if (is_rsn_ssis) hoken[SENTEI_BEF_REC].id_hogai = not_hogai; return; }

            // One unit at price kasan_tanka, so the total equals kasan_tanka, for example 210.
            int total_rec = MAKE_TOTAL(
                                        HokenDefined.R_1SHOHOU,
                                        new uint[] { this.logic, 0 },
                                        HokenDefined.CM_KASAN,
                                        TOTAL_JIHI_SENTEIRYOUYOU,
                                        1, // 単位
                                        Convert.ToDouble(kasan_tanka) // 単価
                                        );
            // 自賠責・労災等の不要なflag 足し過ぎるのを防ぐ
            if (is_rsn_ssis)
            {
                hoken[SENTEI_BEF_REC].id_hogai = not_hogai;
            }

            // Only the setting value 1 marks the new total with make_de_tukurareta.
            if (SBLBaseHP_JALTAZO202406.GS202406.SBL_SHOW_SENTEI_TOTAL == 1)
            {
                hoken[total_rec].status.make_de_tukurareta = 1;
            }

            // 他の加算との区別
            hoken[total_rec].id_13 = 1;

            // Any exception from MI_CHANGE_JIHI2 is caught, and CHANGE_JIHI is then applied to the
            // same total.
            try
            {
                ((SailBoatLib.IMCINF04)HokenDefined.HC04).MI_CHANGE_JIHI2(this.PHALGO_STRUCT(), SENTEI_BEF_REC, this.RET_HO_FLAG(), total_rec);
            }
            catch
            {
                CHANGE_JIHI(total_rec);
            }

            // ロジック番号を追加
            ADD_LOGIC_TO_HOKEN_STRUCT(total_rec, 997);
            // 997 and 16464 are attached only after one of the two change calls has run.
            ADD_LOGIC_TO_HOKEN_STRUCT(total_rec, 16464);

            // 自賠責・労災等の不要なflag 足し過ぎるのを防ぐ
            if (((SailBoatLib.IGBINF01)(HokenDefined.GB01)).GB_PAPER_CODE == 107
               || ((SailBoatLib.IGBINF01)(HokenDefined.GB01)).GB_PAPER_CODE == 108)
            {
                // For paper codes 107 and 108 the total ends with id_hogai 0.
                hoken[total_rec].id_hogai = (byte)0;
                return;
            }

            // Every paper code except 0 and 101 sets id_hogai to 1 on the total. For 0 and 101 the
            // flag stays as the earlier calls left it.
            if (((SailBoatLib.IGBINF01)(HokenDefined.GB01)).GB_PAPER_CODE != 0
                && ((SailBoatLib.IGBINF01)(HokenDefined.GB01)).GB_PAPER_CODE != 101)
            {
                hoken[total_rec].id_hogai = (byte)1;
            }
        }
        #endregion
    }
}
