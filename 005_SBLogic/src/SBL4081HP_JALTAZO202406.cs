/*
 * Handles logics 4081 and 18558 through a single call to SBL_MUKOU_KO_LC_ID1_REI_REIS with two
 * logic lists. The only choice made is which first list to pass. When a 17005 record exists, the
 * list includes logic 1425 paired with 17000; otherwise that entry is dropped.
 */
using SailBoatLib;
namespace SBLogic
{
	[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
	[global::System.Runtime.InteropServices.AutomationProxy(false)]
	public class SBL4081HP_JALTAZO202406 : SBLBase.SBLBaseHP_JALTAZO202406, SBLBase.ISBLogicHP
	{
		private string[] MyLogic = new string[2]
		{
			"0-4081",
			"0-18558"
		};

		private string[] MyReadPast = new string[0];

		private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

		public override uint[] GetLogicsHP()
		{
			return ParseMyLogic(MyLogic);
		}

		public override string[] ReadPast()
		{
			return MyReadPast;
		}

		public override void Init(object[] oVT)
		{
			base.Init(oVT);
		}

		public override long ENDDATE()
		{
			return base.ENDDATE();
		}

		public override short SBPhase()
		{
			return MySBPhase;
		}

		public SBL4081HP_JALTAZO202406()
		{
		}

		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		protected override void CalcHP_Core()
		{
			int total = 0;
			// 7110 is the default and 992 is used in DPC data mode; the chosen value is passed as
			// the call's third argument.
			uint num = 7110u;
			if (SBLBase.HokenDefined.GB01.GB_G_DPCDataMode == SBPARAM_DATAMODE.SBPARAM_DATAMODE_DPC)
			{
				num = 992u;
			}
			total = -1;
			// total holds the search result for 17005, which HOKEN_EXIST tests; it is not a count.
			total = SBL_SEARCH_1_BY_LC(rec, 17005u, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			HOKEN_IF(HOKEN_EXIST(total));
			// Both arrays end with 0u, like every logic list in these files. The second array, the
			// 4 and the R_NYUIN_REC | R_REIS_KO_YUKOU flags are the same in both branches.
			SBL_MUKOU_KO_LC_ID1_REI_REIS(rec, logic, num, new uint[29]
			{
				logic,
				5469u,
				5400u,
				981u,
				989u,
				997u,
				5507u,
				1925u,
				4702u,
				4704u,
				4705u,
				4708u,
				4881u,
				5503u,
				5508u,
				5509u,
				5510u,
				5512u,
				5505u,
				5525u,
				5529u,
				5793u,
				1308u,
				1309u,
				4656u,
				SBLBase.LogicPair.GetLogic(1419u, 17000u),
				SBLBase.LogicPair.GetLogic(1425u, 17000u),
				SBLBase.LogicPair.GetLogic(1938u, 16715u),
				0u
			}, new uint[8]
			{
				5895u,
				1925u,
				4702u,
				4704u,
				4705u,
				4708u,
				logic,
				0u
			}, null, 4, 0, 0, 0, 0, SBLBase.HokenDefined.R_NYUIN_REC | SBLBase.HokenDefined.R_REIS_KO_YUKOU);
			HOKEN_ELSE();
			// This is the same call with 28 entries; only GetLogic(1425u, 17000u) is left out.
			SBL_MUKOU_KO_LC_ID1_REI_REIS(rec, logic, num, new uint[28]
			{
				logic,
				5469u,
				5400u,
				981u,
				989u,
				997u,
				5507u,
				1925u,
				4702u,
				4704u,
				4705u,
				4708u,
				4881u,
				5503u,
				5508u,
				5509u,
				5510u,
				5512u,
				5505u,
				5525u,
				5529u,
				5793u,
				1308u,
				1309u,
				4656u,
				SBLBase.LogicPair.GetLogic(1419u, 17000u),
				SBLBase.LogicPair.GetLogic(1938u, 16715u),
				0u
			}, new uint[8]
			{
				5895u,
				1925u,
				4702u,
				4704u,
				4705u,
				4708u,
				logic,
				0u
			}, null, 4, 0, 0, 0, 0, SBLBase.HokenDefined.R_NYUIN_REC | SBLBase.HokenDefined.R_REIS_KO_YUKOU);
			HOKEN_END_IF();
		}
	}
}
