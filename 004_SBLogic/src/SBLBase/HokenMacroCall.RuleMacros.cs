using System;

using SailBoatLib;

namespace SBLBase
{
	public abstract partial class HokenMacroCall : HokenDefined
	{
		/// <summary>
		/// COUNT_SUM_LC( HANI, LOGIC, FLAG, PCOUNT, PSUM ): 範囲内のロジックの件数と総点.
		/// </summary>
		public void COUNT_SUM_LC(int HANI, uint[] LOGIC, int FLAG, out int COUNT, out float SUM)
		{
			int pCount = 0;
			int pCOMEHNOCT = 0;
			int pDAYSCT = 0;
			COUNT = 0;
			SUM = 0;
			COUNT_SUM_LC_1(REC(), HANI, FLAG, LOGIC, new uint[] { 0 }, ref COUNT, ref SUM, 0,
				new uint[] { 0 }, new uint[] { 0 }, new uint[] { 0 }, ref pCount, 0,
				new uint[] { 0 }, new uint[] { 0 }, ref pCOMEHNOCT, ref pDAYSCT, 0, 0);
		}

		public void COUNT_SUM_LC(int HANI, uint[] LOGIC, int FLAG, out int COUNT, out int SUM)
		{
			float fSum;
			COUNT_SUM_LC(HANI, LOGIC, FLAG, out COUNT, out fSum);
			SUM = (int)fSum;
		}

		/// <summary>
		/// 入院料の減額
		/// </summary>
		public int SBL_NYUIN_GENGAKU(int Rec, ref int Ten, bool oyado, bool renewFlagOn, bool Nekiri = true, bool Mibirai = true)
		{
			// Nekiri and Mibirai default to true, as the short overloads above fix them.
			return SBLF.MI_SBL_NYUIN_GENGAKU(PHALGO_STRUCT(), Rec, ref Ten, oyado ? 1 : 0, renewFlagOn ? 1 : 0, Nekiri ? 1 : 0, Mibirai ? 1 : 0);
		}

		// 保険マクロ（ロジック SBL1000～SBL1999 が使うもの）

		/// <summary>
		/// MINUS_ALGO( A, B, C ): A = B - C, only while the current HOKEN_IF branch is taken.
		/// </summary>
		public void MINUS_ALGO(ref int A, int B, int C)
		{
			SET_NUM(ref A, B - C);
		}

		/// <summary>
		/// 薬剤を含めた算定回数チェック: the engine counts LOGIC over HANI together with its drug lines
		/// (SANTEI_CK counts LOGIC alone). LOGIC goes to the engine as SANTEI_CK passes it.
		/// </summary>
		public int SANTEI_CK_WITH_KUSURI(int HANI, int COUNT, uint[] LOGIC, int TEN)
		{
			return HC07.MI_SANTEI_CK_WITH_KUSURI(PHALGO_STRUCT(), REC(), RET_HO_FLAG(), HANI, COUNT, InsertZeroUint(LOGIC), TEN);
		}

		/// <summary>
		/// 親レコードの名称を設定する: the parent of iREC (within the RANGE records of the buffer) takes STR as
		/// its text.
		/// </summary>
		public void cm_oya_setstring(int iREC, int RANGE, string STR)
		{
			if (!HO_FLAG()) return;

			CHokenPtr hoken = new CHokenPtr();
			int oya = hoken[iREC].OYA_REC();
			if (oya >= 0 && oya < RANGE)
			{
				hoken[oya].id_3_5_c = STR;
			}
		}

		/// <summary>
		/// 保険レコードの再評価を促す (振り分け補正用): the engine evaluates LOGIC on record iREC again,
		/// with the caller's P1 and P2.
		/// </summary>
		public void cm_SaiHyoukaHokenRec(int iREC, uint LOGIC, int P1, int P2)
		{
			HC07.FI_cm_SaiHyoukaHokenRec(PHALGO_STRUCT(), REC(), iREC, (int)LOGIC, RET_HO_FLAG(), P1, P2);
		}

		/// <summary>
		/// 同一医師の明細を1件探す: SBL_SEARCH_1_BY_LC with R_SAME_DOCTOR added to the option.
		/// </summary>
		public int SBL_SEARCH_1_BY_LC_SAME_DOCTOR(int rec, uint logic, int period_unit, int start, int start_edge, int end, int end_edge, int option, int p1, int p2, int p3, int p4)
		{
			return SBL_SEARCH_1_BY_LC(rec, logic, period_unit, start, start_edge, end, end_edge, option | R_SAME_DOCTOR, p1, p2, p3, p4);
		}

		/// <summary>
		/// SBL_SEARCH_1_BY_LC( rec, logic ): the search over the range (SearchPeriod.RANGE), as the older
		/// SBL1315HP writes the same searches.
		/// </summary>
		public int SBL_SEARCH_1_BY_LC(int rec, uint logic)
		{
			return SBL_SEARCH_1_BY_LC(rec, logic, (int)SearchPeriod.RANGE);
		}
		public int SBL_SEARCH_1_BY_LC_ARRAY(int rec, uint[] logic)
		{
			return SBL_SEARCH_1_BY_LC_ARRAY(rec, logic, (int)SearchPeriod.RANGE);
		}

