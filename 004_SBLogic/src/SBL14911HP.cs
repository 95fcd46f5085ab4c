/*
 * Validates logic 14912 against 14911 through SBL_YUKOU_KO_LC, but only when a search from the
 * current record finds no code 5907 at level 6. From H2204_START_DATE through KEISAN_END_DATE, the
 * record must also be inpatient. Outside that range, the inpatient test is dropped and the same
 * call is made.
 */
using System;

using SBLBase;

namespace SBLogic{
	/// <summary>
	/// 14911:●特定入院料等の算定(入院初日を除く）、対象患者外
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.Guid("981F30FF-C399-432b-AB3D-8206D2B6B5A1")]
	[System.Runtime.InteropServices.AutomationProxy(false)]
	public class SBL14911HP : SBLBaseHP, ISBLogicHP {
	
		/// <summary>
		/// Ｋ005包括疾患は対象外
		/// </summary>

		string[] MyLogic = new string[] {"0-14911","0-14912"};
		string[] MyReadPast = new string[] {"14911,月,1,1,14912,0,0,0,1"};
		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL14911HP() : base() {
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
			
			// The search runs once, before any HOKEN_IF, so both date branches test the same
			// result. Unlike the other searches in this set, its last two arguments are 60 and 60.
			int Ma_num = SBL_SEARCH_1_BY_LC(rec,5907,6,0,0,0,0,0,0,0,60,60);

			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),HokenDefined.H2204_START_DATE,HokenDefined.KEISAN_END_DATE));
			HOKEN_IF(hoken[rec].IS_NYUIN());

				HOKEN_IF(HOKEN_NOT_EXIST(Ma_num));

				SBL_YUKOU_KO_LC(rec,14912,14911,
					2,0,80,
					1,96,0);

				HOKEN_END_IF();

			HOKEN_END_IF();
			// Counting pairs, this HOKEN_ELSE belongs to the date-range test, because the
			// inpatient block closed on the previous line. The branch below therefore repeats the
			// same call without the IS_NYUIN condition.
			HOKEN_ELSE();

				HOKEN_IF(HOKEN_NOT_EXIST(Ma_num));
				
				SBL_YUKOU_KO_LC(rec,14912,14911,
					2,0,80,
					1,96,0);

				HOKEN_END_IF();

			HOKEN_END_IF();
		}

	}
}
