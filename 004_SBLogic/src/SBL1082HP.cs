/*
 * Computes a point cap for logic 1082 and checks it. CalcHP_Core takes one point value from
 * GETTEN_CODE, multiplies it by a fixed count of 3, and passes both the count and the product to
 * SANTEI_CK_MAXTEN against R_1RAIIN. Every other member returns its own fields or forwards to
 * SBLBaseHP.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;


namespace SBLogic
{
    [Guid("14e168bf-2d04-4bb8-a6f7-f13f08ac4ef5")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1082HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
	{
		private string[] MyLogic		= {"0-1082"};
		private string[] MyReadPast	= {};
		private short MySBPhase		= SBLBase.HokenDefined.SBPHASE_DEFAULT;
		public SBL1082HP()
		{
		}

		#region ISBLogicHP メンバ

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
			base.Init (oVT);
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
			base.CalcHP (AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}
		#endregion

		protected override void CalcHP_Core()
		{
			int cnt = 0;
			int oldte = 0;
			// The cast truncates the value GETTEN_CODE returns to int before the multiplication.
			oldte = (int)GETTEN_CODE(SBLBase.HokenDefined.KENSANAIYOU, 7601, 0, SBLBase.HokenDefined.TEN_BYOURI_SHOSHIKI_KEN());
			// The same count is passed to SANTEI_CK_MAXTEN, so changing it changes both the limit
			// count and the scaled points.
			cnt = 3;
			// Worked example: a unit value of 50 gives oldte = 150.
			oldte *= cnt;

			// The logic array ends with a 0 element after the current logic.
			SANTEI_CK_MAXTEN(SBLBase.HokenDefined.R_1RAIIN, cnt, new uint[] { logic, 0 }, 0, oldte);
		}

	}
}
