using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using System.Windows.Forms;

using SBLBase;

namespace SBLogic{
	/// <summary>
	/// 1210:療養の給付
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("4b45e082-6aa7-4553-a582-a19b451eda0e")]
    [AutomationProxy(false)]
    public class SBL1210HP : SBLBaseHP, ISBLogicHP
    {
        #region　変数
		private string[] MyLogic = { "0-1210" };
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
			int SHIDOU_REC = 0;

			// Between the H8 and H10 start dates the finger count is ignored and only the master
			// points are charged.
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H8_START_DATE, HokenDefined.H10_START_DATE));
			{
				SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);
			}
			HOKEN_ELSE();
			{
				// A finger count of 0 or 1 is charged as one.
				HOKEN_IF(hoken[rec].SHUJYUTU_YUBISUU() == 0 || hoken[rec].SHUJYUTU_YUBISUU() == 1);
				{
					SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);
				}
				HOKEN_ELSE_IF(hoken[rec].SHUJYUTU_YUBISUU() == 2);
				{
					SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN() * 2, 1);
				}
				HOKEN_ELSE_IF(hoken[rec].SHUJYUTU_YUBISUU() == 3);
				{
					SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN() * 3, 1);
				}
				HOKEN_ELSE_IF(hoken[rec].SHUJYUTU_YUBISUU() == 4);
				{
					SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN() * 4, 1);
				}
				// Counts of 5 or more are capped at five times the master points. Example: 7
				// fingers at 300 points gives 1500, not 2100.
				HOKEN_ELSE_IF(hoken[rec].SHUJYUTU_YUBISUU() >= 5);
				{
					SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN() * 5, 1);
				}
				HOKEN_END_IF();
			}
			HOKEN_END_IF();

			// This search runs after the finger charge, and its result is added no matter which
			// date branch ran.
			SHIDOU_REC = SBL_SEARCH_1_BY_LC(this.rec, 0x1465, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			HOKEN_IF(HOKEN_EXIST(SHIDOU_REC));
			{
				//入院年月日のあったレコードに対して計算追加
				SBL_SANTEI(SHIDOU_REC, rec, 0x1465, R4SHA5NYU(hoken[rec].MASTER_TEN() * 0.5), 1);
			}
			HOKEN_END_IF();
		}
		#endregion

		#endregion

	}
}
