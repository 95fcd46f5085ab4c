/*
 * Supplies the logic list, past-read items and signing phase from this class's own fields, and
 * passes Init, ENDDATE and CalcHP straight to the base class. CalcHP_Core holds the per-record
 * work for logic 18250. It looks up a code and a limit string for the record's care level.
 * Depending on the calculation date it stores one of them as the record's code, then runs the
 * calculation check. In its else branch it may emit a warning and then calls SBL_JYOUTAI_KETUSTEI
 * with HO_MUKOU.
 */
using SBLBase;

namespace SBLogic
{
    public partial class SBL18250HP_JALTAZO202104 : SBLBase.SBLBaseHP_JALTAZO202104, SBLBase.ISBLogicHP
    {
        //----------------------------------------------
        #region SBL18250HP_AKT305_0001.vbのもと
        //----------------------------------------------

        /// <summary>
        /// ロジックを返します。
        /// </summary>
        /// <returns></returns>
        public override uint[] GetLogicsHP()
        {
            // MyLogic is parsed again on every call; no parsed result is kept here.
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 過去分取得項目の取得
        /// </summary>
        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        /// <summary>
        /// Initialおーばーらいど
        /// </summary>
        /// <param name="oVT"></param>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }
        //-------------------------------
        #endregion
        //-------------------------------

        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        //'
        //'########################################################
        //'#         署名をする
        //'# 関数名   ： public override short SBPhase
        //'# 説明     ： 署名をするかどうかを返す。
        //'#
        //'# 戻り値   ： 署名をするかどうか
        //'# 引　数   ：  なし
        //'#########################################################
        public override short SBPhase()
        {
            return MySBPhase;
        }

        //------------------------------------------------------------------
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        //'#名称      ：【１８２５０】区分支給限度額基準内単位数算定判定ロジック（時間単価法５及び時間単価法７）
        //'#関数名    ：Calc_byhp
        //'#生成日時　：2008/05/12
        //'#           調査日時　　2008/05/
        //'#説明      ：
        //'#戻り値    ： 0;正常終了 １：異常終了　判定項目なし　
        //'#詳細      ：
        //''#引数                                   0；　１２０８
        //''算定単位　（　０：単位　１：円　２：分）
        //''＊１２０８＊
        //'#改訂履歴
        //'#            : 2016/04/22 H28年度対応　
        //''#04(B) : 2020/04/03 R2年度対応　
        protected override void CalcHP_Core()
        {
            int ret1 = 0;
            int hoken_cd = 0;
            string kubun_limit = "";
            int youkaigo_kbn = 0;

            // The care level taken from the current record selects the code and limit string that
            // GetKaigoCodeTen fills through its ref arguments; ret1 stays 0 unless that call sets
            // it.
            youkaigo_kbn = GET_YOUKAIGO_KUBUN(rec);
            GetKaigoCodeTen(logic, youkaigo_kbn, ref hoken_cd, ref ret1, ref kubun_limit);
            // The HOKEN_IF, HOKEN_ELSE and HOKEN_END_IF calls read as nested if/else blocks, so
            // their order and pairing must stay intact; this outer block closes at the last
            // HOKEN_END_IF.
            HOKEN_IF(ret1 != 0);

            if (HO_FLAG())
            {
                hoken[rec].id_sum = 0;//-- 包括
            }

            // Inside the range from H2704_START_DATE to KEISAN_END_DATE, the limit string is
            // converted by getIntDencd and stored; outside it, the numeric hoken_cd is stored
            // instead.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2704_START_DATE, HokenDefined.KEISAN_END_DATE));

            SET_HOKEN_KU_DENCD(rec, getIntDencd(kubun_limit));

            HOKEN_ELSE();

            SET_HOKEN_KU_DENCD(rec, hoken_cd);

            HOKEN_END_IF();

            // ret1 is passed on, so the check also receives the status returned by the lookup.
            SBL_SANTEI_CK_FOR_KAIGO(rec, 5, 0, 0, 0, 0, 1, logic, ret1);

            HOKEN_ELSE();
            //'--------------------
            //'--診療報酬改訂モード
            //'--------------------

            // （※）ＨＰ優先パラメータを用いる行為について
            //  （※）Ｈ２７　介護報酬改正に伴う変更
            //  下記の場合も追加。１８２６４短療、１８２７１療介、１８２７２介、１８２８８介
            // 
            //   if  Hoken7Mode  AND  保険外 = 0 AND 論理結果 = 0  AND モード＝１        THEN
            if (HokenDefined.Hoken7Mode)
            {
                // When HO_FLAG() is false the logic-result term becomes 0, so only the
                // out-of-insurance value being 0 and a hoken mode of 1 decide this condition.
                HOKEN_IF(hoken[rec].HOKEN_GAI() == 0 && (HO_FLAG() ? HokenDefined.SBLF.MI_SBL_GET_RONRI_KEKKA(PHALGO_STRUCT(), rec, logic) : 0) == 0 && (byte)GET_NUM_hoken_mode(0) == 1);
                // Action codes 18820, 18264, 18271 and 18288 get the fixed short-stay message;
                // every other action gets halgo20_tmpstr4b.
                HOKEN_IF(pair.ActionLC == 18820 || pair.ActionLC == 18264 || pair.ActionLC == 18271 || pair.ActionLC == 18288);
                string msg = null;
                SET_NUM(ref msg, "特定短期入所療養介護費の実施時間が算定要件を満たしていません");
                HOKEN_ELSE();
                SET_NUM(ref msg, HokenDefined.halgo20_tmpstr4b);
                HOKEN_END_IF();

                OUT_WARNINGMSG(msg);
                HOKEN_END_IF();
            }

            // This call runs in this branch whether or not Hoken7Mode is on.
            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);

            HOKEN_END_IF();

        }
    }
}
