using System;

using SailBoatLib;

namespace SBLBase
{
	/// <summary>
	/// 計算業務で使用する定数 (rules SBL1000-SBL1999).
	/// </summary>
	public abstract partial class HokenDefined
	{
		/// <summary>
		/// 検索条件なし: the value the search macros take in an unused slot (SBL_SEARCH_1_BY_LC(rec, 6131, 6, C_NUL, ...)).
		/// </summary>
		public static readonly int C_NUL = 0;

		/// <summary>
		/// 保険情報の項目: レセプトの保険 / 割合計算後の合計点数 (GET_NUM_HOKEN).
		/// </summary>
		public static readonly hokenLab HLreceInsurance = hokenLab.HOKENLAB_HOKENNUM;
		public static readonly hokenLab HLgTenAfterWari = hokenLab.HL_TEN;

		/// <summary>
		/// 保険情報の項目番号 (SET_NUM_HOKEN): 算定区分と請求区分の設定先. SBL1832HP_JALTAZO201804 writes the same
		/// two items as 29 and 65.
		/// </summary>
		public enum hok90m
		{
			GMSET = 29,
			SANTEI_KUBUN = 65,
		}

		/// <summary>
		/// 検査のまるめ区分 (SBL_COUNT_SUM_LC_MARUME): KENSA_MARUME2 の時 6、それ以外 5.
		/// </summary>
		public enum E_GP
		{
			KENSA2 = 5,
			KENSA3 = 6,
		}

		/// <summary>
		/// ロジック番号.
		/// </summary>
		public const uint L1079 = 1079;		// リハビリテーション充実加算
		public const uint L1080 = 1080;		// 心大血管疾患（発症後１８０日以内）リハビリテーション料

		#region 点数
		/// <summary>
		/// 自動縫合器加算 / 自動吻合器加算.
		/// </summary>
		public static int TEN_JIDOUHOUGOU_KI2500()
		{
			return get_ten(2500);
		}
		public static int TEN_JIDOUHOUGOU_KI5500()
		{
			return get_ten(5500);
		}
		/// <summary>
		/// 分娩監視装置による諸検査 (1時間以内 / 1時間30分以内 / 1時間30分超).
		/// </summary>
		public static int TEN_BUNBEN_KANSI1()
		{
			return get_ten(510);
		}
		public static int TEN_BUNBEN_KANSI2()
		{
			return get_ten(700);
		}
		public static int TEN_BUNBEN_KANSI3()
		{
			return get_ten(890);
		}
		/// <summary>
		/// 呼吸心拍監視 (1時間につき / 3時間超 7日以内 1日につき).
		/// </summary>
		public static int TEN_KOKYUSINPAKU1()
		{
			return get_ten(50);
		}
		public static int TEN_KOKYUSINPAKU2()
		{
			return get_ten(150);
		}
		/// <summary>
		/// 観血的動脈圧測定 (1時間以内 / 1時間超 1日につき).
		/// </summary>
		public static int TEN_DOUMYAKU_ATSU1()
		{
			return get_ten(130);
		}
		public static int TEN_DOUMYAKU_ATSU2()
		{
			return get_ten(260);
		}
		/// <summary>
		/// デジタル撮影 (単純 / 特殊 / 造影剤使用 / 乳房).
		/// </summary>
		public static int TEN_DIGITAL_TANJYUN()
		{
			return get_ten(68);
		}
		public static int TEN_DIGITAL_TOKUSHU()
		{
			return get_ten(270);
		}
		public static int TEN_DIGITAL_ZOUEI()
		{
			return get_ten(226);
		}
		public static int TEN_DIGITAL_NYUUBOU()
		{
			return get_ten(202);
		}
		/// <summary>
		/// 写真診断 単純撮影 (その他).
		/// </summary>
		public static int TEN_TANJUNSINDAN2()
		{
			return get_ten(43);
		}
		/// <summary>
		/// 脳脊髄腔造影剤使用撮影加算.
		/// </summary>
		public static int TEN_NOSITUKASAN()
		{
			return get_ten(148);
		}
		/// <summary>
		/// 人工呼吸 (30分まで / 5時間超 1日につき / 30分又はその端数を増すごとに).
		/// </summary>
		public static int TEN_JINKOKOKYU_STA()
		{
			return get_ten(242);
		}
		public static int TEN_JINKOKOKYU_TIME()
		{
			return get_ten(819);
		}
		public static int TEN_JINKOKOKYU_ADD()
		{
			return get_ten(50);
		}
		/// <summary>
		/// 非開胸的心マッサージ (30分まで).
		/// </summary>
		public static int TEN_HIKAIKYO_MASSAGE()
		{
			return get_ten(250);
		}
		/// <summary>
		/// 入院精神療法（Ⅱ） (入院日から6月以内 / 6月超).
		/// </summary>
		public static int TEN_NYUIN_SEISIN1()
		{
			return get_ten(150);
		}
		public static int TEN_NYUIN_SEISIN2()
		{
			return get_ten(80);
		}
		/// <summary>
		/// 輸血 (自家採血輸血 200mLごと / 保存血液輸血 200mLごと / 血液照射).
		/// </summary>
		public static int TEN_JIKASAIKETSU_YUKETSU()
		{
			return get_ten(750);
		}
		public static int TEN_HOZONKETSU_YUKETSU()
		{
			return get_ten(450);
		}
		public static int TEN_KETUEKI_SHOSHA()
		{
			return get_ten(110);
		}
		/// <summary>
		/// 心臓カテーテル法による諸検査 (新生児加算 / 3歳未満の乳幼児加算).
		/// </summary>
		public static int TEN_KEN_KATESHIN()
		{
			return get_ten(10800);
		}
		public static int TEN_KEN_KATEYOU()
		{
			return get_ten(3600);
		}
		/// <summary>
		/// 脊椎麻酔 2時間超 30分又はその端数を増すごとに.
		/// </summary>
		public static int TEN_SEKIZUIMASUI_KASAN()
		{
			return get_ten(128);
		}
		/// <summary>
		/// 救命救急入院料 (1, 2: 3日以内 / 4日以上7日以内 / 8日以上14日以内;
		/// 3 広範囲熱傷 8日以上60日以内; 4 広範囲熱傷 15日以上60日以内).
		/// </summary>
		public static int TEN_NYU_KYUMEI_KYU1_1_3()
		{
			return get_ten(7688);
		}
		public static int TEN_NYU_KYUMEI_KYU1_4_7()
		{
			return get_ten(6763);
		}
		public static int TEN_NYU_KYUMEI_KYU1_8_14()
		{
			return get_ten(5478);
		}
		public static int TEN_NYU_KYUMEI_KYU2_1_3()
		{
			return get_ten(9188);
		}
		public static int TEN_NYU_KYUMEI_KYU2_4_7()
		{
			return get_ten(8128);
		}
		public static int TEN_NYU_KYUMEI_KYU2_8_14()
		{
			return get_ten(6878);
		}
		public static int TEN_NYU_KYUMEI_KYU3_8_60()
		{
			return get_ten(8356);
		}
		public static int TEN_NYU_KYUMEI_KYU4_15_60()
		{
			return get_ten(8356);
		}
		#endregion
	}
}
