using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using System.Windows.Forms;

using SBLBase;

namespace SBLogic{
	/// <summary>
	/// 2560:結合ロジック-月の明細書提示
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("a8426ea5-b524-454e-9e45-e4aa9e2ba2a4")]
    [AutomationProxy(false)]
    public class SBL2560HP : SBLBaseHP, ISBLogicHP{

		#region　変数
		/// <summary>
		/// Both items go to this rule; the check below relies on 2561 being the parent code plus
		/// one.
		/// </summary>
		private string[] MyLogic = { "0-2560", "0-2561" };
		/// <summary>
		/// Reads past 2561 records on a daily basis, so entries from earlier days count in the
		/// check.
		/// </summary>
		private string[] MyReadPast = { "2561,日,0,1,2560,0,0,0,1" };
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
		/// 過去データ読み込み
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

		#region　INIT
		/// <summary>
		/// Initの初期化
		/// </summary>
		/// <param name="oVT">SQLを格納したVariant</param>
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
			// The second code is always oya_logic + 1, so the item pairs listed above must keep
			// their codes one apart.
			this.SBL_YUKOU_KO_LC(this.rec, oya_logic, (this.oya_logic + 1), 4, 0, 0, 0, 0, 0);
		}
		#endregion

		#endregion
	}
}
