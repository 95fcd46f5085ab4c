using System;

using SailBoatLib;

namespace SBLBase
{
	/// <summary>
	/// 計算業務で使用する定数（SBL134HP・SBL4337HP・SBL1510HP など他の範囲に入らないロジックで使うもの）.
	/// どのファイルにも値の無い定数は、同じ番号の並びの空きから選んだ（重ならない値）.
	/// </summary>
	public abstract partial class HokenDefined
	{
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
		// -1 (値不明: マスタの点数を使う), HokenDefined.Rules1000.cs の看護料と同じ扱い.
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
		/// 薬剤料の総点を整数に丸める (TOUCH_TOUYAKU_RYOU_DECIMAL の形: 0 より大きく 1 未満は 1).
		/// </summary>
		/// <summary>
		/// SET_NUM の decimal の形.
		/// </summary>
		public void SET_NUM(ref int a, decimal b)	{ if (HO_FLAG()) a = (int)b; }

		public decimal TOUCH_TOUYAKU_RYOU(decimal SUM)	{ return TOUCH_TOUYAKU_RYOU_DECIMAL(SUM); }
		public double TOUCH_TOUYAKU_RYOU(double SUM)	{ return Math.Abs(SUM) <= int.MaxValue ? (double)TOUCH_TOUYAKU_RYOU_DECIMAL((decimal)SUM) : (int)SUM; }
		#endregion
	}
}
