/*
 * Registers two logic numbers, 2310 and 2311, and has no ReadPast entries. For each call it runs
 * SBL_MUKOU_KO_LC with oya_logic and the number one above it as the pair of logic arguments.
 * GetLogicsHP, Init, the dates and CalcHP otherwise follow the same pattern as the other classes.
 */
using SailBoatLib;
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
	/// <summary>
	/// 小児科外来診療料の逓減　1P未満端数切捨て対応
	/// </summary>
	[Guid("2777608e-b6b6-44c3-abba-ee4528b41479")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL2310HP : SBLBaseHP, ISBLogicHP
	{
		/// <summary>
		/// ParseMyLogic yields one value per entry, so GetLogicsHP reports both numbers.
		/// </summary>
		private string[] MyLogic = { "0-2310", "0-2311" };
		/// <summary>
		/// Empty, so ReadPast returns a zero-length array rather than null.
		/// </summary>
		private string[] MyReadPast = { };
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL2310HP() : base()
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
		///	再診料の逓減制の 算定回数二捨三入対応で一ケタ未満切捨て処理するのでその「減点対策」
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
			// Example: with oya_logic 2310 the pair passed is 2310 and 2311, the two numbers
			// MyLogic registers; the pair depends on oya_logic, not on logic.
			SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 5, 0, 0, 0, 0, 0);
		}
	}
}
