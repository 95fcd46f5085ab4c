// Stand-in for the check engine (SailBoatLib): the nine engine objects that the host hands to a
// rule's Init, implementing the interop interfaces over one in-memory Receipt. Reads answer from
// the receipt's lines, patient and master points; writes go to the receipt and its log; the
// HOKEN_IF flag stack is kept per buffer. What only a real engine could answer (insurance and
// drug tables, past receipts, the master file beyond the receipt's own master lines and its drug
// volumes and materials, the ward rules behind the inpatient surcharges, additions and
// reductions, the Rousai rehabilitation history, the comment tables, the facility's
// infection-control registration, the care-fee unit and service-code tables) gives a plain
// "nothing found": 0, -1 for a location, null for text, the points or total unchanged. What only
// it could work out (the counts with the drug lines, the re-evaluation of a record, the ranking by
// points) is not done: those calls, like the other writes, are recorded in the log.
using System;

namespace SailBoatLib
{
	/// <summary>What the nine engine objects share: the receipt, and the writes more than one makes.</summary>
	public abstract class EngineObject
	{
		/// <summary>Location of a search that found nothing (the rules' NOT_EXIST).</summary>
		protected const int NotFound = -1;

		protected readonly Receipt r;

		protected EngineObject(Receipt receipt)
		{
			r = receipt;
		}

		/// <summary>The nine objects of one receipt, in the order Init takes them.</summary>
		public static object[] InitObjects(Receipt receipt)
		{
			return new object[] {
				new MCINF01(receipt), new MCINF02(receipt), new MCINF03(receipt), new MCINF04(receipt),
				new MCINF05(receipt), new MCINF06(receipt), new MCINF07(receipt), new GBINF01(receipt),
				new SBLFunction(receipt) };
		}

		/// <summary>The first line within the range hani of rec that matches, or NotFound.</summary>
		protected int First(int rec, int hani, Predicate<ReceiptLine> match, int option)
		{
			Array buf = new int[] { -1, -1 };
			return r.Search(rec, hani, match, option, ref buf) > 0 ? (int)buf.GetValue(0) : NotFound;
		}

		/// <summary>An addition line (id_9 = id3, id_6 = ncode, ten as its points) after rec; returns its location.</summary>
		protected int Kasan(int rec, uint logic, byte id3, uint ncode, int ten, string what)
		{
			int loc = rec + 1;
			r.AddLine(logic, loc);
			r.SetField(loc, 0, r.GetField(rec, 0));
			for (int f = 1; f <= 4; f++)
			{
				r.SetField(loc, f, r.GetField(rec, f));
			}
			r.SetField(loc, 28, id3);
			r.SetField(loc, 24, ncode);
			r.SetField(loc, 33, ten);
			r.Write(what, loc, logic, ten, "id3=" + id3 + " ncode=" + ncode);
			return loc;
		}

		/// <summary>A new line with a code after rec; returns its location.</summary>
		protected int Insert(int rec, uint logic, int id3, int ncode, int seq, string what)
		{
			int loc = rec + 1;
			r.AddLine(logic, loc);
			for (int f = 0; f <= 4; f++)
			{
				r.SetField(loc, f, r.GetField(rec, f));
			}
			r.SetField(loc, 28, id3);
			r.SetField(loc, 24, ncode);
			r.SetField(loc, 47, seq);
			r.SetField(loc, 33, r.MasterTen(id3, ncode, seq, 0));
			r.Write(what, loc, logic, r.GetNumber(loc, "id_14"), "id3=" + id3 + " ncode=" + ncode + " seq=" + seq);
			return loc;
		}

		/// <summary>Sets the logic result of a line (an invalid line has the HO_MUKOU bit).</summary>
		protected void SetResult(string what, int rec, uint logic, int result)
		{
			ReceiptLine line = r.Line(rec);
			if (line != null)
			{
				line.Results[logic] = result;
				r.Write(what, rec, logic, result, (result & Receipt.HO_MUKOU) != 0 ? "invalid" : "valid");
			}
		}
	}

	/// <summary>Engine object MCINF01 (IMCINF01) over the in-memory receipt.</summary>
	public class MCINF01 : EngineObject, IMCINF01
	{
		public MCINF01(Receipt receipt) : base(receipt) { }
		public int MI_CHECK_LC(int ph, int rec, int hani, uint logic) { return First(rec, hani, l => l.Logic == logic, 0); }
		public void MI_COUNT_SUM_LC_YAKUZAI2(int ph, int rec, int ret_ho_flag, int iHani, uint[] iLogic, uint[] iReigaiLogic, int iFlag, out int iCount, out float fSum, byte bSanzaiKongou, uint[] iTanni, uint[] iReigaiLogic2, uint[] iReigaiLogic3, out int iCount2, float fKijyunten, uint[] iPokaId3, uint[] iPokaNode) { iCount = 0; fSum = 0; iCount2 = 0; }
		public int MI_GET_KEISAN_DATE(int ph, int rec) { return r.Date(rec); }
		public int MI_IS_TAIIN_DAY(int ph, int i) { return ((int)r.GetNumber(i, "newin_day") & 0x80) != 0 ? 1 : 0; }
		public int MI_LOCATE_LC_MODE(int ph, int rec, int iHani, int mode, uint logic) { return First(rec, iHani, l => l.Logic == logic, 0); }
		public double MI_MASTER_TEN(int ph, int rec) { return r.GetNumber(rec, "id_14"); }
		public void MI_SANTEI(int ph, int rec, int ilogic, int ret_ho_flag, int ten) { if (ret_ho_flag != 0) r.Write("MI_SANTEI", rec, (uint)ilogic, ten, null); }
		public int MI_cm_search_abs(int ph, int loc4, int p3, ref int loc2, int p5, int p6, uint p7, int p8, int p9, byte p10) { return NotFound; }
	}

	/// <summary>Engine object MCINF02 (IMCINF02) over the in-memory receipt.</summary>
	public class MCINF02 : EngineObject, IMCINF02
	{
		public MCINF02(Receipt receipt) : base(receipt) { }
		public int MI_CHECK_KOWAKE_HOKEN(int ph, int rec) { return 0; }
		public int MI_CHECK_LAST_SHOHOU(int ph, int algorec, int rec, int hani) { return 0; }
		public int MI_CHECK_USER(int ph, int rec, int ret_ho_flag, string str) { return 0; }
		public int MI_CHECK_USER2(int ph, int rec, int ret_ho_flag, string str) { return 0; }
		public int MI_CHECK_USER_KIRIKAE(int ph, int rec, int ret_ho_flag, string str) { return 0; }
		public int MI_CHECK_USER_KIRIKAE2(int ph, int rec, int ret_ho_flag, string str) { return 0; }
		public int MI_CHECK_USER_OR_FLAG(int ph, int rec, int ret_ho_flag, int flag, string str) { return 0; }
		public int MI_CHECK_USER_OR_FLAG_KIRIKAE(int ph, int rec, int ret_ho_flag, int flag, string str) { return 0; }
		public int MI_CK_HOKEN_REC_STATUS(int ph, int rec, int rec3) { return 0; }
		public int MI_CK_HOKEN_REC_STATUS_WOLOGIC(int ph, int rec, int rec_candidate, uint thisLogic) { return 0; }
		public int MI_CK_SICK_KIND(int ph, int rec, int sick_kind, int comehno) { return 0; }
		public int MI_COUNT_SHINRYOU_DAYS(int ph, int rec) { return 0; }
		public void MI_COUNT_SUM_CODE_ALL_SHOHOU(int ph, int rec, int ret_ho_flag, int hani, uint[] id3, uint[] ncode, out int pcount, out int psum) { pcount = 0; psum = 0; }
		public void MI_COUNT_SUM_CODE_COMEHCT(int ph, int rec, int ret_ho_flag, int hani, uint[] id3, uint[] ncode, out int pcount, out int psum, out int pcomehct) { pcount = 0; psum = 0; pcomehct = 0; }
		public void MI_COUNT_SUM_ID3(int ph, int rec, int ret_ho_flag, int hani, uint[] id3, out int pcount, out int psum) { pcount = 0; psum = 0; }
		public int MI_COUNT_YAKKOU(int ph, int rec, int hani, uint[] id3, sbyte[] yakkou) { return 0; }
		public void MI_COUNT_ZAIKEI(int ph, int rec, int hani, uint[] id3, uint[] zaikei, out int loc, out int pcount) { loc = 0; pcount = 0; }
		public void MI_COUNT_ZAIKEI_TANNI_KCODE4(int ph, int rec, int hani, uint[] id3, uint[] zaikei, uint[] tanni, uint[] kcode4, out int loc, out int pcount) { loc = 0; pcount = 0; }
		public float MI_GETTEN_CODE(int ph, int rec, int ret_ho_flag, byte id3, uint ncode, byte seq, float fDefaultTen) { return (float)r.MasterTen(id3, (int)ncode, seq, fDefaultTen); }
		public string MI_GETTEN_CODE_TEXT(int ph, int rec, int ret_ho_flag, byte ucID3, uint uiNCode, byte ucSeq, float fDefaultTen) { return null; }
		public int MI_GET_HOBETU(int ph, int rec, int ret_ho_flag, int loc) { return 0; }
		public int MI_HOKEN_END_IF(int hoken_if_buf) { return r.HokenEndIf(hoken_if_buf); }
		public void MI_KASAN(int ph, ref int rec, int ilogic, int ret_ho_flag, byte id3, uint ncode, int ten) { if (ret_ho_flag != 0) { rec = Kasan(rec, (uint)ilogic, id3, ncode, ten, "MI_KASAN"); } }
		public int MI_cm_HOKEN_ELSE(int hoken_if_buf) { return r.HokenElse(hoken_if_buf); }
		public int MI_cm_HOKEN_ELSE_IF(int hoken_if_buf, int x) { return r.HokenElseIf(hoken_if_buf, x); }
		public int MI_cm_HOKEN_IF(int hoken_if_buf, int x) { return r.HokenIf(hoken_if_buf, x); }
	}

