using System;

namespace SBLBase
{
	/// <summary>
	/// 計算業務で使用する定数（005 SBLogic_HP202404 のロジックと基礎クラスで使うもの）
	/// </summary>
	public abstract partial class HokenDefined
	{
		#region 年
		/// <summary>
		/// hoken[].year は 1900 年からの年数 (re_cvisit / IsKikannaiDay と同じ).
		/// </summary>
		public static readonly int YEAR1900 = 1900;
		#endregion

		#region アクションロジック（LogicPair の下位16ビット）
		/// <summary>
		/// 向精神薬の種類: ロ 抗不安薬, ハ 睡眠薬, ニ 抗うつ薬, ホ 抗精神病薬.
		/// SBL134ErrCheck_JALTAZO201804 が種類ごとに照らす targetLogics と同じ番号.
		/// </summary>
		public const int ACTION_KOUSEISHIN_YAKUZAI_RO = 16712;
		public const int ACTION_KOUSEISHIN_YAKUZAI_HA = 16713;
		public const int ACTION_KOUSEISHIN_YAKUZAI_NI = 16714;
		public const int ACTION_KOUSEISHIN_YAKUZAI_HO = 16715;

		/// <summary>
		/// 二類感染症患者療養環境特別加算のベースコード (cm_NiruiKansenshouKanjaRyouyou_Kasan の BCode).
		/// </summary>
		public const int ACTION_LC_NIRUI_KANSEN_START = 5527;

		/// <summary>
		/// 選定療養（長期収載品）: 対象 16464, 医療上必要の自動コメント 16465-16468, 温存 16469 の並び.
		/// </summary>
		public const int ACTION_LC_SENTEIRYOUYOU = 16464;
		public const int ACTION_LC_SENTEIRYOUYOU_375COMMENT = 16470;
		public const int ACTION_SENTEIRYOUYOU_END = 16471;
		public const int ACTION_CHECK_MESSAGE_GAIRAI_TAISHOJOUHOU = 16472;

		/// <summary>
		/// 投薬時・調剤時の薬剤 (向精神薬多剤投与で数える薬剤の印).
		/// </summary>
		public const int ACTION_LC_TOUYAKUJIHI = 16473;
		public const int ACTION_LC_TYOUZAIJIHI = 16474;

		/// <summary>
		/// 強制算定の対象 (IsKyouseiSanteiTaisho).
		/// </summary>
		public const int ACTION_LC_TOUYAKU_TAISHO = 16475;
		public const int ACTION_YAKUZAI_GENZAN_KYOUSEISANTEIRYOU_TAISHO = 16476;
		public const int ACTION_YAKUZAI_GENZAN_KYOUSEI_JOUGEH = 16477;

		/// <summary>
		/// 加算 (SBL_KASAN_EX_AND_SETLOC が付ける) と単位構成の加算.
		/// </summary>
		public const int ACTION_LC_KASAN = 16478;
		public const int ACTION_LC_KASAN_TANIKOUSEI = 16479;

		/// <summary>
		/// 対人検査判断基準 (ACTION_LC_KENSA_KETSUEKI), 対人検査判断基準２ (+1), その終了.
		/// </summary>
		public const int ACTION_LC_KENSA_KETSUEKI = 16480;
		public const int ACTION_LC_KENSA_KETSUEKI_END = 16482;

		/// <summary>
		/// InsertKo2 で加算の子を強制的に作るときのロジック.
		/// </summary>
		public const int KYOUSEI_START = 16483;
		#endregion

		#region 検索の回数指定
		/// <summary>
		/// SBL_SEARCH_1_BY_LC の p3, p4: 単位構成の加算の回数の範囲.
		/// </summary>
		public const int LC_COUNT_M33 = 33;
		public const int LC_COUNT_M29 = 29;
		#endregion

		#region コメント・挿入
		/// <summary>
		/// コメントの ID3: 子コメント {2}{ncode}, 親コメント {107}{ncode} (メッセージの書式と同じ).
		/// </summary>
		public const int ID3_COMMENT = 2;
		public const int ID3_COMMENT2 = 107;

