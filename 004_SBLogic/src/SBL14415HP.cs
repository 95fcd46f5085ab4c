/*
 * Registers rule 14415 with the shared SBLBaseHP engine. When a search from the current record
 * finds code 14404 at level 5, it sets that record's result for the active logic to HO_MUKOU. The
 * accessor overrides only hand the engine its configuration: one logic number, no past reads and
 * the default phase.
 */
using System;

using SBLBase;

namespace SBLogic{
	/// <summary>
	/// 14415　在宅療養支援診療所の施設基準にかかる届出
	/// </summary>
	[System.Runtime.InteropServices.Guid("20272AB1-C2FE-4150-9BBC-114777AD728F")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.AutomationProxy(false)]
	public class SBL14415HP : SBLBaseHP, ISBLogicHP {
	
		/// <summary>
		/// I014のH
		/// （同月内に在宅時医学総合管理料を算定している場合に限り、保険外併用療養費に係る療養が行われた日においても、しているとみなす）
		///  本来Hを考慮しなくてはならないがｺｰﾄﾞのみの判断。
		///  「契約患者でない場合」で対象ｺｰﾄﾞがあれば、警告とする。
		/// </summary>

		string[] MyLogic = new string[] {"0-14415"};
		/// <summary>
		/// Empty, so ReadPast returns no past-data specifications for this rule.
		/// </summary>
		string[] MyReadPast = new string[0];
		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL14415HP() : base() {
		}

		/// <summary>
		/// 塁層の判定関数が使用するロジック記番配列
		/// </summary>
		/// <returns></returns>
		public override uint[] GetLogicsHP() {
			// The inherited ParseMyLogic turns the "0-14415" string into the uint array this
			// method must return.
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

			// HOKEN_IF is an ordinary method call, not C# control flow, so the next statement
			// always executes in C#. Any gating of its effect has to come from state the base
			// class keeps, and HOKEN_END_IF closes that nesting.
			HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec,14404,5,
				0,0,0,0,0,0,0,0,0)));

			SBL_JYOUTAI_KETUSTEI(rec , logic , HokenDefined.HO_MUKOU);

			HOKEN_END_IF();
		}

	}
}
