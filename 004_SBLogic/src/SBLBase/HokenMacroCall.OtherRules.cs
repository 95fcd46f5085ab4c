using System;

using SailBoatLib;

namespace SBLBase
{
	/// <summary>
	/// マクロ（SBL134HP・SBL4337HP・SBL1510HP など他の範囲に入らないロジックで使うもの）. 計算エンジンの同じ名前のメンバーへ渡す.
	/// </summary>
	public abstract partial class HokenMacroCall : HokenDefined
	{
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
