using System;

namespace SBLBase
{
	/// <summary>
	/// 計算業務で使用する定数（ロジック SBL5000 以降・SBL1000 未満・halgo* で使うもの）
	/// </summary>
	public abstract partial class HokenDefined
	{
		#region ロジック番号
		public static readonly int L14031 = 14031;
		public static readonly int L14256 = 14256;
		public static readonly int L14290 = 14290;
		public static readonly int L14789 = 14789;
		public static readonly int L18168 = 18168;
		public static readonly int L18169 = 18169;
		#endregion

		#region 検索単位
		/// <summary>
		/// 検索単位 4 (SBL_SEARCH_* / SBL_SANTEI_CK の period_unit).
		/// </summary>
		public static readonly int ID_4 = 4;
		/// <summary>
		/// 検索単位 6 (SBL_SEARCH_* の period_unit).
		/// </summary>
		public static readonly int ID_6 = 6;
		#endregion

		#region マスタの枝番
		/// <summary>
		/// 処置の乳幼児加算の点数を引くマスタの枝番 (GETTEN_CODE の SEQ). 新生児は 9 (SET_HOKEN_SEQ と同じ)、それ以外は 0.
		/// </summary>
		public enum hoin
		{
			HUKU_MOUSU_NON = 0,
			HUKU_MOUSU_KOUKAN = 9,
		}
		#endregion

		#region 向精神薬
		/// <summary>
		/// 向精神薬の種類ごとのロジック番号 (抗不安薬, 睡眠薬, 抗うつ薬, 抗精神病薬).
		/// </summary>
		public enum KOUSEISHIN_LOGIC_CLASS : uint
		{
			TYUU_ANTI_FUAN = 16712,
			TYUU_SUIMIN = 16713,
			TYUU_ANTI_DEPRESSANT = 16714,
			TYUU_ANTI_PSYCHOTIC = 16715,
			// 外来の処方 (処方ごとの点数内訳を出す結果)
			GAIRAI_6_IM_COUNT = 1510,
		}
		#endregion

		#region 丸め
		/// <summary>
		/// 四捨五入（decimal の値）
		/// </summary>
		public int R4SHA5NYU(decimal num)
		{
			return (int)Math.Round(num, MidpointRounding.AwayFromZero);
		}

		/// <summary>
		/// 四捨五入（整数の値はそのまま）. 整数を渡す呼び出しが double と decimal の間で迷わないように.
		/// </summary>
		public int R4SHA5NYU(long num)
		{
			return (int)num;
		}
		#endregion

		#region 点数（マスタに無いときの既定値）
		/// <summary>
		/// 写真診断 特殊撮影
		/// </summary>
		public static int TEN_TOKUSHUSINDAN()
		{
			return 96;
		}

		/// <summary>
		/// 撮影 特殊撮影（アナログ／デジタル）
		/// </summary>
		public static int TEN_TOKUSHUSATUEI(bool digital)
		{
			return digital ? 270 : 260;
		}

		/// <summary>
		/// 写真診断 乳房撮影
		/// </summary>
		public static int TEN_NYUUBOUSINDAN()
		{
			return 306;
		}

		/// <summary>
		/// 撮影 乳房撮影（アナログ／デジタル）
		/// </summary>
		public static int TEN_NYUUBOUSATUEI(bool digital)
		{
			return digital ? 202 : 192;
		}

		/// <summary>
		/// 労災 外来管理加算
		/// </summary>
		public static int TEN_ROUSAI_GAIRAI_KANNRI()
		{
			return 52;
		}

		/// <summary>
		/// 自己血貯血（液状保存）
		/// </summary>
		public static int TEN_JIKOKETSU_TYOKETSU_TOU()
		{
			return 250;
		}
		#endregion

		/// <summary>
		/// SBL_MUKOU_KO_LC_REIGAI( rec, oya, ko, reigai [, period_unit] ): 範囲の始まり・終わり・オプションは 0.
		/// 期間単位を省くと 0.
		/// </summary>
		protected void SBL_MUKOU_KO_LC_REIGAI(int rec, uint oya_logic, uint ko_logic, uint[] reigai_logic, int period_unit = 0)
		{
			SBL_MUKOU_KO_LC_REIGAI(rec, oya_logic, ko_logic, reigai_logic, period_unit, 0, 0, 0, 0, 0);
		}

		/// <summary>
		/// SBL_MUKOU_KO_LC_LOGIC4B に検索オプションをもう一つ (option2) 足して渡す形.
		/// </summary>
		protected void SBL_MUKOU_KO_LC_LOGIC4B(int rec, LogicPair oya_logic, LogicPair ko_logic, int period_unit, int start, int start_edge, int end, int end_edge, int option, int option2)
		{
			SBL_MUKOU_KO_LC_LOGIC4B(rec, oya_logic, ko_logic, period_unit, start, start_edge, end, end_edge, option | option2);
		}
	}
}
