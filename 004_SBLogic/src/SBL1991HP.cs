/*
 * When a search from the current record finds code 5270 at level 6, records a SBL_SANTEI for 5270
 * on the found record, with points from GETTEN using TEN_KAIHOU_TAIIN2(). Afterwards, whether or
 * not a match was found, it calls SET_PRITY_LC_INSHOHU for the active logic.
 */
using System;

using SBLBase;

namespace SBLogic{
	/// <summary>
	/// 入院中の患者に、心電図モニター等を使用した監視加算等の算定
	/// </summary>
	[System.Runtime.InteropServices.Guid("27b165b6-8bb1-4095-b052-e11cbb2e266b")]
	[System.Runtime.InteropServices.AutomationProxy(false)]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class SBL1991HP : SBLBaseHP, ISBLogicHP {
	
		/// <summary>
		/// 72:【点】入院。特定入院料等を算定の場合全て無効
		/// レセと同じ。
		/// </summary>

		string[] MyLogic = new string[] {"0-1991"};
		string[] MyReadPast = new string[0];
		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL1991HP() : base() {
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


			// Starts at 0 but is overwritten by the search before any use.
			int retc=0;
			//特定入院料等を算定の場合
			retc = SBL_SEARCH_1_BY_LC(rec,5270,6,0,0,0,0,
				0,0,0,0,0);		
			
			HOKEN_IF(HOKEN_EXIST(retc));

			// The found record (retc) is passed first and the current record second; GETTEN's
			// result is cast to int for the points argument.
			SBL_SANTEI(retc,rec,5270,
				(int)GETTEN(retc , 5270, 4, 1039, 2, HokenDefined.TEN_KAIHOU_TAIIN2()),1);

			HOKEN_END_IF();

			// This step comes after HOKEN_END_IF, so it sits outside the conditional block; the
			// array's second slot stays 0.
			uint[] keys = new uint[2];
			keys[0]=logic;

			SET_PRITY_LC_INSHOHU(keys,1);

		}

	}
}
