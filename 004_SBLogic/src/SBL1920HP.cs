/*
 * Pricing rule for code 1920 that calls cm_Chiiki_Kasan on every call, outside any condition.
 * Then, only within the H12_START_DATE date check and when a code 6065 entry exists, it adds a
 * KASAN amount fetched with GETTEN_CODE.
 */
using System.Runtime.InteropServices;
using SBLBase;
using System;
using System.Windows.Forms;
namespace SBLogic
{
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	[Guid("a31296c6-0dd8-4a41-9bc0-67659e1f8d39")]
	public class SBL1920HP:SBLBaseHP,ISBLogicHP
	{

		private string[] MyLogic = { "0-1920"};
		private string[] MyReadPast = { };
        private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public override UInt32[] GetLogicsHP()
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

		public override Int64 STARTDATE()
		{
			return base.STARTDATE();
		}

		public override Int64 ENDDATE()
		{
			return base.ENDDATE();
		}

        public override Int16 SBPhase()
        {
            return MySBPhase;
        }

		public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		protected override void CalcHP_Core()
		{
			// --------------------------------------------------
			// ■防）地域加算**退院時栄養・齢養指導管理加算
			// --------------------------------------------------
			
			cm_Chiiki_Kasan(rec, logic, HO_FLAG());
			// The whole rule only applies when the calculation date falls before H12_START_DATE,
			// as in SBL1308HP. Everything below runs inside this outer HOKEN_IF.
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H12_START_DATE));
			// ★無効ﾚｾ以外が存在しない
			HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6065, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			// GETTEN_CODE is looked up under the same CM_KASAN and CM_ROUJIN_KANKYO pair that
			// KASAN receives, with TEN_ROU_RYOUYOU_KANKYO() as its last argument. The result is
			// cast to double for KASAN.
			KASAN(HokenDefined.CM_KASAN,HokenDefined.CM_ROUJIN_KANKYO,(double)GETTEN_CODE(HokenDefined.CM_KASAN,HokenDefined.CM_ROUJIN_KANKYO,1,HokenDefined.TEN_ROU_RYOUYOU_KANKYO()));
			// When HO_FLAG() is true, the inherited rec is replaced by REC(), so anything after
			// this point uses that record index instead of the one the call started with.
			if (HO_FLAG()) rec = REC();
			HOKEN_END_IF();
			HOKEN_END_IF();
		}
	}
}
