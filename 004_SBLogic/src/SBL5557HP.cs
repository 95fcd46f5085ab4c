using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using System.Windows.Forms;

using SBLBase;

namespace SBLogic{
	/// <summary>
	/// 5557:在宅酸素1日ごと
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("D74F730B-521F-4708-95AE-5B2C23B153BA")]
    [AutomationProxy(false)]
	public class SBL5557HP : SBLBaseHP, ISBLogicHP {

		#region　変数
		/// <summary>
		/// Registers this rule for item 5557 only; a code missing from this list never reaches
		/// CalcHP_Core.
		/// </summary>
		private string[] MyLogic = { "0-5557" };
		/// <summary>
		/// Empty, so no past data is read and the result rests only on the current bill.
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
			//健保：療養費＝自己負担額－一部負担金
			int SIJISEK_REC = SBL_SEARCH_1_BY_LC(this.rec, 0x4653, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			// Points are set only when an entry with code 0x4653 is on the same bill; otherwise
			// nothing is charged.
			HOKEN_IF(this.HOKEN_EXIST(SIJISEK_REC));
			{
				// The charge is the current record's master points, entered once on that same
				// record.
				SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);
			}	
			HOKEN_END_IF();

			//点数情報追加
			uint[] SET_ARRY = { 0x4653, 0 };
			// Runs outside the condition, so the priority label for 0x4653 is set even when the
			// entry is absent.
			SET_PRITY_LC_INSHOHU(SET_ARRY, 1);//優先順位ラベル
		}
		#endregion

		#endregion
	}
}
