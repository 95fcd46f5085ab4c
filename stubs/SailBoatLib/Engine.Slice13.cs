// Stand-in for the check engine (SailBoatLib), continued: engine object MCINF07's members that the
// slice-13 macros of SBLBase (HokenMacroCall.Slice13.cs, declared in SailBoatLib.Slice13.cs) call.
// As in Engine.cs, what only a real engine could answer (the ward rules behind the special-nursing
// additions, the Rousai rehabilitation history) gives a plain "nothing found": 0, no addition.
using System;

namespace SailBoatLib
{
	public partial class MCINF07
	{
		public int FI_cm_TokubetuKango_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_TokubetuKangoHojyo_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_CkRihaKouRoukanjya(int ph, int rec, int loc, int logic, int ho_flag, out int tai) { tai = 0; return 0; }
		public int FI_cm_CheckOverHatsuByouIn3Month(int ph, int rec, int loc, int logic, int ho_flag, int kaisu, int e, ref int ki_tai) { return 0; }
		public int FI_cm_CkSoukiRihabiriKasan(int ph, int rec, int loc, int logic, int ho_flag, ref int ki_tai) { return 0; }
	}
}
