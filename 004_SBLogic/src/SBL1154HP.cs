/*
 * Billing logic for code 1154. It asks for no past records and leaves setup and dates to the base
 * class. CalcHP_Core bills the master points. For patients under six it also adds an extra charge,
 * whose points depend on the calculation date, and records that charge under one of two codes
 * chosen by a second date range.
 */
using System;
using System.Windows.Forms;
using SailBoatLib;
using SBLBase;
using System.Runtime.InteropServices;

namespace SBLogic
{
	[
	Guid("76d02cee-1b56-4759-a1e1-be42b1a8e39e"),
	ClassInterface(ClassInterfaceType.None),
	AutomationProxy(false)
	]
	public class SBL1154HP : SBLBaseHP, ISBLogicHP
	{


		//算定ロジック

		//すでに他の保険があるかをチェック
		private string[] MyLogic = { "0-1154" };
		private string[] MyReadPast = new string[0];
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;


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
		public override long STARTDATE()
		{
			return base.STARTDATE();
		}
		public override long ENDDATE()
		{
			return base.ENDDATE();
		}
		public override short SBPhase()
		{
			return MySBPhase;
		}
		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}
		protected override void CalcHP_Core()
		{
			// KASAN_AND_SETLOC fills this through ref, and SETDENCD_LOC then receives it, which
			// ties the two steps together.
			int tmpPT = 0;
			SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN());

			HOKEN_IF(hoken[rec].NENREI() < 6);
			// This is a plain C# branch. Inside H2804_START_DATE..KEISAN_END_DATE it passes index
			// 3 with 55 as the fallback; otherwise it passes index 0 with TEN_SHOCHI_SHOU().
			if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),
				HokenDefined.H2804_START_DATE, HokenDefined.KEISAN_END_DATE))
			{
				KASAN_AND_SETLOC(HokenDefined.CM_KASAN, HokenDefined.CM_SHOCHI_SHOU,
					GETTEN_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_SHOCHI_SHOU, 3, 55d), ref tmpPT);
			}
			else
			{
				KASAN_AND_SETLOC(HokenDefined.CM_KASAN, HokenDefined.CM_SHOCHI_SHOU,
					 GETTEN_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_SHOCHI_SHOU, 0, HokenDefined.TEN_SHOCHI_SHOU()), ref tmpPT);
			}

			if (HO_FLAG()) rec = REC();

			// With 0 as the lower bound, dates up to H1804_START_DATE pass 2 and later dates pass
			// 3. Both branches sit inside the under-six block.
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H1804_START_DATE));
			SETDENCD_LOC(tmpPT, 2);
			HOKEN_ELSE();
			SETDENCD_LOC(tmpPT, 3);
			HOKEN_END_IF();

			HOKEN_END_IF();

		}


	}
}
