/*
 * Computes points and a service code for the record `rec` when `logic` is 14530 to 14533, using
 * overrides that the base type calls. CalcHP_Core first picks base points and a code stem from the
 * logic number and the care level. It then adjusts both for other items it finds on the same
 * record with SBL_SEARCH_1_BY_LC, and builds a code suffix in CK_TGK_BY. Branches are written as
 * paired HOKEN_IF, HOKEN_ELSE_IF, HOKEN_ELSE and HOKEN_END_IF calls, and values change through
 * SET_NUM, ADD and SUB, so these calls must stay balanced and in this order. At the end the record
 * gets code 430000 plus stem plus suffix, or is set to HO_MUKOU when the points are zero.
 */
using System;
using System.Runtime.InteropServices;
namespace SBLogic
{
	/// <summary>
	/// COM-visible class with a fixed GUID; ClassInterfaceType.None means no class interface is
	/// generated, so COM clients reach it through the interfaces it implements.
	/// </summary>
	[System.Runtime.InteropServices.Guid("65ACCEC7-4153-4950-A52D-0471C07ED9A6")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.AutomationProxy(false)]
	public class SBL14530HP_JALTAZO201910 : SBLBase.SBLBaseHP_JALTAZO201910_Kaigo, SBLBase.ISBLogicHP
	{
		/// <summary>
		/// Turns the MyLogic strings into the logic numbers this class handles, using the base
		/// ParseMyLogic.
		/// </summary>
		override public uint[] GetLogicsHP()
		{
			return ParseMyLogic(MyLogic);
		}
		private string[] MyLogic = { "0-14530", "0-14531", "0-14532", "0-14533" };

		override public string[] ReadPast()
		{
			return MyReadPast;
		}
		/// <summary>
		/// Comma-separated entries passed to the base as they are; the 18431 entry lines up with
		/// the item checked through SANTEI_CK near the end of CalcHP_Core.
		/// </summary>
		private string[] MyReadPast = { "14530,月,2,1,5488,0,0,0,1", "14531,月,2,1,5488,0,0,0,1",
"14532,月,2,1,5488,0,0,0,1", "14533,月,2,1,5488,0,0,0,1", "18431,入,0,1,18431,0,0,0,1" };
		override public void Init(object[] oVT)
		{
			base.Init(oVT);
		}

		override public long STARTDATE()
		{
			return base.STARTDATE();
		}

		override public long ENDDATE()
		{
			return base.ENDDATE();
		}

		/// <summary>
		/// Phase reported by SBPhase; it stays at the base default because nothing here changes it.
		/// </summary>
		short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

		override public short SBPhase()
		{
			return MySBPhase;
		}