		/// <summary>
		/// 有効・非有効判定 (点数の高いものを有効): the engine's YUKOU_HI_TEN_LC over HANI for the current
		/// record, with PRITY; a PRITY of 0 keeps the priority the check itself sets.
		/// </summary>
		public void YUKOU_HI_TEN_LC_PRITY(int HANI, uint LOGIC, int COUNT, int PRITY)
		{
			if (!HO_FLAG())
			{
				return;
			}
			HC07.MI_YUKOU_HI_TEN_LC(PHALGO_STRUCT(), REC(), RET_HO_FLAG(), HANI, LOGIC, COUNT, PRITY);
		}

		/// <summary>
		/// 有効・非有効判定 (ID を見ない): SBL_YUKOU_HI_TEN_LC_WITHOUT_ID over HANI for the current record.
		/// </summary>
		public void YUKOU_HI_TEN_LC_WITHOUT_ID(int HANI, uint LOGIC, int COUNT)
		{
			SBL_YUKOU_HI_TEN_LC_WITHOUT_ID(REC(), HANI, 0, 0, 0, 0, 0, LOGIC, COUNT);
		}

		/// <summary>
		/// KASAN_CK_AND_SETLOC with the points as GETTEN_CODE gives them; they are truncated as the long form
		/// takes them.
		/// </summary>
		public void KASAN_CK_AND_SETLOC(int HANI, int CT, int ID3, int NCODE, double TEN, ref int LOC)
		{
			KASAN_CK_AND_SETLOC(HANI, CT, ID3, NCODE, (long)TEN, ref LOC);
		}

		/// <summary>
		/// 入院期間が指定月数以内か: GETU and NICHI are the months and days of the stay that
		/// MI_SBL_GET_NYUIN_PERIOD gives; an exact whole month is still within, as SBL1314HP counts its tiers.
		/// </summary>
		public bool NYUIN_GETU_INAI(int GETU, int NICHI, int MONTHS)
		{
			return GETU < MONTHS || (GETU == MONTHS && NICHI == 0);
		}

		/// <summary>
		/// 子ロジックの無効化 (期間単位のみ指定): the range arguments are 0.
		/// </summary>
		protected void SBL_MUKOU_KO_LC_SHOHOU(int rec, uint oya_logic, uint ko_logic, uint[] shohou_logic, int period_unit)
		{
			SBL_MUKOU_KO_LC_SHOHOU(rec, oya_logic, ko_logic, shohou_logic, period_unit, 0, 0, 0, 0, 0);
		}
		protected void SBL_MUKOU_KO_LC_SHOHOU_ID3(int rec, uint oya_logic, uint ko_logic, uint[] shohou_logic, uint[] id3, int period_unit)
		{
			SBL_MUKOU_KO_LC_SHOHOU_ID3(rec, oya_logic, ko_logic, shohou_logic, id3, period_unit, 0, 0, 0, 0, 0);
		}

		// 保険マクロ（ロジック SBL2000～SBL4999 が使うもの）

		/// <summary>
		/// SET_NUM_LOGIC( A, B, LOGIC ): A = B とし、その点数の根拠のロジックを現在のレコードに記録する.
		/// </summary>
		public void SET_NUM_LOGIC<T>(ref T a, T b, int logic)
		{
			if (!HO_FLAG()) return;
			SET_NUM(ref a, b);
			ADD_LOGIC_TO_HOKEN_STRUCT(REC(), logic);
		}

		/// <summary>
		/// JYOUKEN_MUKOU_KO_LC( HANI, OYA, JYOUKEN_HANI, JYOUKEN, KO ): 条件ロジック JYOUKEN が
		/// JYOUKEN_HANI にある時だけ、HANI の親ロジック OYA に対する子ロジック KO を無効にする.
		/// </summary>
		public void JYOUKEN_MUKOU_KO_LC(int HANI, uint OYA_LOGIC, int JYOUKEN_HANI, uint JYOUKEN_LOGIC, uint KO_LOGIC)
		{
			HOKEN_IF(HOKEN_EXIST(CHECK_LC(JYOUKEN_HANI, JYOUKEN_LOGIC)));
			MUKOU_KO_LC(HANI, OYA_LOGIC, KO_LOGIC);
			HOKEN_END_IF();
		}

		/// <summary>
		/// JYOUKEN_MUKOU_KO_LC_SHOHOU: JYOUKEN_MUKOU_KO_LC の、条件ロジックが子と同じ処方にある時だけのもの.
		/// </summary>
		public void JYOUKEN_MUKOU_KO_LC_SHOHOU(int HANI, uint OYA_LOGIC, int JYOUKEN_HANI, uint JYOUKEN_LOGIC, uint KO_LOGIC)
		{
			HOKEN_IF(HOKEN_EXIST(CHECK_LC(JYOUKEN_HANI, JYOUKEN_LOGIC)));
			MUKOU_KO_LC_SHOHOU_ID1(HANI, OYA_LOGIC, KO_LOGIC, new uint[] { JYOUKEN_LOGIC, 0 }, null);
			HOKEN_END_IF();
		}

		/// <summary>
		/// YUKOU_HI_TEN_LC_BY_ID_SUM_WITHOUT_ID( HANI, LOGIC, COUNT ): 範囲内で id_sum の順に COUNT 回まで有効、
		/// レセプトの ID は見ない.
		/// </summary>
		public void YUKOU_HI_TEN_LC_BY_ID_SUM_WITHOUT_ID(int HANI, uint LOGIC, int COUNT)
		{
			if (!HO_FLAG())
			{
				return;
			}
			HC07.MI_YUKOU_HI_TEN_LC_BY_ID_SUM_WITHOUT_ID(PHALGO_STRUCT(), REC(), RET_HO_FLAG(), HANI, LOGIC, COUNT);
		}

