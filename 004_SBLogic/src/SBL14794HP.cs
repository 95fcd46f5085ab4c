/*
 * Registers logic number 14794 and applies one SBL_SANTEI_CK check to the current record, using
 * that record's MASTER_TEN value. Its argument list differs from SBL1012HP's. GetLogicsHP and
 * ReadPast return the fixed tables below. Init, STARTDATE and ENDDATE defer to SBLBaseHP, and
 * CalcHP forwards its arguments to the base.
 */
using SailBoatLib;

using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SBLBase;


namespace SBLogic
{
	[AutomationProxy(false)]
	[Guid("52F3B3A2-5790-4850-924D-EE4DBCB4280E")]
	[ClassInterface(ClassInterfaceType.None)]
	public class SBL14794HP : SBLBaseHP, ISBLogicHP
	{
		private string[] MyLogic = { "0-14794" };
		/// <summary>
		/// Unlike the other tables in these classes, the second field holds 生; the first and fifth
		/// fields both carry 14794.
		/// </summary>
		private string[] MyReadPast = { "14794,生,0,1,14794,0,0,0,1" };
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL14794HP() : base()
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
		///	４Ｄ後に回答が出された「妊娠中の治療における医科と歯科の対応」
		///
		///	広義には歯科関係もかかりつけ医対応とすることに関する課題で
		///	かかりつけ医ヒストリック―ルーリングは出来ているので、あとはデータベース対応の課題は、
		///	処理上は課題1294の対応の衣鉢を得继ぐ感じで処理すれば良い。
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
			// The second and fourth arguments are 4 and 16 here, against 2 and 0x50 in SBL1012HP,
			// and the sixth is 0 rather than 0x60.
			SBL_SANTEI_CK(rec, 4, 0, 16, 0, 0, 1, logic, hoken[rec].MASTER_TEN());
		}
	}
}
