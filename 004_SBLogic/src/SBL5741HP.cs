using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using System.Windows.Forms;

using SBLBase;

namespace SBLogic{
	/// <summary>
	/// 5741:療養費1日ごと
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("28337261-DD51-4e47-B6E4-ECC285BB5148")]
    [AutomationProxy(false)]
    public class SBL5741HP : SBLBaseHP, ISBLogicHP{

		#region　変数
		/// <summary>
		/// Registers this rule for item 5741 only; GetLogicsHP parses this list, so a code missing
		/// here is never routed to CalcHP_Core.
		/// </summary>
		private string[] MyLogic = { "0-5741" };
		/// <summary>
		/// Empty, so no past months are read and the charge depends only on entries on the current
		/// bill.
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
			int SIJISEK_REC = SBL_SEARCH_1_BY_LC(this.rec, 0x39E6, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			// Points are set only when an entry with code 0x39E6 is found on the same bill;
			// without one nothing is charged here.
			HOKEN_IF(this.HOKEN_EXIST(SIJISEK_REC));
			{
				// The charge goes on the current record itself at its master points, once.
				SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);
			}	
		    HOKEN_END_IF();

			//点数情報追加
			uint[] SET_ARRY = { 0x39E6, 0 };
			// Runs whether or not the entry was found, so the priority label for 0x39E6 is always
			// recorded.
			SET_PRITY_LC_INSHOHU(SET_ARRY, 1);//優先順位ラベル
		}
		#endregion

		#endregion
	}
}
