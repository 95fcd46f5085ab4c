/*
 * Calculates the inpatient basic fee for logic numbers 4559 to 4568 and 14007 on one record.
 * GetLogicsHP supplies the logic list, ENDDATE and Init forward to the base, and CalcHP only
 * forwards to the base. CalcHP_Core takes the master points into n and applies the reductions, the
 * workers' accident factor and the stay-length additions. It then commits n with SANTEI and calls
 * a chain of base-class addition helpers. Branches are HOKEN_IF, HOKEN_ELSE and HOKEN_END_IF calls
 * that must nest correctly, and the locals n, x, rec and by carry state from one step to the next.
 */
using SBLBase;
using System;
using System.Windows.Forms;

namespace SBLogic
{
    // ※）このロジックファイルのエンコーディングはShift_Jisで行って下さい。
    //
    // 入院基本料（13対1以上）の算定ロジック
    //

    public class SBL4559HP_JALTAZO202304 : SBLBaseHP_JALTAZO202304, ISBLogicHP
    {
        //
        // このサンプルロジックを調整、カスタマイズして下さい。
        // ここから

        // ﾛｼﾞｯｸ定義（@IF、@END_IFで囲まれた内側が算定対象になります。）
        private string[] MyLogic =
        {
            "0-4559",
            "0-4560",
            "0-4561",
            "0-4562",
            "0-4563",
            "0-4564",
            "0-4565",
            "0-4566",
            "0-4567",
            "0-4568",
            "0-14007",
        };


        // 過去の算定内容についてのロジック定義が必要な場合だけ、定義して下さい。
        private string[] MyReadPast =
        {
        };

        //条件フェーズは省略可能、デフォルトは SBLBase.HokenDefined.SBPHASE_DEFAULTです
        private Int16 MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;
        // ここまで


        private readonly int NCODE_SENMON_KIKAN_1_14 = 215;
        /// <summary>
        /// 215 and 216 are the CM_KASAN codes for the 1 to 14 day and 15 to 30 day additions. Each
        /// is used both to look up its points through GETTEN_CODE and to place the code through
        /// SBL_KASAN_AND_SETLOC.
        /// </summary>
        private readonly int NCODE_SENMON_KIKAN_15_30 = 216;

        public SBL4559HP_JALTAZO202304()
        {
        }


        public override uint[] GetLogicsHP()
        {
            // ParseMyLogic converts the "0-nnnn" entries into logic numbers. A number with no
            // matching case in the switch below leaves i at 0, as 14007 does.
            return ParseMyLogic(MyLogic);
        }


        public override string[] ReadPast()
        {
            // Returning the empty array requests no past calculation data.
            return MyReadPast;
        }


        //
        // ﾛｼﾞｯｸ基盤ｱﾌﾟﾘｹｰｼｮﾝから呼び出される外部ﾌﾟﾛｼｰｼﾞｬ
        // ※）これらのﾌﾟﾛｼｰｼﾞｬを独自に定義（オーバーライド）して機能拡張できます。
        //

        public override void Init(Object[] oVT)
        {
            base.Init(oVT);
        }


        public override long ENDDATE()
        {
            // ENDDATE only forwards to the base. STARTDATE is not overridden, so both dates come
            // from the base class.
            return base.ENDDATE();
        }


        public override Int16 SBPhase()
        {
            // 条件フェーズ
            return MySBPhase;
        }

