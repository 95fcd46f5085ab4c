using System;

using SailBoatLib;

namespace SBLBase
{
	/// <summary>
	/// SBL_SANTEI_CK / SBL_SEARCH_* の期間・端の値に付けた名前. 名前の数字がそのまま値.
	/// </summary>
	public enum EnumPriority
	{
		priority1 = 1,
		priority2 = 2,
		priority80 = 80,
		priority96 = 96,
	}

	/// <summary>
	/// 検索期間 (period_unit) を表の種類で呼ぶ名前.
	/// T2_tenki は月単位 (2: 始まりの端 80 と組むのは期間 2 だけ). 表14 の傷病名・医療情報は端を
	/// 使わない検索と算定で、その形の検索・算定がともに使う 5.
	/// </summary>
	public enum TABLEcode
	{
		T2_tenki = 2,
		T14_1_shoubyoumei = 5,
		T14_2_iryoujouhou_H = 5,
	}

	/// <summary>
	/// 複数の範囲のロジックが使う定数と点数.
	/// </summary>
	public abstract partial class HokenDefined
	{
		/// <summary>
		/// MyLogic の "グループLC-アクションLC" のグループ: HP のロジックは 0 ("0-18185").
		/// </summary>
		public const int HP = 0;

		#region 検索・算定の引数
		/// <summary>
		/// 引数を使わない時の 0 (SBL_SEARCH_* / SBL_SANTEI_CK の端・日付・オプション).
		/// </summary>
		public static readonly int DO0NO = 0;
		public static readonly int COD_ID_ZERO = 0;
		public static readonly int COMENT_ID_ZERO = 0;
		/// <summary>
		/// 他のモジュールと同じ検索 (端・オプション・予備がすべて 0) をする時の名前.
		/// </summary>
		public static readonly int MT_ZERO = 0;
		public static readonly int G_DEPTSYU_EX_NO = 0;
		public static readonly int F_ZERO = 0;
		public static readonly int G_DOCTOR_NO = 0;
		public static readonly int S_FROM_ZERO = 0;
		public static readonly int E_FROM_MAX = 0;
		public static readonly int D_ZERO = 0;

		/// <summary>
		/// 検索期間: ID_TENSU は端を使わない過去の検索 (5: 数字修飾を探して期間内かを見る同じ形を
		/// SBLBaseHP_JALTAZO202406 は 5 で書く), ID_BYOUMEI は月単位 (2: 始まりの端 80 と組むのは
		/// 期間 2 だけ).
		/// </summary>
		public static readonly int ID_TENSU = 5;
		public static readonly int ID_BYOUMEI = 2;
		/// <summary>
		/// 施設基準 (6xxx) を探す時の期間: 同一処方内 (5).
		/// </summary>
		public static readonly int LC_RECEIPTS_RANK_KASAN = 5;
		/// <summary>
		/// SBL_SANTEI_CK の期間 4 (端がすべて 0 の算定の 195 件中の形) に付けた名前.
		/// </summary>
		public static readonly int SBL_SANTEI_ANSHIN = 4;
		/// <summary>
		/// SBL_SANTEI_CK の回数: 1 回として数える (回数の引数は 326 件が 1, "1/*KANO*/" とも書く).
		/// </summary>
		public static readonly int HO_KAUNT = 1;
		public static readonly int R_YUKOU_HI_ARI_SHOFIN = 1;
		#endregion

		#region 点数 (マスタに無い時の既定値)
		// get_ten: 改定ごとの点数 (H0504_TEN の枠から). 画像診断・検体検査は現行の点数表の値.
		// 平成12年3月で無くなった看護料・入院医学管理料は値が分からないので -1 (GETTEN の
		// 既定値は異常値にしておく、の約束に従う).

		/// <summary>
		/// 写真診断 造影剤使用撮影 (E001 3)
		/// </summary>
		public static int TEN_ZOEIZAISINDAN()						{ return get_ten(72); }
		/// <summary>
		/// 撮影 造影剤使用撮影 (E002 3) アナログ / デジタル
		/// </summary>
		public static int TEN_ZOEIZAISATUEI(bool digital)		{ return digital ? get_ten(154) : get_ten(144); }
		/// <summary>
		/// 撮影 単純撮影 (E002 1) アナログ / デジタル
		/// </summary>
		public static int TEN_TANJUNSATUEI(bool digital)		{ return digital ? get_ten(68) : get_ten(60); }
		/// <summary>
		/// 透視診断 (E000)
		/// </summary>
		public static int TEN_TOSISINDAN()							{ return get_ten(110); }

