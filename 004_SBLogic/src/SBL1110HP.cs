/*
 * Registers a COM-visible calculation class whose CalcHP_Core makes one SBL_SANTEI call for the
 * current record, passing a value obtained from GETTEN. Every other member either returns one of
 * the fields or passes its call straight to SBLBase.SBLBaseHP.
 */
namespace SBLogic {
	[
	//ClassInterface属性でCOM公開をしたいクラスにつける。ClassInterfaceType.Noneは、C++リファレンスにあるIDispatchを持たない純粋なインターフェイスのみを提供
	System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None),
	//COM上でクラスを一意するためのＩＤ、Guid属性で
	System.Runtime.InteropServices.Guid("5e99829c-6618-4615-b2cd-3194f79bad41"),
	//マネージオブジェクトからCOMクライアントからのアクセスを可にするc++のDispatchIDMapの非公開の設定	
	System.Runtime.InteropServices.AutomationProxy(false)
	]
	/// <summary>
	/// SBL1110HP の概要の説明です。
	/// </summary>
	public class SBL1110HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP {
		/// <summary>
		/// This is the only entry GetLogicsHP hands to ParseMyLogic, so whatever ParseMyLogic
		/// builds from it is what the class reports.
		/// </summary>
		private string[] MyLogic = {"0-1110"};
		private string[] MyReadPast = {};
		private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

		public SBL1110HP() {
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
			//  算定
			SBL_SANTEI(rec,
				rec, logic,
				(int)GETTEN(rec, 1110,        87,            1000,           1, SBLBase.HokenDefined.TEN_TOSISINDAN()),
				1); 
		}//public override void CalcHP()
	}
}
