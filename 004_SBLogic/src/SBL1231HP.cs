using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using SailBoatLib;
using SBLBase;

namespace SBLogic{
	/// <summary>
	/// 1231:食総以外複数公費の食事療養費を再編成
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("16856695-2e36-4ce4-bb26-d5c0c6fe86fe")]
    [AutomationProxy(false)]
    public class SBL1231HP : SBLBaseHP, ISBLogicHP{

        #region　変数
		/// <summary>
		/// Registers this rule for item 1231 only.
		/// </summary>
		private string[] MyLogic = { "0-1231" };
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
		/// 過去データを考慮する処理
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
		/// Corナンバーによる個表算定処理
		/// </summary>
		protected override void CalcHP_Core()
		{
			int MARU1 = 0;
			int MARU2 = 0;
			int MARU3 = 0;

			// All three searches are run first; the branches below use only the first one found,
			// in the order 0x138f, 0x1390, 0x1391.
			MARU1 = this.SBL_SEARCH_1_BY_LC(this.rec, 0x138f, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			MARU2 = this.SBL_SEARCH_1_BY_LC(this.rec, 0x1390, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			MARU3 = this.SBL_SEARCH_1_BY_LC(this.rec, 0x1391, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);

			HOKEN_IF(this.HOKEN_EXIST(MARU1));
			{
				// With 0x138f present, the charge is 20% of master points rounded half up.
				// Example: 1234 × 0.2 = 246.8, giving 247.
				SBL_SANTEI(rec, rec, logic, R4SHA5NYU(((double)hoken[rec].MASTER_TEN() * 0.2)), 1);

				// The matching 0x138f entry is charged zero points so that it is still marked as
				// counted.
				SBL_SANTEI(MARU1, rec, 0x138f, 0, 1);
				// Sets the location and insurance sequence to 1 for this branch; the other
				// branches use 2 and 3.
				SETDENCD_LOC(rec, 1);
				SET_HOKEN_SEQ(rec, 1);
			}
			HOKEN_ELSE_IF(this.HOKEN_EXIST(MARU2));
			{
				// 0x1390 takes 10% of master points rounded half up. Example: 1235 × 0.1 = 123.5,
				// giving 124.
				SBL_SANTEI(rec, rec, logic, R4SHA5NYU(((double)hoken[rec].MASTER_TEN() * 0.1)), 1);

				SBL_SANTEI(MARU2, rec, 0x1390, 0, 1);
				SETDENCD_LOC(rec, 2);
				SET_HOKEN_SEQ(rec, 2);
			}
			HOKEN_ELSE_IF(this.HOKEN_EXIST(MARU3));
			{
				// Uses the same 10% as 0x1390, with location and sequence 3.
				SBL_SANTEI(rec, rec, logic, R4SHA5NYU(((double)hoken[rec].MASTER_TEN() * 0.1)), 1);

				SBL_SANTEI(MARU3, rec, 0x1391, 0, 1);
				SETDENCD_LOC(rec, 3);
				SET_HOKEN_SEQ(rec, 3);
			}
			HOKEN_ELSE();
			{
				// With none of the three found, the full master points are charged and no location
				// or sequence is set.
				SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);
			}
			HOKEN_END_IF();
			
		}
		#endregion

		#endregion
	}
}
