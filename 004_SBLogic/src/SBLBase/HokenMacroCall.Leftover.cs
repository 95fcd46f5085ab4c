using System;

using SailBoatLib;

namespace SBLBase
{
	/// <summary>
	/// マクロ（各スライスで外していたロジックで使うもの）. 計算エンジンの同じ名前のメンバーへ渡す.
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
	}
}
