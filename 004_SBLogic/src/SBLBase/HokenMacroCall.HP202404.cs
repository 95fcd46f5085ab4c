using System;

using SailBoatLib;

namespace SBLBase
{
	// レセプトロジックの機能メソッドの呼び出しをサポートするクラス: 005 SBLogic_HP202404 のロジックが使うマクロ

	public abstract partial class HokenMacroCall : HokenDefined
	{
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

		#region 呼び出しの形 (Shared の他の形)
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

	}
}
