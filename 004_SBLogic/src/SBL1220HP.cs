using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using System.Windows.Forms;

using SBLBase;

namespace SBLogic{
	/// <summary>
	/// 1220:療養の給付(75歳以上以外の者入院外)
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("da5df2bb-e940-4907-b411-363665c9970a")]
    [AutomationProxy(false)]
    public class SBL1220HP : SBLBaseHP, ISBLogicHP
    {
        #region　変数
		private string[] MyLogic = { "0-1220" };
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

			// The date range decides only which GETTEN_CODE variant (0 or 1) is used and how the
			// location code is chosen.
			if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2804_START_DATE, HokenDefined.KEISAN_END_DATE))
			{
				// The child surcharge applies only when the age is under 6; at 6 or older nothing
				// is added.
				HOKEN_IF(hoken[rec].NENREI() < 6);
				{
					// kasan_rec receives the record that holds the surcharge; later location codes
					// are set on that record.
					KASAN_AND_SETLOC(HokenDefined.CM_KASAN, HokenDefined.CM_YU_NYU, GETTEN_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_YU_NYU, 0, 26), ref kasan_rec);

					// If the surcharge call raised the flag, the current record moves to the one
					// it reports, so the later search starts there.
					if(HO_FLAG()) {
						rec = REC();
					}

					// Location 1 is set only when an 0x6CD entry is present; otherwise the
					// surcharge record keeps whatever location it had.
					HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(this.rec, 0x6CD, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
					{
						SETDENCD_LOC(kasan_rec, 1);
					}
					HOKEN_END_IF();
				}
				HOKEN_END_IF();
			}
			else {
				HOKEN_IF(hoken[rec].NENREI() < 6);
				{
					//加算できたか
					KASAN_AND_SETLOC(HokenDefined.CM_KASAN, HokenDefined.CM_YU_NYU, GETTEN_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_YU_NYU, 1, 26), ref kasan_rec);

					if (HO_FLAG())
						rec = REC();

					HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 0x6cd, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
					{
						// Before the H2804 start date, id_3_5 equal to 1003 gives location 2
						// rather than 1.
						HOKEN_IF(hoken[rec].id_3_5 == 1003);
						{
							SETDENCD_LOC(kasan_rec, 2);
						}
						HOKEN_ELSE();
						{
							SETDENCD_LOC(kasan_rec, 1);
						}
						HOKEN_END_IF();
					}
					HOKEN_END_IF();
				}
				HOKEN_END_IF();
			}
		}
		#endregion

		#endregion

	}	
}
