using System;
using System.Runtime.InteropServices;

namespace SBLBase
{
	/// <summary>
	/// One calculation call's engine state: what CalcHP / CalcPH push on ParamStack and what the
	/// per-call accessors of HokenDefined (PHALGO_STRUCT, REC, LOGIC, RET_HO_FLAG, HOKEN_LOC,
	/// PHOKEN_IF_BUF) read and write. hd is the HokenDefined that CHokenElement pointed at before
	/// the push, restored after the pop; hoken_if_counter counts open HOKEN_IF brackets.
	/// </summary>
	[ComVisible(false)]
	public class PackObj
	{
		public int phalgo_struct;
		public int rec;
		public int logic;
		public int hoken_if_buf;
		public int ret_ho_flag;
		public int hoken_loc;
		public int hoken_if_counter;
		public HokenDefined hd;

		public PackObj(int phalgo_struct, int rec, int logic, int hoken_if_buf, int ret_ho_flag, int hoken_loc, HokenDefined hd)
		{
			this.phalgo_struct = phalgo_struct;
			this.rec = rec;
			this.logic = logic;
			this.hoken_if_buf = hoken_if_buf;
			this.ret_ho_flag = ret_ho_flag;
			this.hoken_loc = hoken_loc;
			this.hoken_if_counter = 0;
			this.hd = hd;
		}
	}
}