	/// <summary>Engine object MCINF03 (IMCINF03) over the in-memory receipt.</summary>
	public class MCINF03 : EngineObject, IMCINF03
	{
		public MCINF03(Receipt receipt) : base(receipt) { }
		public int FI_cm_sum_shoteitenwrate(int ph, int rec, int p3, double kasan_rate) { return 0; }
		public int MI_GETDENCD_LOC(int ph, int rec, int ret_ho_flag, int rec4, int seq) { return 0; }
		public float MI_GETTEN(int ph, int rec, int ret_ho_flag, int rec4, int logic, byte id3, uint ncode, byte seq, float p9) { return (float)r.MasterTen(id3, (int)ncode, seq, p9); }
		public int MI_GET_JYUSHIN_KAISUU(int ph, int rec, int logic, int ret_ho_flag, out int comehnoct, out int daysct, out int kou_flag) { comehnoct = 0; daysct = 0; kou_flag = 0; return 0; }
		public int MI_GET_ROUSAI_JUSYIN_KAISUU(int ph, int rec, int logic, int ret_ho_flag, ref int comehnoct, ref int daysct, ref int hatsubyo_c, ref int kinkyu_c, int p9, int p10) { return 0; }
		public int MI_HOKEN_HOUBETSU_isRousai(int ph, int ret_ho_flag, int rec) { return r.GetNumber(rec, "houbetsu") == Receipt.HOUBETSU_ROUSAI ? 1 : 0; }
		public float MI_HOKEN_KEISAN_KEKKA(int ph, int rec) { return 0; }
		public void MI_SANTEI_LOC(int ph, int rec, int ret_ho_flag, uint logic, int loc, int ten, int prity) { if (ret_ho_flag != 0) r.Write("MI_SANTEI_LOC", loc, logic, ten, "prity=" + prity); }
		public int MI_YAKAN_KINMU_KANGO(int ph, int rec, int rec3, int logic) { return 0; }
	}

	/// <summary>Engine object MCINF04 (IMCINF04) over the in-memory receipt.</summary>
	public class MCINF04 : EngineObject, IMCINF04
	{
		public MCINF04(Receipt receipt) : base(receipt) { }
		public void MI_CHANGE_JIHI(int ph, int rec, int ret_ho_flag, int loc) { if (ret_ho_flag != 0) r.Record("MI_CHANGE_JIHI", ph, rec, ret_ho_flag, loc); }
		public void MI_CHANGE_JIHI2(int ph, int sentei_bef_rec, int ret_ho_flag, int total_rec) { if (ret_ho_flag != 0) r.Record("MI_CHANGE_JIHI2", ph, sentei_bef_rec, ret_ho_flag, total_rec); }
		public void MI_CHANGE_KAIGO(int ph, int rec, int ret_ho_flag, int loc) { if (ret_ho_flag != 0) r.Record("MI_CHANGE_KAIGO", ph, rec, ret_ho_flag, loc); }
		public void MI_CHANGE_SHUHOKEN(int ph, int dsprec, int ret_ho_flag, int loc) { if (ret_ho_flag != 0) r.Record("MI_CHANGE_SHUHOKEN", ph, dsprec, ret_ho_flag, loc); }
		public void MI_CHECKANDMAKE_HOKEN_CHIGAI_MUSHI(int ph, int rec, int logic, int ret_ho_flag, int iHani, int id3, uint iNCode, string str, int iTen) { if (ret_ho_flag != 0) r.Record("MI_CHECKANDMAKE_HOKEN_CHIGAI_MUSHI", ph, rec, logic, ret_ho_flag, iHani, id3, iNCode, str, iTen); }
		public void MI_CHECKANDMAKE_HOKEN_CHIGAI_MUSHI_2(int ph, int rec, uint logic, int ret_ho_flag, int r_nyuinbi, int p6, uint p7, string p8, int ten) { if (ret_ho_flag != 0) r.Record("MI_CHECKANDMAKE_HOKEN_CHIGAI_MUSHI_2", ph, rec, logic, ret_ho_flag, r_nyuinbi, p6, p7, p8, ten); }
		public int MI_CHECK_HYOUKA_HANI(int ph, int rec, int hani, uint logic, uint[] reigai) { return 0; }
		public int MI_CHECK_KIKANNAI(int ph, int rec, int hani, int loc) { return r.InRange(rec, loc, hani) ? 1 : 0; }
		public int MI_CHECK_TUKI5KAI_BYOUIN(int ph, int rec, int ret_ho_flag, ushort byouin) { return 0; }
		public int MI_CK_SICK_DATE_TENKI(int ph, int rec, int comehno, uint[] tenki) { return 0; }
		public void MI_COUNT_SEIZAI_FLAG(int ph, int rec, int hani, uint[] id3, int seizai_flag, int zaikei_flag, uint[] zaikei, out int flag, out int loc, out int pcount) { flag = 0; loc = 0; pcount = 0; }
		public void MI_COUNT_SEIZAI_FLAG2(int ph, int rec, int hani, uint[] id3, int seizai_flag, int zaikei_flag, uint[] zaikei, out int flag, out int loc, out int pcount) { flag = 0; loc = 0; pcount = 0; }
		public void MI_DELETE_SAMPLE_TEN(int ph, int rec, int ret_ho_flag, int hani, uint[] logic) { if (ret_ho_flag != 0) r.Record("MI_DELETE_SAMPLE_TEN", ph, rec, ret_ho_flag, hani, logic); }
		public int MI_GETRONRIKEKKA(int ph, int rec, int ret_ho_flag, int loc, uint logic) { return 0; }
		public int MI_GET_EHFLAG(int ph, int rec, int ret_ho_flag, ushort byouin) { return 0; }
		public float MI_GET_HO_KANSAN(int ph, int rec, int rec3) { return 0; }
		public int MI_GET_KEISAN_DATE_ORG(int ph, int rec) { return r.Date(rec); }
		public int MI_GET_NOMIKATA_DAYS(int ph, int rec, int hani, uint logic) { return 0; }
		public int MI_GET_SHOUGAITEIDO_KUBUN(int ph, int rec, int loc) { return 0; }
		public int MI_GET_SHOUHIZEI_HASUU(int ph, int rec, int rec3) { return r.Mode("shouhizei_hasuu"); }
		public float MI_GET_SHOUHIZEI_RITU(int ph, int rec, int rec3) { return 0; }
		public int MI_GET_YOUKAIGO_KUBUN(int ph, int rec, int loc) { return 0; }
		public int MI_IS_SHINRYOU(int ph, int rec, int rec3) { return 0; }
		public int MI_KANKORYOFORROUJIN(int ph, int rec, int ilogic, int ret_ho_flag) { return 0; }
		public void MI_KASAN_AND_SETLOC(int ph, ref int rec, int ilogic, int ret_ho_flag, int temp_hokenloc, byte id3, uint ncode, int ten, ref int loc) { if (ret_ho_flag != 0) loc = Kasan(rec, (uint)ilogic, id3, ncode, ten, "MI_KASAN_AND_SETLOC"); }
		public void MI_KASAN_AND_SETLOC_LOGIC(int ph, ref int rec, int ilogic, int ret_ho_flag, int temp_hokenloc, byte id3, uint ncode, int ten, ref int loc, uint iLOGIC) { if (ret_ho_flag != 0) loc = Kasan(rec, iLOGIC, id3, ncode, ten, "MI_KASAN_AND_SETLOC_LOGIC"); }
		public void MI_KASAN_CK_AND_SETLOC(int ph, ref int rec, int ilogic, int ret_ho_flag, int temp_hokenloc, int hani, int ct, byte id3, uint ncode, int ten, ref int loc) { if (ret_ho_flag != 0) r.Record("MI_KASAN_CK_AND_SETLOC", ph, rec, ilogic, ret_ho_flag, temp_hokenloc, hani, ct, id3, ncode, ten, loc); }
		public void MI_KASAN_CK_LOC(int ph, ref int rec, int ilogic, int ret_ho_flag, int temp_hokenloc, int hani, int ct, byte id3, uint ncode, int ten, int loc) { if (ret_ho_flag != 0) r.Record("MI_KASAN_CK_LOC", ph, rec, ilogic, ret_ho_flag, temp_hokenloc, hani, ct, id3, ncode, ten, loc); }
		public void MI_KASAN_CK_LOC_LOGIC(int ph, ref int rec, int ilogic, int ret_ho_flag, int temp_hokenloc, int hani, int ct, byte id3, uint ncode, int ten, int iLOC, uint iLOGIC) { if (ret_ho_flag != 0) r.Record("MI_KASAN_CK_LOC_LOGIC", ph, rec, ilogic, ret_ho_flag, temp_hokenloc, hani, ct, id3, ncode, ten, iLOC, iLOGIC); }
		public void MI_KASAN_CK_LOC_LOGIC2(int ph, ref int rec, int logic, int ret_ho_flag, int loc, int hani, int ct, byte id3, uint ncode, int ten, int iLOC, uint iLOGIC) { if (ret_ho_flag != 0) r.Record("MI_KASAN_CK_LOC_LOGIC2", ph, rec, logic, ret_ho_flag, loc, hani, ct, id3, ncode, ten, iLOC, iLOGIC); }
		public void MI_KASAN_CK_STR(int p, ref int tmp, int logic, int okFlag, int holoc, int hani, int ct, byte id3, uint ncode, string str, int ten) { if (okFlag != 0) r.Record("MI_KASAN_CK_STR", p, tmp, logic, okFlag, holoc, hani, ct, id3, ncode, str, ten); }
		public void MI_KASAN_ORGNO(int ph, ref int rec, int ilogic, int ret_ho_flag, int temp_hokenloc, byte id3, uint ncode, int ten, byte orgno) { if (ret_ho_flag != 0) r.Record("MI_KASAN_ORGNO", ph, rec, ilogic, ret_ho_flag, temp_hokenloc, id3, ncode, ten, orgno); }
		public void MI_KASAN_ORGNO_INSTERLOC(int p, ref int tmp, int logic, int okFlag, int holoc, byte id3, uint ncode, int ten, byte orgno, int insert_loc) { if (okFlag != 0) r.Record("MI_KASAN_ORGNO_INSTERLOC", p, tmp, logic, okFlag, holoc, id3, ncode, ten, orgno, insert_loc); }
		public void MI_KASAN_SHOUHIZEI(int ph, int rec, int ilogic, int ret_ho_flag) { if (ret_ho_flag != 0) r.Record("MI_KASAN_SHOUHIZEI", ph, rec, ilogic, ret_ho_flag); }
		public int MI_SANTEI_CK(int ph, int rec, int ret_ho_flag, int hani, int count, uint[] logic, int ten) { return 0; }
		public int MI_SANTEI_CK_HOKEN_CHIGAI_MUSHI(int ph, int rec, int ret_ho_flag, int hani, int count, uint[] logic, int ten) { return 0; }
		public int MI_SANTEI_CK_MAXTEN(int ph, int rec, int ret_ho_flag, int hani, int count, uint[] logic, int ten, int max_ten) { return 0; }
		public int MI_SANTEI_CK_REIGAI(int ph, int rec, int ret_ho_flag, int hani, int count, uint[] logic, uint[] reigai_logic, int ten) { return 0; }
		public int MI_SANTEI_CK_STAEND(int ph, int rec, int ret_ho_flag, int hani, int count, uint[] logic, int ten, int sta_c, int end_c) { return 0; }
		public int MI_SANTEI_CK_WITH_BUI(int ph, int rec, int ret_ho_flag, int hani, int count, uint[] logic, int ten) { return 0; }
		public int MI_SANTEI_CK_WITH_BYOUINNO(int ph, int rec, int ret_ho_flag, int hani, int count, uint[] logic, int ten, uint byouin_no) { return 0; }
		public int MI_SANTEI_CODE_CK(int ph, int rec, int ilogic, int ret_ho_flag, int hani, int count, byte id3, uint ncode, int ten) { return 0; }
		public int MI_SANTEI_CODE_CK_HOKEN_CHIGAI_MUSHI(int ph, int rec, int ilogic, int ret_ho_flag, int hani, int count, byte id3, uint ncode, int ten) { return 0; }
		public int MI_SANTEI_CODE_CK_WITH_BUI(int ph, int rec, int ilogic, int ret_ho_flag, int hani, int count, byte id3, uint ncode, int ten) { return 0; }
		public int MI_SANTEI_CODE_CK_WITH_BYOUINNO(int ph, int rec, int ilogic, int ret_ho_flag, int hani, int count, byte id3, uint ncode, int ten, uint byouin_no) { return 0; }
		public void MI_SET_SUUJI_SHUSHOKU(int algHandle, int algLogic, int hoken_if_int_ret, int loc, int kind, string str) { if (hoken_if_int_ret != 0) r.Record("MI_SET_SUUJI_SHUSHOKU", algHandle, algLogic, hoken_if_int_ret, loc, kind, str); }
		public void MI_SET_SUUJI_SHUSHOKU_SETVAL(int ph, int rec, int ret_ho_flag, int loc, int kind, string str, byte[] pData) { if (ret_ho_flag != 0) r.Record("MI_SET_SUUJI_SHUSHOKU_SETVAL", ph, rec, ret_ho_flag, loc, kind, str, pData); }
		public float MI_TOUCH_TENSUU_IN_SHOHOU(int ph, int rec, int ret_ho_flag, int hani, uint[] logic, int mode, int days, int f_round) { return 0; }
		public int MI_YUKOU_MUKOU_CK(int ph, int rec, int ret_ho_flag, int hani, int count, uint[] logic) { return 0; }
		public int MI_YUKOU_MUKOU_CK2(int ph, int rec, int ret_ho_flag, int hani, int count, uint[] logic, uint[] code_logic) { return 0; }
	}