		/// <summary>
		/// rec と同じ処方の中で、ロジック logic を持ち ID13（投薬日数）が id13_from～id13_to の最初の位置、無ければ -1.
		/// </summary>
		public int SBL_SEARCH_1_BY_LC_ID13_IN_SAMESHOHOU(int rec, uint logic, int period_unit, int start, int start_edge, int end, int end_edge, int option, int id13_from, int id13_to, int p3, int p4)
		{
			Array buf = new int[256];
			int count = SBL_SEARCH_BY_LC(rec, logic, period_unit, start, start_edge, end, end_edge, option, 0, 0, p3, p4, ref buf);
			CHokenPtr hoken = new CHokenPtr();
			for (int i = 0; i < count && i < buf.Length; i++)
			{
				int loc = (int)buf.GetValue(i);
				if (hoken[loc].shohou_g_no == hoken[rec].shohou_g_no
					&& id13_from <= hoken[loc].id_13 && hoken[loc].id_13 <= id13_to)
				{
					return loc;
				}
			}
			return -1;
		}

		#region 加算 (エンジンの計算)
		/// <summary>
		/// 特別な管理体制の療養病床又は回復期リハビリテーション病棟入院医療管理料の加算
		/// </summary>
		public int cm_TokubetuKango_Kasan(int rec, uint logic, bool renewFlagOn)
		{
			return HC07.FI_cm_TokubetuKango_Kasan(PHALGO_STRUCT(), REC(), rec, (int)logic, (renewFlagOn ? 1 : 0));
		}

		/// <summary>
		/// 特別な管理体制の療養病床又は回復期リハビリテーション病棟の補助加算
		/// </summary>
		public int cm_TokubetuKangoHojyo_Kasan(int rec, uint logic, bool renewFlagOn)
		{
			return HC07.FI_cm_TokubetuKangoHojyo_Kasan(PHALGO_STRUCT(), REC(), rec, (int)logic, (renewFlagOn ? 1 : 0));
		}

		/// <summary>
		/// 労災: リハビリの後療患者か (tai が 0 以外なら月10日以上の減額をしない)
		/// </summary>
		public int cm_CkRihaKouRoukanjya(int rec, uint logic, bool renewFlagOn, out int tai)
		{
			return HC07.FI_cm_CkRihaKouRoukanjya(PHALGO_STRUCT(), REC(), rec, (int)logic, (renewFlagOn ? 1 : 0), out tai);
		}

		/// <summary>
		/// 労災: 発病から3月を超えるか (0 なら超えない). kaisu は初診の位置、e は受診回数の位置.
		/// </summary>
		public int cm_CheckOverHatsuByouIn3Month(int rec, uint logic, bool renewFlagOn, int kaisu, int e, ref int ki_tai)
		{
			return HC07.FI_cm_CheckOverHatsuByouIn3Month(PHALGO_STRUCT(), REC(), rec, (int)logic, (renewFlagOn ? 1 : 0), kaisu, e, ref ki_tai);
		}

		/// <summary>
		/// 労災: 早期リハビリテーション加算の対象か (ki_tai に返す)
		/// </summary>
		public int cm_CkSoukiRihabiriKasan(int rec, uint logic, bool renewFlagOn, ref int ki_tai)
		{
			return HC07.FI_cm_CkSoukiRihabiriKasan(PHALGO_STRUCT(), REC(), rec, (int)logic, (renewFlagOn ? 1 : 0), ref ki_tai);
		}
		#endregion

		#region 引数の少ない形
		/// <summary>
		/// KASAN( ID3, NCODE ): 点数の無いコメントコードの加算
		/// </summary>
		public void KASAN(int ID3, int NCODE)
		{
			KASAN(ID3, NCODE, 0);
		}

		/// <summary>
		/// 条件を10値で渡す形 (病名 2, 診療識別 2, 限定フラグ, no_to, rec_no 2, 開始日の演算子 2).
		/// エンジンの検索は9値を取る: 10値目 (開始日の演算子の2つ目) の場所は無く、呼び出し元はどれも 0 を渡す.
		/// </summary>
		public int SBL_SEARCH_1_BY_LC_ARRAY(int rec, uint[] logic, int period_unit, int c1, int c2, int c3, int c4, int c5, int c6, int c7, int c8, int c9, int c10)
		{
			return SBL_SEARCH_1_BY_LC_ARRAY(rec, logic, period_unit, c1, c2, c3, c4, c5, c6, c7, c8, c9);
		}
		#endregion

		// マクロ（ロジック SBL5000 以降・SBL1000 未満・halgo* で使うもの）

		#region 検索
		/// <summary>
		/// SBL_SEARCH_1_BY_LC のロジック番号をグループLCとアクションLCの組で渡す形.
		/// </summary>
		public int SBL_SEARCH_1_BY_LC_4B(int rec, LogicPair logic, int period_unit, int start, int start_edge, int end, int end_edge, int option, int p1, int p2, int p3, int p4)
		{
			return SBL_SEARCH_1_BY_LC(rec, logic.LogicNum, period_unit, start, start_edge, end, end_edge, option, p1, p2, p3, p4);
		}

