/*
 * Supplies one check rule for logic number 1012 to the SBLBaseHP framework. GetLogicsHP and
 * ReadPast hand out the fixed MyLogic and MyReadPast tables, and Init and the date range defer
 * entirely to the base. CalcHP only forwards its four arguments to the base. The rule itself is
 * the single SBL_SANTEI_CK call in CalcHP_Core, which reads the inherited rec, logic and hoken
 * state and passes the current record's MASTER_TEN value.
 */
using SailBoatLib;
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
	/// <summary>
	/// 自動算定対応
	/// </summary>
	[AutomationProxy(false)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("344a6299-b98d-468b-81e7-9ce67d8abf6c")]
	public class SBL1012HP : SBLBaseHP, ISBLogicHP
	{
		/// <summary>
		/// ParseMyLogic converts this on every GetLogicsHP call; no parsed copy is kept.
		/// </summary>
		private string[] MyLogic = { "0-1012" };
		/// <summary>
		/// The first and fifth comma-separated fields both carry 1012, the same number MyLogic
		/// registers.
		/// </summary>
		private string[] MyReadPast = { "1012,月,0,1,1012,0,0,0,1" };
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL1012HP() : base()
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
		//＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝
		//ＬＯＧＩＣ部
		/// <summary>
		/// ***************************************************************************
		///	ＭＡＳＴＥＲ逓減で正しく逓減が出来ない回数を
		///	手編集で出来る様にする
		/// ***************************************************************************
		/// </summary>
		/// <param name="AlgoHandle"></param>
		/// <param name="AlgoRec"></param>
		/// <param name="Algologic"></param>
		/// <param name="Algo_Hoken_if_buf"></param>
		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		protected override void CalcHP_Core()
		{
			// SBL1260HP and the first branch of SBL14277HP use this exact argument list, so the
			// three rules check alike.
			SBL_SANTEI_CK(rec, 2, 0, 0x50, 0, 0x60, 1, logic, hoken[rec].MASTER_TEN());//同一レセでチェックする
		}
	}
}