	/// <summary>Engine object MCINF05 (IMCINF05) over the in-memory receipt.</summary>
	public class MCINF05 : EngineObject, IMCINF05
	{
		public MCINF05(Receipt receipt) : base(receipt) { }
		public void MI_CHECKANDMAKE(int ph, int rec, int logic, int ret_ho_flag, int hani, byte id3, uint ncode, string str, int ten) { if (ret_ho_flag != 0) r.Record("MI_CHECKANDMAKE", ph, rec, logic, ret_ho_flag, hani, id3, ncode, str, ten); }
		public void MI_CHECKANDMAKE2(int ph, int rec, int logic, int ret_ho_flag, int hani, byte id3, uint ncode, string str, int ten) { if (ret_ho_flag != 0) r.Record("MI_CHECKANDMAKE2", ph, rec, logic, ret_ho_flag, hani, id3, ncode, str, ten); }
		public void MI_CHECKANDMAKE3(int ph, int rec, int logic, int ret_ho_flag, int hani, byte id3, uint ncode, string str, int ten, uint iLOGIC) { if (ret_ho_flag != 0) r.Record("MI_CHECKANDMAKE3", ph, rec, logic, ret_ho_flag, hani, id3, ncode, str, ten, iLOGIC); }
		public void MI_CHECKANDMAKE_2(int ph, int rec, int logic, int ret_ho_flag, int hani, byte id3, uint ncode, string str, int ten) { if (ret_ho_flag != 0) r.Record("MI_CHECKANDMAKE_2", ph, rec, logic, ret_ho_flag, hani, id3, ncode, str, ten); }
		public void MI_CHECKANDMAKE_HOKEN_CHIGAI_MUSHI_R(int ph, int rec, int ret_ho_flag, int iHani, byte id3, uint iNCode, string str, int iTen, int iRec, uint uiLogic) { if (ret_ho_flag != 0) r.Record("MI_CHECKANDMAKE_HOKEN_CHIGAI_MUSHI_R", ph, rec, ret_ho_flag, iHani, id3, iNCode, str, iTen, iRec, uiLogic); }
		public void MI_CHECKANDMAKE_HOKEN_CHIGAI_MUSHI_R_2(int ph, int rec, int ret_ho_flag, int iHani, byte id3, uint iNCode, string str, int iTen, int iRec, uint uiLogic) { if (ret_ho_flag != 0) r.Record("MI_CHECKANDMAKE_HOKEN_CHIGAI_MUSHI_R_2", ph, rec, ret_ho_flag, iHani, id3, iNCode, str, iTen, iRec, uiLogic); }
		public void MI_KASAN_STR(int p, ref int tmp, int logic, int okFlag, int holoc, byte id3, uint ncode, string str, int ten) { if (okFlag != 0) r.Record("MI_KASAN_STR", p, tmp, logic, okFlag, holoc, id3, ncode, str, ten); }
		public void MI_KASAN_STR_ORGNO(int p, ref int tmp, int logic, int okFlag, int holoc, byte id3, uint ncode, string str, int ten, byte orgno) { if (okFlag != 0) r.Record("MI_KASAN_STR_ORGNO", p, tmp, logic, okFlag, holoc, id3, ncode, str, ten, orgno); }
		public void MI_KENSAKOUMOKUNUMSTR_HANI(int ph, int rec, int ret_ho_flag, int rec4, int min, int max) { if (ret_ho_flag != 0) r.Record("MI_KENSAKOUMOKUNUMSTR_HANI", ph, rec, ret_ho_flag, rec4, min, max); }
		public void MI_KENSAKOUMOKUNUMSTR_IJYOU(int ph, int rec, int ret_ho_flag, int rec4, int max) { if (ret_ho_flag != 0) r.Record("MI_KENSAKOUMOKUNUMSTR_IJYOU", ph, rec, ret_ho_flag, rec4, max); }
		public void MI_KENSAKOUMOKUNUMSTR_KOUMOKU(int ph, int rec, int ret_ho_flag, int rec4, int min) { if (ret_ho_flag != 0) r.Record("MI_KENSAKOUMOKUNUMSTR_KOUMOKU", ph, rec, ret_ho_flag, rec4, min); }
		public void MI_QUERYMAKE(int ph, int rec, int logic, int ret_ho_flag, int hani, byte id3, uint ncode, string str, int ten) { if (ret_ho_flag != 0) r.Record("MI_QUERYMAKE", ph, rec, logic, ret_ho_flag, hani, id3, ncode, str, ten); }
		public void MI_QUERYMAKE2(int ph, int rec, int logic, int ret_ho_flag, int hani, byte id3, uint ncode, string str, int ten) { if (ret_ho_flag != 0) r.Record("MI_QUERYMAKE2", ph, rec, logic, ret_ho_flag, hani, id3, ncode, str, ten); }
		public void MI_QUERYMAKE_SETLOC(int ph, int rec, int logic, int ret_ho_flag, int hani, byte id3, uint ncode, string str, int ten, ref int loc) { if (ret_ho_flag != 0) r.Record("MI_QUERYMAKE_SETLOC", ph, rec, logic, ret_ho_flag, hani, id3, ncode, str, ten, loc); }
		public void MI_QUERYMAKE_SETLOC2(int ph, int rec, int logic, int ret_ho_flag, int hani, byte id3, uint ncode, string str, int ten, out int loc) { loc = 0; if (ret_ho_flag != 0) r.Record("MI_QUERYMAKE_SETLOC2", ph, rec, logic, ret_ho_flag, hani, id3, ncode, str, ten); }
		public void MI_QUERYMAKE_WITH_BYOUINNO(int ph, int rec, int logic, int ret_ho_flag, int hani, byte id3, uint ncode, string str, int ten, uint byouin_no) { if (ret_ho_flag != 0) r.Record("MI_QUERYMAKE_WITH_BYOUINNO", ph, rec, logic, ret_ho_flag, hani, id3, ncode, str, ten, byouin_no); }
		public void MI_TOUCH_CHOUZAIRYOU(int ph, ref int rec, int ret_ho_flag, uint logic, int max) { if (ret_ho_flag != 0) r.Record("MI_TOUCH_CHOUZAIRYOU", ph, rec, ret_ho_flag, logic, max); }
		public void MI_TOUCH_SHOCHI_JIKAN(int ph, int rec, int ret_ho_flag, int rec4, float Y) { if (ret_ho_flag != 0) r.Record("MI_TOUCH_SHOCHI_JIKAN", ph, rec, ret_ho_flag, rec4, Y); }
	}