		/// <summary>
		/// SBL_SEARCH_1_BY_LC_4B のうち rec と同じ子保険 (id_ko) の明細で最初の位置、無ければ -1.
		/// </summary>
		public int SBL_SEARCH_1_BY_LC_4B_SAME_ID_KO(int rec, LogicPair logic, int period_unit, int start, int start_edge, int end, int end_edge, int option, int p1, int p2, int p3, int p4)
		{
			// Room for every line of the receipt: the search may find the logic on any of them.
			Array buf = Array.CreateInstance(typeof(int), SBLF.MI_SBL_GET_RANGE(PHALGO_STRUCT()));
			int count = SBL_SEARCH_BY_LC(rec, logic.LogicNum, period_unit, start, start_edge, end, end_edge, option, p1, p2, p3, p4, ref buf);
			CHokenPtr hoken = new CHokenPtr();
			for (int i = 0; i < count && i < buf.Length; i++)
			{
				int loc = (int)buf.GetValue(i);
				if (loc >= 0 && hoken[loc].id_ko == hoken[rec].id_ko)
				{
					return loc;
				}
			}
			return -1;
		}

		/// <summary>
		/// SBL_SEARCH_BY_LC の別の形. 最後の引数 (p5) は SBL_SEARCH_BY_LC に無く、使わない.
		/// </summary>
		public int SBL_SEARCH_BY_LC2(int rec, uint logic, int period_unit, int start, int start_edge, int end, int end_edge, int option, int p1, int p2, int p3, int p4, int p5, ref Array buf)
		{
			return SBL_SEARCH_BY_LC(rec, logic, period_unit, start, start_edge, end, end_edge, option, p1, p2, p3, p4, ref buf);
		}

		/// <summary>
		/// SBL_SEARCH_1_BY_LC の別の形. 最後の引数 (p5) は SBL_SEARCH_1_BY_LC に無く、使わない.
		/// </summary>
		public int SBL_SEARCH_1_BY_LC2(int rec, uint logic, int period_unit, int start, int start_edge, int end, int end_edge, int option, int p1, int p2, int p3, int p4, int p5 = 0)
		{
			return SBL_SEARCH_1_BY_LC(rec, logic, period_unit, start, start_edge, end, end_edge, option, p1, p2, p3, p4);
		}
		#endregion

		#region 電算コード
		/// <summary>
		/// 電算コードの文字列を数値にする (getStrDencd の逆). 数字でなければ 0.
		/// </summary>
		public int getIntDencd(string dencd)
		{
			int ret;
			return int.TryParse(dencd, out ret) ? ret : 0;
		}
		#endregion

		#region 加算
		/// <summary>
		/// KASAN_CK_STR( HANI, CT, ID3, NCODE, STR, TEN ): 条件にあった加算を名称 STR で付ける.
		/// </summary>
		public void KASAN_CK_STR(int HANI, int CT, int ID3, int NCODE, string STR, double TEN)
		{
			int rec = REC();
			SBL_KASAN_CK_STR(HANI, CT, ID3, NCODE, STR, TEN, ref rec);
		}

		/// <summary>
		/// PLUS_ALGO( TEN, BASE, PLUS ): TEN = BASE + PLUS (点数が小数のとき、TEN が int なら切り捨て).
		/// </summary>
		public void PLUS_ALGO(ref int TEN, double BASE, double PLUS)
		{
			SET_NUM(ref TEN, BASE + PLUS);
		}

		public void PLUS_ALGO(ref double TEN, double BASE, double PLUS)
		{
			SET_NUM(ref TEN, BASE + PLUS);
		}

		public int cm_RyouyouByoutou_Kasan(int rec, uint logic, bool renewFlagOn)
		{
			return HC07.FI_cm_RyouyouByoutou_Kasan(PHALGO_STRUCT(), REC(), rec, (int)logic, (renewFlagOn ? 1 : 0));
		}

		public int cm_ZaitakuJyushou_Kasan(int rec, uint logic, bool renewFlagOn)
		{
			return HC07.FI_cm_ZaitakuJyushou_Kasan(PHALGO_STRUCT(), REC(), rec, (int)logic, (renewFlagOn ? 1 : 0));
		}
		#endregion

		#region 優先順位・有効判定
		/// <summary>
		/// SET_PRITY_CODE_INSHOHU( ID3, NCODE, PRITY ): 今のレコードと同じ処方で ID3 / NCODE のレコードの、
		/// このロジックの結果の優先順位を PRITY にする.
		/// </summary>
		public void SET_PRITY_CODE_INSHOHU(int ID3, int NCODE, int PRITY)
		{
			if (!HO_FLAG()) return;
			int rec = REC();
			Array locs = new int[100];
			int count = SBL_SEARCH_BY_CODE(rec, ID3, NCODE, -1, (int)SearchPeriod.FROM_5_BEFORE, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref locs);
			for (int i = 0; i < count && i < locs.Length; i++)
			{
				int loc = (int)locs.GetValue(i);
				if (IS_SAME_SHOHOU(rec, loc))
				{
					SET_PRITY(new uint[] { (uint)LOGIC(), 0 }, PRITY, loc);
				}
			}
		}

		/// <summary>
		/// YUKOU_HI_TEN_LC( HANI, LOGIC, COUNT ): 範囲 HANI の LOGIC のうち COUNT 件を有効 (点数の高いもの) にする.
		/// </summary>
		public void YUKOU_HI_TEN_LC(int HANI, uint LOGIC, int COUNT)
		{
			YUKOU_HI_TEN_LC_PRITY(HANI, LOGIC, COUNT, 0);
		}
		#endregion

