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
		public static readonly hokenLab HLgTenAfterWari = hokenLab.HOKENLAB_KIJUNTEN;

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
		/// <summary>
		/// 特定集中治療室管理料 (1: 7日以内 / 1: 8日以上14日以内 / 2 広範囲熱傷: 8日以上60日以内).
		/// </summary>
		public static int TEN_TOKUTEISYUCHU_KANRI_1_7()
		{
			return get_ten(9200);
		}
		public static int TEN_TOKUTEISYUCHU_KANRI1_8_14()
		{
			return get_ten(7700);
		}
		public static int TEN_TOKUTEISYUCHU_KANRI2_8_60()
		{
			return get_ten(7890);
		}
		/// <summary>
		/// 皮膚レーザー照射療法 面積加算の限度.
		/// </summary>
		public static int TEN_HIFULAZER_MAX()
		{
			return get_ten(8500);
		}
		/// <summary>
		/// 自己血輸血 凍結保存 200mLごと.
		/// </summary>
		public static int TEN_JIKOKETSU_YUKETSU_TOU()
		{
			return get_ten(1500);
		}
		/// <summary>
		/// 人工腎臓 (入院: 5時間以上 / 4時間以上5時間未満 / 4時間未満), as SBL1833HP notes them.
		/// </summary>
		public static int TEN_JINKOUJIN_NYU_5()
		{
			return get_ten(151);
		}
		public static int TEN_JINKOUJIN_NYU_4_5()
		{
			return get_ten(146);
		}
		public static int TEN_JINKOUJIN_NYU_4()
		{
			return get_ten(141);
		}
		/// <summary>
		/// 値不明: items the schedules at hand no longer show (平成12年3月までの入院医学管理料・看護料・室料・給食、
		/// 老人の注射・検査の項目ほか). get_ten(-1) gives the abnormal value GETTEN_LOC's note asks for, so a missing
		/// master point shows.
		/// </summary>
		public static int TEN_KYUSHOKU_KIJUNKASAN()                     { return get_ten(-1); }
		public static int TEN_NYU_SITURYO()                             { return get_ten(-1); }
		public static int TEN_ROUSAI_SINGUKASAN()                       { return get_ten(-1); }
		public static int TEN_NYU_KYUSHOKU()                            { return get_ten(-1); }
		public static int TEN_NOUHAKENSA1()                             { return get_ten(-1); }
		public static int TEN_NAIBUNPI_FUKA_M()                         { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_JUTEN1()                        { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_JUTEN2()                        { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_JUTEN3()                        { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_JUTEN4()                        { return get_ten(-1); }
		public static int TEN_NYU_KEIKAKU_RKSR()                        { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_KEKKAU1()                       { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_KEKKAU2()                       { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_KEKKAU3()                       { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_KEKKAU4()                       { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_KEKKAU5()                       { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_KEKKAU6()                       { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_KEKKAU7()                       { return get_ten(-1); }
		public static int TEN_SHOCHI_SHOU()                             { return get_ten(-1); }
		public static int TEN_HIESA_MASUI()                             { return get_ten(-1); }
		public static int TEN_HOWADOKANSI_KASAN()                       { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_JUTEN5()                        { return get_ten(-1); }
		public static int TEN_SINRYO_SHOKUARI_ROU()                     { return get_ten(-1); }
		public static int TEN_SINRYO_SHOKUNASI_ROU()                    { return get_ten(-1); }
		public static int TEN_KANGO_KIHON1_ROU_DEF()                    { return get_ten(-1); }
		public static int TEN_NOUHAKENSA2()                             { return get_ten(-1); }
		public static int TEN_DOUMYAKU_ATSU3()                          { return get_ten(-1); }
		public static int TEN_NYU_TOKUTEIKINOU1()                       { return get_ten(-1); }
		public static int TEN_NYU_TOKUTEIKINOU2()                       { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_SEISIN_ROU1()                   { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_SEISIN_ROU2()                   { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_SEISIN_ROU3()                   { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_SEISIN_ROU4()                   { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_SEISIN_ROU5()                   { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_SEISIN_ROU6()                   { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_SEISIN1()                       { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_SEISIN2()                       { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_SEISIN3()                       { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_SEISIN4()                       { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_SEISIN5()                       { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_SEISIN6()                       { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_SEISIN7()                       { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_SEISIN8()                       { return get_ten(-1); }
		public static int TEN_JINKOUJIN_NYUGAI_5()                      { return get_ten(-1); }
		public static int TEN_JINKOUJIN_NYUGAI_4_5()                    { return get_ten(-1); }
		public static int TEN_JINKOUJIN_NYUGAI_4()                      { return get_ten(-1); }
		public static int TEN_JUUDO_DAYCARE11()                         { return get_ten(-1); }
		public static int TEN_JUUDO_DAYCARE12()                         { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_KEKKAU_ROU1()                   { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_KEKKAU_ROU2()                   { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_KEKKAU_ROU3()                   { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_KEKKAU_ROU4()                   { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_KEKKAU_ROU5()                   { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_KEKKAU_ROU6()                   { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_KEKKAU8()                       { return get_ten(-1); }
		public static int TEN_JUUDO_DAYCARE21()                         { return get_ten(-1); }
		public static int TEN_JUUDO_DAYCARE22()                         { return get_ten(-1); }
		public static int TEN_JUUDO_SHUYO1()                            { return get_ten(-1); }
		public static int TEN_JUUDO_SHUYO2()                            { return get_ten(-1); }
		public static int TEN_BYOURI_SHOSHIKI_KEN()                     { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_SIN_ROU1()                      { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_SIN_ROU2()                      { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_SIN_ROU3()                      { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_SIN_ROU4()                      { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_SIN_ROU5()                      { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_SIN_ROU6()                      { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_SIN_ROU7()                      { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_SIN_ROU8()                      { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_SIN_ROU9()                      { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_SIN1()                          { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_SIN2()                          { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_SIN3()                          { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_SIN4()                          { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_SIN5()                          { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_SIN6()                          { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_SIN7()                          { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_SIN8()                          { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_SIN9()                          { return get_ten(-1); }
		public static int TEN_NYU_KYUMEI_KYUKYU1()                      { return get_ten(-1); }
		public static int TEN_NYU_KYUMEI_KYUKYU2()                      { return get_ten(-1); }
		public static int TEN_CHU_TEN_GAIRAI_KAGAKU_RYOUHOUKASAN_YOU()  { return get_ten(-1); }
		public static int TEN_CHU_NOU_YOUJI()                           { return get_ten(-1); }
		public static int TEN_KANGO_ROUJIN_DEF()                        { return get_ten(-1); }
		public static int TEN_KANGO_SONOTA3_DEF()                       { return get_ten(-1); }
		public static int TEN_SINKEIRYUSETUJO()                         { return get_ten(-1); }
		public static int TEN_HIKA_CHU()                                { return get_ten(-1); }
		public static int TEN_HIKA_ROU_CHU()                            { return get_ten(-1); }
		#endregion
	}
}
