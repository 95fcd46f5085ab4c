/*
 * Calls SBL_MUKOU_KO_LC for the current record with oya_logic, oya_logic+1 and the fixed arguments
 * 2, 0, 80, 0, 96, 0, without any condition. Logics 2338 and 2339 are registered, with one
 * past-read entry keyed on 2339 and the default phase.
 */
using System;

using SBLBase;

namespace SBLogic{
	/// <summary>
	/// 契約患者がレセプトに記載されていない場合に【月】【週】レベルでチェックします。
	/// </summary>
	[System.Runtime.InteropServices.AutomationProxy(false)]
	[System.Runtime.InteropServices.Guid("a1f2a67a-0107-47cb-be48-eed740b06657")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class SBL2338HP : SBLBaseHP, ISBLogicHP {

		string[] MyLogic = new string[] {"0-2338","0-2339"};
		/// <summary>
		/// ReadPast returns this array reference itself, so any caller that changes an element
		/// changes it for this instance.
		/// </summary>
		string[] MyReadPast = new string[] {"2339,月,0,1,2338,0,0,0,1"};
		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL2338HP() : base() {
		}

		/// <summary>
		/// 塁層の判定関数が使用するロジック記番配列
		/// </summary>
		/// <returns></returns>
		public override uint[] GetLogicsHP() {
			return ParseMyLogic(MyLogic);
		}
		/// <summary>
		/// 塁層の判定関数が使用するロジック記番配列の[PAST]用。
		/// </summary>
		/// <returns></returns>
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

		/// <summary>
		/// 塁層判定関数メイン。
		/// HOKENクラス内にこの処理は記述できない。
		/// </summary>
		/// <param name="AlgoHandle">アルゴリズム・ハンドル</param>
		/// <param name="AlgoRec">アルゴリズムの現在記番</param>
		/// <param name="Algologic">アルゴリズムが対象としているロジック記番</param>
		/// <param name="Algo_Hoken_if_buf">HOKEN_IFの入れ子を確認するためのアルゴリズム変数</param>
		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf) {
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		protected override void CalcHP_Core() {
			
			// The pair relies on the companion logic being oya_logic plus 1, as 2339 follows 2338
			// in MyLogic.
			SBL_MUKOU_KO_LC(rec,oya_logic,oya_logic+1,
				2,0,80,0,
				96,0);

		}

	}
}