	/// <summary>Engine object MCINF06 (IMCINF06) over the in-memory receipt.</summary>
	public class MCINF06 : EngineObject, IMCINF06
	{
		public MCINF06(Receipt receipt) : base(receipt) { }
		public void MI_APPENDBAIRITSUINSHOCHIMEI(int ph, int rec, int ret_ho_flag, int point, double bairitsu) { if (ret_ho_flag != 0) r.Record("MI_APPENDBAIRITSUINSHOCHIMEI", ph, rec, ret_ho_flag, point, bairitsu); }
		public void MI_APPENDSTRINGINSHOCHIMEI(int ph, int rec, int ret_ho_flag, string p4) { if (ret_ho_flag != 0) r.Record("MI_APPENDSTRINGINSHOCHIMEI", ph, rec, ret_ho_flag, p4); }
		public double MI_CC_KANSAN(int ph, int rec) { return 0; }
		public void MI_CHANGE_LOGIC(int ph, int rec, int logic, int ret_ho_flag, uint newlogic) { if (ret_ho_flag != 0) r.Record("MI_CHANGE_LOGIC", ph, rec, logic, ret_ho_flag, newlogic); }
		public int MI_COUNT_NAIFUKUTOUYAKU_DAYS(int ph, int rec, uint logic, uint[] yaku_logic) { return 0; }
		public int MI_FILM_MAISUU(int ph, int rec) { return 0; }
		public void MI_GENGAKU_TOTALREC_HOSEI(int ph, int rec, int ret_ho_flag, int hani, uint[] id3, uint[] ncode, double ritu) { if (ret_ho_flag != 0) r.Record("MI_GENGAKU_TOTALREC_HOSEI", ph, rec, ret_ho_flag, hani, id3, ncode, ritu); }
		public int MI_GETDENCD_CODE(int ph, int ret_ho_flag, byte id3, uint ncode, byte seq) { return 0; }
		public double MI_GETTEN_LOC(int ph, int ret_ho_flag, int rec, byte seq, float p5) { int id3, ncode; r.Code(rec, out id3, out ncode); return r.MasterTen(id3, ncode, seq, p5); }
		public int MI_GET_OYA_ID3(int ph, int rec) { return 0; }
		public int MI_GET_OYA_NCODE(int ph, int rec) { return 0; }
		public void MI_HEISI_GENNGAKU(int ph, int rec, int logic, int ret_ho_flag, int hani, uint iLOGIC, double kaketitu, int prity) { if (ret_ho_flag != 0) r.Record("MI_HEISI_GENNGAKU", ph, rec, logic, ret_ho_flag, hani, iLOGIC, kaketitu, prity); }
		public int MI_HOKEN_BUNJOU_UCHIZEI(int ph, int rec) { return 0; }
		public int MI_HOKEN_ID_1(int ph, int rec) { return 0; }
		public void MI_HOKEN_IF_CK(int ph, int logic, int ret_ho_flag, int hoken_loc, int hoken_if_buf, int loc) { if (ret_ho_flag != 0) r.Record("MI_HOKEN_IF_CK", ph, logic, ret_ho_flag, hoken_loc, hoken_if_buf, loc); }
		public int MI_HOKEN_KAZOKU(int ph, int rec) { return 0; }
		public int MI_HOKEN_MAKE_DE_TUKURARETA(int ph, int rec) { return 0; }
		public int MI_HOKEN_QUERY_MAKE(int ph, int rec) { return 0; }
		public int MI_HOKEN_TEN_GA_KINGAKU(int ph, int rec) { return 0; }
		public int MI_HOK_BYOUIN_NO(int ph, int rec) { return 0; }
		public int MI_IS_NOT_SAME_SHOHOU(int ph, int logic, int loc, int loc2) { return 0; }
		public int MI_IS_SAME_SHOHOU(int ph, int logic, int ret_ho_flag, int loc, int loc2) { return 0; }
		public double MI_KENSA_INNAI_INGAI(int ph, int rec) { return 0; }
		public double MI_KETUEKI_RYOU(int ph, int rec) { return 0; }
		public void MI_MUKOU_KUSURI(int ph, int rec, int ret_ho_flag, int hani, uint[] oya_id3, byte ku_syurui) { if (ret_ho_flag != 0) r.Record("MI_MUKOU_KUSURI", ph, rec, ret_ho_flag, hani, oya_id3, ku_syurui); }
		public int MI_NYUIN_GETU(int ph, int rec) { return 0; }
		public int MI_NYUIN_NICHI(int ph, int rec) { return 0; }
		public int MI_ORGINAL_SHOHOU(int ph, int rec) { return 0; }
		public int MI_OUSHIN_JIKAN(int ph, int rec) { return 0; }
		public double MI_OUSHIN_KYORI(int ph, int rec) { return 0; }
		public int MI_OUT_ERRMSG(int ph, int rec, int ret_ho_flag, string err_msg) { return 0; }
		public void MI_OUT_ERRMSG_WITHSTYLE(int ph, int rec, int ret_ho_flag, string err_msg, uint style) { if (ret_ho_flag != 0) r.Record("MI_OUT_ERRMSG_WITHSTYLE", ph, rec, ret_ho_flag, err_msg, style); }
		public void MI_OUT_WARNINGMSG(int ph, int rec, int ret_ho_flag, string err_msg) { if (ret_ho_flag != 0) r.Record("MI_OUT_WARNINGMSG", ph, rec, ret_ho_flag, err_msg); }
		public int MI_OYA_ID3(int ph, int rec) { return 0; }
		public int MI_OYA_NCODE(int ph, int rec) { return 0; }
		public int MI_PRINT_CTL_FLAG(int ph, int rec) { return 0; }
		public void MI_SAIHYOUKA_LOC(int ph, int ret_ho_flag, int rec) { if (ret_ho_flag != 0) r.Record("MI_SAIHYOUKA_LOC", ph, ret_ho_flag, rec); }
		public int MI_SHOCHI_ID3(int ph, int rec) { return 0; }
		public double MI_SHOCHI_JIKAN(int ph, int rec) { return 0; }
		public int MI_SHOCHI_NCODE(int ph, int rec) { return 0; }
		public int MI_SHOCHI_SEQ(int ph, int rec) { return 0; }
		public double MI_SHUJYUTU_SHINKEISYU(int ph, int rec) { return 0; }
		public double MI_SHUJYUTU_SUIKAN(int ph, int rec) { return 0; }
		public double MI_SHUJYUTU_YUBISUU(int ph, int rec) { return 0; }
		public int MI_TANNI(int ph, int rec) { return 0; }
		public int MI_TOUCH_ROUSAI_NAIKASAISHIN_TOKU(int ph, int rec, int logic, int ret_ho_flag, int hani, int kijyun_ten, int ten, int prity) { return 0; }
		public int MI_TOUYAKU_DAYS(int ph, int rec) { return 0; }
		public double MI_VOLUME(int ph, int rec) { return 0; }
		public int MI_YUKETU_RYOU(int ph, int rec) { return 0; }
	}

