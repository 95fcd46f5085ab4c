using System;

using SailBoatLib;

namespace SBLBase
{
	/// <summary>
	/// 計算業務で使用する定数
	/// </summary>
	public abstract partial class HokenDefined
	{
		// 計算業務で使用する定数（ロジック SBL1000～SBL1999 が使うもの）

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

		// 計算業務で使用する定数（SBL134HP・SBL4337HP・SBL1510HP など他の範囲に入らないロジックで使うもの）.
		// どのファイルにも値の無い定数は、同じ番号の並びの空きから選んだ（重ならない値）.

		#region ロジック設定文
		public static readonly string STR_LOGIC_1189 = "0-1189";
		public static readonly string STR_LOGIC_1199 = "0-1199";
		public static readonly string STR_LOGIC_1965 = "0-1965";
		public static readonly string STR_LOGIC_4337 = "0-4337";
		#endregion

		#region 検索単位
		/// <summary>
		/// 検索単位 5 (SBL_SANTEI_CK の unit; ID_4 / ID_6 の並び).
		/// </summary>
		public static readonly int ID_5 = 5;
		/// <summary>
		/// SBL_SANTEI_CK の unit: 月単位 (2). SBL1189HP は過去を「月」で読む.
		/// </summary>
		public static readonly int SBL_SANTEI_DENSU = 2;
		/// <summary>
		/// SBL_SANTEI_CK の unit: そのレセプト (3). SBL1199HP は過去を読まない.
		/// </summary>
		public static readonly int SBL_SANTEI_TOUIN = 3;
		/// <summary>
		/// SBL_SANTEI_CK の回数: 算定可 1 回 (HO_KAUNT と同じ数え方).
		/// </summary>
		public static readonly int HO_KANO = 1;
		#endregion

		#region コメント (SBL_SANTEI_CK の端に渡すもの; CM_ の並びの空き 341 から)
		public const int CM_COP_HM_GAI = 341;
		public const int CM_HM_GAI_TO_HM = 342;
		public const int CM_INSTITUTION = 343;
		public const int CM_INS_TO_IN = 344;
		#endregion

		#region ロジック番号 (SBL_SEARCH_1_BY_LC で探すもの; 16464-16483 の並びの次から)
		/// <summary>SBL1965HP: このロジックの明細があれば算定, 無ければ無効.</summary>
		public const int CM_COP_NYUIN_KANRI = 16484;
		/// <summary>SBL4337HP (心身医学療法): 外来でこの明細があれば 110 点 (心身の明細が 6 点の時を除く), 無ければ 80 点.</summary>
		public const int CM_HOJO_V35BUI = 16485;
		/// <summary>SBL4337HP: 心身の明細 (マスター点数 6 かを見る).</summary>
		public const int CM_CST_SHINSHIN = 16486;
		/// <summary>SBL4337HP: 労災でこの明細があれば DENCD_GAIRAI_TOUSEKI の電算コードにする.</summary>
		public const int CM_RYOUYOU_KANRI_KAISI = 16487;
		#endregion

		#region 心身医学療法 (SBL4337HP)
		/// <summary>
		/// SBL_SEARCH_1_BY_LC の p3, p4: 古いレコードから (TH_FROM_OLDREC) / 入力1 の基準 + 種類
		/// (TH_TO_IPT1_BASE + MG_*). 値はこの版のもの.
		/// </summary>
		public enum thint
		{
			TH_FROM_OLDREC = 1,
			TH_TO_IPT1_BASE = 0x100,
		}
		/// <summary>
		/// 心身 (TH_TO_IPT1_BASE に足す種類).
		/// </summary>
		public static readonly int MG_SINSIN = 1;
		/// <summary>
		/// 労災の外来で付ける電算コードのマスタ枝番 (SETDENCD_LOC, GETTEN_LOC の SEQ): R 1, S 2,
		/// 透析 3 (コードに出てくる順).
		/// </summary>
		public static readonly int DENCD_GAIRAI_R = 1;
		public static readonly int DENCD_GAIRAI_S = 2;
		public static readonly int DENCD_GAIRAI_TOUSEKI = 3;
		/// <summary>
		/// SBL_SANTEI のコメント出力: 出す (1).
		/// </summary>
		public static readonly int COMMENT_ON = 1;
		#endregion

