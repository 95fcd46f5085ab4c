/*
 * Registers logic numbers 2902 and 2903 and, on each calculation, makes one base-class MUKOU call
 * with the current record, oya_logic, oya_logic + 1 and the value 4. Every other member forwards
 * to the base class or returns fixed data.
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
	[Guid("e215cc9f-ef85-460b-8a7c-f50eb1d3749a")]
	public class SBL2902HP : SBLBaseHP, ISBLogicHP
	{
		// 今回使用するロジック番号
		private string[] MyLogic = new string[] { 
			"0-2902", // 無効ルーチン
			"0-2903" // 無効ルーチン
		};
		//今回レセプト処理で読んでいるロジック番号を格納

		//他の下位ロジックを読みたい場合はそれも入力する
		private string[] MyReadPast = new string[] {
		};

		//出力順制御
		private Int16 MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;


		/*----------------------------------------------------------------------------*/

		/// <summary>コンストラクタ</summary>
		public SBL2902HP()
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
			// No date range or flag is checked, so this call runs on every pass. If oya_logic is
			// 2902, the pair passed is 2902 and 2903, matching MyLogic.
			SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 4, 0, 0, 0, 0, 0);
		}
	}
}
