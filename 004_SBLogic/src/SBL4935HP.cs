/*
 * Within the H1604_START_DATE to KEISAN_END_DATE range, calls SBL_SANTEI_CODE_CK for the current
 * record and logic, passing the record's SHOCHI_ID3 and SHOCHI_NCODE. The other members pass their
 * calls to SBLBase.SBLBaseHP or return fields.
 */
namespace SBLogic {
	[
	//ClassInterface属性でCOM公開をしたいクラスにつける。ClassInterfaceType.Noneは、C++リファレンスにあるIDispatchを持たない純粋なインターフェイスのみを提供
	System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None),
	//COM上でクラスを一意するためのＩＤ、Guid属性で
	System.Runtime.InteropServices.Guid("1b1cebad-2ac9-4870-898e-a1b40e97d17c"),
	//マネージオブジェクトからCOMクライアントからのアクセスを可にするc++のDispatchIDMapの非公開の設定	
	System.Runtime.InteropServices.AutomationProxy(false)
	]
	/// <summary>
	/// SBL4935HP の概要の説明です。
	/// </summary>
	public class SBL4935HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP {
		private string[] MyLogic = {"0-4935"};
		/// <summary>
		/// ReadPast returns this same array instance on every call, not a copy, so changes made by
		/// a caller persist.
		/// </summary>
		private string[] MyReadPast = {"4935,月,2,1,4935,0,0,0,1"};
		private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

		public SBL4935HP() {
		}

		public override uint[] GetLogicsHP() {
			return ParseMyLogic(MyLogic);
		}

		public override string[] ReadPast() {
			return MyReadPast;
		}

		public override void Init(object[] oVT) {
			base.Init(oVT);
		}

		public override long STARTDATE() {
			return base.STARTDATE();
		}

		public override long ENDDATE() {
			return base.ENDDATE();
		}

		public override short SBPhase() {
			return MySBPhase;
		}



		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf) {
			// 引数の設定
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		protected override void CalcHP_Core() {
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), SBLBase.HokenDefined.H1604_START_DATE, SBLBase.HokenDefined.KEISAN_END_DATE));
				//点数がある                     歯科         負担区分２
				SBL_SANTEI_CODE_CK(rec, 2,0,0,              2, 96,1, logic,  hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), 0);
			HOKEN_END_IF();
		}//public override void CalcHP()

	}
}
