using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using SailBoatLib;
using SBLBase;

namespace SBLogic{
	/// <summary>
	/// 4185:訪問歯科衛生指導
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("2d5c208e-4db1-415f-844b-1ad1962d2f08")]
    [AutomationProxy(false)]
	public class SBL4185HP : SBLBaseHP, ISBLogicHP{

		#region　変数
		/// <summary>
		/// Registers this rule for item 4185 only; other codes never reach CalcHP_Core.
		/// </summary>
		private string[] MyLogic = { "0-4185" };
		/// <summary>
		/// Empty, so no past data is read for this item.
		/// </summary>
		private string[] MyReadPast = {};
		#endregion

		#region　分類
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		#endregion

		#region 分類情報

		#region GetLogics
		/// <summary>
		/// 取扱項目取得
		/// </summary>
		/// <returns></returns>
		public override uint[] GetLogicsHP(){
			return ParseMyLogic(MyLogic);
		}
		#endregion

		#region ReadPast
		/// <summary>
		/// 取扱項目取得
		/// </summary>
		/// <returns></returns>
		public override string[] ReadPast(){
			return MyReadPast;
		}
		#endregion

		#region SBPhase
		/// <summary>
		/// 出力レイアウト
		/// </summary>
		/// <param name="oVT"></param>
		/// <returns></returns>
		public override short SBPhase()
		{
			return MySBPhase;
		}

		#endregion

		#endregion

		#region INIT
		/// <summary>
		/// Initの初期化
		/// </summary>
		/// <param name="oVT"></param>
		public override void Init(Object[] oVT)
		{
			base.Init(oVT);
		}

		#endregion

		#region 開始日
		/// <summary>
		/// 件数集計開始日
		/// </summary>
		/// <returns></returns>
		public override long STARTDATE()
		{
			return base.STARTDATE();
		}

		#endregion

		#region 終了日
		/// <summary>
		/// 件数集計終了日
		/// </summary>
		/// <returns></returns>
		public override long ENDDATE()
		{
			return base.ENDDATE();
		}

		#endregion

		#region 個表算定

		#region CalcHP
		/// <summary>
		/// TERMINALHPからの個表算定
		/// </summary>
		/// <param name="AlgoHandle"></param>
		/// <param name="AlgoRec"></param>
		/// <param name="Algologic"></param>
		/// <param name="Algo_Hoken_if_buf"></param>
		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}
		#endregion

		#region CalcHP_Core
		/// <summary>
		/// Corナンバーによる各個表算定
		/// </summary>
		protected override void CalcHP_Core()
		{
			//健保
			int shidou_rec = 0;
			// Looks for an entry with code 0x1511 on the same bill; the search starts from the
			// current record.
			shidou_rec = SBL_SEARCH_1_BY_LC(this.rec, 0x1511, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			// If no 0x1511 entry is found, nothing is charged by this rule.
			HOKEN_IF(this.HOKEN_EXIST(shidou_rec));
			{
				// Unlike most rules here, points go on the found 0x1511 record, at that record's
				// own master points, under code 0x1511.
				SBL_SANTEI(shidou_rec, rec, 0x1511, hoken[shidou_rec].MASTER_TEN(), 1);
			}
			HOKEN_END_IF();

			//点数情報追加
			uint[] SET_ARRY = { this.logic, 0 };
			// Uses the rule's own logic code, not 0x1511, and runs whether or not the entry was
			// found.
			SET_PRITY_LC_INSHOHU(SET_ARRY, 1);//優先順位ラベル
		}
		#endregion

		#endregion
	}
}