		#region 日付
		/// <summary>
		/// rec の療養開始日 (RYOUYOU: 8 ビット目から上は 1985 年 1 月からの月数、3～7 ビット目は日)
		/// から rec の日までの日数. 療養開始日が無ければ 0.
		/// </summary>
		public int GetPassedDaysFromKaishibi(int rec)
		{
			long ryouyou = Convert.ToInt64(GET_NUM_HOKEN(rec, hokenLab.RYOUYOU));
			if (ryouyou == 0)
			{
				return 0;
			}
			int y, m, d;
			re_cvisit(ryouyou, out y, out m, out d);
			DateTime start = new DateTime(y + 1900, m, d);
			CHokenPtr hoken = new CHokenPtr();
			DateTime day = new DateTime(hoken[rec].year + 1900, hoken[rec].month, hoken[rec].day);
			return (day - start).Days;
		}
		#endregion

		#region 選択
		/// <summary>
		/// CheckUserListBox( id3, ncode, seq, title, msg ): 既定の選択は先頭 (0).
		/// </summary>
		public int CheckUserListBox(int[] id3, int[] ncode, int[] seq, string title, string msg)
		{
			return HC07.CheckUserListBox(PHALGO_STRUCT(), REC(), id3, ncode, seq, title, msg, 0);
		}
		#endregion

		#region 過去分
		/// <summary>
		/// エンジンが過去分 (前月以前のレセプト) を読み込んで計算しているか.
		/// </summary>
		public bool IS_ReadPast()
		{
			return HC07.MI_IS_ReadPast(PHALGO_STRUCT()) != 0;
		}
		#endregion

		// 保険マクロ（005 SBLogic_HP202404 のロジックが使うもの）

		#region 来院番号
		/// <summary>
		/// 年月日から来院番号 (comeh_no) を作る: 1985 年 1 月からの月数を 8 ビット目から, 日を 3 ビット目から.
		/// 4 桁の年は 1900 年からの年数にする (GetuGamen の Funcs.make_cvisit と同じ).
		/// </summary>
		public uint make_cvisit(int year, int month, int day)
		{
			if (year > 1900)
			{
				year = year - 1900;
			}
			year -= 85;
			return (uint)(((year * 12 + (month - 1)) << 8) + (day << 3));
		}
		#endregion

		#region 加算
		/// <summary>
		/// KASAN_AND_SETLOC を HO_FLAG の時だけ行う (SET_HOKEN_SEQ2 と同じく先に HO_FLAG を見る).
		/// </summary>
		public void KASAN_AND_SETLOC2(int ID3, int NCODE, int TEN, ref int LOC)
		{
			if (!HO_FLAG())
			{
				return;
			}
			KASAN_AND_SETLOC(ID3, NCODE, TEN, ref LOC);
		}

		/// <summary>
		/// 労災電子化加算 (3, 1002) を聞くか: irec の来院の月にまだ算定していなければ聞く.
		/// </summary>
		public bool PopupRousaiDenshikaKasan(int irec)
		{
			return HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_CODE(irec, 3, 1002, -1, (int)SearchPeriod.Month, 0, 0, 0, 0, R_MUKOU_MUSHI_REC, 0, 0, 0, 0));
		}
		#endregion

		#region 検索（同じ医師）
		/// <summary>
		/// SBL_SEARCH_BY_LC_ARRAY を rec と同じ医師の記録に限って行う (option に R_SAME_DOCTOR).
		/// </summary>
		public int SBL_SEARCH_BY_LC_SAME_DOCTOR_ARRAY(int rec, uint[] logic, int period_unit, int start, int start_edge, int end, int end_edge, int option, int p1, int p2, int p3, int p4, ref Array buf)
		{
			return SBL_SEARCH_BY_LC_ARRAY(rec, logic, period_unit, start, start_edge, end, end_edge, option | R_SAME_DOCTOR, p1, p2, p3, p4, ref buf);
		}

		/// <summary>
		/// SBL_SEARCH_BY_CODE を rec と同じ医師の記録に限って行う (option に R_SAME_DOCTOR).
		/// </summary>
		public int SBL_SEARCH_BY_CODE_SAME_DOCTOR(int rec, int id3, int ncode, int seq, int period_unit, int start, int start_edge, int end, int end_edge, int option, int p1, int p2, int p3, int p4, ref Array buf)
		{
			return SBL_SEARCH_BY_CODE(rec, id3, ncode, seq, period_unit, start, start_edge, end, end_edge, option | R_SAME_DOCTOR, p1, p2, p3, p4, ref buf);
		}
		#endregion

		#region 呼び出しの形 (GetKUName・GETTEN_CODE の他の形)
		/// <summary>
		/// 区分名: ID3 を int で渡す形.
		/// </summary>
		public string GetKUName(int ID3, int NCODE)
		{
			return GetKUName((short)ID3, NCODE);
		}

		/// <summary>
		/// SEQ を略した形 (SEQ 0).
		/// </summary>
		public float GETTEN_CODE(int ID3, int NCODE)
		{
			return GETTEN_CODE(ID3, NCODE, 0);
		}
		#endregion

		// マクロ（SBL134HP・SBL4337HP・SBL1510HP など他の範囲に入らないロジックで使うもの）. 計算エンジンの同じ名前のメンバーへ渡す.

		#region 注射
		/// <summary>
		/// SUM_CHUSHA_YAKU_CC_IN_1DAY( LOGIC ): rec の日の LOGIC の注射の薬剤量 (mL) の合計.
		/// </summary>
		public float SUM_CHUSHA_YAKU_CC_IN_1DAY(uint[] LOGIC)
		{
			return HC07.MI_SUM_CHUSHA_YAKU_CC_IN_1DAY(PHALGO_STRUCT(), REC(), RET_HO_FLAG(), InsertZeroUint(LOGIC));
		}

