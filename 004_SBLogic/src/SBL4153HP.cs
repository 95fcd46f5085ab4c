using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SailBoatLib;
using SBLBase;

namespace SBLogic{
	/// <summary>
	/// 4153:新生児特定集中治療室管理料のロジック
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("2a5c5231-f872-46b1-b279-6ea617575ee3")]
    [AutomationProxy(false)]
	public class SBL4153HP : SBLBaseHP, ISBLogicHP{

		#region　変数
		/// <summary>
		/// Registers this rule for item 4153 only.
		/// </summary>
		private string[] MyLogic = { "0-4153" };
		/// <summary>
		/// Empty, so no past data is read.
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
		/// 過去データ読み込み
		/// </summary>
		/// <returns></returns>
		public override string[] ReadPast(){
			return MyReadPast;
		}
		#endregion

		#region SBPhase
		/// <summary>
		/// 分類取得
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
		/// 摘要欄件数集計開始日(Int）
		/// </summary>
		/// <returns></returns>
		public override long STARTDATE()
		{
			return base.STARTDATE();
		}

		#endregion

		#region 終了日
		/// <summary>
		/// 摘要欄件数集計終了日(Int）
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
			//健保
            int sun_rec = 0;

            // The whole rule runs only when the calculation date falls between the H8 and H12
            // start dates; outside that range nothing happens, not even the priority label.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H8_START_DATE, HokenDefined.H12_START_DATE));
            {
                // Looks for an entry with code 0x14E5 on the same bill, searching from the current
                // record.
                sun_rec = SBL_SEARCH_1_BY_LC(this.rec, 0x14E5, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                // If no 0x14E5 entry is found, no points are set, but the label below is still set
                // while in range.
                HOKEN_IF(this.HOKEN_EXIST(sun_rec));
                {
                    //入院年月日のあったレコードに対して計算追加
                    SBL_SANTEI(sun_rec, rec, 0x14E5, hoken[sun_rec].MASTER_TEN(), 1);
                }
                HOKEN_END_IF();

                uint[] SET_ARRY = { logic, 0 };
                // Sets the label only inside the date range.
                SET_PRITY_LC_INSHOHU(SET_ARRY, 1);//優先順位ラベル
            }
            HOKEN_END_IF();
		}

		#endregion

		#endregion
	}
}
