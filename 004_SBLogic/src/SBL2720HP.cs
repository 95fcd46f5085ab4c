/*
 * For inpatient records only, calls SBL_MUKOU_KO_LC over oya_logic and oya_logic + 1. It uses one
 * of two argument sets, chosen by whether the calculation date falls between H12_START_DATE and
 * KEISAN_END_DATE. The nesting is written with HOKEN_IF, HOKEN_ELSE and HOKEN_END_IF. The other
 * members pass their calls to SBLBase.SBLBaseHP or return fields.
 */
namespace SBLogic {
	/// <summary>
	/// SBL2720HP の概要の説明です。
	/// </summary>
	[
	//ClassInterface属性でCOM公開をしたいクラスにつける。ClassInterfaceType.Noneは、C++リファレンスにあるIDispatchを持たない純粋なインターフェイスのみを提供
	System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None),
	//COM上でクラスを一意するためのＩＤ、Guid属性で
	System.Runtime.InteropServices.Guid("42d3bddb-7575-46f9-81e3-60a7586bd198"),
	//マネージオブジェクトからCOMクライアントからのアクセスを可にするc++のDispatchIDMapの非公開の設定	
	System.Runtime.InteropServices.AutomationProxy(false)
	]
	public class SBL2720HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP  {
		private string[] MyLogic = {"0-2720","0-2721"};
		private string[] MyReadPast = {};
		private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

		public SBL2720HP() {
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

			// HOKEN_IF, HOKEN_ELSE and HOKEN_END_IF are plain method calls rather than C#
			// branches, so C# itself runs both SBL_MUKOU_KO_LC statements. The indentation and the
			// two closing HOKEN_END_IF calls show the intended nesting.
			HOKEN_IF(hoken[rec].IS_NYUIN());
				HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), SBLBase.HokenDefined.H12_START_DATE, SBLBase.HokenDefined.KEISAN_END_DATE));
					//保険外併用差額       新保険外併用・差額
					SBL_MUKOU_KO_LC(rec, oya_logic, (oya_logic + 1), 4,   0,0,0,0,0);
				HOKEN_ELSE();
					//保険外併用差額       入院医科  食事
					SBL_MUKOU_KO_LC(rec, oya_logic, (oya_logic + 1), 3,   0,0,1,144,0);
				HOKEN_END_IF();
			HOKEN_END_IF();

		}//public override void CalcHP()
	}
}