		/// <summary>
		/// 点滴の材料の合計 TOTAL を rec の処方の LOGIC の点滴に合わせて直した値.
		/// </summary>
		public decimal TouchTenteki(int rec, decimal TOTAL, uint[] LOGIC)
		{
			if (!HO_FLAG())
			{
				return TOTAL;
			}
			return (decimal)HC07.MI_TouchTenteki(PHALGO_STRUCT(), rec, RET_HO_FLAG(), (double)TOTAL, InsertZeroUint(LOGIC));
		}
		#endregion

		#region 件数・点数の集計
		/// <summary>
		/// COUNT_SUM_CODE_REIGAI( HANI, ID3, NCODE, REIGAI, PCOUNT, PSUM ): COUNT_SUM_CODE のうち
		/// REIGAI のロジックの付いた明細を除いた件数と点数.
		/// </summary>
		public void COUNT_SUM_CODE_REIGAI(int HANI, uint[] ID3, uint[] NCODE, uint[] REIGAI, out int PCOUNT, out int PSUM)
		{
			HC07.MI_COUNT_SUM_CODE_REIGAI(PHALGO_STRUCT(), REC(), RET_HO_FLAG(), HANI, InsertZeroUint(ID3), InsertZeroUint(NCODE), InsertZeroUint(REIGAI), out PCOUNT, out PSUM);
		}
		#endregion

		#region 自動算定
		/// <summary>
		/// 感染対策の加算 (ID3, NCODE) の自動算定. MODE 0 は算定、1 はチェックだけ; SANTEI が
		/// false なら加算を作らない.
		/// </summary>
		public void JidouSanteiKansensho2(int MODE, short ID3, int NCODE, bool SANTEI)
		{
			HC07.MI_JidouSanteiKansensho2(PHALGO_STRUCT(), REC(), RET_HO_FLAG(), MODE, ID3, NCODE, SANTEI ? 1 : 0);
		}

		/// <summary>
		/// 入院時の感染対策の加算 (ID3, NCODE) の自動算定 (乳幼児の入院).
		/// </summary>
		public void JidouSanteiNyuyoujiKansensho2(int MODE, short ID3, int NCODE)
		{
			HC07.MI_JidouSanteiNyuyoujiKansensho2(PHALGO_STRUCT(), REC(), RET_HO_FLAG(), MODE, ID3, NCODE);
		}
		#endregion

		#region 選択式コメント
		/// <summary>
		/// rec の選択式コメントの候補 (施術コメントのコード) を作る.
		/// </summary>
		public void MakeSentakuCommentNcode(int rec)
		{
			HC07.MakeSentakuCommentNcode(PHALGO_STRUCT(), rec);
		}

		/// <summary>
		/// SearchSentakuComment の、後続する過去データの cnt 番目を見る形.
		/// </summary>
		public int SearchSentakuComment2(int rec, byte id3, int ncode, short cnt, out short[] commentId3, out int[] commentNcode, out string[] commentStr)
		{
			int comment_count = HC07.GetSentakuCommentCount2(PHALGO_STRUCT(), rec, (short)id3, ncode, cnt);
			if (comment_count == -1)
			{
				comment_count = 0;
			}

			commentId3 = new short[comment_count];
			commentNcode = new int[comment_count];
			commentStr = new string[comment_count];

			for (int i = 0; i < comment_count; i++)
			{
				HC07.GetSentakuCommentId3Ncode2(PHALGO_STRUCT(), rec, (short)id3, ncode, cnt, i, ref commentId3[i], ref commentNcode[i]);
				commentStr[i] = HC07.GetKUName(commentId3[i], commentNcode[i]);
			}

			return comment_count;
		}
		#endregion

		#region 検索
		/// <summary>
		/// SBL_SEARCH_1_BY_LC の p1..p4 を uint で渡す形.
		/// </summary>
		public int SBL_SEARCH_1_BY_LC(int rec, uint lc, int lp, int comp_num, int comp_start, int comp_last, int comp_logic, int comp_lp, uint p1, uint p2, uint p3, uint p4)
		{
			return SBL_SEARCH_1_BY_LC(rec, lc, lp, comp_num, comp_start, comp_last, comp_logic, comp_lp, (int)p1, (int)p2, (int)p3, (int)p4);
		}

		/// <summary>
		/// SBL_SEARCH_BY_LC の p1..p4 を uint で渡す形.
		/// </summary>
		public int SBL_SEARCH_BY_LC(int rec, uint logic, int period_unit, int start, int start_edge, int end, int end_edge, int option, uint p1, uint p2, uint p3, uint p4, ref Array buf)
		{
			return SBL_SEARCH_BY_LC(rec, logic, period_unit, start, start_edge, end, end_edge, option, (int)p1, (int)p2, (int)p3, (int)p4, ref buf);
		}
		#endregion

		#region 介護
		/// <summary>
		/// SET_STR( A, B ): HO_FLAG の時だけ A に B を入れる (SET_NUM の文字列の形).
		/// </summary>
		public void SET_STR(ref string a, string b)
		{
			if (HO_FLAG()) a = b;
		}

