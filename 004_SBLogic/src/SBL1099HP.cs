/*
 * Charges logic 0-1099 for rec, choosing between the 14369 entry found by SBL_SEARCH_1_BY_LC and
 * rec's own treatment codes. The points start as rec's master points and are replaced by
 * HOKEN_KEISAN_KEKKA() when that value passes HOKEN_IF. From H2204_START_DATE to KEISAN_END_DATE,
 * a successful 14369 search sends the check through SBL_SANTEI_CK with 14369u and code 2.
 * Otherwise SBL_SANTEI_CODE_CK runs with code 1, logic, SHOCHI_ID3 and SHOCHI_NCODE. Before that
 * range, SBL_SANTEI_CODE_CK is called with 1 first, and SBL_SANTEI_CK with 1 follows when the
 * search result holds.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
	[global::System.Runtime.InteropServices.AutomationProxy(false)]
	[Guid("3f87fa20-68a1-4a4d-b244-ab415f8dcbd5")]
	[ClassInterface(ClassInterfaceType.None)]
	public class SBL1099HP : SBLBaseHP, ISBLogicHP
	{
		private string[] MyLogic = new string[]
		{
			"0-1099",
		};

		/// <summary>
		/// This single past-read spec is returned unchanged by ReadPast, and this class does not
		/// parse its fields.
		/// </summary>
		private string[] MyReadPast = new string[]
		{
			"1099,月,0,1,1099,0,0,0,1"
		};

		//施設基準Type のデフォルト
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL1099HP()
		{
			//何もしない
		}

		public override uint[] GetLogicsHP()
		{
			return base.ParseMyLogic(this.MyLogic);
		}

		public override string[] ReadPast()
		{
			return this.MyReadPast;
		}

		public override void Init(object[] oVT)
		{
			base.Init(oVT);
		}

		public override Int64 STARTDATE()
		{
			return base.STARTDATE();
		}

		public override Int64 ENDDATE()
		{
			return base.ENDDATE();
		}

		public override short SBPhase()
		{
			return MySBPhase;
		}

		/// <summary>
		/// 算定ロジック呼出し
		/// </summary>
		/// <param name="AlgoHandle"></param>
		/// <param name="AlgoRec"></param>
		/// <param name="Algologic"></param>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

		/// <summary>
		/// 本体
		/// </summary>
		protected override void CalcHP_Core()
		{
			int code = 0;			// 検索コード
			int ten = 0;

			// チェック済みの判定結果を反映
			ten = hoken[rec].MASTER_TEN();
			HOKEN_IF(hoken[rec].HOKEN_KEISAN_KEKKA());
			SET_NUM(ref ten , hoken[rec].HOKEN_KEISAN_KEKKA());//保険で設定された値に置き換え
			HOKEN_END_IF();

			//診療報酬改定(H22年4月) 施行前と施行後
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2204_START_DATE, HokenDefined.KEISAN_END_DATE));

			// code starts at 1 and moves to 2 only when the search below succeeds. So the
			// SBL_SANTEI_CK path gets 2 and the code-based path gets 1.
			SET_NUM(ref code, 1);

			HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 14369u,
	                                         8, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
			SET_NUM(ref code, 2);
			HOKEN_END_IF();

			// The search runs a second time here, and this branch matches the one that set code
			// above only while the search result stays the same.
			HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 14369u,
	                                         8, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
			SBL_SANTEI_CK(rec, 2, 0, 80, 0, 96, code, 14369u, ten);
			HOKEN_ELSE();
			SBL_SANTEI_CODE_CK(rec, 2, 0, 80, 0, 96,
							   code, logic, hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), ten);
			HOKEN_END_IF();

			HOKEN_ELSE();//H22年4月以前

			SBL_SANTEI_CODE_CK(rec, 2, 0, 80, 0, 96,
							   1, logic, hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), ten);

			// Here the raw search result is the condition, with no HOKEN_EXIST wrapper. This check
			// comes after the code-based one and does not replace it.
			HOKEN_IF(SBL_SEARCH_1_BY_LC(rec, 14369u,
	                                         8, 0, 0, 0, 0, 0, 0, 0, 0, 0));
			SBL_SANTEI_CK(rec, 2, 0, 80, 0, 96, 1, 14369u, ten);
			HOKEN_END_IF();

			HOKEN_END_IF();
		}
	}
}