		/// <summary>
		/// 肝炎ウイルス関連検査 包括 (D013 注): 3項目 / 4項目 / 5項目以上
		/// </summary>
		public static int TEN_KANEN_VIRUS1()						{ return get_ten(290); }
		public static int TEN_KANEN_VIRUS2()						{ return get_ten(360); }
		public static int TEN_KANEN_VIRUS3()						{ return get_ten(425); }
		/// <summary>
		/// 内分泌学的検査 包括 (D008 注): 3～5項目 / 6又は7項目 / 8項目以上
		/// </summary>
		public static int TEN_NAIBUNPI1()							{ return get_ten(410); }
		public static int TEN_NAIBUNPI2()							{ return get_ten(623); }
		public static int TEN_NAIBUNPI3()							{ return get_ten(900); }
		/// <summary>
		/// 腫瘍マーカー 包括 (D009 注): 4項目以上 / 3項目 / 2項目 (SBL1075 の枠 1, 2, 3)
		/// </summary>
		public static int TEN_SYUYOU_MARK2_3()						{ return get_ten(385); }
		public static int TEN_SYUYOU_MARK2_2()						{ return get_ten(290); }
		public static int TEN_SYUYOU_MARK2_1()						{ return get_ten(230); }
		/// <summary>
		/// アポリポ蛋白 (D007) 3項目以上
		/// </summary>
		public static int TEN_APORIPO()								{ return get_ten(94); }

		/// <summary>
		/// 精神病棟入院基本料 注4 の期間加算: 14日以内 / 15～30日 / 91～180日 / 181日～1年
		/// (91～180日 の TOKU は特定機能病院精神病棟 A104 の値)
		/// </summary>
		public static int TEN_NYUIN_SEISHIN_KIKAN_1_14()			{ return get_ten(465); }
		public static int TEN_NYUIN_SEISHIN_KIKAN_15_30()			{ return get_ten(250); }
		public static int TEN_NYUIN_SEISHIN_KIKAN_91_180()			{ return get_ten(10); }
		public static int TEN_NYUIN_SEISHIN_KIKAN_91_180_TOKU()	{ return get_ten(30); }
		public static int TEN_NYUIN_SEISHIN_KIKAN_181_1Y()			{ return get_ten(3); }

		/// <summary>
		/// 入院 乳幼児加算 (A208): 乳幼児 病院 / 幼児 病院 / 幼児 診療所
		/// </summary>
		public static int TEN_NYU_NYUYOU()							{ return get_ten(333); }
		public static int TEN_NYU_YOU()								{ return get_ten(283); }
		public static int TEN_NYUIN_YOU2()							{ return get_ten(239); }
		/// <summary>
		/// 救急医療管理加算 乳幼児加算 (A205 注3)
		/// </summary>
		public static int TEN_NYUYOU_KYUKYU()						{ return get_ten(400); }

		// 平成12年3月までの看護料・入院医学管理料・病院加算と、包括の項目が読み取れない検査 (値不明)
		public static int TEN_SYUYOU_MARKER1()						{ return get_ten(-1); }
		public static int TEN_JIKO_KOUTAI2()						{ return get_ten(-1); }
		public static int TEN_JIKO_KOUTAI1()						{ return get_ten(-1); }
		public static int TEN_SITURYO_BYOIKASAN()					{ return get_ten(-1); }
		public static int TEN_ROUSAI_BYOIKASAN()					{ return get_ten(-1); }
		public static int TEN_ROU_RYOUYOU_KANKYO()					{ return get_ten(-1); }
		public static int TEN_KANGO_YAKAN1()						{ return get_ten(-1); }
		public static int TEN_KANGO_YAKAN2()						{ return get_ten(-1); }
		public static int TEN_KANGO_SIN()							{ return get_ten(-1); }
		public static int TEN_KANGO_KIHON_SIN()					{ return get_ten(-1); }
		public static int TEN_KANGO_TOKU1SIN()						{ return get_ten(-1); }
		public static int TEN_KANGO_TOKU2SIN()						{ return get_ten(-1); }
		public static int TEN_KANGO_TOKU3SIN()						{ return get_ten(-1); }
		public static int TEN_KANGO_TOKU1RUI11()					{ return get_ten(-1); }
		public static int TEN_KANGO_TOKU1RUI12()					{ return get_ten(-1); }
		public static int TEN_KANGO_TOKU1RUI21()					{ return get_ten(-1); }
		public static int TEN_KANGO_TOKU1RUI22()					{ return get_ten(-1); }
		public static int TEN_KANGO_TOKU2RUI1()					{ return get_ten(-1); }
		public static int TEN_KANGO_TOKU2RUI2()					{ return get_ten(-1); }
		public static int TEN_KANGO_TOKU3RUI1()					{ return get_ten(-1); }
		public static int TEN_KANGO_TOKU3RUI2()					{ return get_ten(-1); }
		public static int TEN_KANGO_KS_KIHON1RUI()					{ return get_ten(-1); }
		public static int TEN_KANGO_KS_KIHON2RUI()					{ return get_ten(-1); }
		public static int TEN_KANGO_KS_TOKU1RUI11()				{ return get_ten(-1); }
		public static int TEN_KANGO_KS_TOKU1RUI12()				{ return get_ten(-1); }
		public static int TEN_KANGO_KS_TOKU1RUI21()				{ return get_ten(-1); }
		public static int TEN_KANGO_KS_TOKU1RUI22()				{ return get_ten(-1); }
		public static int TEN_KANGO_KS_TOKU2RUI1()					{ return get_ten(-1); }
		public static int TEN_KANGO_KS_TOKU2RUI2()					{ return get_ten(-1); }
		public static int TEN_NYU_IGAKU_BYO1()						{ return get_ten(-1); }
		public static int TEN_NYU_IGAKU_BYO2()						{ return get_ten(-1); }
		public static int TEN_NYU_IGAKU_BYO3()						{ return get_ten(-1); }
		public static int TEN_NYU_IGAKU_BYO4()						{ return get_ten(-1); }
		public static int TEN_NYU_IGAKU_BYO5()						{ return get_ten(-1); }
		public static int TEN_NYU_IGAKU_BYO6()						{ return get_ten(-1); }
		public static int TEN_NYU_IGAKU_BYO7()						{ return get_ten(-1); }
		public static int TEN_NYU_IGAKU_BYO8()						{ return get_ten(-1); }
		public static int TEN_NYU_IGAKU_BYO_ROU1()					{ return get_ten(-1); }
		public static int TEN_NYU_IGAKU_BYO_ROU2()					{ return get_ten(-1); }
		public static int TEN_NYU_IGAKU_BYO_ROU3()					{ return get_ten(-1); }
		public static int TEN_NYU_IGAKU_BYO_ROU4()					{ return get_ten(-1); }
		public static int TEN_NYU_IGAKU_BYO_ROU5()					{ return get_ten(-1); }
		public static int TEN_NYU_IGAKU_BYO_ROU6()					{ return get_ten(-1); }
		public static int TEN_NYU_IGAKU_BYO_ROU7()					{ return get_ten(-1); }
		public static int TEN_NYU_IGAKU_BYO_ROU8()					{ return get_ten(-1); }
		#endregion