		/// <summary>
		/// KAIGO_GETCODE( 要介護区分, CODE ): 要介護区分に当たるコード. CODE の並びは
		/// 経過的要介護 (YOUKAIGO_SHIEN), 要介護1..5, 要支援1, 要支援2; 当たらなければ -1.
		/// </summary>
		public int KAIGO_GETCODE(int YouKaigoKubun, params int[] CODE)
		{
			int index = -1;
			if (YouKaigoKubun == YOUKAIGO_SHIEN) index = 0;
			else if (YouKaigoKubun >= YOUKAIGO_1 && YouKaigoKubun <= YOUKAIGO_5) index = YouKaigoKubun - YOUKAIGO_1 + 1;
			else if (YouKaigoKubun == YOUSHIEN_1 || YouKaigoKubun == YOUSHIEN_2) index = YouKaigoKubun - YOUSHIEN_1 + 6;
			if (CODE == null || index < 0 || index >= CODE.Length) return -1;
			return CODE[index];
		}

		/// <summary>
		/// SBL_SANTEI_CK の介護の形: 点数の代わりに単位数で算定する.
		/// </summary>
		public void SBL_SANTEI_CK_FOR_KAIGO(int rec, int unit, int start, int start_edge, int end, int end_edge, int count, uint logic, int tani)
		{
			SBL_SANTEI_CK(rec, unit, start, start_edge, end, end_edge, count, logic, tani);
		}

		/// <summary>
		/// 介護のサービス (logic) と要介護区分の単位数 (計算エンジンの単位表から). 無ければ 0.
		/// </summary>
		public int GetKaigoTen(uint logic, int YouKaigoKubun)
		{
			return HC07.MI_GetKaigoTen(PHALGO_STRUCT(), REC(), logic, YouKaigoKubun);
		}

		/// <summary>
		/// 介護のサービス (logic) と要介護区分のサービスコード (dencd, dencdstr) と単位数 (ten).
		/// 見つからなければ ten は 0 のまま.
		/// </summary>
		public int GetKaigoCodeTen(uint logic, int YouKaigoKubun, ref int dencd, ref int ten, ref string dencdstr)
		{
			return HC07.MI_GetKaigoCodeTen(PHALGO_STRUCT(), REC(), logic, YouKaigoKubun, ref dencd, ref ten, ref dencdstr);
		}

		/// <summary>
		/// 介護のサービス (logic) と要介護区分の減算のサービスコード. 無ければ 0.
		/// </summary>
		public int GetSericeCodeKanGen(uint logic, int YouKaigoKubun)
		{
			return GetServiceCode("KanGen", (int)logic, YouKaigoKubun);
		}

		// サービスコード表 (KA23 訪問リハビリ移行, KA25/KA26 介護予防, KA53 通所...) の行 no と
		// 要介護区分、加算の有無 (flags) から引くサービスコード. 文字列の形は見つからなければ "".
		public int GetServiceCode_KA25(int no, int kubun, params bool[] flags)				{ return GetServiceCode("KA25", no, kubun, flags); }
		public string GetServiceCode_KA23_RO(int no, int kubun, int sub, params bool[] flags)	{ return GetServiceCodeStr("KA23_RO", no, kubun, sub, flags); }
		public int GetServiceCode_KA26_RO(int no, int kubun, int sub, params bool[] flags)		{ return GetServiceCode("KA26_RO", no, kubun, sub, flags); }
		public int GetServiceCode_KA23_HA(int no, int kubun, params bool[] flags)			{ return GetServiceCode("KA23_HA", no, kubun, flags); }
		public int GetServiceCode_KA26_HA(int no, int kubun, params bool[] flags)			{ return GetServiceCode("KA26_HA", no, kubun, flags); }
		public int GetServiceCode_KA23_NI(int no, int kubun, params bool[] flags)			{ return GetServiceCode("KA23_NI", no, kubun, flags); }
		public int GetServiceCode_KA26_NI(int no, int kubun, params bool[] flags)			{ return GetServiceCode("KA26_NI", no, kubun, flags); }
		public string GetServiceCode_KA53_I(int no, int kubun, int sub, params bool[] flags)	{ return GetServiceCodeStr("KA53_I", no, kubun, sub, flags); }
		public string GetServiceCode_KA53_RO(int no, int kubun, params bool[] flags)		{ return GetServiceCodeStr("KA53_RO", no, kubun, 0, flags); }
		public string GetServiceCode_KA53_RO_EX(int no, int kubun, params bool[] flags)		{ return GetServiceCodeStr("KA53_RO_EX", no, kubun, 0, flags); }
		public string GetServiceCode_KA53_HA_EX(int no, int kubun, params bool[] flags)		{ return GetServiceCodeStr("KA53_HA_EX", no, kubun, 0, flags); }
		public int GetServiceCode_KA53_HA(int no, int kubun, params bool[] flags)			{ return GetServiceCode("KA53_HA", no, kubun, flags); }

		private int GetServiceCode(string table, int no, int kubun, params bool[] flags)
		{
			return GetServiceCode(table, no, kubun, 0, flags);
		}

		private int GetServiceCode(string table, int no, int kubun, int sub, bool[] flags)
		{
			int bits = 0;
			for (int i = 0; flags != null && i < flags.Length; i++)
			{
				if (flags[i]) bits |= 1 << i;
			}
			return HC07.MI_GetServiceCode(PHALGO_STRUCT(), table, no, kubun, sub, bits);
		}

		private string GetServiceCodeStr(string table, int no, int kubun, int sub, bool[] flags)
		{
			int code = GetServiceCode(table, no, kubun, sub, flags);
			return code == 0 ? "" : code.ToString();
		}
		#endregion

