/*
 * Computes logic 0-5388 within a day limit. It returns early unless a 19155 record (searched only
 * from a fixed start value on) or an 18057 record is present. It then scales the master points of
 * the 5388 record by 0.9 or 0.8 when the 6006 check finds a record. The points are registered,
 * with an age-dependent CM_KASAN add-on, only while the day count from COUNT_NYUIN_KIKAN_NISUU
 * stays within checkNisu.
 */
using System;
using SBLBase;

namespace SBLogic
{
	[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
	[global::System.Runtime.InteropServices.AutomationProxy(false)]
	public class SBL5388HP_JALTAZO202406 : SBLBaseHP_JALTAZO202406, ISBLogicHP
	{
		private String[] MyLogic = { "0-5388" };
		private String[] MyReadPast = { };
		private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;
		/// <summary>
		/// Add-on codes passed with CM_KASAN: 169 for ages under 6 and 264 for ages 6 to 14.
		/// </summary>
		private readonly Int32 CM_NYUYOU_KYUKYU = 169;
		private readonly Int32 CM_SHOUNI_KYUKYU = 264;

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
		/// corebonly()は未対応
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
			Int32 oyaReck, ocCheckRec;
			Int32 nyuinTen = 0;
			Int32 kyukyuTen = 0;
			Int32 nyuinhaku = 0;
			Int32 keikaDate = 0;
			Int32 sDateFlag = 0;
			Boolean keigenFlg = false;
			// Default day limit; the 19155 path and the sick-kind check below may replace it.
			Int32 checkNisu = 7;

			if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 20220122, HokenDefined.KEISAN_END_DATE))
			{
				oyaReck = SBL_SEARCH_1_BY_LC(rec, 19155, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
				if (HOKEN_EXIST(oyaReck))
				{
					// id_14 is clamped to 0..90, and the limit becomes 90 minus the clamped value:
					// 30 gives 60, -5 gives 90, and 120 gives 0.
					keikaDate = (Int32)hoken[oyaReck].id_14;
					if (keikaDate < 0) keikaDate = 0;
					if (keikaDate > 90) keikaDate = 90;

					SET_NUM(ref checkNisu, 90 - keikaDate);
					keigenFlg = true;
				}
			}

			// Without the 19155 record or an 18057 record, nothing is computed.
			if ((keigenFlg == false) && HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 18057, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0))) {
				return;
			}

			oyaReck = LOCATE_LC(HokenDefined.R_1SHOHOU, 5388);
			ocCheckRec = CHECK_LC(HokenDefined.R_1SHOHOU, 6006);
			HOKEN_IF(HOKEN_EXIST(ocCheckRec));
			// In this branch only nyuinTen is scaled and kyukyuTen stays 0. A master value of 1000
			// gives 900 here, and 800 in the else branch, which also scales the add-on points by
			// 0.8.
			HOKEN_IF(ROUJIN_HOKEN_REC(rec) || SEIHO_AGE70OVER_REC(rec));
			SET_NUM(ref nyuinTen, MASTER_TEN(oyaReck) * 0.9);
			HOKEN_ELSE();
			SET_NUM(ref nyuinTen, MASTER_TEN(oyaReck) * 0.8);
            SET_NUM(ref kyukyuTen, GETTEN_CODE(HokenDefined.CM_KASAN, CM_NYUYOU_KYUKYU, 0, HokenDefined.TEN_NYUYOU_KYUKYU()) * 0.8);
			HOKEN_END_IF();
			HOKEN_ELSE();
			SET_NUM(ref nyuinTen, MASTER_TEN(oyaReck));
			SET_NUM(ref kyukyuTen, (Double)GETTEN_CODE(HokenDefined.CM_KASAN, CM_NYUYOU_KYUKYU, 0, HokenDefined.TEN_NYUYOU_KYUKYU()));
			HOKEN_END_IF();

			// A match sets the limit to 14, replacing any value set on the 19155 path.
			HOKEN_IF(COUNT_SICK_KIND(0, 8211, 0, (Int32)hoken[rec].comeh_no) > 0 &&
				(hoken[rec].id_3_5 == 1343 || hoken[rec].id_3_5 == 1635));
			SET_NUM(ref checkNisu, 14);
			HOKEN_END_IF();

			if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6515, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
			{
				SET_NUM(ref nyuinTen, GETTEN_LOC(oyaReck, 1, (Single)nyuinTen));
				SET_HOKEN_SEQ3(oyaReck, 1);
			}

			// keikaDate is overwritten here, and only nyuinhaku is compared. With the default
			// limit 7, a count of 8 clears oyaReck, so the registration block below is skipped.
			COUNT_NYUIN_KIKAN_NISUU(out sDateFlag, out keikaDate, out nyuinhaku);
			HOKEN_IF(nyuinhaku > checkNisu);
			SET_NUM(ref oyaReck, HokenDefined.NOT_EXIST);
			HOKEN_END_IF();

			HOKEN_IF(HOKEN_EXIST(oyaReck));
			SANTEI_LOC(5388, oyaReck, nyuinTen, 1);

			// Age 15 or over gets no add-on.
			HOKEN_IF(NENREI(rec) < 6);
            KASAN(HokenDefined.CM_KASAN, CM_NYUYOU_KYUKYU, kyukyuTen);
			HOKEN_ELSE_IF(NENREI(rec) >= 6 && NENREI(rec) < 15);
			KASAN(HokenDefined.CM_KASAN, CM_SHOUNI_KYUKYU, (Double)GETTEN_CODE(HokenDefined.CM_KASAN, CM_SHOUNI_KYUKYU, 0, 0.0));
			HOKEN_END_IF();
			HOKEN_END_IF();
		}

    }
}