        /// <summary>
        /// 計算メソッド(新)
        /// </summary>
        /// <param name="AlgoHandle">ハンドル番号</param>
        /// <param name="AlgoRec">レコード数</param>
        /// <param name="Algologic">ロジック番号</param>
        /// <param name="Algo_Hoken_if_buf"></param>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            // A pure forward; the calculation itself is in CalcHP_Core.
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// 手続CalcHPの本体
        /// </summary>
        protected override void CalcHP_Core()
        {
            // n is the running point total and x the reference points passed to the reduction
            // helpers and cm_Gaihaku. i is the basic-fee kind, l the kind for the infant helper, e
            // the stay length in days, o the item-name label, and by a located position that is
            // reused several times.
            int e = 0;
            int i = 0, l = 0, n = 0;
            string o = "";
            int x = 0, y = 0, @as = 0, by = 0;
            bool ct = false;
            // 入院基本料（13対1以上）の算定ロジック

            l = (int)HokenDefined.BYOINNYUIN_KASAN;

            // Paired logic numbers give the same kind: 4559 and 4564 give NYUINKIHONRYO_1, up to
            // 4563 and 4568, which give NYUINKIHONRYO_5. i reaches the newborn, nurse placement
            // and nurse assistant helpers, and is 0 for unlisted logic numbers.
            switch (logic)
            {
                case 4559:
                case 4564:
                    i = HokenDefined.NYUINKIHONRYO_1;
                    break;
                case 4560:
                case 4565:
                    i = HokenDefined.NYUINKIHONRYO_2;
                    break;
                case 4561:
                case 4566:
                    i = HokenDefined.NYUINKIHONRYO_3;
                    break;
                case 4562:
                case 4567:
                    i = HokenDefined.NYUINKIHONRYO_4;
                    break;
                case 4563:
                case 4568:
                    i = HokenDefined.NYUINKIHONRYO_5;
                    break;
            }

            // x is copied from n before any reduction, so by default it holds the master points of
            // rec.
            SET_NUM(ref n, MASTER_TEN(rec));
            SET_NUM(ref x, n);
            SBL_NYUIN_GENGAKU(rec, ref n);
            SBL_2018_NYUIN_TOKUTEIBIGENZAN(rec, ref n, 4559);
            // If the GS setting SBL_NYUIN_GAIHAKU is 1 and the reductions above lowered n, x is
            // reset to that lower n and becomes the reference from then on.
            HOKEN_IF(HokenDefined.GS.SBL_NYUIN_GAIHAKU == 1 && n != x); // 検査値67F22 当院独自仕様　外泊てやによる減算：01-1　あり
            SET_NUM(ref x, n);
            HOKEN_END_IF();

            // 平成28年疑義①の暫定対応
            cm_H14NyuinGensan(rec, ref n);

            // If the H22 or H30 reduction changes n, x is set to the new n (for example 1000
            // reduced to 900 gives x 900); if neither does, x is left as it was.
            int n_before_gensan = n;
            H22_KIHON_NYUUIN_GENSAN(rec, HO_FLAG(), ref n, x);
            H30_NYUUIN_GENSAN(rec, HO_FLAG(), ref n, x);

            if (n_before_gensan != n)
            {
                x = n;
            }

            // The time and day-of-week reduction applies from H2404_START_DATE. Its two out flags
            // are definitely assigned after the call, so the label code after the period additions
            // can test them.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2404_START_DATE, HokenDefined.KEISAN_END_DATE));
            bool bSetumei2;
            bool bSetumei4;
            SBL_H24_NYUIN_GENGAKU(rec, ref n, logic, out bSetumei2, out bSetumei4); // 特定時間・曜日による入院減算
            HOKEN_IF(bSetumei2 && (!HokenDefined.Hoken7Mode));	// ※点数計算運用モードで出力不要。
            SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, 285, 0, ref by, ref rec);
            HOKEN_END_IF();
            HOKEN_IF(bSetumei4 && (!HokenDefined.Hoken7Mode));	// ※点数計算運用モードで出力不要。
            SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, 286, 0, ref by, ref rec);
            HOKEN_END_IF();
            HOKEN_END_IF();

            // e, the stay length in days, decides every later branch: up to 14, 15 to 30, and over
            // 90 for the elderly test.
            COUNT_NYUIN_KIKAN_NISUU(out y, out @as, out e); // 入院期間日数（自，至）
            HOKEN_IF((ROUJIN_HOKEN_REC(rec) || SEIHO_AGE70OVER_REC(rec)) && e > 90); // 高齢者 or 後期高齢者
            SET_NUM(ref ct, true);
            HOKEN_END_IF();

