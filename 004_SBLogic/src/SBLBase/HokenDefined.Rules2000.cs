using System;

namespace SBLBase
{
	/// <summary>
	/// 計算業務で使用する定数（ロジック SBL2000～SBL4999 が使うもの）
	/// </summary>
	public abstract partial class HokenDefined
	{
		#region ロジック番号
		public static readonly string STR_LOGIC_2174 = "0-2174";
		public static readonly string STR_LOGIC_2175 = "0-2175";
		public static readonly string STR_LOGIC_2776 = "0-2776";
		public static readonly string STR_LOGIC_2777 = "0-2777";
		public static readonly string STR_LOGIC_4326 = "0-4326";
		public static readonly string STR_LOGIC_4897 = "0-4897";

		public static readonly uint H1405_LOGIC = 1405;
		public static readonly uint H1416_LOGIC = 1416;
		public static readonly uint H4007_LOGIC = 4007;
		public static readonly uint H4932_LOGIC = 4932;
		public static readonly uint H5895_LOGIC = 5895;
		public static readonly uint H14928_LOGIC = 14928;
		public static readonly uint H18050_LOGIC = 18050;
		public static readonly uint H18131_LOGIC = 18131;
		public static readonly uint H18132_LOGIC = 18132;
		public static readonly uint H18133_LOGIC = 18133;
		public static readonly uint H18134_LOGIC = 18134;
		public static readonly uint H18135_LOGIC = 18135;
		#endregion

		/// <summary>
		/// 全レセプト検索（18290 の検索はどこも検索単位 8 で行う）
		/// </summary>
		public static readonly int LC_RECEIPTS_RANK_SB = 8;

		#region 点数
		/// <summary>
		/// 写真診断 単純撮影 頭部、胸部、腹部又は脊椎
		/// </summary>
		public static int TEN_TANJUNSINDAN1()
		{
			return 85;
		}
		/// <summary>
		/// 療養環境加算（1日につき）
		/// </summary>
		public static int TEN_RYOUYOU_KANKYO()
		{
			return 25;
		}
		/// <summary>
		/// 老人 入院医療 14日超（113-1126-4066-0-240）
		/// </summary>
		public static int TEN_SINRYO_ROU_IRYO3()
		{
			return 240;
		}
		/// <summary>
		/// 入院生活技能訓練療法 1 入院の日から起算して6月以内 / 2 6月超
		/// </summary>
		public static int TEN_NYUIN_SEIKATSU1()
		{
			return 100;
		}
		public static int TEN_NYUIN_SEIKATSU2()
		{
			return 75;
		}
		/// <summary>
		/// 一般病棟入院基本料 入院期間加算 14日以内
		/// </summary>
		public static int TEN_NYUIN_ITSUPAN_KIKAN_14()
		{
			return get_ten(-1, -1, -1, -1, -1, -1, -1, -1, -1, -1, 428, -1, -1, 450);
		}
		/// <summary>
		/// 特定機能病院入院基本料（精神病棟）入院期間加算
		/// </summary>
		public static int TEN_TOKUTEI_SEISHIN_KIKAN_1_14()
		{
			return 505;
		}
		public static int TEN_TOKUTEI_SEISHIN_KIKAN_15_30()
		{
			return 250;
		}
		public static int TEN_TOKUTEI_SEISHIN_KIKAN_31_90()
		{
			return 125;
		}
		public static int TEN_TOKUTEI_SEISHIN_KIKAN_91_180()
		{
			return 30;
		}
		public static int TEN_TOKUTEI_SEISHIN_KIKAN_181_1Y()
		{
			return 15;
		}
		/// <summary>
		/// 訪問介護 身体介護 30分未満 / 1時間30分以上 30分を増すごとに（平成12年4月の単位数）
		/// </summary>
		public static int TEN_SHINTAI_KAIGO1()
		{
			return 210;
		}
		public static int TEN_SHINTAI_KAIGO_ADD()
		{
			return 219;
		}
		/// <summary>
		/// 訪問介護 家事援助 30分以上1時間未満 / 1時間以上1時間30分未満 / 30分を増すごとに（平成12年4月の単位数）
		/// </summary>
		public static int TEN_KAJI_ENJYO1()
		{
			return 153;
		}
		public static int TEN_KAJI_ENJYO2()
		{
			return 222;
		}
		public static int TEN_KAJI_ENJYO_ADD()
		{
			return 83;
		}
		/// <summary>
		/// 訪問介護 複合型 30分以上1時間未満 / 1時間以上1時間30分未満 / 30分を増すごとに（平成12年4月の単位数）
		/// （家事援助の増分は TEN_KAJI_ENJYO_ADD と同じ）
		/// </summary>
		public static int TEN_FUKUGOU_KAIGO1()
		{
			return 278;
		}
		public static int TEN_FUKUGOU_KAIGO2()
		{
			return 403;
		}
		public static int TEN_FUKUGOU_KAIGO_ADD()
		{
			return 151;
		}
		public static int TEN_FUKUGOU_KAJI_ADD()
		{
			return TEN_KAJI_ENJYO_ADD();
		}

