/*
 * Applies rule 14674. A search runs from the current record for code 4145 at level 6, with
 * R_MUKOU_MUSHI_REC passed. If it finds a match and the current record is inpatient, SANTEI_CK
 * runs with the record's master points. Otherwise the record's result for the active logic is set
 * to HO_MUKOU. The fields below configure the rule: one logic, one past-read entry and the default
 * phase.
 */
using System;

using SBLBase;

namespace SBLogic{
	/// <summary>
	/// 14674　◆在宅療養支援診療所の施設基準にかかる届出(入院)
	/// </summary>
	[System.Runtime.InteropServices.AutomationProxy(false)]
	[System.Runtime.InteropServices.Guid("6887E361-223C-4767-A1FA-CFAD5D4137AD")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class SBL14674HP : SBLBaseHP, ISBLogicHP {
	
		/// <summary>
		/// 【点】に無効ｺｰﾄﾞがあれば【入】レベルで、コメント。
		/// 合計点＞イ２０で警告。
		/// </summary>

		string[] MyLogic = new string[] {"0-14674"};
		/// <summary>
		/// A single past-read entry keyed on 14674, which ReadPast hands out unchanged.
		/// </summary>
		string[] MyReadPast = new string[] {"14674,入,0,1,14674,0,0,0,1"};
		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL14674HP() : base() {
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
			int retc = 0;

			// 入院
			retc = SBL_SEARCH_1_BY_LC(rec, 4145, 6 , 
				0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);

			// Both tests must hold for the SANTEI_CK branch; a missing match or an outpatient
			// record falls to the HOKEN_ELSE branch.
			HOKEN_IF(HOKEN_EXIST(retc)&& hoken[rec].IS_NYUIN() );

			int MustCd = HokenDefined.R_NYUINBI;
			int MustConf = 1;
			// Two slots, but only the first is set to the active logic; the second keeps the array
			// default of 0.
			uint[] CommentLogics = new uint[2];
			CommentLogics[0] = logic;
			int SanteiTen = hoken[rec].MASTER_TEN();

			SANTEI_CK(MustCd,MustConf,CommentLogics,SanteiTen);

			HOKEN_ELSE();

			SBL_JYOUTAI_KETUSTEI(rec,logic , HokenDefined.HO_MUKOU);

			HOKEN_END_IF();


		}
	}
}
