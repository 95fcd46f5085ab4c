/*
 * Computes logic 0-18199 only when a 6314 record exists and the day count hakujitsu from
 * COUNT_NYUIN_KIKAN_NISUU is 60 or less; otherwise the logic is set to HO_MUKOU. Inside that
 * guard, the master points are picked by location according to hakujitsu, reduced in a fixed order
 * and registered with SBL_SANTEI_CK. Date-dependent add-ons then follow while cm_Gaihaku returns
 * false.
 */
using System;
using SBLBase;

namespace SBLogic
{
	[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
	[global::System.Runtime.InteropServices.AutomationProxy(false)]
	public class SBL18199HP_JALTAZO202406 : SBLBaseHP_JALTAZO202406, ISBLogicHP
	{
		private String[] MyLogic = { "0-18199" };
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
            Int32 rec1 = -1;
            Int32 ten, mastTen;
            Int32 count = 0;
            Int32 keikaDate = 0;
            Int32 hakujitsu = 0;

			COUNT_NYUIN_KIKAN_NISUU(out count, out keikaDate, out hakujitsu);
            // Each HOKEN_IF below is closed by its own HOKEN_END_IF, nested like braces. This
            // outer one pairs with the HOKEN_ELSE near the end, which sets HO_MUKOU.
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6314, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) && !(hakujitsu > 60));
            // Location 2 from 41 days on, location 1 before that: hakujitsu 45 gives 2, 30 gives
            // 1, and 61 falls outside the guard above. SET_HOKEN_SEQ3 receives the same number.
            if (hakujitsu >= 41)
            {
                mastTen = (Int32)GETTEN_LOC(rec, 2, MASTER_TEN(rec));
                SET_HOKEN_SEQ3(rec, 2);
            }
            else
            {
                mastTen = (Int32)GETTEN_LOC(rec, 1, MASTER_TEN(rec));
                SET_HOKEN_SEQ3(rec, 1);
            }
            // ten keeps the points from before SBL_NYUIN_GENGAKU. It takes the reduced value only
            // when GS.SBL_NYUIN_GAIHAKU is 1 and the reduction changed it.
            ten = mastTen;

            SBL_NYUIN_GENGAKU(rec, ref mastTen, HokenDefined.TRUE, HokenDefined.TRUE, HokenDefined.FALSE, HokenDefined.FALSE);
            HOKEN_IF(HokenDefined.GS.SBL_NYUIN_GAIHAKU == 1 && ten != mastTen);
            SET_NUM(ref ten, mastTen);
            HOKEN_END_IF();

            cm_H14TokuteiNyuinGensan(rec, ref mastTen);
            cm_H14TokuteiNyuinRyouTouGensan(rec, HO_FLAG(), ref mastTen, mastTen);
            // The last argument here is mastTen itself, already changed by the two reductions
            // above, not the earlier ten.
            H30_NYUUIN_GENSAN(rec, HO_FLAG(), ref mastTen, mastTen);

            SET_ALGO_HOKEN_LOC(GET_HOKEN_REC(rec));

            // サンテイ登録
            SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, mastTen);

            // Within the H2404 to H2604 range, a 6327 record overrides the sequence set above with
            // 21.
            rec1 = SBL_SEARCH_1_BY_LC(rec, 6327, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2404_START_DATE, HokenDefined.H2604_START_DATE));
            HOKEN_IF(HOKEN_EXIST(rec1));
            SET_HOKEN_SEQ3(rec, 21);
            HOKEN_END_IF();
            HOKEN_END_IF();

            HOKEN_IF(cm_Gaihaku(rec, logic, HO_FLAG(), mastTen) == false);
            // From H2604_START_DATE on, only three add-ons apply. Before that date, the HOKEN_ELSE
            // branch applies the same three plus three more.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE));
            cm_RinShouKenshuu_Kasan(rec, logic, HO_FLAG());
            cm_Ritou_Kasan(rec, logic, HO_FLAG());
            cm_IryouAnzzenTaisakuJisshi_kasan(rec, logic, HO_FLAG());
            HOKEN_ELSE();
            cm_RinShouKenshuu_Kasan(rec, logic, HO_FLAG());
            cm_Ritou_Kasan(rec, logic, HO_FLAG());
            cm_IryouAnzzenTaisakuJisshi_kasan(rec, logic, HO_FLAG());
            cm_IshiJimuSagyouHojoTaisei_Kasan(rec, logic, HO_FLAG());
            cm_KoukiSougouHyouka_Kasan(rec, logic, HO_FLAG());
            cm_NiruiKansenshouKanjaRyouyou_Kasan_new(rec, logic, HO_FLAG());
            HOKEN_END_IF();
            HOKEN_END_IF();
            HOKEN_ELSE();
            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }
    }
}