		/// <summary>
		/// MI_SBL_INSERT_NOREDO のロジックに足す挿入の指定: 枝番を付けない, 2E を付けない.
		/// </summary>
		public const int INSERT_OPT_NO_SEQ = 0x10000000;
		public const int INSERT_OPT_NO2E = 0x20000000;

		/// <summary>
		/// 選定療養の価格のマスタの枝番 (SEQ_SINSENYAKU 40 - SEQ_IPPOUKAYAKU 42 の続き).
		/// </summary>
		public const int SEQ_SENTEIRYOUYOU = 43;
		#endregion

		#region 薬剤の区分（親の ID3）
		/// <summary>
		/// 薬剤の親 ID3: 外用 (GAIYOUMAX 42) と注射 (CHUSHAMIN 48) の間.
		/// </summary>
		public const int KOFU_SHOHYO = 43;
		public const int KOYO_HOKEN = 44;
		#endregion

		#region 一般名（ku_zoro のビット）
		/// <summary>
		/// ku_zoro: 0x80 全製品 (いつも数える), 0x40 2019 の生物学的製剤 (H2904 から数える),
		/// 0x20 メーカーの無い一般名. CheckZoro / IppanmeiInfo と同じビット.
		/// </summary>
		public const int DKMY_HAIWAKUCHIN_T8_ALLPRODUCT = 0x80;
		public const int DKMY_HAIWAKUCHIN_T8_BIOLOGICALS2019 = 0x40;
		public const int DKMY_HAIWAKUCHIN_T8_NOMANUFACTURER = 0x20;
		#endregion

		#region エンジンの値
		/// <summary>
		/// GB_G_DPCDataMode の値 (DPC は 2, SBL1074HP_JALTAZO202406 と同じ).
		/// </summary>
		public static class SBPARAM_DATAMODE
		{
			public const int SBPARAM_DATAMODE_DPC = 2;
		}

		/// <summary>
		/// CurrentPhaseInDeferCall の値 (マスタの段階は 1, SBL1074HP_JALTAZO202406 と同じ).
		/// </summary>
		public static class SBSTACKPHASE
		{
			public const int SBSTACKPHASE_MASTER = 1;
		}

		/// <summary>
		/// drs.ini の はい/いいえ の設定の値 (はい は 1, SBL18185HP_JALTAZO202406 の SBL_NYUIN_GAIHAKU == 1).
		/// </summary>
		public static class SBL_BETSU_YESNO_COMBO
		{
			public const int _SBLBETSU_YESNO_COMBO_YES = 1;
		}
		#endregion

		#region 点数（マスタに無いときの既定値）
		/// <summary>
		/// 薬剤情報提供料 (1071)
		/// </summary>
		public static int TEN_CHO_DAYS()
		{
			return 4;
		}

		/// <summary>
		/// 薬剤情報提供料 健康手帳記載 (1072): 4 点に手帳記載加算 3 点.
		/// </summary>
		public static int TEN_CHO_DAYS_KISAI()
		{
			return 7;
		}

		/// <summary>
		/// 認知症治療病棟入院料１ 60日以内 (1075 の枝番 1)
		/// </summary>
		public static int TEN_NYU_ROUJIN_CHIHO1()
		{
			return 1811;
		}

		/// <summary>
		/// 認知症治療病棟入院料１ 61日以上 (1075 の枝番 2)
		/// </summary>
		public static int TEN_NYU_ROUJIN_CHIHO2()
		{
			return 1503;
		}

		/// <summary>
		/// 認知症治療病棟入院料２ 60日以内 (1421 の枝番 1)
		/// </summary>
		public static int TEN_NYU_ROUJIN_CHIHO2_1()
		{
			return 1318;
		}

		/// <summary>
		/// 認知症治療病棟入院料２ 61日以上 (1421 の枝番 2)
		/// </summary>
		public static int TEN_NYU_ROUJIN_CHIHO2_2()
		{
			return 1112;
		}
		#endregion

	}
}
