// Stand-in for the check engine (SailBoatLib), continued: engine object MCINF07's members that the
// macros of SBLBase for the rules SBL2000-SBL4999 (HokenMacroCall.Rules2000.cs, declared in SailBoatLib.Rules2000.cs) call.
// As in Engine.cs, what only a real engine could answer (the ward rules behind the special-nursing
// additions, the Rousai rehabilitation history) gives a plain "nothing found": 0, no addition;
// writes are recorded in the receipt's log.
using System;

namespace SailBoatLib
{
	public partial class MCINF07
	{
		public void MI_YUKOU_HI_TEN_LC_BY_ID_SUM_WITHOUT_ID(int ph, int rec, int ho_flag, int hani, uint logic, int count) { if (ho_flag != 0) r.Record("MI_YUKOU_HI_TEN_LC_BY_ID_SUM_WITHOUT_ID", ph, rec, ho_flag, hani, logic, count); }
		public int FI_cm_TokubetuKango_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_TokubetuKangoHojyo_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_CkRihaKouRoukanjya(int ph, int rec, int loc, int logic, int ho_flag, out int tai) { tai = 0; return 0; }
		public int FI_cm_CheckOverHatsuByouIn3Month(int ph, int rec, int loc, int logic, int ho_flag, int kaisu, int e, ref int ki_tai) { return 0; }
		public int FI_cm_CkSoukiRihabiriKasan(int ph, int rec, int loc, int logic, int ho_flag, ref int ki_tai) { return 0; }
	}
}