	/// <summary>Engine object MCINF07 (IMCINF07) over the in-memory receipt.</summary>
	public class MCINF07 : EngineObject, IMCINF07
	{
		public MCINF07(Receipt receipt) : base(receipt) { }
		public void Assign_If_Inherited_Handle(int ph, int rec, int p3) { r.Record("Assign_If_Inherited_Handle", ph, rec, p3); }
		public int CheckUserListBox(int phstp, int executeRec, int[] id3, int[] ncode, int[] seq, string title, string msg, int defIdx) { return 0; }
		public int CurrentPhaseInDeferCall { get { return 0; } }
		public void DeferCall(int ph, int GetChildLogic, int defer_call_event_id, int p4) { r.Record("DeferCall", ph, GetChildLogic, defer_call_event_id, p4); }
		public void DeferCallNoRepeat(int ph, int p2, int p3, int p4) { r.Record("DeferCallNoRepeat", ph, p2, p3, p4); }
		public int FI_CHECK_HISANTEI_KOTSUEN_KENSA(int ph, int rec, int rec3) { return 0; }
		public float FI_CM_SUM_YUKETU_YAKU_CC_1SHOHOU(int ph, int rec, int rec3, int loc) { return 0; }
		public void FI_COUNT_SUM_LC(int ph, int rec, int hani, int flag, uint[] loc, uint[] reigai_loc, ref int count, ref float sum, byte sanzai_kongou, uint[] tanni, uint[] reigai_loc2, uint[] reigai_loc3, ref int pCount, float kijyunten, uint[] poka_id3, uint[] poka_ncode, ref int pCOMEHNOCT, ref int pDAYSCT, uint sta_c, uint end_c) { r.CountSum(rec, hani, loc, out count, out sum, out pCOMEHNOCT, out pDAYSCT); }
		public void FI_COUNT_SUM_LC_DOUBLE(int ph, int rec, int hani, int flag, uint[] loc, uint[] reigai_loc, ref int count, ref double sum, byte sanzai_kongou, uint[] tanni, uint[] reigai_loc2, uint[] reigai_loc3, ref int pCount, float kijyunten, uint[] poka_id3, uint[] poka_ncode, ref int pCOMEHNOCT, ref int pDAYSCT, uint sta_c, uint end_c) { }
		public double FI_CovDouble(int ph, int rec, double fnum) { return 0; }
		public object FI_GET_NUM_HOKEN(int ph, int index, uint PropMember) { return r.GetField(index, (int)PropMember); }
		public void FI_GET_NUM_HOKEN_ID_HOHDL(int p1, int index, ref Array o) { }
		public int FI_GET_NUM_HOKEN_LOGIC(int ph, int loc, int p3) { ReceiptLine line = r.Line(loc); return line == null ? 0 : (int)line.Logic; }
		public uint FI_GET_NUM_HOKEN_STATUS(int p1, int p2, int p3) { ReceiptLine line = r.Line(p2); uint v; return line != null && line.Status.TryGetValue(p3, out v) ? v : 0; }
		public object FI_GET_NUM_PERSON(int p1, int p2) { return r.GetPerson(p2); }
		public void FI_GET_NUM_PERSON_HONAME_HOLOGIC(int ph, int k, ref Array hok_num) { }
		public object FI_GET_NUM_ho_check_flag(int ph, int rec, uint PropMember) { return null; }
		public object FI_GET_NUM_ho_kidou_mode(int ph, int rec, uint PropMember) { return (byte)0; }
		public object FI_GET_NUM_hoken_mode(int ph, int rec, uint PropMember) { return (byte)r.Mode("hoken_mode"); }
		public int FI_GET_SHOUNIKA_JIKAN_KUBUN(int ph, int rec, int rec3, int logic) { return 0; }
		public int FI_HOKEN_HOUBETSU_IsJihi(int ph, int rec) { return 0; }
		public int FI_HOKEN_HOUBETSU_IsKaigo(int ph, int rec) { return 0; }
		public int FI_HOKEN_HOUBETSU_IsKenKouhi(int ph, int rec) { return 0; }
		public int FI_HOKEN_HOUBETSU_IsKouhi(int ph, int rec) { return 0; }
		public int FI_HOKEN_HOUBETSU_IsShinJibai(int ph, int rec) { return 0; }
		public int FI_HOKEN_HOUBETSU_IsShougaiFukushi(int ph, int rec) { return 0; }
		public int FI_HOKEN_HOUBETSU_IsShuhoken(int ph, int rec) { return 0; }
		public int FI_HOKEN_HOUBETSU_getHobetuNo(int ph, int rec) { return (int)r.GetNumber(rec, "houbetsu"); }
		public int FI_HiTeikeiKouSeisinByouYaku_Kasan(int ph, int rec, int rec3, int logic, int p5) { return 0; }
		public int FI_KASAN_JIKASEIZAI_ETC(int ph, int rec, byte ho_flag, int loc, byte id3, int ncode, int ten, int orgno, int flag, string str, byte id3_2, int ncode_2, int ten_2) { return 0; }
		public int FI_RIN_SHOU_KENSHUU_KASAN(int ph, int rec, int rec3, int logic, int p5) { return 0; }
		public int FI_RITOU_KASAN(int ph, int rec, int rec3, int logic, int p5) { return 0; }
		public void FI_SET_NUM_HOKEN(int ph, int ret_ho_flag, int rec, uint PropMember, object dVOLUME) { if (ret_ho_flag != 0) { r.SetField(rec, (int)PropMember, dVOLUME); r.Write("FI_SET_NUM_HOKEN", rec, 0, 0, "field " + PropMember + " = " + dVOLUME); } }
		public void FI_SET_NUM_HOKEN_ID_HOHDL(int p1, int index, Array o) { r.Record("FI_SET_NUM_HOKEN_ID_HOHDL", p1, index, o); }
		public void FI_SET_NUM_HOKEN_STATUS(int ph, int p2, int loc, int p4, uint value) { ReceiptLine line = r.Line(loc); if (p2 != 0 && line != null) { line.Status[p4] = value; r.Write("FI_SET_NUM_HOKEN_STATUS", loc, 0, value, "status " + p4); } }
		public void FI_SET_NUM_PERSON(int p1, int p2, int p3, object value) { if (p2 != 0) { r.SetPerson(p3, value); r.Write("FI_SET_NUM_PERSON", -1, 0, 0, "field " + p3 + " = " + value); } }
		public void FI_SET_NUM_ho_check_flag(int ph, int rec, uint PropMember, int val) { r.Record("FI_SET_NUM_ho_check_flag", ph, rec, PropMember, val); }
		public void FI_SET_NUM_ho_kidou_mode(int ph, int rec, uint PropMember, int val) { r.Record("FI_SET_NUM_ho_kidou_mode", ph, rec, PropMember, val); }
		public int FI_cm_5907_25_ByoumeiKaishibi(int ph, int rec, int logic, int p4, int[] Kaishibi) { return 0; }
		public int FindDKMYKusuri(byte p1, int p2, ref short dkmyId3, ref int dkmyNcode, ref short dkmySeq) { return 0; }
		public void GetDate(int ph, int rec, out int tmpyear, out int tmpmonth, out int tmpday, out int tmpflag) { tmpyear = 1900 + (int)r.GetNumber(rec, "year"); tmpmonth = (int)r.GetNumber(rec, "month"); tmpday = (int)r.GetNumber(rec, "day"); tmpflag = 0; }
		public string GetKUName(short srcId3, int maxCode) { return null; }
		public string GetKUName2(short dkmyId3, int dkmyNcode, int dkmySeq) { return null; }
		public string GetKU_NAME(int ph, int loc) { return null; }
		public string GetKuKcode(short dkmyId3, int dkmyNcode, int dkmySeq) { return null; }
		public int GetKusuriProp(int ph, int rec, int id) { return 0; }
		public int GetKusuriPropId3NcodeSeq(int ph, int id3, int ncode, int seq, int id) { return 0; }
		public int GetSentakuCommentCount(int ph, int rec, short id3, int ncode) { return 0; }
		public void GetSentakuCommentId3Ncode(int ph, int rec, short id3, int ncode, int i, ref short p6, ref int p7) { }
		public void MakeSentakuCommentNcode(int ph, int rec) { r.Record("MakeSentakuCommentNcode", ph, rec); }
		public int GetSentakuCommentCount2(int ph, int rec, short id3, int ncode, short cnt) { return 0; }
		public void GetSentakuCommentId3Ncode2(int ph, int rec, short id3, int ncode, short cnt, int i, ref short p6, ref int p7) { }
		public void InsertKo(int ph, int rec, int p3, uint p4, int p5, int p6, int p7) { r.Record("InsertKo", ph, rec, p3, p4, p5, p6, p7); }
		public void InsertKo2(int ph, ref int oyarec, ref int orgSentakuCommentRec, uint logic, int id3, int ncode, int p7) { r.Record("InsertKo2", ph, oyarec, orgSentakuCommentRec, logic, id3, ncode, p7); }
		public void InsertOya(int ph, ref int rec, ref int oya_rec, uint logic, int p5, int p6, int p7) { r.Record("InsertOya", ph, rec, oya_rec, logic, p5, p6, p7); }
		public int MI_CHECK_KIKANNAI2(int ph, int hani, int rec, int[] Kaishibi) { return 0; }
		public int MI_COUNT_SICK_KIND(int ph, int rec, int ret_ho_flag, int sick_kind, int by_logic, int with_utagi, uint iCOMEHNO) { return 0; }
		public double MI_CovDouble2(double fnum) { return 0; }
		public int MI_GET_HOKEN_REC(int ph, int i) { ReceiptLine line = r.Line(i); return line == null ? 0 : line.Id; }
		public int MI_GET_kanjya_futan(int ph, int rec, int loc) { return 0; }
		public int MI_GET_kanjya_futanritu(int ph, int rec, int loc) { return 0; }
		public int MI_G_CHOUKIKASAN(int ph, int rec) { return 0; }
		public int MI_H8YAKKYOKU_CHOUKI_MODE(int ph, int rec) { return 0; }
		public ushort MI_HOKEN_FWORK(int ph, int rec) { return 0; }
		public int MI_HOKEN_GAI(int ph, int rec) { return 0; }
		public int MI_HOKEN_KU_DENCD(int ph, int rec) { return 0; }
		public int MI_HOK_COMEH_NO(int ph, int rec) { return (int)r.GetNumber(rec, "comeh_no"); }
		public int MI_HOK_LOGIC(int ph, int rec, int off) { ReceiptLine line = r.Line(rec); return line == null ? 0 : (int)line.Logic; }
		public int MI_KAIGO_TEN(int ph, int rec, int h1204_ten, int h1504_ten) { return 0; }
		/// <summary>Care-fee units come from the engine's unit tables: this engine holds none.</summary>
		public int MI_GetKaigoTen(int ph, int rec, uint logic, int youkaigo_kubun) { return 0; }
		public int MI_GetKaigoCodeTen(int ph, int rec, uint logic, int youkaigo_kubun, ref int dencd, ref int ten, ref string dencdstr) { return 0; }
		public int MI_GetServiceCode(int ph, string table, int no, int youkaigo_kubun, int sub, int flags) { return 0; }
		public void MI_KASAN_AND_SETLOC_STR(int p, ref int tmp, int logic, int okFlag, int holoc, byte id3, uint ncode, int ten, ref int loc, string str) { if (okFlag != 0) loc = Kasan(tmp, (uint)logic, id3, ncode, ten, "MI_KASAN_AND_SETLOC_STR"); }
		public void MI_KASAN_CK(int p, ref int tmp, int logic, int okFlag, int holoc, int hani, byte ct, byte id3, uint ncode, int ten) { if (okFlag != 0) r.Record("MI_KASAN_CK", p, tmp, logic, okFlag, holoc, hani, ct, id3, ncode, ten); }
		public void MI_KASAN_CK_STR_AND_SETLOC(int p, ref int tmp, int logic, int okFlag, int holoc, int hani, byte ct, byte id3, uint ncode, string str, int ten, ref int loc) { if (okFlag != 0) r.Record("MI_KASAN_CK_STR_AND_SETLOC", p, tmp, logic, okFlag, holoc, hani, ct, id3, ncode, str, ten, loc); }
		public int MI_KIJUN_CHOUKI(int ph, int rec) { return 0; }
		public double MI_R4SHA5NYUshosuu(int ph, int rec, double dnum, int loc) { return 0; }
		public void MI_SAKUJYO_KASANTOTAL_REC(int ph, int rec, int logic, int ret_ho_flag, int kasan_loc) { if (ret_ho_flag != 0) r.Record("MI_SAKUJYO_KASANTOTAL_REC", ph, rec, logic, ret_ho_flag, kasan_loc); }
		public void MI_SANTEI_CK_DENCD(int ph, int rec, int ho_flag, int hani, int count, uint[] loc, int ten, int dencd) { if (ho_flag != 0) r.Record("MI_SANTEI_CK_DENCD", ph, rec, ho_flag, hani, count, loc, ten, dencd); }
		public int MI_SANTEI_CK_WITH_KUSURI(int ph, int rec, int ret_ho_flag, int hani, int count, uint[] logic, int ten) { if (ret_ho_flag != 0) r.Record("MI_SANTEI_CK_WITH_KUSURI", ph, rec, ret_ho_flag, hani, count, logic, ten); return 0; }
		public int MI_SBL_JIDOU_DENSHIKATSUYO(int ph, int rec) { return 0; }
		public int MI_SBL_JIDOU_GAIRAIKANSEN(int ph, int rec) { return 0; }
		public int MI_SBL_JIDOU_RENKEIKYOUKA(int ph, int rec) { return 0; }
		public int MI_SBL_JIDOU_SURVEYRANCE(int ph, int rec) { return 0; }
		public void MI_SETDENCD_LOC(int ph, int rec, int ret_ho_flag, int loc, byte dencd) { if (ret_ho_flag != 0) r.Record("MI_SETDENCD_LOC", ph, rec, ret_ho_flag, loc, dencd); }
		public void MI_SETRONRIKEKKA(int ph, int rec, int ret_ho_flag, int loc, int logic, int state) { if (ret_ho_flag != 0) SetResult("MI_SETRONRIKEKKA", loc, (uint)logic, state); }
		public void MI_SET_HOKEN_TEN_GA_KINGAKU(int ph, int rec, int loc, int val) { r.Record("MI_SET_HOKEN_TEN_GA_KINGAKU", ph, rec, loc, val); }
		public void MI_SET_TEIGENFLAG(int ph, int rec, uint[] iLOGIC, int iF_TEIGEN, int rec5) { r.Record("MI_SET_TEIGENFLAG", ph, rec, iLOGIC, iF_TEIGEN, rec5); }
		public void MI_YUKOU_KO_LC_REIS(int ph, int rec, int ret_ho_flag, int hani, uint iOYA_LOGIC, uint ko_logic, uint[] rei_sho) { if (ret_ho_flag != 0) r.Record("MI_YUKOU_KO_LC_REIS", ph, rec, ret_ho_flag, hani, iOYA_LOGIC, ko_logic, rei_sho); }
		public void MI_YUKOU_HI_TEN_LC(int ph, int rec, int ho_flag, int hani, uint logic, int count, int prity) { if (ho_flag != 0) r.Record("MI_YUKOU_HI_TEN_LC", ph, rec, ho_flag, hani, logic, count, prity); }
		public void MI_YUKOU_HI_TEN_LC_WITH_BUI(int ph, int rec, int ho_flag, int hani, uint logic, int count) { if (ho_flag != 0) r.Record("MI_YUKOU_HI_TEN_LC_WITH_BUI", ph, rec, ho_flag, hani, logic, count); }
		public void MI_YUKOU_HI_TEN_LC_BY_ID_SUM_WITHOUT_ID(int ph, int rec, int ho_flag, int hani, uint logic, int count) { if (ho_flag != 0) r.Record("MI_YUKOU_HI_TEN_LC_BY_ID_SUM_WITHOUT_ID", ph, rec, ho_flag, hani, logic, count); }
		public int MI_cm_CountNaifukuTouyakuryouDays(int ph, int voh, uint slogic, uint[] p4, int p5) { return 0; }
		public int MI_cm_check_id3ncode(int ph, int rec, int hani, uint id3, uint ncode, int flag) { return First(rec, hani, l => r.HasCode(l, (int)id3, (int)ncode, -1), flag); }
		public int MI_cm_locate_lc(int ph, int rec, int hani, int s_normal_algo, uint logic, int minid14, int maxid14, int minid13, int maxid13) { return First(rec, hani, l => l.Logic == logic, 0); }
		public int MI_cm_max_touyaku_days(int ph, int rec, int hani, ref int id3, ref int ncode, int mode, ref int seq) { return 0; }
		public void RedirectLogic(int ph, int rec, int Algologic, int logic, int type) { r.Record("RedirectLogic", ph, rec, Algologic, logic, type); }
		public void ReplaceItem(int ph, ref int rec, int logic, int ret_ho_flag, int id3, int ncode, int seq) { if (ret_ho_flag != 0) r.Record("ReplaceItem", ph, rec, logic, ret_ho_flag, id3, ncode, seq); }
		public void ReplaceItem2(int ph, ref int rec, int logic, int ret_ho_flag, int id3, int ncode, int seq) { if (ret_ho_flag != 0) r.Record("ReplaceItem2", ph, rec, logic, ret_ho_flag, id3, ncode, seq); }
		public void ReplaceKoItem(int ph, ref int rec, int logic, int ret_ho_flag, int id3, int ncode, int seq) { if (ret_ho_flag != 0) r.Record("ReplaceKoItem", ph, rec, logic, ret_ho_flag, id3, ncode, seq); }
		public int SearchLogicById3Ncode(int ph, int rec, short id3, int ncode, int p5) { return NotFound; }
		public void SetDate(int ph, int orgSentakuCommentRec, int tmpyear, int tmpmonth, int tmpday, int p6) { r.Record("SetDate", ph, orgSentakuCommentRec, tmpyear, tmpmonth, tmpday, p6); }
		public short SetTanisuuFromServiceCode(int ph, int rec) { return 0; }
		public int MI_CheckHokenChigai(int ph, int rec) { return 0; }
		public int MI_IsSameHokenHokenshaBango(int ph, int rec1, int rec2) { return 0; }
		public int MI_ROUJIN_HOKEN_REC(int ph, int rec) { return 0; }
		public int MI_SEIHO_AGE70OVER_REC(int ph, int rec) { return 0; }
		public void MI_ADD_LOGIC_TO_HOKEN_STRUCT(int ph, int rec, int ret_ho_flag, int loc, int logic) { ReceiptLine line = r.Line(loc); if (ret_ho_flag != 0 && line != null && !line.Results.ContainsKey((uint)logic)) { line.Results[(uint)logic] = 0; r.Write("MI_ADD_LOGIC_TO_HOKEN_STRUCT", loc, (uint)logic, 0, null); } }
		public int GetTanisuuFromServiceCode(int ph, int rec) { return 0; }
		public void MI_COUNT_NYUIN_KIKAN_NISUU(int ph, int rec, out int endday, out int holidays, out int kisanbiNissuu) { endday = 0; holidays = 0; kisanbiNissuu = r.NyuinNissuu(rec); }
		public int FI_cm_KansenBoushiTaisaku_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_KouhatsuShiyouTaisei_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public void MI_CM_LION_HOGOSHA_HANI(int ph, int rec, int ret_ho_flag, int hani, uint oya_loc, uint ko_loc, uint[] reigai_loc, uint[] jouken_shohou_loc, uint[] jouken_id3, uint[] jouken_id1, int ronri, int max, uint[] reigai_shohou_loc) { if (ret_ho_flag != 0) r.Record("MI_CM_LION_HOGOSHA_HANI", ph, rec, ret_ho_flag, hani, oya_loc, ko_loc, reigai_loc, jouken_shohou_loc, jouken_id3, jouken_id1, ronri, max, reigai_shohou_loc); }
		public void MI_MUKOU_KO_LC_REIGAI(int ph, int rec, int ret_ho_flag, int hani, uint oya_logic, uint ko_logic, uint[] rei) { if (ret_ho_flag != 0) r.Record("MI_MUKOU_KO_LC_REIGAI", ph, rec, ret_ho_flag, hani, oya_logic, ko_logic, rei); }
		public void MI_MUKOU_KO_LC_SHOHOU_ID1(int ph, int rec, int ret_ho_flag, int hani, uint oya_logic, uint ko_logic, uint[] shohou, uint[] id1) { if (ret_ho_flag != 0) r.Record("MI_MUKOU_KO_LC_SHOHOU_ID1", ph, rec, ret_ho_flag, hani, oya_logic, ko_logic, shohou, id1); }
		public void MI_MUKOU_KO_LC_ID1_REI_REIS(int ph, int rec, int ret_ho_flag, int hani, uint oya_logic, uint ko_logic, uint[] id1, uint[] rei, uint[] rei_sho) { if (ret_ho_flag != 0) r.Record("MI_MUKOU_KO_LC_ID1_REI_REIS", ph, rec, ret_ho_flag, hani, oya_logic, ko_logic, id1, rei, rei_sho); }
		// Validity of the child lines and the re-evaluation of a record.
		public void MI_MUKOU_KO_LC(int ph, int rec, int ho_flag, int hani, uint oya_logic, uint ko_logic) { if (ho_flag != 0) r.Record("MI_MUKOU_KO_LC", ph, rec, ho_flag, hani, oya_logic, ko_logic); }
		public void MI_MUKOU_KO_LC_ID3_REI_REIS(int ph, int rec, int ho_flag, int hani, uint oya_logic, uint ko_logic, uint[] id3, uint[] rei, uint[] rei_sho) { if (ho_flag != 0) r.Record("MI_MUKOU_KO_LC_ID3_REI_REIS", ph, rec, ho_flag, hani, oya_logic, ko_logic, id3, rei, rei_sho); }
		public void FI_cm_SaiHyoukaHokenRec(int ph, int rec, int loc, int logic, int ho_flag, int p1, int p2) { if (ho_flag != 0) r.Record("FI_cm_SaiHyoukaHokenRec", ph, rec, loc, logic, ho_flag, p1, p2); }
		// Past receipts and periods.
		/// <summary>This engine holds one month's receipt and reads no past receipts.</summary>
		public int MI_IS_ReadPast(int ph) { return 0; }
		public int MI_GET_KISANBI(int ph, int rec, uint logic) { return 0; }
		public int MI_CHECK_KIKANNAI_GETKIKAN(int ph, int rec, int hani, int loc, int[] kikan) { if (!r.InRange(rec, loc, hani)) return 0; if (r.GetNumber(loc, "month") != 0) { kikan[0] = r.Day(loc).Year; kikan[1] = r.Day(loc).Month; kikan[2] = r.Day(loc).Day; } return 1; }
		public int MI_CK_INAI(int ph, int rec, int hani, int cvisit) { return r.CvisitInRange(rec, cvisit, hani) ? 1 : 0; }
		// Searches, counts and totals.
		public int MI_LOCATE_KUSURI(int ph, int rec, int hani, uint[] id3, int kind, uint[] reigai) { return NotFound; }
		/// <summary>The first receipt line in the range hani of rec with one of the logics (the zero-padded list's zeros match no line).</summary>
		public int MI_LOCATE_LC_ID3NCODE_ARREY(int ph, int rec, int hani, uint[] logics, uint[] id3, uint[] ncode) { return First(rec, hani, l => l.Logic != 0 && Array.IndexOf(logics, l.Logic) >= 0, 0); }
		public void MI_COUNT_SUM_CODE_REIGAI(int ph, int rec, int ho_flag, int hani, uint[] id3, uint[] ncode, uint[] reigai, out int pcount, out int psum) { pcount = 0; psum = 0; }
		public float MI_SUM_CHUSHA_YAKU_CC_IN_1DAY(int ph, int rec, int ho_flag, uint[] logic) { return 0; }
		public float MI_SUM_CHUSHA_YAKU_CC_ROUJIN(int ph, int rec, int ho_flag, uint[] logics, out float psum) { psum = 0; return 0; }
		/// <summary>The materials total stays as the rule computed it.</summary>
		public double MI_TouchTenteki(int ph, int rec, int ho_flag, double total, uint[] logic) { return total; }
		public int MI_MAKE_TOTAL(int ph, int rec, int logic, int ho_flag, int hani, uint[] logics, int id9, int id6, int count, double ten) { if (ho_flag != 0) r.Record("MI_MAKE_TOTAL", ph, rec, logic, ho_flag, hani, logics, id9, id6, count, ten); return NotFound; }
		public int MI_MAKE_TOTAL_ORIGINAL(int ph, int rec, int logic, int ho_flag, int hani, uint[] logics, int id9, int id6, int count, double ten, double original_ten) { if (ho_flag != 0) r.Record("MI_MAKE_TOTAL_ORIGINAL", ph, rec, logic, ho_flag, hani, logics, id9, id6, count, ten, original_ten); return NotFound; }
		public int MI_MAKE_TOTAL_LOGIC(int ph, int rec, int logic, int ho_flag, int hani, uint[] logics, uint[] with_logics, int id9, int id6, int count, double ten) { if (ho_flag != 0) r.Record("MI_MAKE_TOTAL_LOGIC", ph, rec, logic, ho_flag, hani, logics, with_logics, id9, id6, count, ten); return NotFound; }
		public void MI_GENNGAKU(int ph, int rec, int logic, int ho_flag, double ritu, int marume) { if (ho_flag != 0) r.Record("MI_GENNGAKU", ph, rec, logic, ho_flag, ritu, marume); }
		// Checks, warnings and automatic additions.
		public int MI_IsDigitalSatsuei(int ph, int rec) { return 0; }
		public int MI_IsShippu70Over_CalcOverTen(int ph, int rec, out double overTen) { overTen = 0; return 0; }
		public void MI_ShowEkizaiWarning(int ph, int rec, uint logic) { r.Record("MI_ShowEkizaiWarning", ph, rec, logic); }
		public void MI_CheckKouseishinChoukiTouyaku(int ph, int rec, int flag) { r.Record("MI_CheckKouseishinChoukiTouyaku", ph, rec, flag); }
		public void MI_JidouSanteiKansensho2(int ph, int rec, int ho_flag, int mode, short id3, int ncode, int santei) { if (ho_flag != 0) r.Record("MI_JidouSanteiKansensho2", ph, rec, ho_flag, mode, id3, ncode, santei); }
		public void MI_JidouSanteiNyuyoujiKansensho2(int ph, int rec, int ho_flag, int mode, short id3, int ncode) { if (ho_flag != 0) r.Record("MI_JidouSanteiNyuyoujiKansensho2", ph, rec, ho_flag, mode, id3, ncode); }
		// Inpatient reductions and the stay period: no reduction, the points unchanged.
		public int FI_cm_Gaihaku(int ph, int rec, int loc, int logic, int ho_flag, int ten, int tokurei) { return 0; }
		public int FI_cm_H14NyuinGensan(int ph, int rec, int loc, int ho_flag, ref int ten) { return 0; }
		public int FI_cm_H14TokuteiNyuinGensan(int ph, int rec, int loc, int ho_flag, ref int ten) { return 0; }
		public int FI_cm_H14TokuteiNyuinRyouTouGensan(int ph, int rec, int loc, int ho_flag, ref int ten, int basis) { return 0; }
		public int FI_cm_H14_Over180DaysNyuinGengaku(int ph, int rec, ref int loc, int logic, int ho_flag, ref int ten, int basis) { return 0; }
		public int FI_H22_KIHON_NYUUIN_GENSAN(int ph, int rec, int loc, int ho_flag, ref int ten, int basis) { return 0; }
		public int FI_H26_YAKIN_CHOUKA_GENZAN(int ph, int rec, int loc, int ho_flag, int tokurei, ref int ten) { return 0; }
		public int FI_H30_NYUUIN_GENSAN(int ph, int rec, int loc, int ho_flag, ref int ten, int basis) { return 0; }
		public int FI_SBL_2018_NYUIN_TOKUTEIBIGENZAN(int ph, int rec, int loc, int ho_flag, ref int ten, int logic) { return 0; }
		public int FI_SBL_H24_NYUIN_GENGAKU(int ph, int rec, int loc, int ho_flag, ref int ten, int logic, out int tokuteiJikan, out int tokuteiYoubi) { tokuteiJikan = 0; tokuteiYoubi = 0; return 0; }
		public void FI_cm_AppendNyuinKikanStrToKoumokuMei(int ph, int rec, int loc, int ho_flag, string str) { if (ho_flag != 0) r.Record("FI_cm_AppendNyuinKikanStrToKoumokuMei", ph, rec, loc, ho_flag, str); }
		public int FI_cm_CheckManseiToutsuShokaiTuki(int ph, int rec, int loc) { return 0; }
		// Rehabilitation (Rousai and early rehabilitation).
		public int FI_cm_CkRihaKouRoukanjya(int ph, int rec, int loc, int logic, int ho_flag, out int tai) { tai = 0; return 0; }
		public int FI_cm_CheckOverHatsuByouIn3Month(int ph, int rec, int loc, int logic, int ho_flag, int kaisu, int e, ref int ki_tai) { return 0; }
		public int FI_cm_CkSoukiRihabiriKasan(int ph, int rec, int loc, int logic, int ho_flag, ref int ki_tai) { return 0; }
		// Additions of the ward and the stay: no addition.
		public int FI_cm_Chiiki_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_ZaitakuKanjyaOukyu_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_ShinRyouroku_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_HIVKansenSha_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_KyukyuHansouShoukai_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_KyukyuHansouUkeire_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_RyouyouKankyo_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_KyoudoKoudouShougai_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_KinkyuIryouKanri_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_SesshokuShougai_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_JyuudoAlcholIzonshou_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_ShouniRyouyouKankyoTokubetu_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_JyuuShouSha_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_MukinChiryouShitsu_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_HouShaSenChiryouByoushitsu_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_KyuseikiTaiinChousei_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_ChiikiIryouSienByouin_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_SeiShinKaSoChi_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_NyuinJiIgakuKanri_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_KanwakeaShinryou_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_KokyuuCareTeam_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_TokushuShittukan_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_ShoukaiGairai_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_KyuseiKiByouin_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_KyuseiKiTokuteiByouin_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_KyuseikiKangoHojyo_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_EiyouSupportTeam_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_JyuuShouHifuKaiyou_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_SeiShinKaOukyu_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_JidouShisyunkiSeisinka_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_ShinseijiNyuinIryouKanri_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_RyouyouNyuin_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_SeiShinKaKakuri_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_SeiShinByoutouNyuin_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_ShinryouJyoRyouyou_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_NyuYouji_Youji_Kasan(int ph, int rec, int loc, int logic, int ho_flag, int logic2) { return 0; }
		public int FI_cm_ShinseiJi_NyuuJi_Kasan(int ph, int rec, int loc, int logic, int ho_flag, int Loc) { return 0; }
		public int FI_cm_KangoHojyo_Kasan(int ph, int rec, int loc, int logic, int ho_flag, int mode) { return 0; }
		public int FI_cm_KangoHaichi_Kasan(int ph, int rec, int loc, int logic, int ho_flag, int mode) { return 0; }
		public int FI_cm_NanByou_NiruiKansen_Kasan(int ph, int rec, int loc, int logic, int ho_flag, int santeino) { return 0; }
		public int FI_cm_ChouJyuushou_JyunChouJyushou_Kasan(int ph, int rec, int loc, int logic, int ho_flag, int mode) { return 0; }
		public int FI_cm_TokubetuKango_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_TokubetuKangoHojyo_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_RyouyouByoutou_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_ZaitakuJyushou_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
	}

