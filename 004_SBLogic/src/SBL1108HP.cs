/*
 * Charges logic 0-1108 at rec's master points with SBL_SANTEI. It then adds the CM_KEN_YOU500
 * addition when NENREI() is below 6, taking its points from GETTEN_CODE with TEN_KEN_YOU500() as
 * the last argument. The other members register the logic string, return no past reads, keep the
 * default phase and forward Init, the dates and CalcHP to the base class.
 */
using System;

using SBLBase;

namespace SBLogic
{
	[global::System.Runtime.InteropServices.Guid("aac6fdfc-6542-46cc-ae52-6664cd136849")]
	[global::System.Runtime.InteropServices.AutomationProxy(false)]
	[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class SBL1108HP : SBLBaseHP, ISBLogicHP
	{
		private string[] MyLogic = new string[]
		{
			"0-1108",
		};

		private string[] MyReadPast = new string[]
		{
		};

		//施設基準Type のデフォルト
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL1108HP()
		{
			//何もしない
		}

		public override uint[] GetLogicsHP()
		{
			return base.ParseMyLogic(this.MyLogic);
		}

		public override string[] ReadPast()
		{
			return this.MyReadPast;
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

		public override short SBPhase()
		{
			return MySBPhase;
		}

        /// <summary>
        /// 算定ロジック呼出し口
        /// </summary>
        /// <param name="AlgoHandle"></param>
        /// <param name="AlgoRec"></param>
        /// <param name="Algologic"></param>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

		protected override void CalcHP_Core()
		{
			SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);

			// 未就学児 500点
			HOKEN_IF(hoken[rec].NENREI() < 6);
			// A NENREI() of 5 passes the < 6 test and gets this addition; a NENREI() of 6 does
			// not.
			KASAN(HokenDefined.CM_KASAN, HokenDefined.CM_KEN_YOU500, GETTEN_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_KEN_YOU500, 0, HokenDefined.TEN_KEN_YOU500()));

			// When HO_FLAG() is true, the inherited rec field is replaced by REC(), so it holds
			// that value after this method returns.
			if (HO_FLAG()) rec = REC();
			HOKEN_END_IF();
		}
	}
}
