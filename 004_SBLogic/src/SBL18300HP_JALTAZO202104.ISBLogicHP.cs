/*
 * Evaluates one logic item for the current record in CalcHP_Core, branching on the failure value
 * that GetKaigoCodeTen returns. The other overrides pass through to the base class or return
 * fields.
 */
using System.Runtime.InteropServices;
using SailBoatLib;

using SBLBase;

namespace SBLogic
{
	[AutomationProxy(false)]
	[ClassInterface(ClassInterfaceType.None)]

	public partial class SBL18300HP_JALTAZO202104 : SBLBaseHP_JALTAZO202104, ISBLogicHP
	{
		private string[] MyLogic = null;
		
		private string[] MyReadPast = null;

		private short MySBPhase;


		public override uint[] GetLogicsHP()
		{
			// MyLogic is passed to ParseMyLogic on each call, giving its entries as unsigned
			// values.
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

			int oshippai = 0;
			int hoken_kubun = 0;
			string hoken_cd = "";
			int yk_kubun = 0;
			
			string msg = null;

			yk_kubun = this.GET_YOUKAIGO_KUBUN(this.rec);
			// GetKaigoCodeTen fills oshippai, hoken_kubun and hoken_cd through ref arguments.
			this.GetKaigoCodeTen(this.logic, yk_kubun, ref hoken_kubun, ref oshippai, ref hoken_cd);
			// A nonzero oshippai takes the first branch, which runs up to HOKEN_ELSE below.
			HOKEN_IF(!(oshippai == 0));
			if (this.HO_FLAG())
			{
				base.hoken[this.rec].id_sum = 0L;
			}
			// Inside the date range the code comes from hoken_cd via getIntDencd, otherwise from
			// hoken_kubun.
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2704_START_DATE, HokenDefined.KEISAN_END_DATE));
			this.SET_HOKEN_KU_DENCD(this.rec, this.getIntDencd(hoken_cd));
			HOKEN_ELSE();
			this.SET_HOKEN_KU_DENCD(this.rec, hoken_kubun);
			HOKEN_END_IF();
			this.SBL_SANTEI_CK_FOR_KAIGO(this.rec, 5, 0, 0, 0, 0, 1, this.logic, oshippai);
			HOKEN_ELSE();
			if (HokenDefined.Hoken7Mode)
			{
				// MI_SBL_GET_RONRI_KEKKA runs only when HO_FLAG is true; otherwise that term
				// counts as 0.
				HOKEN_IF((base.hoken[this.rec].HOKEN_GAI() == 0) &&
					((this.HO_FLAG() ? ((ISBLFunction)HokenDefined.SBLF).MI_SBL_GET_RONRI_KEKKA(this.PHALGO_STRUCT(), this.rec, this.logic) : 0) == 0) &&
					((byte)GET_NUM_hoken_mode(0) == 1));
				this.SET_NUM(ref msg, HokenDefined.halgo20_tmpstr4b);
				this.OUT_WARNINGMSG(msg);
				HOKEN_END_IF();
			}

			this.SBL_JYOUTAI_KETUSTEI(this.rec, this.logic, HokenDefined.HO_MUKOU);
			HOKEN_END_IF();
		}
	}
}