		#region 向精神薬・薬剤の合計
		/// <summary>
		/// KouseishinyakuTazaiTouyo の判定の指定を HokenDefined.KouseishinOption で渡す形 (初めの三つは
		/// SBLBaseHP_JALTAZO201804.KouseishinOption と同じ値).
		/// </summary>
		public bool KouseishinyakuTazaiTouyo(int rec, SearchPeriod period, uint logic, KouseishinOption option, out bool bIsTazaiTouyo, out decimal tazaiTen)
		{
			return KouseishinyakuTazaiTouyo(rec, period, logic, (SBLBaseHP_JALTAZO201804.KouseishinOption)option, out bIsTazaiTouyo, out tazaiTen);
		}

		/// <summary>
		/// KouseishinyakuTazaiTouyo が残した rec の来院・logic の結果 (GB_HOKENDISKOUT_SWITCH の時だけ
		/// 残る). 無ければ null.
		/// </summary>
		public SBLBaseHP_JALTAZO201804.KouseishinDbgInfo2018 GetKouseishinDbgInfo(int rec, uint logic)
		{
			CHokenPtr hoken = new CHokenPtr();
			uint cvisit = hoken[rec].comeh_no;
			foreach (SBLBaseHP_JALTAZO201804.KouseishinDbgInfo2018 info in SBLBaseHP_JALTAZO201804.kouseishinDbgInfo)
			{
				if (info.cvisit == cvisit && info.logic == logic)
				{
					return info;
				}
			}
			return null;
		}

		/// <summary>
		/// COUNT_SUM_LC_YAKUZAI の合計を double で数える形 (FI_COUNT_SUM_LC_DOUBLE).
		/// </summary>
		public void COUNT_SUM_LC_YAKUZAI_DOUBLE(int HANI, uint[] LOGIC, uint[] REIGAI, int FLAG, ref int COUNT, ref double SUM, int SANZAI_KONGOU, uint[] TANNI, uint[] REIGAI2, uint[] REIGAI3, ref int pCount, double KIJYUNTEN, uint[] POKA_ID3, uint[] POKA_NCODE)
		{
			int comehnoct = 0;
			int daysct = 0;
			HC07.FI_COUNT_SUM_LC_DOUBLE(PHALGO_STRUCT(), REC(), HANI, FLAG, InsertZeroUint(LOGIC), InsertZeroUint(REIGAI), ref COUNT, ref SUM, (byte)SANZAI_KONGOU, InsertZeroUint(TANNI), InsertZeroUint(REIGAI2), REIGAI3, ref pCount, (float)KIJYUNTEN, InsertZeroUint(POKA_ID3), InsertZeroUint(POKA_NCODE), ref comehnoct, ref daysct, 0, 0);
		}

		/// <summary>
		/// MAKE_TOTAL の点数を整数で渡す形.
		/// </summary>
		public int MAKE_TOTAL_INT(int HANI, uint[] LOGIC, int ID9, int ID6, int COUNT, int TEN)
		{
			return MAKE_TOTAL(HANI, LOGIC, ID9, ID6, COUNT, TEN);
		}

		/// <summary>
		/// MAKE_TOTAL の合計レコードに、減算する前の点数 (ORIGINAL_TEN) も持たせる形.
		/// </summary>
		public int MAKE_TOTAL_ORIGINAL(int HANI, uint[] LOGICS, int ID9, int ID6, int COUNT, double TEN, double ORIGINAL_TEN)
		{
			return HC07.MI_MAKE_TOTAL_ORIGINAL(PHALGO_STRUCT(), REC(), LOGIC(), RET_HO_FLAG(), HANI, InsertZeroUint(LOGICS), ID9, ID6, COUNT, TEN, ORIGINAL_TEN);
		}

		/// <summary>
		/// MAKE_TOTAL のうち、WITH_LOGIC の明細 (注射の手技など) と同じ日の LOGICS の明細だけをまとめる形.
		/// </summary>
		public int MAKE_TOTAL_LOGIC(int HANI, uint[] LOGICS, uint[] WITH_LOGIC, int ID9, int ID6, int COUNT, double TEN)
		{
			return HC07.MI_MAKE_TOTAL_LOGIC(PHALGO_STRUCT(), REC(), LOGIC(), RET_HO_FLAG(), HANI, InsertZeroUint(LOGICS), InsertZeroUint(WITH_LOGIC), ID9, ID6, COUNT, TEN);
		}

		/// <summary>
		/// LOCATE_LC の LOGIC を配列で、ID3・NCODE (null は問わない) も合わせて探す形. 無ければ -1.
		/// </summary>
		public int LOCATE_LC_ID3NCODE_ARREY(int HANI, uint[] LOGIC, uint[] ID3, uint[] NCODE)
		{
			return HC07.MI_LOCATE_LC_ID3NCODE_ARREY(PHALGO_STRUCT(), REC(), HANI, InsertZeroUint(LOGIC), InsertZeroUint(ID3), InsertZeroUint(NCODE));
		}

		/// <summary>
		/// SUM_CHUSHA_YAKU_CC_ROUJIN( LOGIC, PSUM ): 老人の注射の 1 日の薬剤量 (mL) の合計. PSUM はその
		/// 薬剤料.
		/// </summary>
		public float SUM_CHUSHA_YAKU_CC_ROUJIN(uint[] LOGIC, out float PSUM)
		{
			return HC07.MI_SUM_CHUSHA_YAKU_CC_ROUJIN(PHALGO_STRUCT(), REC(), RET_HO_FLAG(), InsertZeroUint(LOGIC), out PSUM);
		}
		#endregion
	}
}