		// 平成12年3月で無くなった看護料・入院医学管理料と、点数の読み取れない項目 (値不明): -1
		// (GETTEN の既定値は異常値にしておく、の約束に従う).
		public static int TEN_KANGO_2_1_1()                       { return get_ten(-1); }
		public static int TEN_KANGO_2_1_1_R()                     { return get_ten(-1); }
		public static int TEN_KANGO_2_1_1_K()                     { return get_ten(-1); }
		public static int TEN_KANGO_2_1_2()                       { return get_ten(-1); }
		public static int TEN_KANGO_2_1_2_R()                     { return get_ten(-1); }
		public static int TEN_KANGO_2_1_2_K()                     { return get_ten(-1); }
		public static int TEN_KANGO_2_1_A()                       { return get_ten(-1); }
		public static int TEN_KANGO_2_1_B()                       { return get_ten(-1); }
		public static int TEN_KANGO_25_1_1()                      { return get_ten(-1); }
		public static int TEN_KANGO_25_1_1_R()                    { return get_ten(-1); }
		public static int TEN_KANGO_25_1_1_K()                    { return get_ten(-1); }
		public static int TEN_KANGO_25_1_2()                      { return get_ten(-1); }
		public static int TEN_KANGO_25_1_2_R()                    { return get_ten(-1); }
		public static int TEN_KANGO_25_1_2_K()                    { return get_ten(-1); }
		public static int TEN_KANGO_25_1_A()                      { return get_ten(-1); }
		public static int TEN_KANGO_25_1_B()                      { return get_ten(-1); }
		public static int TEN_KANGO_3_1_1()                       { return get_ten(-1); }
		public static int TEN_KANGO_3_1_1_R()                     { return get_ten(-1); }
		public static int TEN_KANGO_3_1_1_K()                     { return get_ten(-1); }
		public static int TEN_KANGO_3_1_2()                       { return get_ten(-1); }
		public static int TEN_KANGO_3_1_2_R()                     { return get_ten(-1); }
		public static int TEN_KANGO_3_1_2_K()                     { return get_ten(-1); }
		public static int TEN_KANGO_3_1_A()                       { return get_ten(-1); }
		public static int TEN_KANGO_3_1_B()                       { return get_ten(-1); }
		public static int TEN_KANGO_35_1_1()                      { return get_ten(-1); }
		public static int TEN_KANGO_35_1_1_R()                    { return get_ten(-1); }
		public static int TEN_KANGO_35_1_1_K()                    { return get_ten(-1); }
		public static int TEN_KANGO_35_1_2()                      { return get_ten(-1); }
		public static int TEN_KANGO_35_1_2_R()                    { return get_ten(-1); }
		public static int TEN_KANGO_35_1_2_K()                    { return get_ten(-1); }
		public static int TEN_KANGO_35_1_A()                      { return get_ten(-1); }
		public static int TEN_KANGO_35_1_B()                      { return get_ten(-1); }
		public static int TEN_KANGO_4_1()                         { return get_ten(-1); }
		public static int TEN_KANGO_4_1_R()                       { return get_ten(-1); }
		public static int TEN_KANGO_4_1_K()                       { return get_ten(-1); }
		public static int TEN_KANGO_4_1_A()                       { return get_ten(-1); }
		public static int TEN_KANGO_4_1_B()                       { return get_ten(-1); }
		public static int TEN_KANGO_5_1()                         { return get_ten(-1); }
		public static int TEN_KANGO_5_1_K()                       { return get_ten(-1); }
		public static int TEN_KANGO_5_1_A()                       { return get_ten(-1); }
		public static int TEN_KANGO_5_1_B()                       { return get_ten(-1); }
		public static int TEN_KANGO_6_1()                         { return get_ten(-1); }
		public static int TEN_KANGO_6_1_K()                       { return get_ten(-1); }
		public static int TEN_KANGO_6_1_A()                       { return get_ten(-1); }
		public static int TEN_KANGO_6_1_B()                       { return get_ten(-1); }
		public static int TEN_KANGOHOJO_3_1()                     { return get_ten(-1); }
		public static int TEN_KANGOHOJO_4_1()                     { return get_ten(-1); }
		public static int TEN_KANGOHOJO_5_1()                     { return get_ten(-1); }
		public static int TEN_KANGOHOJO_6_1()                     { return get_ten(-1); }
		public static int TEN_KANGOHOJO_8_1()                     { return get_ten(-1); }
		public static int TEN_KANGOHOJO_10_1()                    { return get_ten(-1); }
		public static int TEN_KANGOHOJO_13_1()                    { return get_ten(-1); }
		public static int TEN_KANGOHOJO_15_1()                    { return get_ten(-1); }
		public static int TEN_KANGO_KIHON1()                      { return get_ten(-1); }
		public static int TEN_KANGO_KIHON2()                      { return get_ten(-1); }
		public static int TEN_KANGO_RYOYO1_1_1()                  { return get_ten(-1); }
		public static int TEN_KANGO_RYOYO1_1_2()                  { return get_ten(-1); }
		public static int TEN_KANGO_RYOYO1_2_1()                  { return get_ten(-1); }
		public static int TEN_KANGO_RYOYO1_2_2()                  { return get_ten(-1); }
		public static int TEN_KANGO_RYOYO1_3_1()                  { return get_ten(-1); }
		public static int TEN_KANGO_RYOYO1_3_2()                  { return get_ten(-1); }
		public static int TEN_KANGO_RYOYO2_1()                    { return get_ten(-1); }
		public static int TEN_KANGO_RYOYO2_2()                    { return get_ten(-1); }
		public static int TEN_KANGO_RYOYO_TOKU()                  { return get_ten(-1); }
		public static int TEN_KANGO_KEKKAKU_SEISIN()              { return get_ten(-1); }
		public static int TEN_KANGO_ROUBYOTO_KIHON1()             { return get_ten(-1); }
		public static int TEN_KANGO_ROUBYOTO_KIHON2()             { return get_ten(-1); }
		public static int TEN_KANGO_ROUBYOTO_KIHON3()             { return get_ten(-1); }
		public static int TEN_KANGO_ROUBYOTO_TOKUREI()            { return get_ten(-1); }
		public static int TEN_KANGO_SONOTA1()                     { return get_ten(-1); }
		public static int TEN_KANGO_SONOTA2()                     { return get_ten(-1); }
		public static int TEN_KANGO_SONOTA3()                     { return get_ten(-1); }
		public static int TEN_KANGO_RYOYOSONOTA1()                { return get_ten(-1); }
		public static int TEN_KANGO_RYOYOSONOTA2()                { return get_ten(-1); }
		public static int TEN_KANGO_RYOYOSONOTA3()                { return get_ten(-1); }
		public static int TEN_KANGO_KEKKAKU_SONOTA1()             { return get_ten(-1); }
		public static int TEN_KANGO_KEKKAKU_SONOTA2()             { return get_ten(-1); }
		public static int TEN_KANGO_KEKKAKU_SONOTA3()             { return get_ten(-1); }
		public static int TEN_KANGO_ROUJINBYOIN()                 { return get_ten(-1); }
		public static int TEN_KANGO_ROU_SONOTA1()                 { return get_ten(-1); }
		public static int TEN_KANGO_ROU_SONOTA2()                 { return get_ten(-1); }
		public static int TEN_KANGO_ROU_SONOTA3()                 { return get_ten(-1); }
		public static int TEN_KANGO_ROU_SONOTA4()                 { return get_ten(-1); }
		public static int TEN_KANGO_ROU_SONOTA5()                 { return get_ten(-1); }
		public static int TEN_KANGO_ROU_SONOTA6()                 { return get_ten(-1); }
		public static int TEN_KANGO_ROU_SONOTA7()                 { return get_ten(-1); }
		public static int TEN_KANGO_ROU_SONOTA8()                 { return get_ten(-1); }
		public static int TEN_KANGO_ROU_SONOTA9()                 { return get_ten(-1); }
		public static int TEN_KANGO_ROU_SONOTA10()                { return get_ten(-1); }
		public static int TEN_KANGO_ROU_SONOTA11()                { return get_ten(-1); }
		public static int TEN_KANGO_ROU_SONOTA12()                { return get_ten(-1); }
		public static int TEN_KANGO_ROU_SONOTA13()                { return get_ten(-1); }
		public static int TEN_KANGO_ROU_SONOTA14()                { return get_ten(-1); }
		public static int TEN_KANGO_ROU_SONOTA15()                { return get_ten(-1); }
		public static int TEN_KANGO_ROU_SONOTA16()                { return get_ten(-1); }
		public static int TEN_KANGO_IKO_KASAN()                   { return get_ten(-1); }
		public static int TEN_KANGO_2TOKUBETUKAIGO_JIKAN2()       { return get_ten(-1); }
		public static int TEN_KANGO_2TOKUBETUKAIGO_JIKAN()        { return get_ten(-1); }
		public static int TEN_KANGO_3TOKUBETUKAIGO_JIKAN2()       { return get_ten(-1); }
		public static int TEN_KANGO_3TOKUBETUKAIGO_JIKAN()        { return get_ten(-1); }
		public static int TEN_KANGO_SINRYO1_1()                   { return get_ten(-1); }
		public static int TEN_KANGO_SINRYO1_2()                   { return get_ten(-1); }
		public static int TEN_KANGO_SINRYO1_3()                   { return get_ten(-1); }
		public static int TEN_KANGO_SINRYO1_4()                   { return get_ten(-1); }
		public static int TEN_KANGO_SINRYO2_1()                   { return get_ten(-1); }
		public static int TEN_KANGO_SINRYO2_2()                   { return get_ten(-1); }
		public static int TEN_KANGO_SINRYO2_3()                   { return get_ten(-1); }
		public static int TEN_KANGO_SINRYO2_4()                   { return get_ten(-1); }
		public static int TEN_KANGO_SINRYO3_1_1()                 { return get_ten(-1); }
		public static int TEN_KANGO_SINRYO3_1_2()                 { return get_ten(-1); }
		public static int TEN_KANGO_SINRYO3_1_3()                 { return get_ten(-1); }
		public static int TEN_KANGO_SINRYO3_1_4()                 { return get_ten(-1); }
		public static int TEN_KANGO_SINRYO3_2_1()                 { return get_ten(-1); }
		public static int TEN_KANGO_SINRYO3_2_2()                 { return get_ten(-1); }
		public static int TEN_NYUIN_YOU1()                        { return get_ten(-1); }
		public static int TEN_KANGO_2_1SIN()                      { return get_ten(-1); }
		public static int TEN_KANGO_25_1SIN()                     { return get_ten(-1); }
		public static int TEN_KANGO_3_1SIN()                      { return get_ten(-1); }
		public static int TEN_KANGO_35_1SIN()                     { return get_ten(-1); }
		public static int TEN_KANGO_4_1SIN()                      { return get_ten(-1); }
		public static int TEN_KANGO_TOKUBETU_JIKAN1()             { return get_ten(-1); }
		public static int TEN_KANGO_TOKUBETU_JIKAN2()             { return get_ten(-1); }
		public static int TEN_KANGO_TOKUBETU_JIKAN3()             { return get_ten(-1); }
		public static int TEN_KANGO_TOKUBETU_JIKAN4()             { return get_ten(-1); }
		public static int TEN_SINRYO_ROU_IRYO2()                  { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_BYO_ROU1_20()             { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_BYO_ROU1_30()             { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_BYO_ROU2_30()             { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_BYO_ROU3_30()             { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_BYO_ROU4_30()             { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_BYO_ROU5_30()             { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_BYO1_20()                 { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_BYO1_30()                 { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_BYO2_30()                 { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_BYO3_30()                 { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_BYO4_30()                 { return get_ten(-1); }
		public static int TEN_NYU_IGAKU_BYO5_30()                 { return get_ten(-1); }
		public static int TEN_SINKEIRYUSETUJO2()                  { return get_ten(-1); }
		public static int TEN_ROU_DAYKEA2_2()                     { return get_ten(-1); }
		public static int TEN_ROU_DAYKEA2_1()                     { return get_ten(-1); }
		public static int TEN_NYU_YUSHOU_FUKUSUUHAICHI_KASAN()    { return get_ten(-1); }
		#endregion
	}
}
