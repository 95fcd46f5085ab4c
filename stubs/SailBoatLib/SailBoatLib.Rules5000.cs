// Stand-in for the check engine's COM interop assembly (SailBoatLib), continued: the members of
// IMCINF07 that the macros of SBLBase for the rules SBL5000 and up (HokenMacroCall.Rules5000.cs)
// forward to, and the search unit TargetArea those rules name. Declarations only; the engine
// itself is a separate stand-in.
using System;

namespace SailBoatLib
{
	/// <summary>
	/// Search unit of a whole year (SBL14885HP: once a year). Its number is this stand-in's own,
	/// after the eight units of SearchPeriod.
	/// </summary>
	public enum TargetArea
	{
		SBAREA_YEAR = 9,
	}

	public partial interface IMCINF07
	{
		int MI_IS_ReadPast(int ph);
		int FI_cm_RyouyouByoutou_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_ZaitakuJyushou_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
	}
}
