// Stand-in for the check engine (SailBoatLib), continued: engine object MCINF07's members that the
// macros of SBLBase for the rules SBL5000 and up (HokenMacroCall.Rules5000.cs, declared in
// SailBoatLib.Rules5000.cs) call. As in Engine.cs, what only a real engine could answer (past
// receipts, the ward rules behind the surcharges) gives a plain "nothing found"; writes are
// recorded in the receipt's log.
using System;

namespace SailBoatLib
{
	public partial class MCINF07
	{
		/// <summary>This engine holds one month's receipt and reads no past receipts.</summary>
		public int MI_IS_ReadPast(int ph) { return 0; }
		public int FI_cm_RyouyouByoutou_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
		public int FI_cm_ZaitakuJyushou_Kasan(int ph, int rec, int loc, int logic, int ho_flag) { return 0; }
	}
}
