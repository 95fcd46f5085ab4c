/*
 * Computes one record's point under logic range 0-4095 and then applies the related add-ons. The
 * severity level can come from GetJuydoIshikiShougai or from two record searches. Any positive
 * level replaces the point with GETTEN_LOC for that level. The point then passes by ref through
 * the outing, special-admission and H30 reductions before SBL_SANTEI_CK records it. tmpTen, taken
 * before those reductions, goes to cm_Gaihaku, whose negated result opens the block of add-on
 * calls.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4095HP_JALTAZO202204 : SBLBaseHP_JALTAZO202204,ISBLogicHP
    {
        /// <summary>
        /// ParseMyLogic turns this range string into the logic numbers that GetLogicsHP reports.
        /// </summary>
        private string[] MyLogic = { "0-4095" };
        /// <summary>
        /// Empty, so ReadPast returns a zero-length array rather than null.
        /// </summary>
        private string[] MyReadPast = { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL4095HP_JALTAZO202204() { }

        // ロジックグループ取得（HP）
        public override UInt32[] GetLogicsHP() { return ParseMyLogic(MyLogic); }
        // 参照過去バージョン
        public override string[] ReadPast() { return MyReadPast; }
        // システム００環境設定イベント
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }
        public override Int64 ENDDATE() { return base.ENDDATE(); }
        // SB端末フェーズ取得
        public override short SBPhase() { return MySBPhase; }
        // HP計算処理
        public override void CalcHP(int AlgoHandle,int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            // Only forwards to the base class; this class's own steps are in CalcHP_Core.
            base.CalcHP(AlgoHandle, AlgoRec,Algologic, Algo_Hoken_if_buf);
        }
        // HP計算処理（分析表以外）
        protected override void CalcHP_Core()
        {
            int tmpTen = 0;

            //基準点数取得
            int point = hoken[rec].MASTER_TEN();

            //YobiDanTuuchi:1 の場合はこちら
            int juyodo = 0;//　名称総合情報 1572	重症度
            // A positive returned point replaces the master point here, but the level check
            // further down can override it again.
            int juyodo_point = GetJuydoIshikiShougai(rec, out juyodo);
            if(juyodo_point > 0) point = juyodo_point;

            //mijyuusyo28	重症歯科患者加算〈４〉	常時重症歯科心身医療管理の加算以外 
            int temp_rec = SBL_SEARCH_1_BY_LC(rec, 16372, (int)6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC);
            // A hit on the 16372 search forces level 4, whatever GetJuydoIshikiShougai returned.
            if (HOKEN_EXIST(temp_rec))
            {
                // 該当した加算に重回数がある
                juyodo = 4;
            }
            //mijyuusyo30	重症歯科患者加算〈３〉	常時重症歯科心身医療管理の加算以外 
            temp_rec = SBL_SEARCH_1_BY_LC(rec, 16373, (int)6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC);
            // Checked after the 16372 search, so when both records exist the level ends up as 3.
            if (HOKEN_EXIST(temp_rec))
            {
                // 該当した加算に重回数がある
                juyodo = 3;
            }

            if (juyodo > 0)
            {
                // Any positive level, including one from GetJuydoIshikiShougai alone, overwrites
                // point. For example, level 3 gives GETTEN_LOC(rec, 3) even when juyodo_point was
                // used above.
                point = (int)GETTEN_LOC(rec, juyodo);
            }


            // Must be taken after the severity point is settled and before SBL_NYUIN_GENGAKU
            // changes point by ref, because the comparison below depends on this copy.
            tmpTen = point;
            //入院時外泊/入院時外泊回数 　加算を算出
            SBL_NYUIN_GENGAKU(rec, ref point, HokenDefined.TRUE, HokenDefined.TRUE);
            // 加算を計上
            HOKEN_IF(HokenDefined.GS.SBL_NYUIN_GAIHAKU == (int)1 && tmpTen != point); //入院時外泊/入院時外泊回数 に点数が付いた
                //加算
                SET_NUM(ref tmpTen, point);
            // HOKEN_IF and HOKEN_END_IF are method calls, not C# branches, so SET_NUM runs in C#
            // on every pass. Any conditional effect depends on how the base class handles these
            // calls.
            HOKEN_END_IF();

            //H14特定入院科及び療養別加算
            // 入院時外泊/入院時外泊回数 適用後の点数をセットする
            cm_H14TokuteiNyuinGensan(rec, ref point);
            // Runs before H30_NYUUIN_GENSAN. Both take the same ref point and the master point, so
            // each one sees the point left by the step before it.
            cm_H14TokuteiNyuinRyouTouGensan(rec, HO_FLAG(), ref point, (int)hoken[rec].MASTER_TEN());


            // H30年度入院時外泊/入院外泊回数　滅算処理
            H30_NYUUIN_GENSAN(rec, HO_FLAG(), ref point, (int)hoken[rec].MASTER_TEN());
            // ここから限度点数加算

            // Ｈ24年度に実施した限度点数の計算方法等の見直し
            if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H2404_START_DATE))
            {

                // 重症歯科患者加算
                temp_rec = SBL_SEARCH_1_BY_LC(rec, 18026, (int)6, 0, 0, 0, 0);
                HOKEN_IF(HOKEN_EXIST(temp_rec));
                    // If admission starts on rec, the found record is recorded with its own master
                    // point and SETDENCD_LOC 2; otherwise it is marked HO_MUKOU. temp_rec here
                    // holds the 18026 search, no longer the severity search.
                    HOKEN_IF(IS_NYUIN_KAISHI(rec));
                        // SBL_SANTEI(算定疑い記録, 根拠記録, 元となった算定情報, 点数, 加算タイプ(1固定))
                        SBL_SANTEI(temp_rec, rec, 18026, MASTER_TEN(temp_rec), (int)1);
                        SETDENCD_LOC(temp_rec, (int)2);
                    HOKEN_ELSE();
                        SBL_JYOUTAI_KETUSTEI(temp_rec, 18026, HokenDefined.HO_MUKOU);
                    HOKEN_END_IF();
                HOKEN_END_IF();
            }


            //点数で残存情報登録
            //歯科疾患管理料(I)重症心身障害者等加算
            SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, (int)1, logic, point);
            //Ｈ28年度診療報酬改定以降
            if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2804_START_DATE, HokenDefined.KEISAN_END_DATE) && juyodo > 0)
            {
                // Uses the final level from the searches above, so a level set by 16372 or 16373
                // is written here when the date is in the H2804 range.
                SETDENCD_LOC(rec, juyodo);
            }

            //★*****************★
            //★共通外泊加算判定処理 (入院外泊期間加算[入院時外泊加算]加算含む)
            HOKEN_IF(!cm_Gaihaku(rec, logic, HO_FLAG(), tmpTen));
            //★*****************★

                // 臨床研修病院等入院診療加算(14歯)
                cm_RinShouKenshuu_Kasan(rec, logic, HO_FLAG());

                // 臨床研修病院等入院診療加算(H18.4改定後)　H24.04追加
                cm_Ritou_Kasan(rec, logic, HO_FLAG());

                // 栄養管理実施加算
                cm_EiyouKanriJisshi_kasan(rec, logic, HO_FLAG());

                // 医療安全対策加算２
                cm_IryouAnzzenTaisakuJisshi_kasan(rec, logic, HO_FLAG());

                // 褥瘡患者管理加算
                cm_JyokusouKanjaKanri_kasan(rec, logic, HO_FLAG());

                // 長期臥床者等体制加算
                cm_ChouKyuseikiNousocchuu_Kasan(rec, logic, HO_FLAG());

                // 医師事務作業補助体制加算
                cm_IshiJimuSagyouHojoTaisei_Kasan(rec, logic, HO_FLAG());

                // 退院支援計画作成加算(入院患者支援加算要件緩和）
                cm_TaiinShienKeikakuSakusei_Kasan(rec, logic, HO_FLAG());

                // 退院時薬剤情報管理加算
                cm_Taiin_Kasan_ro(rec, logic, HO_FLAG());

                // 救急患者連携搬送料入院初日加算
                cm_KyukyuHansouUkeire_Kasan(rec, logic, HO_FLAG());

            // Closes the block opened by the negated cm_Gaihaku check, which wraps every add-on
            // call above.
            HOKEN_END_IF();
        }
    }
}
