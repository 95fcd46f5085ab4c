/*
 * Prices the addition tied to logic 4376, but only when rec has a related record under logic 6112.
 * The base is SUM_SHOTEI_TEN(1), less the id_sum of any logic 16519 record. 15% of that base is
 * booked on the logic 4377 record; if there is none, one is created under ID3_KAIGO code 1020.
 * That record then gets a code built from the care level. SET_PRITY_LC_INSHOHU runs last in every
 * case.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
	/// <summary>
	///訪問看護指示書
	/// </summary>
	[AutomationProxy(false), Guid("965525dd-3362-4d97-a7ed-8486cdb5a02d"), ClassInterface(ClassInterfaceType.None)]
	public class SBL4376HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
	{
		//■ロジック番号設定
		private String[] MyLogic = { "0-4376" };
		//■先頭へ戻る設定
		private String[] MyReadPast = { };
		//■【実施期間】【適用期間】からレコードを受けて取って処理をする設定
		private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

		public SBL4376HP()
		{
		}
		// ロジック種別
		public override uint[] GetLogicsHP()
		{
			return ParseMyLogic(MyLogic);
		}

		// Enable boot send to top of data
		public override string[] ReadPast()
		{
			return MyReadPast;
		}

		// Initialize
		public override void Init(object[] oVT)
		{
			base.Init(oVT);
		}

		// Start dated
		public override long STARTDATE()
		{
			return base.STARTDATE();
		}

		// End date
		public override long ENDDATE()
		{
			return base.ENDDATE();
		}

		public override short SBPhase()
		{
			return MySBPhase;
		}


		// Calculation
		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		protected override void CalcHP_Core()
		{
			int nCdL, nCdL2, nCdL3, nSonotaSeigenShisyoku, nKakuchoJuzen, nCrctRec;
			int Ret;

			nCdL = nCdL2 = nCdL3 = nSonotaSeigenShisyoku = nKakuchoJuzen = 0;
			// -1 means no record found until a search sets it.
			nCrctRec = -1;

			nSonotaSeigenShisyoku = SBL_SEARCH_1_BY_LC(rec, 6112, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			HOKEN_IF(HOKEN_EXIST(nSonotaSeigenShisyoku));
			{
				SET_NUM(ref nCdL, SUM_SHOTEI_TEN(1));
				// nCrctRec is reused below for the logic 14760 search.
				nCrctRec = SBL_SEARCH_1_BY_LC(
					rec,
					16519,
					6,
					0, 0, 0, 0, 0, 0, 0, 0, 0
				);
				HOKEN_IF(HOKEN_EXIST(nCrctRec));
				SET_NUM(ref nCdL, nCdL - hoken[nCrctRec].id_sum);
				HOKEN_END_IF();

				// nCdL3 keeps the searched record for SBL_SANTEI, while nCdL2 may be replaced by
				// the record CHECKANDMAKE2 creates.
				nCdL3 = nCdL2 = SBL_SEARCH_1_BY_LC(
					rec,
					4377,
					5,
					0, 0, 0, 0, 0, 0, 0, 0, 0
				);	//特別地域訪問看護加算
				HOKEN_IF(HOKEN_NOT_EXIST(nCdL3));
				// A base of 1000 books R4SHA5NYU(150) on the new record. The logic-number prefix
				// is added to the name only when SBL_NUM_MESSAGEBOX is set.
				CHECKANDMAKE2(HokenDefined.R_1RAIIN, HokenDefined.ID3_KAIGO, 1020, ((HokenDefined.GS.SBL_NUM_MESSAGEBOX ? "SBLogic:4376:01 " : "") + "特別地域訪問看護加算").ToString(), R4SHA5NYU(nCdL * 0.15));
				SET_NUM(ref nCdL2, SBL_SEARCH_1_BY_CODE(rec, HokenDefined.ID3_KAIGO, 1020, -1, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0));
				HOKEN_ELSE();
				SBL_SANTEI(nCdL3, rec, 4377, R4SHA5NYU(nCdL * 0.15), 3);
				HOKEN_END_IF();

				HOKEN_IF(HOKEN_EXIST(nCdL2));
				nCrctRec = SBL_SEARCH_1_BY_LC(
					rec,
					14760,
					5,
					0, 0, 0, 0, 0, 0, 0, 0, 0
				);

				//加算業務
				SET_NUM(ref nKakuchoJuzen, 8000);
				// Worked code: with a level other than YOUSHIEN_1 or YOUSHIEN_2, this gives 8000 +
				// 1 + 130000 = 138001 when a 14760 record exists and 138000 when it does not.
				HOKEN_IF(HOKEN_EXIST(nCrctRec));
				ADD(ref nKakuchoJuzen, 1);
				HOKEN_END_IF();

				//要支援等の加算
				Ret = GET_YOUKAIGO_KUBUN(rec);
				HOKEN_IF(Ret == HokenDefined.YOUSHIEN_1 || Ret == HokenDefined.YOUSHIEN_2);
				ADD(ref nKakuchoJuzen, 630000);
				HOKEN_ELSE();
				ADD(ref nKakuchoJuzen, 130000);
				HOKEN_END_IF();

				SET_HOKEN_KU_DENCD(nCdL2, nKakuchoJuzen); // 特別地域訪問看護加算の加算業務として算定する
				HOKEN_END_IF();
			}
			HOKEN_END_IF();

			// Runs whether or not the 6112 record was found.
			uint[] tmp = { logic, 0 };
			SET_PRITY_LC_INSHOHU(tmp, 3);

		}

	}
}