		#region 算定・無効化 (引数を略した形)
		/// <summary>
		/// 優先順位を略した算定 (優先順位 1).
		/// </summary>
		protected void SBL_SANTEI(int h_loc, int rec, uint logic, int point)
		{
			SBL_SANTEI(h_loc, rec, logic, point, 1);
		}

		/// <summary>
		/// 点数を略した算定 (h_loc のマスタ点数).
		/// </summary>
		protected void SBL_SANTEI(int h_loc, int rec, uint logic)
		{
			SBL_SANTEI(h_loc, rec, logic, new CHokenPtr()[h_loc].MASTER_TEN(), 1);
		}

		/// <summary>
		/// 点数を略した範囲内の算定 (rec のマスタ点数).
		/// </summary>
		protected void SBL_SANTEI_CK(int rec, int unit, int start, int start_edge, int end, int end_edge, int count, uint logic)
		{
			SBL_SANTEI_CK(rec, unit, start, start_edge, end, end_edge, count, logic, new CHokenPtr()[rec].MASTER_TEN());
		}

		/// <summary>
		/// 期間の端・オプションを略した子ロジックの無効化 (すべて 0).
		/// </summary>
		protected void SBL_MUKOU_KO_LC(int rec, uint oya_logic, uint ko_logic, int period_unit)
		{
			SBL_MUKOU_KO_LC(rec, oya_logic, ko_logic, period_unit, 0, 0, 0, 0, 0);
		}
		#endregion

		#region 介護の点数
		/// <summary>
		/// 介護報酬の改定日: 平成12年4月, 15年4月, 17年10月, 18年4月, 21年4月, 24年4月, 26年4月,
		/// 27年4月, 29年4月, 30年4月, 令和元年10月, 3年4月, 6年4月 (KAIGO_TEN の H1204 / H1504 の続き).
		/// </summary>
		private static readonly int[] KAIGO_KAITEI_DATE = new int[] {
			20000401, 20030401, 20051001, 20060401, 20090401, 20120401, 20140401,
			20150401, 20170401, 20180401, 20191001, 20210401, 20240401 };

		/// <summary>
		/// 介護報酬の改定ごとの単位数: 枠 i は i 番目の改定から, -1 は前の枠のまま (get_ten と同じ).
		/// </summary>
		public int KAIGO_GETTEN(params int[] ten)
		{
			int date = HC01.MI_GET_KEISAN_DATE(PHALGO_STRUCT(), REC());
			int ret = -1;
			for (int i = 0; i < ten.Length && i < KAIGO_KAITEI_DATE.Length && date >= KAIGO_KAITEI_DATE[i]; i++)
			{
				if (ten[i] != -1)
				{
					ret = ten[i];
				}
			}
			return ret;
		}
		#endregion
	}
}
