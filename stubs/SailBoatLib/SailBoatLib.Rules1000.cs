// Stand-in for the check engine's COM interop assembly (SailBoatLib), continued: the members of
// IMCINF07 that the macros of SBLBase for the rules SBL1000-SBL1999 (HokenMacroCall.Rules1000.cs) forward to. Declarations
// only; the engine itself is a separate stand-in.
using System;

namespace SailBoatLib
{
	public partial interface IMCINF07
	{
		int MI_SANTEI_CK_WITH_KUSURI(int ph, int rec, int ret_ho_flag, int hani, int count, uint[] logic, int ten);
		void FI_cm_SaiHyoukaHokenRec(int ph, int rec, int loc, int logic, int ho_flag, int p1, int p2);
		void MI_YUKOU_HI_TEN_LC(int ph, int rec, int ho_flag, int hani, uint logic, int count, int prity);
	}
}
