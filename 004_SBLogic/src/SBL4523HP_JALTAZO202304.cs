/*
 * Works out the inpatient basic charge for the nine codes in MyLogic, then drives a chain of cm_
 * add-on routines from SBLBaseHP_JALTAZO202304. CalcHP only forwards to the base. CalcHP_Core
 * keeps kasan_naiyou as the figure passed to SANTEI and nichisuu as the figure given to
 * cm_Gaihaku, resyncing them at set points while reductions, rousai scaling and stay-length points
 * are applied in turn.
 */
using System;
using System.Linq;
using SBLBase;

namespace SBLogic
{
    public class SBL4523HP_JALTAZO202304 : SBLBase.SBLBaseHP_JALTAZO202304, SBLBase.ISBLogicHP
    {
        #region 変数定義
        /// <summary>
        /// ParseMyLogic converts these for GetLogicsHP; each code has its own case in CalcHP_Core's
        /// switch, which must be extended along with the list.
        /// </summary>
        string[] MyLogic = { "0-4523", "0-4524", "0-4525", "0-4526", "0-4527", "0-4528", "0-4529", "0-4530", "0-4531" };    // ロジック一覧
        string[] MyReadPast = { };          // 同月複数請求
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT; // 保険を通すフェーズ

        /// <summary>
        /// Code for the stay-length add-on under logics 4523 to 4529.
        /// </summary>
        private readonly int NCODE_KASAN = 237;
        /// <summary>
        /// Code chosen instead when loc is BYOINTOKUBETSU_NYUIN_KASAN, that is, for 4530 and 4531.
        /// </summary>
        private readonly int NCODE_KASAN_TOKU = 238;
        #endregion

        #region 公開メンバ

        /////////////////////////
        // コンストラクタ
        /////////////////////////
        public SBL4523HP_JALTAZO202304() { }

        /////////////////////////
        // ISBLogicHPの実装
        /////////////////////////

        // 1. SBLogicを束ねるクラスのLogic集合章デフォルト
        public override uint[] GetLogicsHP() { return ParseMyLogic(MyLogic); }

        // 2. 同月複数請求ステップの特例で実装する
        public override string[] ReadPast() { return MyReadPast; }

        // 3. 初期化

        public override void Init(object[] oVT)
        { base.Init(oVT); }

        public override long ENDDATE()
        {
            //  算定可能日チェックを行うロジックのみ以下の開始日、終了日金関数を使用する。
            return base.ENDDATE();
        }

        public override short SBPhase()
        { return MySBPhase; } // ロジック規定のフェーズを返す

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        { base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf); }