		/// <summary>
		/// Only forwards to the base; the points logic lives in CalcHP_Core.
		/// </summary>
		override public void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		protected override void CalcHP_Core()
		{
			int CK_TGK_BY = 0;
			int CK_KYOSHI = 0;
			int gt = 0;
			int iid = 0;
			int Youkaigo_kubun = 0;
			// The care level read once here picks the points in every logic branch below.
			Youkaigo_kubun = GET_YOUKAIGO_KUBUN(rec);
			// If no care level branch matches, gt and iid stay 0, so the final gt != 0 test sends
			// the record to HO_MUKOU.
			HOKEN_IF(logic == 14530);
			HOKEN_IF(Youkaigo_kubun == SBLBase.HokenDefined.YOUKAIGO_1 || Youkaigo_kubun == SBLBase.HokenDefined.YOUKAIGO_2);
			SET_NUM(ref gt, KAIGO_GETTEN(new int[] { 1053 }));
			SET_NUM(ref iid, 2100);
			HOKEN_ELSE_IF(Youkaigo_kubun == SBLBase.HokenDefined.YOUKAIGO_3 || Youkaigo_kubun == SBLBase.HokenDefined.YOUKAIGO_4 || Youkaigo_kubun == SBLBase.HokenDefined.YOUKAIGO_5);
			SET_NUM(ref gt, KAIGO_GETTEN(new int[] { 1368 }));
			SET_NUM(ref iid, 2200);
			HOKEN_END_IF();

			HOKEN_ELSE_IF(logic == 14531);
			HOKEN_IF(Youkaigo_kubun == SBLBase.HokenDefined.YOUKAIGO_1 || Youkaigo_kubun == SBLBase.HokenDefined.YOUKAIGO_2);
			SET_NUM(ref gt, KAIGO_GETTEN(new int[] { 527 }));
			SET_NUM(ref iid, 3100);
			HOKEN_ELSE_IF(Youkaigo_kubun == SBLBase.HokenDefined.YOUKAIGO_3 || Youkaigo_kubun == SBLBase.HokenDefined.YOUKAIGO_4 || Youkaigo_kubun == SBLBase.HokenDefined.YOUKAIGO_5);
			SET_NUM(ref gt, KAIGO_GETTEN(new int[] { 684 }));
			SET_NUM(ref iid, 3200);
			HOKEN_END_IF();
			HOKEN_ELSE_IF(logic == 14532);
			HOKEN_IF(Youkaigo_kubun == SBLBase.HokenDefined.YOUKAIGO_1 || Youkaigo_kubun == SBLBase.HokenDefined.YOUKAIGO_2);
			SET_NUM(ref gt, KAIGO_GETTEN(new int[] { 316 }));
 SET_NUM(ref iid, 4100);
			HOKEN_ELSE_IF(Youkaigo_kubun == SBLBase.HokenDefined.YOUKAIGO_3 || Youkaigo_kubun == SBLBase.HokenDefined.YOUKAIGO_4 || Youkaigo_kubun == SBLBase.HokenDefined.YOUKAIGO_5);
			SET_NUM(ref gt, KAIGO_GETTEN(new int[] { 410 }));
			SET_NUM(ref iid, 4200);
			HOKEN_END_IF();

			HOKEN_ELSE_IF(logic == 14533);
			HOKEN_IF(Youkaigo_kubun == SBLBase.HokenDefined.YOUKAIGO_SHIEN);
			// Unlike the other branches, 14533 passes a four-slot array to KAIGO_GETTEN, with 850
			// in the last slot.
			int[] cks = { 0, 0, 0, 850 };
			SET_NUM(ref gt, KAIGO_GETTEN(cks));
			SET_NUM(ref iid, 5100);
			HOKEN_END_IF();
			HOKEN_END_IF();
			int id85488 = -1;
			int id22218 = -1;//5488
			int id5666 = -1;
			int id6112 = -1;
			int id5667 = -1;
			int id5668 = -1;
			int id5669 = -1;
			int id5670 = -1;
			// The same code 5488 is searched twice with different arguments; id22218 is the
			// narrower search that decides between zeroing and reducing below.
			id85488 = SBL_SEARCH_1_BY_LC(rec, 5488, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			id22218 = SBL_SEARCH_1_BY_LC(rec, 5488, 2, -1, 80, -1, 96, 0, 0, 0, 0, 0);
			id5666 = SBL_SEARCH_1_BY_LC(rec, 5666, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			id6112 = SBL_SEARCH_1_BY_LC(rec, 6112, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			id5667 = SBL_SEARCH_1_BY_LC(rec, 5667, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			id5668 = SBL_SEARCH_1_BY_LC(rec, 5668, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			id5669 = SBL_SEARCH_1_BY_LC(rec, 5669, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			id5670 = SBL_SEARCH_1_BY_LC(rec, 5670, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			// Suffix starts at 11; for example, with stem 2100 and no adjustments, the final code
			// is 430000 + 2100 + 11 = 432111.
			SET_NUM(ref CK_TGK_BY, 11);
			// Marking 5670 as absent here stops the +500 step further down whenever 85488 or 5667
			// is present.
			HOKEN_IF(HOKEN_EXIST(id85488) || HOKEN_EXIST(id5667));
			SET_NUM(ref id5670, SBLBase.HokenDefined.NOT_EXIST);
			HOKEN_END_IF();
			HOKEN_IF(HOKEN_EXIST(id85488));
			HOKEN_IF(HOKEN_EXIST(id22218));
			// Points set to 0 here still end up nonzero if a later fixed addition (250 or 500)
			// applies.
			SET_NUM(ref gt, 0);
			HOKEN_ELSE();
			// Takes away the R4SHA5NYU result for 30% of gt; for gt 1053 that is applied to 315.9.
			// The suffix becomes 29, before the +3 or +6 that follow.
			SUB(ref gt, R4SHA5NYU(gt * 0.30));
			SET_NUM(ref CK_TGK_BY, 29);
			HOKEN_END_IF();
			HOKEN_IF(HOKEN_EXIST(id5667));
			ADD(ref CK_TGK_BY, 3);
			HOKEN_END_IF();
			HOKEN_IF(HOKEN_EXIST(id5666));
			ADD(ref CK_TGK_BY, 6);
			HOKEN_END_IF();
			HOKEN_END_IF();
			HOKEN_IF(HOKEN_EXIST(id6112) && HOKEN_EXIST(id5666));
			// Adds 15% of the current gt, so it compounds on any 30% reduction made above.
			ADD(ref gt, R4SHA5NYU(gt * 0.15));
			HOKEN_IF(HOKEN_NOT_EXIST(id85488));
			SET_NUM(ref CK_TGK_BY, 20);
			HOKEN_END_IF();
			HOKEN_END_IF();
			// Asks the user first; the message gets a "SBLogic:14530:01" prefix only when
			// SBL_NUM_MESSAGEBOX is set.
			HOKEN_IF(HOKEN_EXIST(id6112) && HOKEN_NOT_EXIST(id5666) && CHECK_USER((SBLBase.HokenDefined.GS.SBL_NUM_MESSAGEBOX ? "SBLogic:14530:01 " : "") + "特別地域居宅介護支援加算") != 0);
			SBL_KASAN_AND_SETLOC(119, 1440, 0, ref id5666, ref rec);
			HOKEN_END_IF();
			int id18400 = -1;
			int id18401 = -1;
			id18400 = SBL_SEARCH_1_BY_LC(rec, 18400, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			id18401 = SBL_SEARCH_1_BY_LC(rec, 18401, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			CK_KYOSHI = 0;
			HOKEN_IF(HOKEN_EXIST(id18400));
			// The 10% and 5% increases apply one after the other to the running gt, so both can
			// stack.
			SET_NUM(ref gt, R4SHA5NYU(gt * 1.10));
			HOKEN_END_IF();
			HOKEN_IF(HOKEN_EXIST(id18401));
			SET_NUM(ref gt, R4SHA5NYU(gt * 1.05));
			HOKEN_END_IF();
			HOKEN_IF(HOKEN_EXIST(id5667));
			// This fixed 200 reduction comes after the percentage steps, so it is not scaled by
			// them.
			SUB(ref gt, 200);
			HOKEN_IF(HOKEN_NOT_EXIST(id85488));
			ADD(ref CK_TGK_BY, 6);
			HOKEN_END_IF();
			HOKEN_END_IF();
			// 5668 and 5669 are exclusive here: only the first one present adds 250 and its suffix
			// amount.
			HOKEN_IF(HOKEN_EXIST(id5668));
			ADD(ref gt, 250);
			HOKEN_IF(HOKEN_NOT_EXIST(id85488));
			HOKEN_IF(HOKEN_EXIST(id5667));
			ADD(ref CK_TGK_BY, 1);
			HOKEN_ELSE();
			ADD(ref CK_TGK_BY, 2);
			HOKEN_END_IF();
			HOKEN_END_IF();
			HOKEN_ELSE_IF(HOKEN_EXIST(id5669));
			ADD(ref gt, 250);
			HOKEN_IF(HOKEN_NOT_EXIST(id85488));
			HOKEN_IF(HOKEN_EXIST(id5667));
			ADD(ref CK_TGK_BY, 2);
			HOKEN_ELSE();
			ADD(ref CK_TGK_BY, 4);
			HOKEN_END_IF();
			HOKEN_END_IF();
			HOKEN_END_IF();
			HOKEN_IF(HOKEN_EXIST(id5670));
			ADD(ref gt, 500);
			ADD(ref CK_TGK_BY, 1);
			HOKEN_END_IF();
			int id18428 = -1;
			int id18429 = -1;
			int id18430 = -1;
			int id18431 = -1;
			int id18432 = -1;
			int id18433 = -1;
			int id18434 = -1;
			int id18917 = -1;
			id18428 = SBL_SEARCH_1_BY_LC(rec, 18428, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			id18429 = SBL_SEARCH_1_BY_LC(rec, 18429, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			id18430 = SBL_SEARCH_1_BY_LC(rec, 18430, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			id18431 = SBL_SEARCH_1_BY_LC(rec, 18431, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			id18432 = SBL_SEARCH_1_BY_LC(rec, 18432, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			id18433 = SBL_SEARCH_1_BY_LC(rec, 18433, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			id18434 = SBL_SEARCH_1_BY_LC(rec, 18434, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			id18917 = SBL_SEARCH_1_BY_LC(rec, 18917, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			CK_KYOSHI = 0;
			int id;
			id = 0;
			HOKEN_IF(HOKEN_EXIST(id18428));
			SET_NUM(ref CK_KYOSHI, 300);
			// 18428 gets the fixed code 434001 and CK_KYOSHI 300, rather than its own master
			// points.
			SET_HOKEN_KU_DENCD(id18428, 434001);
			SBL_SANTEI_CK(id18428, 2, 0, 80, 0, 96, 1, 18428, CK_KYOSHI);
			HOKEN_END_IF();
			HOKEN_IF(HOKEN_EXIST(id18429));
			SET_NUM(ref CK_KYOSHI, hoken[id18429].MASTER_TEN());
			// Reads the item's current code, runs the check, then writes that same code back, so
			// the item keeps the code it had before SBL_SANTEI_CK.
			SET_NUM(ref id, hoken[id18429].HOKEN_KU_DENCD());
			SBL_SANTEI_CK(id18429, 2, 0, 80, 0, 96, 1, 18429, CK_KYOSHI);
			SET_HOKEN_KU_DENCD(id18429, id);
			HOKEN_END_IF();
			HOKEN_IF(HOKEN_EXIST(id18430));
			SET_NUM(ref CK_KYOSHI, hoken[id18430].MASTER_TEN());
			SET_NUM(ref id, hoken[id18430].HOKEN_KU_DENCD());
			SBL_SANTEI_CK(id18430, 2, 0, 80, 0, 96, 1, 18430, CK_KYOSHI);
			SET_HOKEN_KU_DENCD(id18430, id);
			HOKEN_END_IF();
			HOKEN_IF(HOKEN_EXIST(id18431));
			SET_NUM(ref id, hoken[id18431].HOKEN_KU_DENCD());
			// 18431 is checked against R_NYUINBI through SANTEI_CK, not SBL_SANTEI_CK, and passes
			// its master points directly.
			SANTEI_CK(SBLBase.HokenDefined.R_NYUINBI, 1, new uint[] { 18431, 0 }, hoken[id18431].MASTER_TEN());
			SET_HOKEN_KU_DENCD(id18431, id);
			HOKEN_END_IF();
			HOKEN_IF(HOKEN_EXIST(id18432));
			SET_NUM(ref CK_KYOSHI, hoken[id18432].MASTER_TEN());
			SET_NUM(ref id, hoken[id18432].HOKEN_KU_DENCD());
			SBL_SANTEI_CK(id18432, 2, 0, 80, 0, 96, 1, 18432, CK_KYOSHI);
			SET_HOKEN_KU_DENCD(id18432, id);
			HOKEN_END_IF();
			HOKEN_IF(HOKEN_EXIST(id18433));
			SET_NUM(ref CK_KYOSHI, hoken[id18433].MASTER_TEN());
			SET_NUM(ref id, hoken[id18433].HOKEN_KU_DENCD());
			SBL_SANTEI_CK(id18433, 2, 0, 80, 0, 96, 1, 18433, CK_KYOSHI);
			SET_HOKEN_KU_DENCD(id18433, id);
			HOKEN_END_IF();
			HOKEN_IF(HOKEN_EXIST(id18434));
			SET_NUM(ref CK_KYOSHI, hoken[id18434].MASTER_TEN());
			SET_NUM(ref id, hoken[id18434].HOKEN_KU_DENCD());
			SBL_SANTEI_CK(id18434, 2, 0, 80, 0, 96, 1, 18434, CK_KYOSHI);
			SET_HOKEN_KU_DENCD(id18434, id);
			HOKEN_END_IF();
			HOKEN_IF(HOKEN_EXIST(id18917));
			SET_NUM(ref CK_KYOSHI, hoken[id18917].MASTER_TEN());
			SET_NUM(ref id, hoken[id18917].HOKEN_KU_DENCD());
			SBL_SANTEI_CK(id18917, 2, 0, 80, 0, 96, 1, 18917, CK_KYOSHI);
			SET_HOKEN_KU_DENCD(id18917, id);
			HOKEN_END_IF();
			int id16538 = -1;
			int id16539 = -1;
			int id16540 = -1;
			int id16541 = -1;
			int id16542 = -1;
			id16538 = SBL_SEARCH_1_BY_LC(rec, 16538, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			id16539 = SBL_SEARCH_1_BY_LC(rec, 16539, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			id16540 = SBL_SEARCH_1_BY_LC(rec, 16540, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			id16541 = SBL_SEARCH_1_BY_LC(rec, 16541, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			id16542 = SBL_SEARCH_1_BY_LC(rec, 16542, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			HOKEN_IF(HOKEN_EXIST(id16538));
			SBL_SANTEI_CK(id16538, 2, 0, 80, 0, 96, 1, 16538, hoken[id16538].MASTER_TEN());
			HOKEN_END_IF();
			HOKEN_IF(HOKEN_EXIST(id16539));
			SBL_SANTEI_CK(id16539, 2, 0, 80, 0, 96, 1, 16539, hoken[id16539].MASTER_TEN());
			HOKEN_END_IF();
			// 16540 is checked only when 18428 is absent and the record is an inpatient one, and
			// it passes 3 where most of the others pass 1.
			HOKEN_IF(HOKEN_EXIST(id16540) && HOKEN_NOT_EXIST(id18428) && hoken[rec].IS_NYUIN());
			SBL_SANTEI_CK(id16540, 2, 0, 80, 0, 96, 3, 16540, hoken[id16540].MASTER_TEN());
			HOKEN_END_IF();
			HOKEN_IF(HOKEN_EXIST(id16541));
			SBL_SANTEI_CK(id16541, 2, 0, 80, 0, 96, 1, 16541, hoken[id16541].MASTER_TEN());
			HOKEN_END_IF();
			HOKEN_IF(HOKEN_EXIST(id16542));
			SBL_SANTEI_CK(id16542, 2, 0, 80, 0, 96, 2, 16542, hoken[id16542].MASTER_TEN());
			HOKEN_END_IF();
			HOKEN_IF(gt != 0);
			// iid holds the stem from the logic branch, so this adds the 430000 base and the
			// suffix built up in CK_TGK_BY.
			ADD(ref iid, 430000 + CK_TGK_BY);
			SET_HOKEN_KU_DENCD(rec, iid);
			SBL_SANTEI_CK(rec, 5, 0, 0, 0, 0, 1, logic, gt);
			// gt is replaced with the value SetTanisuuFromServiceCode derives from the code set
			// just above, so the order of these three calls matters.
			gt = SetTanisuuFromServiceCode(rec, gt);
			HOKEN_ELSE();
			SBL_JYOUTAI_KETUSTEI(rec, logic, SBLBase.HokenDefined.HO_MUKOU);
			HOKEN_END_IF();
		}
	}
}
