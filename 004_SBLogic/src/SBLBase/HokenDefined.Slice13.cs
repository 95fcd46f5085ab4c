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
		/// 訪問介護 身体介護 30分未満 / 1時間30分以上 30分を増すごとに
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
		/// 訪問介護 家事援助 30分以上1時間未満 / 1時間以上1時間30分未満 / 30分を増すごとに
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
		/// 訪問介護 複合型 30分以上1時間未満 / 1時間以上1時間30分未満 / 30分を増すごとに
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
		#endregion
	}
}