            // For workers' accident records with no item found by the 18290 search, n is scaled by
            // 1.3 for stays up to 14 days and by 1.01 after that (1000 becomes 1300 or 1010), and
            // the matching accident code is added. When the item is found, n is left unscaled.
            HOKEN_IF(HOKEN_HOUBETSU_isRousai(rec));
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 18290, 8)));//181 %O_ｻｲｷﾞｼ? ｻｲｷﾞｼ(K12429)
            // Because HOKEN_IF is an ordinary method call, this direct field write is guarded
            // separately by the C# if on HO_FLAG().
            if (HO_FLAG()) // 労災が後で来て点数が減算ではない場合（上の疑義解釈が適用された場合）は労災がそのままで終わる
            {
                hoken[rec].id_12 = n;
            }
            HOKEN_ELSE();
            HOKEN_IF(e <= 14);
            SET_NUM(ref n, R4SHA5NYU(n * 1.3));
            KasanRousaiCode(ref rec, HokenDefined.CM_KASAN, HokenDefined.NCODE_KASAN_ROUSAI_NYUIN13, logic); // 労働者災害補償保険入院基本料加算加算
            HOKEN_ELSE();
            SET_NUM(ref n, R4SHA5NYU(n * 1.01));
            KasanRousaiCode(ref rec, HokenDefined.CM_KASAN, HokenDefined.NCODE_KASAN_ROUSAI_NYUIN101, logic); // 労働者災害補償保険入院基本料非加算
            HOKEN_END_IF();
            HOKEN_END_IF();
            HOKEN_END_IF();


            // Stays of up to 14 days add code 215's points from H2604_START_DATE on, 512 between
            // H2004 and H2604, and 452 before that. Stays of 15 to 30 days add code 216's points
            // from H2604 on, or 207 before. Example: e of 10 between H2004 and H2604 turns n of
            // 1000 into 1512. Longer stays add nothing and leave o empty.
            HOKEN_IF(e <= 14); // 入院の場合
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE));
            ADD(ref n, (double)GETTEN_CODE(HokenDefined.CM_KASAN, NCODE_SENMON_KIKAN_1_14, 0, 512d));  // 専門的な治療加算1〜14日
            HOKEN_ELSE_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2004_START_DATE, HokenDefined.H2604_START_DATE));
            ADD(ref n, 512);  // 専門的な治療加算1〜14日
            HOKEN_ELSE();
            ADD(ref n, 452);  // 専門的な治療加算1〜14日
            HOKEN_END_IF();

            // The code for the range is placed next to its points, and o is set to the period
            // label.
            SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, NCODE_SENMON_KIKAN_1_14, 0, ref by, ref rec);

            SET_NUM(ref o, "14日以内");

            HOKEN_ELSE_IF(e <= 30); // 入院の場合
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE));
            ADD(ref n, (double)GETTEN_CODE(HokenDefined.CM_KASAN, NCODE_SENMON_KIKAN_15_30, 0, 207d));  // 専門的な治療加算15〜30日
            HOKEN_ELSE();
            ADD(ref n, 207);  // 専門的な治療加算15〜30日
            HOKEN_END_IF();

            SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, NCODE_SENMON_KIKAN_15_30, 0, ref by, ref rec);

            SET_NUM(ref o, "15日以上30日以内");

            HOKEN_END_IF();

            // Each reduction label is appended after a CRLF, so when o is empty the text begins
            // with a line break.
            if (bSetumei2) o += "\r\n特定時間入退院減算";
            if (bSetumei4) o += "\r\n特定曜日入退院減算";

            // This call overwrites rec through an out parameter and reduces n, using x as its
            // reference. Anything that reads rec or n must come after it.
            cm_H14_Over180DaysNyuinGengaku(out rec, logic, HO_FLAG(), ref n, x); // 平成１４年診療報酬改定　１８０日超入院減算
            // From 20021001, if item 5472 is in R_1SHOHOU, the presence of item 5378 chooses slot
            // 6 on rec, and its absence chooses slot 4. Each slot is under a HOKEN_IF that
            // GETDENCD_LOC for it is nonzero, and by is overwritten at each lookup.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 20021001L, (long)SBLBase.HokenDefined.KEISAN_END_DATE));
            by = LOCATE_LC(SBLBase.HokenDefined.R_1SHOHOU, 5472u);
            HOKEN_IF(HOKEN_EXIST(by));

            by = LOCATE_LC(SBLBase.HokenDefined.R_1SHOHOU, 5378u);
            HOKEN_IF(HOKEN_EXIST(by));
            HOKEN_IF(GETDENCD_LOC(rec, 6) != 0);
            SETDENCD_LOC(rec, 6);
            HOKEN_END_IF();
            HOKEN_ELSE();
            HOKEN_IF(GETDENCD_LOC(rec, 4) != 0);
            SETDENCD_LOC(rec, 4);
            HOKEN_END_IF();
            HOKEN_END_IF();
            HOKEN_END_IF();
            HOKEN_END_IF();

            // SANTEI records the final n, so every step that changes n must be placed before it.
            SANTEI(n);

            // Adds o to the item name of the rec returned by the over-180-day step.
            cm_AppendNyuinKikanStrToKoumokuMei(rec, o);
            // All addition helpers up to the final HOKEN_END_IF are under this condition on the
            // result of cm_Gaihaku, which receives x as its reference.
            HOKEN_IF(!cm_Gaihaku(rec, logic, HO_FLAG(), x, HokenDefined.TRUE)); // 平成１５年度院内外泊外出関連レセ審査対応要件

            // 保医発0921第1号　所要時間30分以上の入院時医学管理係数加算
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H2004_START_DATE));
            // Applies only to calculation dates before H2004_START_DATE.
            cm_NyuinJiIgakuKanri_Kasan(rec, logic, HO_FLAG());
            HOKEN_END_IF();

            cm_ShoukaiGairai_Kasan(rec, logic, HO_FLAG()); //「疑義解釈」※算定不能(ISHIKI4-2#4：H1804_START_DATE以前)の判定は、この関数の中で行います。平成30年度改定対応版：H300406。
            cm_KyuseiKiByouin_Kasan(rec, logic, HO_FLAG());
            cm_KyuseiKiTokuteiByouin_Kasan(rec, logic, HO_FLAG());//「疑義解釈」※算定不能(ISHIKI5：H1804_START_DATE以前)の判定は、この関数の中で行います。平成30年度改定対応版：H300406。
            cm_ChiikiIryouSienByouin_Kasan(rec, logic, HO_FLAG());
            cm_KinkyuIryouKanri_Kasan(rec, logic, HO_FLAG()); //「疑義解釈」※算定不能(ISHIKI6-2#5：H1804_START_DATE以前)の判定は、この関数の中で行います。平成30年度改定対応版：H300406。
            cm_ZaitakuKanjyaOukyu_Kasan(rec, logic, HO_FLAG());
            cm_ShinRyouroku_Kasan(rec, logic, HO_FLAG()); //「疑義解釈」※算定不能(ISHIKI7-3#1：H1804_START_DATE以前)の判定は、この関数の中で行います。平成30年度改定対応版：H300406。
            cm_NyuYouji_Youji_Kasan(rec, logic, HO_FLAG(), l); // 「疑義解釈」※算定不能（H1804_START_DATE以前）の判定はこの関数の中で行います。
            cm_ShinseiJi_NyuuJi_Kasan(rec, logic, HO_FLAG(), i); // 「疑義解釈」※算定不能の判定(ISHIKI13-1#1：H1804_START_DATE以前)は、この関数の中で行います。平成30年度改定対応版：H300406。
            cm_NanByou_NiruiKansen_Kasan(rec, logic, HO_FLAG(), HokenDefined.SANTEI_NANBYOU_KANJYA); //「疑義解釈」※算定不能(ISHIKI14-2#9：～H1719_START_DATE)の判定、「旧診療報酬名の使用改定」による名称変更、適用期間前の名称毎の処理→この内部で対応しています。平成30年度改定対応版：H300406。
            // Starts true and becomes false from H2204_START_DATE; it is passed to the very-severe
            // and semi-very-severe helper.
            bool bKengi18 = true;
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2204_START_DATE, HokenDefined.KEISAN_END_DATE));
            SET_NUM(ref bKengi18, false);
            HOKEN_END_IF();
            cm_ChouJyuushou_JyunChouJyushou_Kasan(rec, logic, HO_FLAG(), bKengi18); // 「疑義解釈」※算定不能(ISHIKI24-1#7,#9：H1804_START_DATE以前)の判定は、この関数の中で行います。平成30年度改定対応版：H300406。
            cm_KangoHaichi_Kasan(rec, logic, HO_FLAG(), i); // 「疑義解釈」※算定不能(ISHIKI55-1#4,#7：H1804_START_DATE以前)の判定は、この関数の中で行います。平成30年度改定対応版：H300406。
            cm_KangoHojyo_Kasan(rec, logic, HO_FLAG(), i); // 「疑義解釈」※算定不能(ISHIKI56-5#5：H1804_START_DATE以前)の判定は、この関数の中で行います。平成30年度改定対応版：H300406。
            // YAKAN_KINMU_KANGO applies only to dates before H1804_START_DATE.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H1804_START_DATE));
            YAKAN_KINMU_KANGO(rec, (int)logic);
            HOKEN_END_IF();
            cm_Chiiki_Kasan(rec, logic, HO_FLAG()); // 「疑義解釈」※算定不能(ISHIKI58-3#1：H1804_START_DATE以前)の判定は、この関数の中で行います。平成30年度改定対応版：H300406。
            cm_RyouyouKankyo_Kasan(rec, logic, HO_FLAG());
            cm_HIVKansenSha_Kasan(rec, logic, HO_FLAG());
            cm_JyuuShouSha_Kasan(rec, logic, HO_FLAG());
            cm_MukinChiryouShitsu_Kasan(rec, logic, HO_FLAG());
            cm_HouShaSenChiryouByoushitsu_Kasan(rec, logic, HO_FLAG());
            cm_ShouniRyouyouKankyoTokubetu_Kasan(rec, logic, HO_FLAG());
            cm_KanwakeaShinryou_Kasan(rec, logic, HO_FLAG());
            cm_RinShouKenshuu_Kasan(rec, logic, HO_FLAG());
            cm_Ritou_Kasan(rec, logic, HO_FLAG());
            cm_GanShinryoRenkeiKyotenByoin_kasan(rec, logic, HO_FLAG());
            cm_EiyouKanriJisshi_kasan(rec, logic, HO_FLAG());
            cm_IryouAnzzenTaisakuJisshi_kasan(rec, logic, HO_FLAG());
            cm_JyokusouKanjaKanri_kasan(rec, logic, HO_FLAG());
            cm_JyokusouHiRiskKanjaCare_kasan(rec, logic, HO_FLAG());
            cm_ChouKyuseikiNousocchuu_Kasan(rec, logic, HO_FLAG());
            cm_NinsanpuKinkyuHansoNyuin_Kasan(rec, logic, HO_FLAG());
            cm_IshiJimuSagyouHojoTaisei_Kasan(rec, logic, HO_FLAG());
            cm_NiruiKansenshouKanjaRyouyou_Kasan(rec, logic, HO_FLAG());
            cm_HiRiskNihshinKanri_Kasan(rec, logic, HO_FLAG());
            // Both helpers apply only to dates before H2204_START_DATE.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), (int)0, HokenDefined.H2204_START_DATE));
            cm_KoukiGairaiKinkyuNyuinShinryo_Kasan(rec, logic, HO_FLAG());
            cm_KoukiTaiinChousei_Kasan(rec, logic, HO_FLAG());
            HOKEN_END_IF();
            cm_KoukiSougouHyouka_Kasan(rec, logic, HO_FLAG());
            // Only logic 4559 and 4560 reach these two helpers.
            HOKEN_IF(logic == 4559 || logic == 4560);
            cm_KyuseikiKangoHojyo_Kasan(rec, logic, HO_FLAG());
            cm_EiyouSupportTeam_Kasan(rec, logic, HO_FLAG());
            HOKEN_END_IF();
            cm_KyoudoKoudouShougai_Kasan(rec, logic, HO_FLAG());
            cm_JyuudoAlcholIzonshou_Kasan(rec, logic, HO_FLAG());
            cm_SesshokuShougai_Kasan(rec, logic, HO_FLAG());
            cm_KyukyuHansouShoukai_Kasan(rec, logic, HO_FLAG());
            cm_KokyuuCareTeam_Kasan(rec, logic, HO_FLAG());
            cm_KyuseikiTaiinChousei_Kasan(rec, logic, HO_FLAG());
            // cm_KouhatsuShiyouTaisei_Kasan202304 is the last helper under the cm_Gaihaku
            // condition.
            cm_KouhatsuShiyouTaisei_Kasan202304(rec, logic, HO_FLAG());
            // Ends the cm_Gaihaku condition. The HOKEN_IF and HOKEN_END_IF calls must stay paired
            // for the nesting to close.
            HOKEN_END_IF();

            return;
        }
    }
}
