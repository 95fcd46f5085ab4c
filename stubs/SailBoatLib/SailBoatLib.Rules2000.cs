// Stand-in for the check engine's COM interop assembly (SailBoatLib), continued: the members of
// IMCINF07 that the macros of SBLBase for the rules SBL2000-SBL4999 (HokenMacroCall.Rules2000.cs) forward to. Declarations
// only; the engine itself is a separate stand-in.
using System;

namespace SailBoatLib
{
	public partial interface IMCINF07
	{
		void MI_YUKOU_HI_TEN_LC_BY_ID_SUM_WITHOUT_ID(int ph, int rec, int ho_flag, int hani, uint logic, int count);
		int FI_cm_TokubetuKango_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_TokubetuKangoHojyo_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_CkRihaKouRoukanjya(int ph, int rec, int loc, int logic, int ho_flag, out int tai);
		int FI_cm_CheckOverHatsuByouIn3Month(int ph, int rec, int loc, int logic, int ho_flag, int kaisu, int e, ref int ki_tai);
		int FI_cm_CkSoukiRihabiriKasan(int ph, int rec, int loc, int logic, int ho_flag, ref int ki_tai);
	}
}
