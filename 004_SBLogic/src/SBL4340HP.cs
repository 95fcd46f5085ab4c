/*
 * Rule class for logic code 4340. Its check first reads the logic result for rec when HO_FLAG() is
 * set. Inside a HOKEN_IF on the date range from H8_START_DATE to KEISAN_END_DATE, it tests for a
 * 1510 record, a 6083 record and IS_GAIRAI(). When that test holds, it may warn and then calls
 * SBL_SANTEI_CK; otherwise it sets HO_MUKOU.
 */
#pragma warning disable 1591

namespace SBLogic
{
	using System;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;
	using System.Text;
	using SailBoatLib;

	/// <summary>
	///		SBL4340 の概要の説明です。
	/// </summary>
	[Guid("78daa596-6f42-43c2-92fa-d7bad504e904")]
	[AutomationProxy(false)]
	[ClassInterface(ClassInterfaceType.None)]
	public class SBL4340HP : SBLBase.SBLBaseHP , SBLBase.ISBLogicHP
	{
		//-- データメンバ --
		private string[] MyLogic = new string[] { "0-4340" };
		private string[] MyReadPast = new string[] { };
		private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

		/// <summary>
		/// 
		/// </summary>
		public SBL4340HP()
			: base()
		{
		}

		#region ISBLogic メンバ

		public override uint[] GetLogicsHP()
		{
			return ParseMyLogic(MyLogic);
		}

		public override string[] ReadPast()
		{
			return MyReadPast;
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

		public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		protected override void CalcHP_Core()
		{
			int nRonri = 0;	/* 論理演算結果を受ける変数 */
			int nOyakubutsu = 0;	// 検索した保険レコード番号

            // nRonri stays 0 when HO_FLAG() is false, and 0 passes the HO_HYOUKA bit test below.
            SET_NUM(ref nRonri, HO_FLAG() ? ((ISBLFunction)SBLBase.HokenDefined.SBLF).MI_SBL_GET_RONRI_KEKKA(PHALGO_STRUCT(), rec, logic) : 0);

			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), SBLBase.HokenDefined.H8_START_DATE, SBLBase.HokenDefined.KEISAN_END_DATE));

			nOyakubutsu = SBL_SEARCH_1_BY_LC(rec, 1510, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);

			// The 6083 search passes R_MUKOU_MUSHI_REC, while the 1510 search passes only zeros.
			HOKEN_IF(HOKEN_EXIST(nOyakubutsu) &&
				HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6083, 6, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) &&
				hoken[rec].IS_GAIRAI());
			{
				// Example: with nRonri 0 and id_hogai 0, a parent ID3 below NAIYAKU or above
				// GAIYAKU leads to the warning, while one from NAIYAKU to GAIYAKU does not.
				HOKEN_IF(((hoken[rec].GET_OYA_ID3() < SBLBase.HokenDefined.NAIYAKU) ||
					    (hoken[rec].GET_OYA_ID3() > SBLBase.HokenDefined.GAIYAKU)) &&
					    ((nRonri & SBLBase.HokenDefined.HO_HYOUKA) == 0) &&
						hoken[rec].id_hogai == 0);
				{
					var buffer = new StringBuilder();

					// メッセージコードを先頭に追加
					if (SBLBase.HokenDefined.GS.SBL_NUM_MESSAGEBOX)
					{
						// The code prefix is added only when SBL_NUM_MESSAGEBOX is set; the
						// message text after it is the same either way.
						buffer.Append("SBLogic:4340:01 ");
					}

					buffer.Append("「処方料(特定疾患処方管理加算)」は、「内服、屯服、外用薬投薬料」の下に入力してください。");
					string message = buffer.ToString();
					OUT_WARNINGMSG(message);

				}
				HOKEN_END_IF();

				// Sits after the warning block closes, inside the 1510/6083/IS_GAIRAI block, so it
				// is called whether or not a warning was output.
				SBL_SANTEI_CK(rec, 5, 0, 0, 0, 0, 1, logic, hoken[rec].MASTER_TEN());
			}
			// This HOKEN_ELSE pairs with the 1510/6083/IS_GAIRAI HOKEN_IF, not with the date-range
			// one.
			HOKEN_ELSE();
			{
				SBL_JYOUTAI_KETUSTEI(rec, logic, SBLBase.HokenDefined.HO_MUKOU);	/* 状態決定処理 */

			}
			HOKEN_END_IF();
			// The first of these two closes the 1510/6083/IS_GAIRAI block, and this second one
			// closes the date-range block opened first.
			HOKEN_END_IF();

		}

		#endregion
	}
}
