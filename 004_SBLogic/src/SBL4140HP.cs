/*
 * Registers logic 4140 with one ReadPast entry. CalcHP_Core calls SANTEI_CK with the R_NYUINBI
 * setting, a count of 1, a two-slot logic array holding the current logic, and the record's
 * MASTER_TEN value. The other members defer to SBLBaseHP or return the fixed tables.
 */
using SailBoatLib;
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
	/// <summary>
	/// 小児科外来診療料の小児科外来診療料を整備する
	/// </summary>
	[Guid("360df6dc-d05c-434e-a32d-bc3ab0081210")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL4140HP : SBLBaseHP, ISBLogicHP
	{

		private string[] MyLogic = { "0-4140" };
		/// <summary>
		/// The first and fifth fields both carry 4140, and the second field holds 入.
		/// </summary>
		private string[] MyReadPast = { "4140,入,0,1,4140,0,0,0,1" };
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL4140HP() : base()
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
		/// 適用する保健所見をセットする関数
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
			int st = HokenDefined.R_NYUINBI, kazu = 1;
			// Only slot 0 is set; slot 1 stays zero from array initialisation, as in SBL14495HP.
			uint[] logics = new uint[2];
			logics[0] = logic;
			// This uses SANTEI_CK with an explicit logic array, not SBL_SANTEI_CK with rec as the
			// other classes do.
			SANTEI_CK(st, kazu, logics, hoken[rec].MASTER_TEN());
		}
	}
}
