/*
 * Makes one SANTEI_CK_HOKEN_CHIGAI_MUSHI call with R_ALL, 2, this class's logic and 0. The other
 * members pass their calls to SBLBase.SBLBaseHP or return fields, and ReadPast hands out the
 * single MyReadPast entry.
 */
namespace SBLogic {
	/// <summary>
	/// SBL4924HP の概要の説明です。
	/// </summary>
	[
	//ClassInterface属性でCOM公開をしたいクラスにつける。ClassInterfaceType.Noneは、C++リファレンスにあるIDispatchを持たない純粋なインターフェイスのみを提供
	System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None),
	//COM上でクラスを一意するためのＩＤ、Guid属性で
	System.Runtime.InteropServices.Guid("c33cffdb-e770-4d22-98b5-ddb32bc89009"),
	//マネージオブジェクトからCOMクライアントからのアクセスを可にするc++のDispatchIDMapの非公開の設定	
	System.Runtime.InteropServices.AutomationProxy(false)
	]

	public class SBL4924HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP {
		private string[] MyLogic = {"0-4924"};
		/// <summary>
		/// ReadPast returns this array itself rather than a copy, so a caller that writes into it
		/// changes what later calls return.
		/// </summary>
		private string[] MyReadPast = {"4924,生,0,1,4924,0,0,0,1"};
		private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

		public SBL4924HP() {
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

			// Because this is held in an int local, HokenDefined.R_ALL must convert implicitly to
			// int.
			int 診療識別 = SBLBase.HokenDefined.R_ALL;
			//                          診療年月,診療ｺｰﾄﾞ,点数
			SANTEI_CK_HOKEN_CHIGAI_MUSHI(診療識別,2,(new uint[]{ logic, 0 }),0);

		}//public override void CalcHP()
	}
}