	/// <summary>Engine object GBINF01 (IGBINF01) over the in-memory receipt.</summary>
	public class GBINF01 : EngineObject, IGBINF01
	{
		public GBINF01(Receipt receipt) : base(receipt) { }
		public byte GB_ALGO_NYUIN_KANRI_KASANRITSU { get { return 0; } }
		public ulong GB_ALGO_NYUIN_MAX_KUTEN { get { return 0; } }
		public int GB_ALGO_TOKUBETU_KIRIKAE_DATE { get { return 0; } }
		public byte GB_ALGO_TOKUBETU_SIDOU_KASAN { get { return 0; } }
		public short GB_APP_TEST { get { return 0; } }
		public int GB_BYOUIN_OR_SHINRYOU { get { return 0; } }
		public int GB_CHOUKI_OYA { get { return 0; } }
		public int GB_CHOUZAI_ZAIRYO { get { return 0; } }
		public sbyte GB_DoujiSantei_YakuJyo_ChoukiYakuJyo { get { return 0; } }
		public byte GB_G_Chozai_madoguchi_keisan_mode { get { return 0; } }
		public int GB_G_DPCDataMode { get { return 0; } }
		public int GB_G_Keisan_hoken_check { get { return 0; } }
		public int GB_G_Keisan_shuhoken_check { get { return 0; } }
		public int GB_G_ShouniCounselAutoInsert { get { return 0; } }
		public int GB_G_YakujoRoujinKenkou { get { return 0; } }
		public int GB_G_mado_keisan_ct { get { return 0; } }
		public int GB_HOKENDISKOUT_SWITCH { get { return 0; } }
		public int GB_Hoken7Mode { get { return r.Mode("Hoken7Mode"); } }
		public int GB_JIHI_SHOUHIZEI_UCHI_SOTO { get { return 0; } }
		public int GB_KENSA_MARUME { get { return 0; } }
		public int GB_KOU_HYOU { get { return 0; } }
		public int GB_NoMsg_TokuteiSikkan { get { return 0; } }
		public int GB_OLDTEN { get { return 0; } }
		public int GB_OVER5000SHOHOUSEN { get { return 0; } }
		public int GB_PAPER_CODE { get { return 0; } }
		public byte GB_SANZAI_KONGOU { get { return 0; } }
		public int GB_SBVersion { get { return 0; } }
		public int GB_TAIIN_RAIIN_NO { get { return 0; } }
		public int GB_YAKKYOKU { get { return 0; } }
		public int GB_end_comeh { get { return 0; } }
		public int GB_kasan_handan { get { return 0; } }
		public int GB_sta_comeh { get { return 0; } }
		public void MI_set_GB_G_YakujoRoujinKenkou(int p1) { r.Record("MI_set_GB_G_YakujoRoujinKenkou", p1); }
	}

