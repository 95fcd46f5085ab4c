using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SailBoatLib;
using SBLBase;

namespace SBLogic{
	/// <summary>
	/// 1855 - 標準負担額(入院外2)(食総)のロジック
	/// </summary>
	[Guid("f1459c0a-fc94-455b-87d8-64ff72c46584")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1855HP : SBLBaseHP, ISBLogicHP
    {
        #region　変数
		/// <summary>
		/// One rule serves all ten items listed; each is parsed into a code and routed to the same
		/// CalcHP_Core.
		/// </summary>
		private string[] MyLogic = { "0-1855", "0-1972", 
                                     "0-1975", "0-1858", "0-4162", 
                                     "0-1863", "0-1866", "0-1867", "0-1868", "0-1869"};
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
            int kasan_rec = 0;
            double jyuryo_kasan = 0;
            // If an entry with code 0x746 exists, counting even records flagged with
            // R_MUKOU_MUSHI_REC, the rule stops and changes nothing.
            if (this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 0x746, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
            {
                return;
            }
            else
            {
                // The rate depends on the calculation date: 0.50 between the H8 start date and the
                // end date, 0.30 otherwise.
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H8_START_DATE, HokenDefined.KEISAN_END_DATE));
                {
                    SET_NUM(ref jyuryo_kasan, 0.50);
                }
                HOKEN_ELSE();
                {
                    SET_NUM(ref jyuryo_kasan, 0.30);
                }
                HOKEN_END_IF();

                // The adjustment below is made only when an entry with code 0x149F is on the same
                // bill.
                kasan_rec = this.SBL_SEARCH_1_BY_LC(this.rec, 0x149F, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                if (this.HOKEN_EXIST(kasan_rec))
                {
                    //加算データはある場合
                    if (hoken[rec].id_sum <= 0 || hoken[rec].id_sum != hoken[rec].id_14 * jyuryo_kasan)
                    {
                        //合計点数がなかったは、合計点数の計算
                        GENNGAKU(jyuryo_kasan, 2);
                    }
                }
            }		
        }
		#endregion

        #endregion
	}
}
