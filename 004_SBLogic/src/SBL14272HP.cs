namespace SBLogic
{
	using System;
	using System.Windows.Forms;
	using SBLBase;
	using SailBoatLib;

	/// <summary>
	///		SBL14272 の概要の説明です。
	/// </summary>
	internal class SBL14272HP : SBLBase.SBLBaseHP , SBLBase.ISBLogicHP
	{
		#region データメンバの定義
		//-- データメンバ --
		private string[] MyLogic = new string[] {
			"0-14272"
			};		// 判定論理
		/// <summary>
		/// No past-month data is read.
		/// </summary>
		private string[] MyReadPast = new string[] { };		// 前月読込ロジック
		private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;		// SBPHASE

		/// <summary>
		/// 
		/// </summary>
		public SBL14272HP()
			: base()
		{
		}
		#endregion

		#region ISBLogic メンバ
		//---------------------------------------
		// インポートメソッド（ライブラリで使用）
		//---------------------------------------

		/// <summary>
		/// チェック対象ロジック番号取得
		/// </summary>
		/// <returns></returns>
		public override uint[] GetLogicsHP()
		{
			return ParseMyLogic(MyLogic);
		}

		/// <summary>
		/// 前月読込ロジックの設定
		/// </summary>
		public override string[] ReadPast()
		{
			return MyReadPast;
		}

		/// <summary>
		/// 初期処理
		/// </summary>
		public override void Init(object[] oVT)
		{
			base.Init(oVT);
			return;
		}

		/// <summary>
		/// 算定開始日
		/// </summary>
		public override Int64 STARTDATE()
		{
			return base.STARTDATE();
		}

		/// <summary>
		/// 算定終了日
		/// </summary>
		public override Int64 ENDDATE()
		{
			return base.ENDDATE();
		}

		/// <summary>
		/// SBLogic契約Phase
		/// </summary>
		public override short SBPhase()
		{
			return MySBPhase;
		}

		/// <summary>
		/// チェック処理
		/// </summary>
		/// <param name="AlgoHandle">アルゴハンドル</param>
		/// <param name="AlgoRec">対象行為のレコード番号</param>
		/// <param name="Algologic">対象行為のロジック番号(IFチェックによる状態変更対象)</param>
		/// <param name="Algo_Hoken_if_buf">対象行為のレセプトライブラリリテラル(IFチェックによる状態変更対象)</param>
		/// <returns>行為結果</returns>
		public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		protected override void CalcHP_Core()
		{
			/* 外来または退院日であるか */
			HOKEN_IF(hoken[rec].IS_GAIRAI() || hoken[rec].IS_TAIIN_DAY());
			// The same record is passed as both source and target, and is charged at its master
			// points.
			SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);	// 通常の算定
			HOKEN_ELSE();
			// Any other inpatient day is invalidated.
			SBL_JYOUTAI_KETUSTEI(rec, logic, SBLBase.HokenDefined.HO_MUKOU);	/* 状態決定処理 */
			// HOKEN_ELSE and HOKEN_END_IF must pair with the HOKEN_IF above, or the branch state
			// leaks into later code.
			HOKEN_END_IF();
		}
		#endregion
	}
}
