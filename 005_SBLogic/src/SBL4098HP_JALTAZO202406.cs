/*
 * Computes logics 0-4098, 0-4720 and 0-18043 for patients younger than an age limit, and sets
 * HO_MUKOU otherwise. The limit starts at 15 and becomes 20 from H2804_START_DATE on when a 19071
 * record exists. Master points pass through SBL_NYUIN_GENGAKU and two cm_H14Tokutei reductions
 * before SBL_SANTEI_CK registers them. Some add-ons then depend on cm_Gaihaku and on the logic
 * code, and the rest run for all three codes.
 */
using System;
using SBLBase;

namespace SBLogic
{
	[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
	[global::System.Runtime.InteropServices.AutomationProxy(false)]
	public class SBL4098HP_JALTAZO202406 : SBLBaseHP_JALTAZO202406, ISBLogicHP
	{
		private String[] MyLogic = { "0-4098", "0-4720", "0-18043" };
		private String[] MyReadPast = { };
		private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		/// <summary>
		/// Ｌｏｇｉｃコードテーブル
		/// </summary>
		/// <returns>計算対象とするロジックのロジックコード</returns>
		public override UInt32[] GetLogicsHP()
		{
			return ParseMyLogic(MyLogic);
		}

		/// <summary>
		/// 過去参照   3003経由で取得する
		/// </summary>
		/// <returns>sphaseが格納される変数の配列  空はのもあり</returns>
		public override String[] ReadPast()
		{
			return MyReadPast;
		}

		/// <summary>
		/// 呼び出し時に一度だけ呼ばれます
		/// </summary>
		public override void Init(Object[] oVT)
		{
			base.Init(oVT);
		}
		public override Int64 ENDDATE()
		{
			return base.ENDDATE();
		}
		public override Int16 SBPhase()
		{
			return MySBPhase;
		}

		/// <summary>
		/// 計算処理の本体。corebonly()は未対応
		/// </summary>
		/// <param name="AlgoHandle">カレントのアルゴのハンドル</param>
		/// <param name="AlgoRec">カレントレコード</param>
		/// <param name="Algologic">何のロジック化</param>
		/// <param name="Algo_Hoken_if_buf"></param>
		public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

        protected override void CalcHP_Core()
        {
            Int32 ten, mastTen = 0;
            Int32 rec1 = 0;
            // Default age limit. An age of 17 gives HO_MUKOU with this limit and is valid only
            // when the limit is raised to 20.
            Int32 nenrei = 15;

            // A plain C# if, so the 19071 search runs only inside this date range, and earlier
            // dates keep the limit at 15.
            if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2804_START_DATE, HokenDefined.KEISAN_END_DATE))
            {
                rec1 = SBL_SEARCH_1_BY_LC(rec, 19071, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
                HOKEN_IF(HOKEN_EXIST(rec1));
                SET_NUM(ref nenrei, 20);
                HOKEN_END_IF();
            }

            HOKEN_IF(hoken[rec].NENREI() < nenrei);
            mastTen = hoken[rec].MASTER_TEN();
            ten = mastTen;

            SBL_NYUIN_GENGAKU(rec, ref mastTen, HokenDefined.TRUE, HokenDefined.TRUE, HokenDefined.FALSE, HokenDefined.FALSE);
            HOKEN_IF(HokenDefined.GS.SBL_NYUIN_GAIHAKU == 1 && ten != mastTen);
            SET_NUM(ref ten, mastTen);
            HOKEN_END_IF();

            // 特定入院基本料
            cm_H14TokuteiNyuinGensan(rec, ref mastTen);

            // 特定入院基本料注２の減算{注９準用}
            cm_H14TokuteiNyuinRyouTouGensan(rec, HO_FLAG(), ref mastTen, hoken[rec].MASTER_TEN());

            // サンテイ登録
            SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, mastTen);

            // Within the H2404 to H2604 range, a 6327 record sets the sequence to 21.
            rec1 = SBL_SEARCH_1_BY_LC(rec, 6327, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2404_START_DATE, HokenDefined.H2604_START_DATE));
            HOKEN_IF(HOKEN_EXIST(rec1));
            SET_HOKEN_SEQ3(rec, 21);
            HOKEN_END_IF();
            HOKEN_END_IF();

            // Passes ten, which was set before the cm_H14Tokutei reductions, rather than mastTen.
            HOKEN_IF(cm_Gaihaku(rec, logic, HO_FLAG(), ten) == false);
            cm_ChouJyuushou_JyunChouJyushou_Kasan(rec, logic, HO_FLAG());
            cm_ShouniRyouyouKankyoTokubetu_Kasan(rec, logic, HO_FLAG());

            // From H2204_START_DATE on, cm_JidouShisyunkiSeisinka_Kasan applies only to 18043;
            // before that date it applies only to 4098. 4720 gets it in neither case.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2204_START_DATE, HokenDefined.KEISAN_END_DATE));
            HOKEN_IF(logic == 18043);
            cm_JidouShisyunkiSeisinka_Kasan(rec, logic, HO_FLAG());
            HOKEN_END_IF();
            HOKEN_ELSE();
            HOKEN_IF(logic == 4098);
            cm_JidouShisyunkiSeisinka_Kasan(rec, logic, HO_FLAG());
            HOKEN_END_IF();
            HOKEN_END_IF();
            cm_RinShouKenshuu_Kasan(rec, logic, HO_FLAG());
            cm_Ritou_Kasan(rec, logic, HO_FLAG());
            HOKEN_END_IF();

            // These add-ons come after the cm_Gaihaku block closes, so they depend only on the age
            // guard and not on cm_Gaihaku.
            cm_EiyouKanriJisshi_kasan(rec, logic, HO_FLAG());
            cm_IryouAnzzenTaisakuJisshi_kasan(rec, logic, HO_FLAG());
            cm_JyokusouKanjaKanri_kasan(rec, logic, HO_FLAG());
            cm_JyokusouHiRiskKanjaCare_kasan(rec, logic, HO_FLAG());
            cm_ChouKyuseikiNousocchuu_Kasan(rec, logic, HO_FLAG());
            cm_IshiJimuSagyouHojoTaisei_Kasan(rec, logic, HO_FLAG());
            cm_KyukyuHansouShoukai_Kasan(rec, logic, HO_FLAG());
            // 4720 is left out of cm_KyukyuHansouUkeire_Kasan, and the two calls after it run for
            // 18043 alone.
            HOKEN_IF(logic == 4098 || logic == 18043);
            cm_KyukyuHansouUkeire_Kasan(rec, logic, HO_FLAG());
            HOKEN_END_IF();
            HOKEN_IF(logic == 18043);
            cm_KyoudoKoudouShougai_Kasan(rec, logic, HO_FLAG());
            cm_SesshokuShougai_Kasan(rec, logic, HO_FLAG());
            HOKEN_END_IF();
            cm_NiruiKansenshouKanjaRyouyou_Kasan_new(rec, logic, HO_FLAG());

            // Age at or above the limit gives HO_MUKOU.
            HOKEN_ELSE();
            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }
    }
}
