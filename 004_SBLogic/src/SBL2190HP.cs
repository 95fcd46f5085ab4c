/*
 * Runs SBL_MUKOU_KO_LC for oya_logic and oya_logic+1 on the current record with no precondition,
 * passing 2, 0, 0, 1, 144, 0 as its remaining arguments. The other members only expose
 * configuration: logics 2190 and 2191, a single past-read entry keyed on 2191, and the default
 * phase.
 */
using System;

using SBLBase;

namespace SBLogic{
	/// <summary>
	/// 入院時。
	/// 制限総点数チェックしているが、
	/// 汎用階層としては、持っていない考え方にしよう。
	/// SPEC階層に持つ。
	/// </summary>
	[System.Runtime.InteropServices.AutomationProxy(false)]
	[System.Runtime.InteropServices.Guid("4fbe27b5-133f-4564-83ba-d82e66753d9f")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class SBL2190HP : SBLBaseHP, ISBLogicHP {
	
		/// <summary>
		/// 減点範囲＞０の場合、【入】レベルで、MX_CHUI_LOGIC_DATA_BL(113)のｻﾌﾞ警告ロジックに１４点加算。
		/// 加算エラーをチェックし、請求書の分は減点１に加算。
		/// 履歴の割合が０の場合、２点加算
		/// </summary>

		string[] MyLogic = new string[] {"0-2190","0-2191"};
		string[] MyReadPast = new string[] {"2191,月,1,0,2190,0,0,0,1"};
		/// <summary>
		/// SBPhase returns this value unchanged.
		/// </summary>
		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL2190HP() : base() {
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
			
			// Only this argument list sets the rule apart from sibling classes that call the same
			// helper with 2, 0, 80, 0, 96, 0. A change to this rule's behaviour therefore belongs
			// in these values.
			SBL_MUKOU_KO_LC(rec,oya_logic,oya_logic+1,
					2,0,0,1,144,0);

		}

	}
}
