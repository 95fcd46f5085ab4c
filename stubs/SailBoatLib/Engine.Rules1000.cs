// Stand-in for the check engine (SailBoatLib), continued: engine object MCINF07's members that the
// macros of SBLBase for the rules SBL1000-SBL1999 (HokenMacroCall.Rules1000.cs, declared in SailBoatLib.Rules1000.cs) call.
// As in Engine.cs, what only a real engine could answer (the counts with the drug lines, the
// re-evaluation of a record, the ranking by points) is not done: the calls are recorded in the receipt's log.
using System;

namespace SailBoatLib
{
	public partial class MCINF07
	{
		public int MI_SANTEI_CK_WITH_KUSURI(int ph, int rec, int ret_ho_flag, int hani, int count, uint[] logic, int ten) { if (ret_ho_flag != 0) r.Record("MI_SANTEI_CK_WITH_KUSURI", ph, rec, ret_ho_flag, hani, count, logic, ten); return 0; }
		public void FI_cm_SaiHyoukaHokenRec(int ph, int rec, int loc, int logic, int ho_flag, int p1, int p2) { if (ho_flag != 0) r.Record("FI_cm_SaiHyoukaHokenRec", ph, rec, loc, logic, ho_flag, p1, p2); }
		public void MI_YUKOU_HI_TEN_LC(int ph, int rec, int ho_flag, int hani, uint logic, int count, int prity) { if (ho_flag != 0) r.Record("MI_YUKOU_HI_TEN_LC", ph, rec, ho_flag, hani, logic, count, prity); }
	}
}
