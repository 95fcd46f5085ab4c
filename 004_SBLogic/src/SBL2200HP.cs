/*
 * Applies SBL_MUKOU_KO_LC, with 4 as its first extra argument, for oya_logic and oya_logic+1.
 * Three conditions must hold: the calculation date lies between 0 and H8_START_DATE, the active
 * logic is 2200, and the record's HOKEN_KEISAN_KEKKA differs from TAIIN_SHIDOU_1_6_GETU(). With
 * logic 2201 the second test fails, so nothing is applied.
 */
using System;

using SBLBase;

namespace SBLogic{
	/// <summary>
	/// 03-教育入院患者に係る投薬料の算定（基準告示の示す保険医療機関・給付内容等以外の場合）
	/// 03-02教育入院にかかる投薬料の算定しか判断していない。
	/// 算定対象により、ひどく違う考え方になった。
	/// </summary>
	[System.Runtime.InteropServices.AutomationProxy(false)]
	[System.Runtime.InteropServices.Guid("97ae8cb6-088e-49bb-b110-e1ff7c10ff19")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class SBL2200HP : SBLBaseHP, ISBLogicHP {
	
		string[] MyLogic = new string[] {"0-2200","0-2201"};
		string[] MyReadPast = new string[] {"2201,日,0,1,2200,0,0,0,1"};
		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL2200HP() : base() {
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

			// A lower bound of 0 leaves the range open at the bottom, so H8_START_DATE alone
			// limits which calculation dates qualify.
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),0,(long)HokenDefined.H8_START_DATE));
			HOKEN_IF(((logic==2200)&&( hoken[rec].HOKEN_KEISAN_KEKKA()!=HokenDefined.TAIIN_SHIDOU_1_6_GETU())));
		
			SBL_MUKOU_KO_LC(rec,oya_logic,oya_logic+1,
					4,0,0,0,0,0);

			// The two HOKEN_END_IF calls close the two nested HOKEN_IF calls in reverse order;
			// dropping either leaves the nesting unbalanced.
			HOKEN_END_IF();
			HOKEN_END_IF();
		}
	}
}
