// Stand-in for the check engine (SailBoatLib), continued: engine object MCINF07's members that the
// macros of SBLBase for the other rules (HokenMacroCall.OtherRules.cs, declared
// in SailBoatLib.OtherRules.cs) call. As in Engine.cs, what only a real engine could answer (the drug
// volumes and materials of the master, the comment tables, the facility's infection-control
// registration, the care-fee unit and service-code tables) gives a plain "nothing found"; writes are recorded in the receipt's log.
using System;

namespace SailBoatLib
{
	public partial class MCINF07
	{
		public float MI_SUM_CHUSHA_YAKU_CC_IN_1DAY(int ph, int rec, int ho_flag, uint[] logic) { return 0; }
		/// <summary>The materials total stays as the rule computed it.</summary>
		public double MI_TouchTenteki(int ph, int rec, int ho_flag, double total, uint[] logic) { return total; }
		public void MI_COUNT_SUM_CODE_REIGAI(int ph, int rec, int ho_flag, int hani, uint[] id3, uint[] ncode, uint[] reigai, out int pcount, out int psum) { pcount = 0; psum = 0; }
		public void MI_JidouSanteiKansensho2(int ph, int rec, int ho_flag, int mode, short id3, int ncode, int santei) { if (ho_flag != 0) r.Record("MI_JidouSanteiKansensho2", ph, rec, ho_flag, mode, id3, ncode, santei); }
		public void MI_JidouSanteiNyuyoujiKansensho2(int ph, int rec, int ho_flag, int mode, short id3, int ncode) { if (ho_flag != 0) r.Record("MI_JidouSanteiNyuyoujiKansensho2", ph, rec, ho_flag, mode, id3, ncode); }
		public void MakeSentakuCommentNcode(int ph, int rec) { r.Record("MakeSentakuCommentNcode", ph, rec); }
		public int GetSentakuCommentCount2(int ph, int rec, short id3, int ncode, short cnt) { return 0; }
		public void GetSentakuCommentId3Ncode2(int ph, int rec, short id3, int ncode, short cnt, int i, ref short p6, ref int p7) { }
		public int MI_MAKE_TOTAL_ORIGINAL(int ph, int rec, int logic, int ho_flag, int hani, uint[] logics, int id9, int id6, int count, double ten, double original_ten) { if (ho_flag != 0) r.Record("MI_MAKE_TOTAL_ORIGINAL", ph, rec, logic, ho_flag, hani, logics, id9, id6, count, ten, original_ten); return NotFound; }
		public int MI_MAKE_TOTAL_LOGIC(int ph, int rec, int logic, int ho_flag, int hani, uint[] logics, uint[] with_logics, int id9, int id6, int count, double ten) { if (ho_flag != 0) r.Record("MI_MAKE_TOTAL_LOGIC", ph, rec, logic, ho_flag, hani, logics, with_logics, id9, id6, count, ten); return NotFound; }
		/// <summary>The first receipt line in the range hani of rec with one of the logics (the zero-padded list's zeros match no line).</summary>
		public int MI_LOCATE_LC_ID3NCODE_ARREY(int ph, int rec, int hani, uint[] logics, uint[] id3, uint[] ncode) { return First(rec, hani, l => l.Logic != 0 && Array.IndexOf(logics, l.Logic) >= 0, 0); }
		public float MI_SUM_CHUSHA_YAKU_CC_ROUJIN(int ph, int rec, int ho_flag, uint[] logics, out float psum) { psum = 0; return 0; }
		/// <summary>Care-fee units come from the engine's unit tables: this engine holds none.</summary>
		public int MI_GetKaigoTen(int ph, int rec, uint logic, int youkaigo_kubun) { return 0; }
		public int MI_GetKaigoCodeTen(int ph, int rec, uint logic, int youkaigo_kubun, ref int dencd, ref int ten, ref string dencdstr) { return 0; }
		public int MI_GetServiceCode(int ph, string table, int no, int youkaigo_kubun, int sub, int flags) { return 0; }
	}
}
