/*
 * Registers logic number 4059. On each calculation it searches the current record for logic 5319
 * and scores that item when found, then passes the current logic to SET_PRITY_LC_INSHOHU. The
 * scoring is bracketed by HOKEN_IF/HOKEN_END_IF, while the final step sits outside that block.
 */
#pragma warning disable 1591
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SBLBase;
using SBLogic;

namespace SBLogic
{
	[ClassInterface( ClassInterfaceType.None)]
	[AutomationProxy(false)]
	[Guid("c79764ec-4700-4851-8649-7752ff6a28b2")]
	public class SBL4059HP : SBLBaseHP, ISBLogicHP
	{
		// 今回使用するロジック番号
		private string[] MyLogic = new string[] { 
			/*ロジック（医科入院）*/
			"0-4059"  // 栄養サポートチームに係る算定

			/*ロジック（医科在宅）*/

			/*ロジック（調剤）*/

			/*ロジック（歯科）*/

			/*ロジック（歯科訪問診療）*/
		};
		//今回レセプト処理で読んでいるロジック番号を格納

		//他の下位ロジックを読みたい場合はそれも入力する
		private string[] MyReadPast = new string[] {
		};

		//出力順制御
		private Int16 MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;


		/*----------------------------------------------------------------------------*/

		/// <summary>コンストラクタ</summary>
		public SBL4059HP()
		{
		}

		/// <summary>診療報酬ロジック動作時必要テーブル登録のインターフェース</summary>
		/// <returns>ロジック格納要素</returns>
		public override UInt32[] GetLogicsHP() { return (ParseMyLogic(MyLogic)); }

		/// <summary>ロジック読み込み依存関係登録のインターフェース</summary>
		/// <returns>ロジック格納配列</returns>
		public override string[] ReadPast() { return (MyReadPast); }

		/// <summary>初期処理 VTなるオブジェクト</summary>
		/// <param name="oVT">各テーブル定義情報</param>
		override public void Init(object[] oVT)
		{
			base.Init(oVT);
		}


		/// 以下は並びについて

		/// <summary>有効開始日の下位定義のインターフェース</summary>
		/// <returns>出力順に使用</returns>
		public override long STARTDATE() { return base.STARTDATE(); }

		/// <summary>有効終了日の下位定義</summary>
		/// <returns>出力順に使用</returns>
		public override long ENDDATE() { return base.ENDDATE(); }


		public override Int16 SBPhase() { return MySBPhase; }


		override public void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			//ここではシステム特別共通の呼び出し処理を書く
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		protected override void CalcHP_Core()
		{
			int tag_ad = 0;

			// tag_ad holds the search result, and HOKEN_EXIST on it decides whether the scoring
			// block applies.
			tag_ad = SBL_SEARCH_1_BY_LC(rec, 5319, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			HOKEN_IF(HOKEN_EXIST(tag_ad));
			// The points come from GETTEN with table 113, code 1124 and
			// TEN_KANGO_TOKUBETU_JIKAN2() as its last argument. The result is cast to int before
			// SBL_SANTEI receives it.
			SBL_SANTEI(tag_ad, rec, 5319, (int)GETTEN(tag_ad, 5319, 113, 1124, 2, HokenDefined.TEN_KANGO_TOKUBETU_JIKAN2()), 5);
			HOKEN_END_IF();

			// Two slots, the second left at 0. Only slot 0 is set, to the current logic, and 1 is
			// passed alongside the array.
			uint[] vLogics = new uint[2] { 0, 0 };
			vLogics[0] = logic;
			SET_PRITY_LC_INSHOHU(vLogics, 1);
		}
	}
}
