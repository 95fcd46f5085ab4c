// Stand-in for the check engine's COM interop assembly (SailBoatLib), continued: the members of
// IMCINF07 that the macros of SBLBase for the other rules
// (HokenMacroCall.OtherRules.cs) forward to. Declarations only; the engine itself is a separate
// stand-in.
using System;

namespace SailBoatLib
{
	public partial interface IMCINF07
	{
		float MI_SUM_CHUSHA_YAKU_CC_IN_1DAY(int ph, int rec, int ho_flag, uint[] logic);
		double MI_TouchTenteki(int ph, int rec, int ho_flag, double total, uint[] logic);
		void MI_COUNT_SUM_CODE_REIGAI(int ph, int rec, int ho_flag, int hani, uint[] id3, uint[] ncode, uint[] reigai, out int pcount, out int psum);
		void MI_JidouSanteiKansensho2(int ph, int rec, int ho_flag, int mode, short id3, int ncode, int santei);
		void MI_JidouSanteiNyuyoujiKansensho2(int ph, int rec, int ho_flag, int mode, short id3, int ncode);
		void MakeSentakuCommentNcode(int ph, int rec);
		int GetSentakuCommentCount2(int ph, int rec, short id3, int ncode, short cnt);
		void GetSentakuCommentId3Ncode2(int ph, int rec, short id3, int ncode, short cnt, int i, ref short p6, ref int p7);
		int MI_GetKaigoTen(int ph, int rec, uint logic, int youkaigo_kubun);
		int MI_GetKaigoCodeTen(int ph, int rec, uint logic, int youkaigo_kubun, ref int dencd, ref int ten, ref string dencdstr);
		int MI_MAKE_TOTAL_ORIGINAL(int ph, int rec, int logic, int ho_flag, int hani, uint[] logics, int id9, int id6, int count, double ten, double original_ten);
		int MI_MAKE_TOTAL_LOGIC(int ph, int rec, int logic, int ho_flag, int hani, uint[] logics, uint[] with_logics, int id9, int id6, int count, double ten);
		int MI_LOCATE_LC_ID3NCODE_ARREY(int ph, int rec, int hani, uint[] logics, uint[] id3, uint[] ncode);
		float MI_SUM_CHUSHA_YAKU_CC_ROUJIN(int ph, int rec, int ho_flag, uint[] logics, out float psum);
		int MI_GetServiceCode(int ph, string table, int no, int youkaigo_kubun, int sub, int flags);
	}
}
