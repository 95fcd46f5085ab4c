/*
 * Registers logic 14990 on the SBLBaseHP_JALTAZO201804 base. It applies SBL_SANTEI_CK when the
 * current record is not IS_NYUIN and sets HO_MUKOU otherwise. STARTDATE returns a fixed named
 * value instead of calling the base, while ENDDATE still defers to it.
 */
using SailBoatLib;
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SBLBase;


namespace SBLogic
{
	/// <summary>
	/// かかりつけ医対応
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL14990HP_JALTAZO201804 : SBLBaseHP_JALTAZO201804, ISBLogicHP
	{
		private string[] MyLogic = { "0-14990" };
		/// <summary>
		/// Unlike the other tables in these classes, the fifth field (14348) differs from the
		/// registered logic number.
		/// </summary>
		private string[] MyReadPast = { "14990,月,6,1,14348,0,0,0,1" };
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL14990HP_JALTAZO201804() : base()
		{
		}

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

		public override long STARTDATE()
		{
			// Overriding only the start means the end of the range stays whatever the base class
			// reports.
			return STARTDATE_201804;
		}

		public override long ENDDATE()
		{
			return base.ENDDATE();
		}
		public override short SBPhase()
		{
			return (MySBPhase);
		}
		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		//＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝
		//Ｌ　Ｏ　Ｇ　Ｉ　Ｃ部

		protected override void CalcHP_Core()
		{
			HOKEN_IF(!hoken[rec].IS_NYUIN());
			// This call passes 0 and 5 where SBL1012HP passes 0x50 and 0.
			SBL_SANTEI_CK(rec, 2, 0, 0, 5, 0x60, 1, logic, hoken[rec].MASTER_TEN());
			HOKEN_ELSE();
			SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
			HOKEN_END_IF();
		}
	}
}