	/// <summary>Engine object SBLFunction (ISBLFunction) over the in-memory receipt.</summary>
	public class SBLFunction : EngineObject, ISBLFunction
	{
		public SBLFunction(Receipt receipt) : base(receipt) { }
		/// <summary>The stay up to rec's date: whole months, the days beyond them, and all its days.</summary>
		public void MI_SBL_GET_NYUIN_PERIOD(int ph, int rec, out int months, out int days, out int nissuu) { r.NyuinPeriod(rec, out months, out days); nissuu = r.NyuinNissuu(rec); }
		public int MI_SBL_GET_RANGE(int ph) { return r.Lines.Count; }
		public int MI_SBL_GET_RONRI_KEKKA(int ph, int index, uint logic) { ReceiptLine line = r.Line(index); int result; return line != null && line.Results.TryGetValue(logic, out result) ? result : -1; }
		public int MI_SBL_HAS_DISEASE(int ph, uint p2, int p3) { return 0; }
		public bool MI_SBL_HAS_HOKENSHURUI(int ph, int p2) { return false; }
		public void MI_SBL_INSERT(int ph, ref int rec, uint logic, ref int loc, int p5, int p6, int id3, int nCode, int p9) { r.Record("MI_SBL_INSERT", ph, rec, logic, loc, p5, p6, id3, nCode, p9); }
		public void MI_SBL_INSERT_NOREDO(int ph, ref int i, uint logic, ref int loc, int p5, int p6, int id3, int nCode, int ShochiSeq) { loc = Insert(i, logic, id3, nCode, ShochiSeq, "MI_SBL_INSERT_NOREDO"); }
		public bool MI_SBL_IS_VALID(int ph, int kRec) { return r.IsValid(kRec); }
		public void MI_SBL_SANTEI(int ph, int h_loc, int rec, uint logic, int point, int prity) { r.Write("MI_SBL_SANTEI", rec, logic, point, "h_loc=" + h_loc + " prity=" + prity); }
		public int MI_SBL_SEARCH_BY_CODE(int ph, int rec, int id3, int ncode, int seq, int period_unit, int start, int start_edge, int end, int end_edge, int option, int p1, int p2, int p3, int p4, ref Array buf) { return r.Search(rec, period_unit, start, end, l => r.HasCode(l, id3, ncode, seq), option, ref buf); }
		public int MI_SBL_SEARCH_BY_CODE_ARRAY(int ph, int rec, int[] id3, int[] ncode, int[] seq, int period_unit, int start, int start_edge, int end, int end_edge, int option, int p1, int p2, int p3, int p4, ref Array buf) { return r.Search(rec, period_unit, start, end, l => { for (int k = 0; k < id3.Length && k < ncode.Length && k < seq.Length && id3[k] != 0; k++) { if (r.HasCode(l, id3[k], ncode[k], seq[k])) return true; } return false; }, option, ref buf); }
		public int MI_SBL_SEARCH_BY_LC(int ph, int rec, uint logic, int period_unit, int start, int start_edge, int end, int end_edge, int option, int p1, int p2, int p3, int p4, ref Array buf) { return r.Search(rec, period_unit, start, end, l => l.Logic == logic, option, ref buf); }
		public void MI_SBL_SET_VALIDATION(int ph, int rec, uint thisLogic, int nSet) { SetResult("MI_SBL_SET_VALIDATION", rec, thisLogic, nSet); }
		public int MI_SBL_SEARCH_BY_LC_ARRAY(int ph, int rec, uint[] logic, int period_unit, int start, int start_edge, int end, int end_edge, int option, int p1, int p2, int p3, int p4, ref Array buf) { return r.Search(rec, period_unit, start, end, l => { int n = Array.IndexOf(logic, 0u); return Array.IndexOf(logic, l.Logic, 0, n < 0 ? logic.Length : n) >= 0; }, option, ref buf); }
		public int MI_SBL_COUNT_YAKUZAI_DKMY_KOUHATSU(int ph, int rec, uint oya_logic, uint[] logic, int period_unit, int start, int start_edge, int end, int end_edge, int option, out int count) { count = 0; return 0; }
		public int MI_SBL_NYUIN_GENGAKU(int ph, int rec, ref int ten, int oyado, int renewFlagOn, int nekiri, int mibirai) { return 0; }
	}
}
