/*
 * Same rule and tables as SBL1603HP, for logic 1636. An IS_NYUIN record, or one where CK_INAI over
 * R_1MONTH with TAIIN_RAIIN_NO holds, is set to HO_MUKOU, and any other record is left untouched.
 * Everything except CalcHP_Core defers to SBLBaseHP.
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
	[Guid("8073bf7c-88ec-4751-a1ad-0fced5849824")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL1636HP : SBLBaseHP, ISBLogicHP
	{
		private string[] MyLogic = { "0-1636" };
		/// <summary>
		/// As in SBL1603HP, the two entries differ only in the fifth field, 2201 and 4592.
		/// </summary>
		private string[] MyReadPast = { "1636,月,1,0,2201,0,0,0,1", "1636,月,1,0,4592,0,0,0,1" };
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL1636HP() : base()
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
			return base.STARTDATE();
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
			// Short-circuit ||: CK_INAI runs only for records where IS_NYUIN is false.
			HOKEN_IF(hoken[rec].IS_NYUIN() || CK_INAI(HokenDefined.R_1MONTH,HokenDefined.TAIIN_RAIIN_NO));
			SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
			HOKEN_END_IF();
		}
	}
}
