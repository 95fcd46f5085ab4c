using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using System.Windows.Forms;

using SBLBase;

namespace SBLogic{
	/// <summary>
	/// 4164:布床
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("e6fe68a0-2797-4939-bc12-267ba51f65ba")]
    [AutomationProxy(false)]
	public class SBL4164HP : SBLBaseHP, ISBLogicHP{

		#region　変数
		/// <summary>
		/// Registers this rule for item 4164 only.
		/// </summary>
		private string[] MyLogic = { "0-4164" };
		/// <summary>
		/// Empty, so the result depends only on the current bill.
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
			int SIJISEK_REC = SBL_SEARCH_1_BY_LC(this.rec, 0x17C5, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			// Both branches below act on the current record, so this check decides between
			// charging it and marking it invalid.
			HOKEN_IF(this.HOKEN_EXIST(SIJISEK_REC));
			{
				// With a 0x17C5 entry present, the current record is charged once at its master
				// points.
				SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);
			}
			HOKEN_ELSE();
			{
				// Without a 0x17C5 entry, the record is given the invalid state instead of points.
				SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
			}
			HOKEN_END_IF();
		}
		#endregion

		#endregion
	}
}