		#region 点数 (マスタに無い時の既定値)
		// 注射 (点滴注射・静脈内注射, 老人保健の表を含む): 改定ごとの点数が手元の点数表に無いので
		// -1 (値不明: マスタの点数を使う), TEN_KANGO_ROUJIN_DEF などの看護料と同じ扱い.
		public static int TEN_CHU_TEN()              { return get_ten(-1); }
		public static int TEN_CHU_JOU()              { return get_ten(-1); }
		public static int TEN_CHU_JOU_YOU()          { return get_ten(-1); }
		public static int TEN_CHU_JOU_ROU()          { return get_ten(-1); }
		public static int TEN_CHU_TEN_GAI_ROU()      { return get_ten(-1); }
		public static int TEN_CHU_TEN_NYU_ROUBYO()   { return get_ten(-1); }
		public static int TEN_CHU_TEN_NYU_ROU1()     { return get_ten(-1); }
		public static int TEN_CHU_TEN_NYU_ROU2()     { return get_ten(-1); }
		#endregion

		#region 向精神薬多剤投与
		/// <summary>
		/// 定数 (tteisuu) の位置から向精神薬多剤投与を見る時の期間 (SBLogic_KouseiChecker). 同じロジックの
		/// 次の版 (005 SBL14895HP_JALTAZO202406) はここに SearchPeriod.CONSIDER_FIS を渡す.
		/// </summary>
		public const SearchPeriod R_MUKOU_MUSHI_TTEISUU = SearchPeriod.CONSIDER_FIS;
		#endregion

		#region 丸め
		/// <summary>
		/// 五捨五超入: 端数が 0.5 以下は切り捨て、0.5 を超えれば切り上げ (薬剤料の点数;
		/// TOUCH_TOUYAKU_RYOU_DECIMAL と同じ丸め). 例 2.5 は 2, 2.51 は 3.
		/// </summary>
		public int R5SHA6NYU(decimal num)
		{
			return (int)Math.Ceiling(num - 0.5m);
		}

		/// <summary>
		/// int に入らない値 (0 で割った NaN や無限大: 取られない分岐でも引数は計算される) は丸めず、
		/// エンジンのマクロ (C) と同じく (int) で変換する.
		/// </summary>
		public int R5SHA6NYU(double num)
		{
			return Math.Abs(num) <= int.MaxValue ? R5SHA6NYU((decimal)num) : (int)num;
		}

		/// <summary>
		/// r45: 四捨五入 (R4SHA5NYU の別名).
		/// </summary>
		public int r45(double num)		{ return R4SHA5NYU(num); }
		public int r45(decimal num)		{ return R4SHA5NYU(num); }

		/// <summary>
		/// SET_NUM の decimal の形.
		/// </summary>
		public void SET_NUM(ref int a, decimal b)	{ if (HO_FLAG()) a = (int)b; }

		/// <summary>
		/// 薬剤料の総点を整数に丸める (TOUCH_TOUYAKU_RYOU_DECIMAL の形: 0 より大きく 1 未満は 1).
		/// </summary>
		public decimal TOUCH_TOUYAKU_RYOU(decimal SUM)	{ return TOUCH_TOUYAKU_RYOU_DECIMAL(SUM); }
		public double TOUCH_TOUYAKU_RYOU(double SUM)	{ return Math.Abs(SUM) <= int.MaxValue ? (double)TOUCH_TOUYAKU_RYOU_DECIMAL((decimal)SUM) : (int)SUM; }
		#endregion
	}
}