        /// <summary>
        /// rec and logic come from the base. Stay-length points are added after rousai scaling, so
        /// the 1.3 or 1.01 factor never applies to them.
        /// </summary>
        protected override void CalcHP_Core()
        {
            int santei = 0;
            int nyuin_kihon_ryo = 0;
            int kasan_naiyou = 0;
            int loc = 0;
            string kasan_naiyou_kigo = "";
            int nichisuu = 0;
            int nyuin_date = 0;
            int last_nyuin_date = 0;
            int kasan_seq = 0;
            int seq = -1;

            // loc defaults to the general location; 4530 and 4531 share one case, and an unlisted
            // logic keeps nyuin_kihon_ryo at 0.
            loc = HokenDefined.BYOINNYUIN_KASAN;
            switch (logic)
            {
                case 4523: nyuin_kihon_ryo = HokenDefined.NYUINKIHONRYO_1; break;
                case 4524: nyuin_kihon_ryo = HokenDefined.NYUINKIHONRYO_2; break;
                case 4525: nyuin_kihon_ryo = HokenDefined.NYUINKIHONRYO_3; break;
                case 4526: nyuin_kihon_ryo = HokenDefined.NYUINKIHONRYO_4; break;
                case 4527: nyuin_kihon_ryo = HokenDefined.NYUINKIHONRYO_5; break;
                case 4528: nyuin_kihon_ryo = HokenDefined.NYUINKIHONRYO_6; break;
                case 4529: nyuin_kihon_ryo = HokenDefined.NYUINKIHONRYO_7; break;
                case 4530:
                case 4531:
                    nyuin_kihon_ryo = HokenDefined.NYUINKIHONRYO_SONOTA;
                    loc = HokenDefined.BYOINTOKUBETSU_NYUIN_KASAN;
                    break;
            }

            // Within the H14_START_DATE range, the points come from GETTEN_LOC index 0; outside
            // it, ROUJIN or SEIHO_AGE70OVER records use index 1 and other records keep
            // MASTER_TEN(rec).
            SET_NUM(ref kasan_naiyou, MASTER_TEN(rec));
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H14_START_DATE, HokenDefined.KEISAN_END_DATE));
            SET_NUM(ref kasan_naiyou, GETTEN_LOC(rec, 0, kasan_naiyou));
            HOKEN_ELSE();
            HOKEN_IF(ROUJIN_HOKEN_REC(rec) || SEIHO_AGE70OVER_REC(rec));
            SET_NUM(ref kasan_naiyou, GETTEN_LOC(rec, 1, kasan_naiyou));
            HOKEN_END_IF();
            HOKEN_END_IF();

            // Reductions are applied to nichisuu first and written back to kasan_naiyou after
            // H26_YAKIN_CHOUKA_GENZAN.
            SET_NUM(ref nichisuu, kasan_naiyou);

            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6398, LC_RECEIPTS_RANK_KASAN, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            // Floor of 569 via Math.Max: 1200 points gives R4SHA5NYU(840.0); 600 points gives
            // R4SHA5NYU(420.0), which 569 replaces if larger.
            SET_NUM(ref nichisuu, System.Math.Max(R4SHA5NYU(nichisuu * 0.7), 569));
            HOKEN_END_IF();

            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6430, LC_RECEIPTS_RANK_KASAN, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            // Applies on top of the 0.7 step when both searches hit: 840 becomes R4SHA5NYU(798.0).
            SET_NUM(ref nichisuu, R4SHA5NYU(nichisuu * 0.95));
            HOKEN_END_IF();

            // 入院特定日減算
            SBL_2018_NYUIN_TOKUTEIBIGENZAN(rec, ref nichisuu, 4523);

            // 夜勤時間超過減算
            H26_YAKIN_CHOUKA_GENZAN(rec, HO_FLAG(), false, ref nichisuu);

            SET_NUM(ref kasan_naiyou, nichisuu);

            // When GS.SBL_NYUIN_GAIHAKU is not 1, nichisuu ignores whatever SBL_NYUIN_GENGAKU did
            // to kasan_naiyou, and that older value reaches H22/H30 and cm_Gaihaku.
            SBL_NYUIN_GENGAKU(rec, ref kasan_naiyou, HokenDefined.TRUE);
            HOKEN_IF(HokenDefined.GS.SBL_NYUIN_GAIHAKU == 1 && (kasan_naiyou != nichisuu));
            SET_NUM(ref nichisuu, kasan_naiyou);
            HOKEN_END_IF();

            cm_H14NyuinGensan(rec, ref kasan_naiyou);
            // The snapshot isolates changes made by H22_KIHON_NYUUIN_GENSAN and H30_NYUUIN_GENSAN;
            // only those changes copy kasan_naiyou into nichisuu, through an ordinary if.
            int prev_kasan_nitisuu = kasan_naiyou;
            H22_KIHON_NYUUIN_GENSAN(rec, HO_FLAG(), ref kasan_naiyou, nichisuu);
            H30_NYUUIN_GENSAN(rec, HO_FLAG(), ref kasan_naiyou, nichisuu);
            if (prev_kasan_nitisuu != kasan_naiyou)
            {
                nichisuu = kasan_naiyou;
            }

            //入院期間
            COUNT_NYUIN_KIKAN_NISUU(out nyuin_date, out last_nyuin_date, out santei);

            // 労災
            HOKEN_IF(HOKEN_HOUBETSU_isRousai(rec));
            // A hit stores the unscaled points in id_12 under HO_FLAG. A miss multiplies by 1.3 up
            // to santei 14 and by 1.01 from 15 on, adding the matching rousai code. Example: 800
            // points give R4SHA5NYU(1040.0) or R4SHA5NYU(808.0).
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 18290, LC_RECEIPTS_RANK_SB, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            if(HO_FLAG()) hoken[rec].id_12 = kasan_naiyou;          // 通常処理経由時のみテーブル更新行う
            HOKEN_ELSE();
            HOKEN_IF(santei <= 14);
            SET_NUM(ref kasan_naiyou, R4SHA5NYU(kasan_naiyou * 1.3));
            KasanRousaiCode(ref rec, HokenDefined.CM_KASAN, HokenDefined.NCODE_KASAN_ROUSAI_NYUIN13, logic);
            HOKEN_ELSE();
            SET_NUM(ref kasan_naiyou, R4SHA5NYU(kasan_naiyou * 1.01));
            KasanRousaiCode(ref rec, HokenDefined.CM_KASAN, HokenDefined.NCODE_KASAN_ROUSAI_NYUIN101, logic);
            HOKEN_END_IF();
            HOKEN_END_IF();
            HOKEN_END_IF();



            // Band examples: santei 10 gives seq 0, 30 gives 1, 60 gives 2 and 90 gives 3. A
            // santei of 91 or more leaves seq at -1 and the label empty, so the seq >= 0 condition
            // fails.
            SET_NUM(ref seq, -1);
            HOKEN_IF(santei <= 14);
            SET_NUM(ref seq, 0);
            SET_NUM(ref kasan_naiyou_kigo, "14日以内");
            HOKEN_ELSE_IF(santei >= 15 && santei <= 30);
            SET_NUM(ref seq, 1);
            SET_NUM(ref kasan_naiyou_kigo, "15日以上30日以内");
            HOKEN_ELSE_IF(santei >= 31 && santei <= 60);
            SET_NUM(ref seq, 2);
            SET_NUM(ref kasan_naiyou_kigo, "31日以上60日以内");
            HOKEN_ELSE_IF(santei >= 31 && santei <= 90);
            SET_NUM(ref seq, 3);
            SET_NUM(ref kasan_naiyou_kigo, "61日以上90日以内");
            HOKEN_END_IF();

            // The band points are added to kasan_naiyou, and the kasan_seq set by
            // SBL_KASAN_AND_SETLOC is then paired with seq for SET_HOKEN_SEQ and SETDENCD_LOC.
            HOKEN_IF(seq >= 0);
            HOKEN_IF(loc != HokenDefined.BYOINTOKUBETSU_NYUIN_KASAN );
            ADD(ref kasan_naiyou, GETTEN_CODE(HokenDefined.CM_KASAN, NCODE_KASAN, seq, 0));
            SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, NCODE_KASAN, 0, ref kasan_seq, ref rec);
            HOKEN_ELSE();
            ADD(ref kasan_naiyou, GETTEN_CODE(HokenDefined.CM_KASAN, NCODE_KASAN_TOKU, seq, 0));
            SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, NCODE_KASAN_TOKU, 0, ref kasan_seq, ref rec);
            HOKEN_END_IF();
            SET_HOKEN_SEQ(kasan_seq, seq);
            SETDENCD_LOC(kasan_seq, seq);        // 電子化レセプトコード設定
            HOKEN_END_IF();

            // 算定
            SANTEI(kasan_naiyou);

            // 項目名に入院期間を付け加える。
            cm_AppendNyuinKikanStrToKoumokuMei(rec, kasan_naiyou_kigo);

            //基本料の外泊の処理
            HOKEN_IF(!cm_Gaihaku(rec, logic, HO_FLAG(), nichisuu));

            // From here to the closing HOKEN_END_IF, every add-on routine sits under the condition
            // that cm_Gaihaku returns false for nichisuu.
            cm_ChiikiIryouSienByouin_Kasan(rec, logic, HO_FLAG());
            cm_KinkyuIryouKanri_Kasan(rec, logic, HO_FLAG());
            cm_ZaitakuKanjyaOukyu_Kasan(rec, logic, HO_FLAG());
            cm_ShinRyouroku_Kasan(rec, logic, HO_FLAG());

            // Records that are ROUJIN or SEIHO_AGE70OVER are excluded from these two calls.
            HOKEN_IF(!(ROUJIN_HOKEN_REC(rec) || SEIHO_AGE70OVER_REC(rec)));
            cm_NyuYouji_Youji_Kasan(rec, logic, HO_FLAG(), loc);
            cm_ShinseiJi_NyuuJi_Kasan(rec, logic, HO_FLAG(), nyuin_kihon_ryo);
            HOKEN_END_IF();

            cm_NanByou_NiruiKansen_Kasan(rec, logic, HO_FLAG(), HokenDefined.SANTEI_NANBYOU_KANJYA);

            // Inside the H2204_START_DATE range, the call is made for all records with first_time
            // false; outside it, only records that are neither ROUJIN nor SEIHO_AGE70OVER are
            // called, with true.
            bool first_time = true;
            HOKEN_IF( CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2204_START_DATE, HokenDefined.KEISAN_END_DATE));
            SET_NUM(ref first_time, false);
            HOKEN_END_IF();
            HOKEN_IF(!first_time || !(ROUJIN_HOKEN_REC(rec) || SEIHO_AGE70OVER_REC(rec)));
            cm_ChouJyuushou_JyunChouJyushou_Kasan(rec, logic, HO_FLAG(), first_time);
            HOKEN_END_IF();

            cm_KangoHaichi_Kasan(rec, logic, HO_FLAG(), nyuin_kihon_ryo);
            cm_KangoHojyo_Kasan(rec, logic, HO_FLAG(), nyuin_kihon_ryo);
            cm_Chiiki_Kasan(rec, logic, HO_FLAG());
            cm_RyouyouKankyo_Kasan(rec, logic, HO_FLAG());
            cm_HIVKansenSha_Kasan(rec, logic, HO_FLAG());
            cm_RinShouKenshuu_Kasan(rec, logic, HO_FLAG());
            cm_Ritou_Kasan(rec, logic, HO_FLAG());
            cm_EiyouKanriJisshi_kasan(rec, logic, HO_FLAG());                   // 栄養管理実施加算
            cm_IryouAnzzenTaisakuJisshi_kasan(rec, logic, HO_FLAG());           // 医療安全対策加算
            cm_JyokusouKanjaKanri_kasan(rec, logic, HO_FLAG());                 // 褥瘡対策加算
            cm_JyokusouHiRiskKanjaCare_kasan(rec, logic, HO_FLAG());            // 褥瘡ハイリスク患者ケア加算
            cm_NinsanpuKinkyuHansoNyuin_Kasan(rec, logic, HO_FLAG());           // 妊産婦緊急搬送入院加算
            cm_NiruiKansenshouKanjaRyouyou_Kasan(rec, logic, HO_FLAG());        // 二類感染症加算
            cm_HiRiskNihshinKanri_Kasan(rec, logic, HO_FLAG());                 // ハイリスク妊婦加算
            cm_TaiinShienKeikakuSakusei_Kasan(rec, logic, HO_FLAG());           // 退院支援計画加算

            cm_Taiin_Kasan_i(rec, logic, HO_FLAG());
            cm_KoukiSougouHyouka_Kasan(rec, logic, HO_FLAG());
            // Last routine of the chain, still inside the cm_Gaihaku condition closed below.
            cm_KouhatsuShiyouTaisei_Kasan202304(rec, logic, HO_FLAG());

            HOKEN_END_IF();//外泊ここまで
        }
        #endregion
    }
}
