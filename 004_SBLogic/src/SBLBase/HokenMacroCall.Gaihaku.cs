/*
 * Computes the result of SBL_Gaihaku and holds helpers that search within one prescription and
 * compare prescriptions. SBL_Gaihaku picks one of three located records (logic 4656, then 1309,
 * then 1308) and derives a point value from ten and a rate. It either passes that value to
 * SANTEI_LOC or marks the record HO_YUKOU, then sets its own logic, sibling add-on records and a
 * fixed set of related logics to HO_MUKOU. ExistSameShohouNaiyou builds a list of target
 * prescriptions and walks earlier candidates grouped by comeh_no. IsIdenticalShohou, built on
 * IsKusuri, decides for each candidate whether it matches a target.
 */
using System;
using System.Collections.Generic;
using System.Data;

using System.Data.SqlClient;

using System.Windows.Forms;


using SailBoatLib;



namespace SBLBase
{
	public abstract partial class HokenMacroCall : HokenDefined
	{

		/// <summary>
		/// 外泊算定
		/// </summary>
		/// <param name="rec"></param>
		/// <param name="logic"></param>
		/// <param name="hoflag"></param>
		/// <param name="ten"></param>
		/// <param name="Nyuin180DayOver"></param>
		/// <returns></returns>
		public int SBL_Gaihaku(int rec, uint logic,
			int hoflag, long ten, int Nyuin180DayOver)
		{
			// Returns 0 without touching any record when hoflag is zero or the date check against
			// H12_START_DATE matches; the final return is TRUE only when one of the three target
			// records exists.
			if (hoflag == 0) return 0;
			//平成１２年４月１日より前は算定しない
			if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, H12_START_DATE))
				return 0;

			//レセプト構造体
			int phalgo_struct = PHALGO_STRUCT();
			// pHoken indexes the shared record table; every direct write through it below sits
			// inside an if (HO_FLAG()) check, while SET_NUM carries values across the HOKEN_IF
			// blocks.
			CHokenPtr pHoken = new CHokenPtr();
			int iSaveRec;

			// Upper bound of the record table, used to stop the sibling walk further down before
			// it reads past the end.
			int iLastIndex = ((ISBLFunction)SBLF).MI_SBL_GET_RANGE(PHALGO_STRUCT());

			int queryLoc, daily_ziritsu_Loc;
			int sailoc4, sailoc5, sailoc6;
			int iCheckLoc = -1;
			int dt = 0;

			//算定した点数
			long lsantei_ten = 0;
			int endday, holidays;
			int KisamatsuKisoTatoku14Nichi = 0;
			int iSyoho_loc = -1;
			uint iSyoho_logic = 0;

			//外泊の率
			double dChouki_risu = 15;
			int iLocCnt;
			float fNum = 0;
			uint uDencd = 0;

			//１８０日を超える入院の場合の率
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 20021001, KEISAN_END_DATE) &&
				(Nyuin180DayOver != 0));
			// Under the date and Nyuin180DayOver condition, the 15 percent rate is reduced only
			// when a logic 5472 record is found; from 20030401 the reduction is 10, so
			// dChouki_risu becomes 5, and from 20040401 it becomes 0.
			int iLoc = LOCATE_LC(R_1SHOHOU | R_MUKOU_MUSHI_REC, 5472u);
			HOKEN_IF(HOKEN_EXIST(iLoc));
			SET_NUM(ref dChouki_risu, 15 - cm_GetH14_Over180DaysGengakuRitu(phalgo_struct, rec));
			HOKEN_END_IF();
			HOKEN_END_IF();

			// The point branches below try these records in the order 4656, 1309, 1308, but the
			// voucher step sets them in the order 1308, 1309, 4656.
			iLoc = LOCATE_LC(R_1RAIIN | R_MUKOU_MUSHI_REC, 1308u);
			queryLoc = LOCATE_LC(R_1RAIIN | R_MUKOU_MUSHI_REC, 1309u);
			daily_ziritsu_Loc = LOCATE_LC(R_1RAIIN | R_MUKOU_MUSHI_REC, 4656u);

			//対象の入院料がない場合は処理しない
			COUNT_SUM_LC(R_1RAIIN | R_MUKOU_MUSHI_REC, new uint[] { 4070u, 4080u, 0 }, 1,
				out iLocCnt, out fNum);
			// The voucher step runs only when at least one logic 4070 or 4080 record is counted;
			// iLocCnt is reused later as a count of 4656 records.
			HOKEN_IF(iLocCnt != 0);

			HOKEN_IF(HOKEN_EXIST(iLoc));
			// Only the first existing record of the three gets SETDENCD_LOC and seq = 1, and
			// GETDENCD_CODE reads that seq further down.
			SETDENCD_LOC(iLoc, 1);
			if (HO_FLAG())
			{
				pHoken[iLoc].seq = 1;
			}
			HOKEN_ELSE_IF(HOKEN_EXIST(queryLoc));
			SETDENCD_LOC(queryLoc, 1);
			if (HO_FLAG())
			{
				pHoken[queryLoc].seq = 1;
			}
			HOKEN_ELSE_IF(HOKEN_EXIST(daily_ziritsu_Loc));
			SETDENCD_LOC(daily_ziritsu_Loc, 1);
			if (HO_FLAG())
			{
				pHoken[daily_ziritsu_Loc].seq = 1;
			}
			HOKEN_END_IF();
			HOKEN_END_IF();

			HOKEN_IF(HOKEN_EXIST(daily_ziritsu_Loc));
			// Base for the 4656 record is 30 percent of ten, e.g. ten 1000 gives 300.
			SET_NUM(ref lsantei_ten, (long)R4SHA5NYU(ten * 0.3));
			if (HO_FLAG())
			{
				Array iLocs1 = new int[10];
				// Collects 4656 records into a ten-slot array using these search arguments; each
				// one already carrying the GAIHAKU voucher code for its seq is taken off the
				// count.
				int iDens = SBL_SEARCH_BY_LC(daily_ziritsu_Loc, 4656u, 2,
					0, 80, 0, 208,
					0, 0, 0, 0, 0, ref iLocs1);
				iLocCnt = iDens;

				for (int i = 0; i < iDens; i++)
				{
					int iDensLoc = (int)iLocs1.GetValue(i);
					//外泊の伝票コードであれば件数から外す
					if ((int)pHoken[iDensLoc].ku_dencd == GETDENCD_CODE(GAIHAKU, 1, pHoken[iDensLoc].seq))
						iLocCnt--;
				}

				//同一日の算定を３回までさかのぼって確認する
				SET_NUM(ref iCheckLoc, ((IMCINF01)HC01).MI_CHECK_LC(PHALGO_STRUCT(), daily_ziritsu_Loc, R_CAL_1D_B, 4656u));
				// MI_CHECK_LC is chained up to three times, each step starting from the record the
				// previous step found, so iCheckLoc ends as an existing location only when all
				// three steps succeed.
				if (HOKEN_EXIST(iCheckLoc))
				{
					SET_NUM(ref iCheckLoc, ((IMCINF01)HC01).MI_CHECK_LC(PHALGO_STRUCT(), iCheckLoc, R_CAL_1D_B, 4656u));
					if (HOKEN_EXIST(iCheckLoc))
					{
						SET_NUM(ref iCheckLoc, ((IMCINF01)HC01).MI_CHECK_LC(PHALGO_STRUCT(), iCheckLoc, R_CAL_1D_B, 4656u));
					}
				}

				// With six or more counted records, or three chained matches, the rate drops to 15
				// percent (1000 gives 150), and ku_dencd is written only when the GAIHAKU code is
				// nonzero.
				HOKEN_IF(iLocCnt >= 6 || HOKEN_EXIST(iCheckLoc));
				SET_NUM(ref lsantei_ten, (long)R4SHA5NYU(ten * 0.15));
				if (HO_FLAG())
				{
					SET_NUM(ref uDencd, (uint)GETDENCD_CODE(GAIHAKU, 1, pHoken[daily_ziritsu_Loc].seq));
				}
				HOKEN_IF((long)uDencd);
				if (HO_FLAG())
				{
					pHoken[daily_ziritsu_Loc].ku_dencd = uDencd;
				}
				HOKEN_END_IF();
				HOKEN_END_IF();
			}
			// 関係あるのは労災のみ
			HOKEN_IF(HOKEN_HOUBETSU_isRousai(rec) && HOKEN_EXIST(LOCATE_LC(R_1RAIIN, 18290u)));
			// When HOKEN_HOUBETSU_isRousai holds and logic 18290 is present, the day count from
			// COUNT_NYUIN_KIKAN_NISUU picks the factor: 14 or fewer multiplies by 1.3 (300 becomes
			// 390), more days by 1.01; the other two branches repeat this block.
			COUNT_NYUIN_KIKAN_NISUU(out endday, out holidays, out KisamatsuKisoTatoku14Nichi);
			//起算日から14日以内の場合
			HOKEN_IF(KisamatsuKisoTatoku14Nichi <= 14);
			SET_NUM(ref lsantei_ten, (long)(R4SHA5NYU((double)lsantei_ten * 1.3)));
			HOKEN_ELSE();
			SET_NUM(ref lsantei_ten, (long)(R4SHA5NYU((double)lsantei_ten * 1.01)));
			HOKEN_END_IF();
			HOKEN_END_IF();

			// If this logic's own result masked by HO_YUMU_MA is HO_MUKOU and the 4656 record is
			// evaluated with a nonzero id_sum, that record is only marked HO_YUKOU; otherwise,
			// when id_sum is zero, the points go to SANTEI_LOC and, when GB_G_DPCDataMode is 2,
			// ten is kept in id_14 of rec.
			HOKEN_IF((GETRONRIKEKKA(rec, logic) & HO_YUMU_MA) == HO_MUKOU
				&& HOKEN_EXIST(daily_ziritsu_Loc)
				&& (GETRONRIKEKKA(daily_ziritsu_Loc, 4656u) & HO_HYOUKA) == HO_HYOUKA
				&& pHoken[daily_ziritsu_Loc].id_sum != 0);
			JYOUTAI_KETUSTEI_LOC(4656u, daily_ziritsu_Loc, HO_YUKOU);
			HOKEN_ELSE();
			if (HO_FLAG() && pHoken[daily_ziritsu_Loc].id_sum == 0)
			{
				SANTEI_LOC(4656, daily_ziritsu_Loc, (double)lsantei_ten, 1);

				if (((IGBINF01)GB01).GB_G_DPCDataMode == 2)
				{
					pHoken[rec].id_14 = ten;
				}
			}
			HOKEN_END_IF();
			// iSyoho_loc and iSyoho_logic record which branch ran; the location is looked up again
			// by logic after the branches.
			SET_NUM(ref iSyoho_loc, daily_ziritsu_Loc);
			SET_NUM(ref iSyoho_logic, 4656u);

			HOKEN_ELSE_IF(HOKEN_EXIST(queryLoc));
			// For 1309 and 1308 the rate is dChouki_risu percent of ten: 15 gives 150 for ten
			// 1000.
			SET_NUM(ref lsantei_ten,
				(long)(R4SHA5NYU(ten * (dChouki_risu / 100))));
			// 関係あるのは労災のみ
			HOKEN_IF(HOKEN_HOUBETSU_isRousai(rec) && HOKEN_EXIST(LOCATE_LC(R_1RAIIN, 18290u)));
			COUNT_NYUIN_KIKAN_NISUU(out endday, out holidays, out KisamatsuKisoTatoku14Nichi);
			//起算日から14日以内の場合
			HOKEN_IF(KisamatsuKisoTatoku14Nichi <= 14);
			SET_NUM(ref lsantei_ten, (long)(R4SHA5NYU((double)lsantei_ten * 1.3)));
			HOKEN_ELSE();
			SET_NUM(ref lsantei_ten, (long)(R4SHA5NYU((double)lsantei_ten * 1.01)));
			HOKEN_END_IF();
			HOKEN_END_IF();

			HOKEN_IF((GETRONRIKEKKA(rec, logic) & HO_YUMU_MA) == HO_MUKOU
				&& HOKEN_EXIST(queryLoc)
				&& (GETRONRIKEKKA(queryLoc, 1309u) & HO_HYOUKA) == HO_HYOUKA
				&& pHoken[queryLoc].id_sum != 0);
			JYOUTAI_KETUSTEI_LOC(1309u, queryLoc, HO_YUKOU);
			// When the points come out zero, e.g. a reduction of 15 leaves a rate of 0, SANTEI_LOC
			// is skipped and the record is only marked HO_YUKOU; the 4656 branch has no such zero
			// check.
			HOKEN_ELSE_IF(lsantei_ten);
			if (HO_FLAG() && pHoken[queryLoc].id_sum == 0)
			{
				SANTEI_LOC(1309, queryLoc, (double)lsantei_ten, 1);

				if (((IGBINF01)GB01).GB_G_DPCDataMode == 2)
				{
					pHoken[rec].id_14 = ten;
				}
			}
			HOKEN_ELSE();
			JYOUTAI_KETUSTEI_LOC(1309u, queryLoc, HO_YUKOU);
			HOKEN_END_IF();
			SET_NUM(ref iSyoho_loc, queryLoc);
			SET_NUM(ref iSyoho_logic, 1309u);

			// Same steps as the 1309 branch, applied to the 1308 record.
			HOKEN_ELSE_IF(HOKEN_EXIST(iLoc));
			SET_NUM(ref lsantei_ten,
				(long)(R4SHA5NYU(ten * (dChouki_risu / 100))));
			// 関係あるのは労災のみ
			HOKEN_IF(HOKEN_HOUBETSU_isRousai(rec) && HOKEN_EXIST(LOCATE_LC(R_1RAIIN, 18290u)));
			COUNT_NYUIN_KIKAN_NISUU(out endday, out holidays, out KisamatsuKisoTatoku14Nichi);
			//起算日から14日以内の場合
			HOKEN_IF(KisamatsuKisoTatoku14Nichi <= 14);
			SET_NUM(ref lsantei_ten, (long)(R4SHA5NYU((double)lsantei_ten * 1.3)));
			HOKEN_ELSE();
			SET_NUM(ref lsantei_ten, (long)(R4SHA5NYU((double)lsantei_ten * 1.01)));
			HOKEN_END_IF();
			HOKEN_END_IF();

			HOKEN_IF((GETRONRIKEKKA(rec, logic) & HO_YUMU_MA) == HO_MUKOU
				&& HOKEN_EXIST(iLoc)
				&& (GETRONRIKEKKA(iLoc, 1308u) & HO_HYOUKA) == HO_HYOUKA
				&& pHoken[iLoc].id_sum != 0);
			JYOUTAI_KETUSTEI_LOC(1308u, iLoc, HO_YUKOU);
			HOKEN_ELSE_IF(lsantei_ten);
			if (HO_FLAG() && pHoken[iLoc].id_sum == 0)
			{
				SANTEI_LOC(1308, iLoc, (double)lsantei_ten, 1);

				if (((IGBINF01)GB01).GB_G_DPCDataMode == 2)
				{
					pHoken[rec].id_14 = ten;
				}
			}
			HOKEN_ELSE();
			JYOUTAI_KETUSTEI_LOC(1308u, iLoc, HO_YUKOU);
			HOKEN_END_IF();
			SET_NUM(ref iSyoho_loc, iLoc);
			SET_NUM(ref iSyoho_logic, 1308u);
			HOKEN_END_IF();

			//上記３つのいずれかが存在している
			HOKEN_IF(HOKEN_EXIST(iLoc) || HOKEN_EXIST(queryLoc) || HOKEN_EXIST(daily_ziritsu_Loc));

			// Once any of the three records exists, this logic is set to HO_MUKOU and dt makes the
			// method return TRUE.
			JYOUTAI_KETUSTEI(logic, HO_MUKOU);

			// iSyoho_loc is found again by iSyoho_logic in the R_1RAIIN range instead of reusing
			// the location held by the branch.
			SET_NUM(ref iSyoho_loc, LOCATE_LC(R_1RAIIN, iSyoho_logic));
			SET_NUM(ref dt, TRUE);

			//同一処方の加算レコード無効化
			if (HO_FLAG())
			{
				// iLoc is reused here and no longer holds the 1308 record; the walk moves forward
				// through records of this logic, sets HO_MUKOU on each whose SHOCHI_ID3 is
				// CM_KASAN, and stops at the first record of another prescription or at
				// iLastIndex.
				iLoc = LOCATE_LC_FROM_LOC(R_1SHOHOU, rec, logic);
				while (HOKEN_EXIST(iLoc))
				{
					if (!IS_SAME_SHOHOU(rec, iLoc))
						break;
					if (SHOCHI_ID3(iLoc) == CM_KASAN)
						JYOUTAI_KETUSTEI_LOC(logic, iLoc, HO_MUKOU);
					if ((iLoc + 1) >= iLastIndex) break;
					iLoc = LOCATE_LC_FROM_LOC(R_1SHOHOU_A, iLoc + 1, logic);
				}//while
			}

			//関連ロジックの無効化
			iLoc = LOCATE_LC(R_1SHOHOU, 5376u);
			// Seven fixed logics in the prescription are set to HO_MUKOU when present; each is
			// located and checked on its own, so a missing one does not affect the rest.
			HOKEN_IF(HOKEN_EXIST(iLoc));
			JYOUTAI_KETUSTEI_LOC(5376u, iLoc, HO_MUKOU);
			HOKEN_END_IF();
			iLoc = LOCATE_LC(R_1SHOHOU, 5377u);
			HOKEN_IF(HOKEN_EXIST(iLoc));
			JYOUTAI_KETUSTEI_LOC(5377u, iLoc, HO_MUKOU);
			HOKEN_END_IF();
			iLoc = LOCATE_LC(R_1SHOHOU, 5456u);
			HOKEN_IF(HOKEN_EXIST(iLoc));
			JYOUTAI_KETUSTEI_LOC(5456u, iLoc, HO_MUKOU);
			HOKEN_END_IF();
			iLoc = LOCATE_LC(R_1SHOHOU, 5457u);
			HOKEN_IF(HOKEN_EXIST(iLoc));
			JYOUTAI_KETUSTEI_LOC(5457u, iLoc, HO_MUKOU);
			HOKEN_END_IF();
			iLoc = LOCATE_LC(R_1SHOHOU, 5472u);
			HOKEN_IF(HOKEN_EXIST(iLoc));
			JYOUTAI_KETUSTEI_LOC(5472u, iLoc, HO_MUKOU);
			HOKEN_END_IF();
			iLoc = LOCATE_LC(R_1SHOHOU, 5504u);
			HOKEN_IF(HOKEN_EXIST(iLoc));
			JYOUTAI_KETUSTEI_LOC(5504u, iLoc, HO_MUKOU);
			HOKEN_END_IF();
			iLoc = LOCATE_LC(R_1SHOHOU, 5516u);
			HOKEN_IF(HOKEN_EXIST(iLoc));
			JYOUTAI_KETUSTEI_LOC(5516u, iLoc, HO_MUKOU);
			HOKEN_END_IF();

			// Each CHECK_LC result selects one invalidation call below, and the whole block runs
			// when at least one of the nine is present.
			int sailoc1 = CHECK_LC(R_1REC, 2908u);
			int sailoc2 = CHECK_LC(R_1REC, 4622u);
			int sailoc3 = CHECK_LC(R_1REC, 4623u);
			sailoc4 = CHECK_LC(R_1REC, 4624u);
			sailoc5 = CHECK_LC(R_1REC, 4081u);
			sailoc6 = CHECK_LC(R_1REC, 1924u);
			int sailoc7 = CHECK_LC(R_1REC, 4724u);
			int sailoc8 = CHECK_LC(R_1REC, 1813u);
			int sailoc9 = CHECK_LC(R_1REC, 4620u);

			HOKEN_IF(HOKEN_EXIST(sailoc1) || HOKEN_EXIST(sailoc2) || HOKEN_EXIST(sailoc3)
				|| HOKEN_EXIST(sailoc4) || HOKEN_EXIST(sailoc5) || HOKEN_EXIST(sailoc6)
				|| HOKEN_EXIST(sailoc7) || HOKEN_EXIST(sailoc8) || HOKEN_EXIST(sailoc9)
				);

			// rec now points at the record found by iSyoho_logic, so the saved positions and
			// SrchHokenLoc below track that record, not the caller's one.
			SET_NUM(ref rec, iSyoho_loc);

			HOKEN_IF(HOKEN_EXIST(sailoc1));

			//無効化でレコード位置が変わるので、取得しなおし
			iSaveRec = GET_HOKEN_REC(rec);

			MUKOU_KO_LC_SHOHOU_ID1(R_1DAY | R_NYUIN_REC,
				iSyoho_logic,
				992u,
				new uint[] { 2909u, 0 },
				new uint[] { (uint)SHOCHI, 0 });

			// SrchHokenLoc, given rec and the saved GET_HOKEN_REC value, returns the record's new
			// index; this re-sync follows every invalidation call so the next call still gets the
			// same record.
			if (GET_HOKEN_REC(rec) != iSaveRec)
				rec = SrchHokenLoc(rec, iSaveRec);

			HOKEN_END_IF();

			// Logics 4622, 4623 and 4624 share one block with two calls, one for NAIHUKU, TONHUKU,
			// GAIYOU, CHUYAKU and KENSA and one for CHUSHA, with rec re-synced after each.
			HOKEN_IF(HOKEN_EXIST(sailoc2) || HOKEN_EXIST(sailoc3) || HOKEN_EXIST(sailoc4));

			//無効化でレコード位置が変わるので、取得しなおし
			iSaveRec = GET_HOKEN_REC(rec);

			MUKOU_KO_LC_ID1_REI_REIS(R_1DAY | R_NYUIN_REC | R_REIS_KO_YUKOU,
				iSyoho_logic,
				992u,
				new uint[]{(uint)NAIHUKU, (uint)TONHUKU, (uint)GAIYOU,
				(uint)CHUYAKU,
				(uint)KENSA, 0},
				null,
				new uint[] { 5895u, 0 });

			if (GET_HOKEN_REC(rec) != iSaveRec)
				rec = SrchHokenLoc(rec, iSaveRec);

			//無効化でレコード位置が変わるので、取得しなおし
			iSaveRec = GET_HOKEN_REC(rec);
			MUKOU_KO_LC_ID1_REI_REIS(R_1DAY | R_NYUIN_REC | R_REIS_KO_YUKOU,
				iSyoho_logic,
				992u,
				new uint[] { (uint)CHUSHA, 0 },
				null,
				new uint[] { 5895u, 0 });

			if (GET_HOKEN_REC(rec) != iSaveRec)
				rec = SrchHokenLoc(rec, iSaveRec);

			HOKEN_END_IF();

			HOKEN_IF(HOKEN_EXIST(sailoc5));

			//無効化でレコード位置が変わるので、取得しなおし
			iSaveRec = GET_HOKEN_REC(rec);

			// The 4081 case uses MUKOU_KO_LC_REIGAI over R_1RAIIN with its own list, which
			// includes this method's logic.
			MUKOU_KO_LC_REIGAI(R_1RAIIN,
				iSyoho_logic,
				7110u,
				new uint[] { 1925u, logic, 5400u, 997u, 0 });

			if (GET_HOKEN_REC(rec) != iSaveRec)
				rec = SrchHokenLoc(rec, iSaveRec);

			HOKEN_END_IF();

			HOKEN_IF(HOKEN_EXIST(sailoc6));

			//無効化でレコード位置が変わるので、取得しなおし
			iSaveRec = GET_HOKEN_REC(rec);
			// The 1924 and 4724 cases differ only in 1925u, which 1924 adds to both lists.
			MUKOU_KO_LC_ID1_REI_REIS(
				R_1DAY | R_NYUIN_REC | R_REIS_KO_YUKOU,
				iSyoho_logic,
				7013u,
				null,
				new uint[] { 1925u, logic, 5469u, 5400u, 5507u, 989u, 997u, 0 },
				new uint[] { 5895u, 1925u, 0 });

			if (GET_HOKEN_REC(rec) != iSaveRec)
				rec = SrchHokenLoc(rec, iSaveRec);
			HOKEN_END_IF();

			HOKEN_IF(HOKEN_EXIST(sailoc7));

			//無効化でレコード位置が変わるので、取得しなおし
			iSaveRec = GET_HOKEN_REC(rec);

			MUKOU_KO_LC_ID1_REI_REIS(R_1DAY | R_NYUIN_REC | R_REIS_KO_YUKOU,
				iSyoho_logic,
				7013u,
				null,
				new uint[] { logic, 5469u, 5400u, 5507u, 989u, 997u, 0 },
				new uint[] { 5895u, 0 });

			if (GET_HOKEN_REC(rec) != iSaveRec)
				rec = SrchHokenLoc(rec, iSaveRec);

			HOKEN_END_IF();

			HOKEN_IF(HOKEN_EXIST(sailoc8));

			//無効化でレコード位置が変わるので、取得しなおし
			iSaveRec = GET_HOKEN_REC(rec);

			MUKOU_KO_LC_ID1_REI_REIS(R_1DAY | R_NYUIN_REC | R_REIS_KO_YUKOU,
				iSyoho_logic,
				992u,
				null,
				new uint[] { 1925u, logic, 5469u, 989u, 997u, 0 },
				new uint[] { 5895u, 0 });

			if (GET_HOKEN_REC(rec) != iSaveRec)
				rec = SrchHokenLoc(rec, iSaveRec);

			HOKEN_END_IF();

			HOKEN_IF(HOKEN_EXIST(sailoc9));

			//無効化でレコード位置が変わるので、取得しなおし
			iSaveRec = GET_HOKEN_REC(rec);

			// The 4620 case covers the same kinds as the 4622 block plus CHUSHA in one call.
			MUKOU_KO_LC_ID1_REI_REIS(R_1DAY | R_NYUIN_REC | R_REIS_KO_YUKOU,
				iSyoho_logic,
				992u,
				new uint[]{(uint)NAIHUKU, (uint)TONHUKU, (uint)GAIYOU,
					   (uint)CHUYAKU, (uint)KENSA, (uint)CHUSHA, 0 },
				null,
				new uint[] { 5895u, 0 });

			if (GET_HOKEN_REC(rec) != iSaveRec)
				rec = SrchHokenLoc(rec, iSaveRec);

			HOKEN_END_IF();
			HOKEN_END_IF();
			HOKEN_END_IF();
			//外泊分の判定を終えましたので、呼び出し元に戻ります。
			return dt;
		}




		/// <summary>
		/// １８０日超入院の減算率
		/// </summary>
		/// <param name="phalgo_struct"></param>
		/// <param name="rec"></param>
		/// <returns></returns>
		private double cm_GetH14_Over180DaysGengakuRitu(int phalgo_struct, int rec)
		{
			// The date checks run in ascending order and each later match overwrites the earlier
			// value, so the result is 0 before 20021001, 5 from then, 10 from 20030401 and 15 from
			// 20040401.
			double iReturn = 0;

			//平成14年10月以降、段階的に引き上げられる

			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),
				20021001, KEISAN_END_DATE));
			SET_NUM(ref iReturn, 5);
			HOKEN_END_IF();

			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),
				20030401, KEISAN_END_DATE));
			SET_NUM(ref iReturn, 10);
			HOKEN_END_IF();

			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),
				20040401, KEISAN_END_DATE));
			SET_NUM(ref iReturn, 15);
			HOKEN_END_IF();

			return iReturn;
		}



		/// <summary>
		/// 日数を取得する
		/// </summary>
		/// <param name="rec"></param>
		/// <returns></returns>
		protected int GetShouniTokuteiShuchuDays(int rec)
		{
			CHokenPtr pHO = new CHokenPtr();
			// Before H2804_START_DATE the result is fixed at 14; from then it is 35 unless a logic
			// 19070 record is found in search range 6, whose MASTER_TEN value is returned instead.
			int returnDays = 14;
			int ret_loc = -1;

			//平成28年4月1日以降の場合
			if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H2804_START_DATE, KEISAN_END_DATE))
			{
				returnDays = 35;
				ret_loc = SBL_SEARCH_1_BY_LC(rec,
					19070u,
					6,
					0, 0, 0, 0,
					R_MUKOU_MUSHI_REC,
					0, 0, 0, 0);

				if (HOKEN_EXIST(ret_loc))
				{
					returnDays = pHO[ret_loc].MASTER_TEN();
				}
			}

			return returnDays;
		}

		/// <summary>
		///
		/// </summary>
		/// <param name="rec"></param>
		/// <param name="seq"></param>
		/// <returns></returns>
		protected int GetJuydoIshikiShougai(int rec, out int seq)
		{
			CHokenPtr pHO = new CHokenPtr();
			// seq and the result stay 0 unless the date is from H2804_START_DATE and a 16724 or
			// 16725 record is found; 16724 is checked first and gives seq 2, 16725 gives seq 1,
			// and GETTEN_CODE takes rec's SHOCHI_ID3 and SHOCHI_NCODE with that seq.
			seq = 0;

			//変数初期化
			int i = -1;

			//平成28年4月1日以降の場合
			if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H2804_START_DATE, KEISAN_END_DATE))
			{
				i = SBL_SEARCH_1_BY_LC(rec,
					16724u,
					6,
					0, 0, 0, 0,
					R_MUKOU_MUSHI_REC,
					0, 0, 0, 0);

				if (HOKEN_EXIST(i))
				{
					seq = 2;
					return (int)GETTEN_CODE(pHO[rec].SHOCHI_ID3(), pHO[rec].SHOCHI_NCODE(), 2, 0);
				}

				i = SBL_SEARCH_1_BY_LC(rec,
					16725u,
					6,
					0, 0, 0, 0,
					R_MUKOU_MUSHI_REC,
					0, 0, 0, 0);
				if (HOKEN_EXIST(i))
				{
					seq = 1;
					return (int)GETTEN_CODE(pHO[rec].SHOCHI_ID3(), pHO[rec].SHOCHI_NCODE(), 1, 0);
				}
			}

			return 0;
		}

		/// <summary>
		/// 指定コードのレコードに例外加算のロジックを付ける
		/// </summary>
		/// <param name="loc"></param>
		/// <param name="id3"></param>
		/// <param name="ncode"></param>
		/// <param name="pre_logic"></param>
		public void SetReigaiKasan(int loc, int[] id3, int[] ncode, int pre_logic)
		{
			Array sublocs;

			//指定ロジックがあればロジックを通し直す
			if ((pre_logic > 0) &&
				HOKEN_EXIST(SBL_SEARCH_1_BY_LC(loc, (uint)pre_logic, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
			{
				// When pre_logic is positive and a record with it is found, RedirectLogicHP gets
				// it as both logic arguments before the search.
				RedirectLogicHP(PHALGO_STRUCT(), loc, pre_logic, pre_logic);
			}

			sublocs = new int[5];

			// Every entry of id3_tokushu_kense except the last is set to -1, and the last keeps 0;
			// an empty id3 leaves the loop with nothing to do.
			var id3_tokushu_kense = new int[id3.Length];
			for (int k = 0; k < id3.Length - 1; k++) id3_tokushu_kense[k] = -1;

			var reigaiKasanCount = SBL_SEARCH_BY_CODE_ARRAY(loc, id3,
					   ncode, id3_tokushu_kense,
					   6, 0, 0, 0, 0, 0, 0, 0, 0, 0,
					   ref sublocs);

			// Each record found by the id3 and ncode search gets logic 16734 through
			// ADD_LOGIC_TO_HOKEN_STRUCT; sublocs has five slots.
			for (int i = 0; i < reigaiKasanCount; i++)
			{
				int kouhoki_loc = (int)sublocs.GetValue(i);

				ADD_LOGIC_TO_HOKEN_STRUCT(kouhoki_loc, 16734);
			}

		}

		/// <summary>
		/// 同一処方内の指定ロジックを探す
		/// </summary>
		/// <param name="rec"></param>
		/// <param name="logic"></param>
		/// <returns></returns>
		public int SearchCommentInShohou(int rec, uint logic)
		{
			// Uses the same search range 6 and R_MUKOU_MUSHI_REC flag as
			// GetShouniTokuteiShuchuDays.
			return SBL_SEARCH_1_BY_LC(rec, logic,
				6,
				0, 0, 0, 0,
				R_MUKOU_MUSHI_REC,
				0, 0,
				0, 0);
		}


		/// <summary>
		/// 同一処方内の数字修飾を探す
		/// </summary>
		/// <param name="rec"></param>
		/// <param name="ncode"></param>
		/// <returns></returns>
		public int SearchShushokuInShohou(int rec, int ncode)
		{
			// Searches by code instead of logic: ID_SUUJI_SHUSHOKU with ncode and -1, with the
			// same range and flag as SearchCommentInShohou.
			return SBL_SEARCH_1_BY_CODE(
				rec, ID_SUUJI_SHUSHOKU, ncode, -1,
				6,
				0, 0, 0, 0,
				R_MUKOU_MUSHI_REC,
				0, 0,
				0, 0);
		}


		/// <summary>
		/// 薬剤レコードかどうか
		/// </summary>
		/// <param name="rec"></param>
		/// <returns></returns>
		public bool IsKusuri(int rec)
		{
			CHokenPtr pHoken = new CHokenPtr();

			// Only id_9 values NAI and GAI count as drug records in the prescription comparisons
			// below.
			if (pHoken[rec].id_9 == NAI || pHoken[rec].id_9 == GAI) return true;

			return false;
		}

		/// <summary>
		/// ２つの処方が同じ内容かどうか
		/// </summary>
		/// <param name="rec1"></param>
		/// <param name="rec2"></param>
		/// <param name="bIgnoreVol"></param>
		/// <param name="bIgnoreDays"></param>
		/// <returns></returns>
		public bool IsIdenticalShohou(int rec1, int rec2, bool bIgnoreVol, bool bIgnoreDays)
		{
			// Returns false whenever HO_FLAG() is false.
			if (!HO_FLAG()) return false;

			CHokenPtr pHO = new CHokenPtr();

			// Each prescription starts at its parent record and runs over the following records
			// that share the parent's comeh_no and id_4; every loop below uses this boundary.
			int oya1 = OYA_REC(rec1);
			int oya2 = OYA_REC(rec2);

			uint answer1 = pHO[oya1].comeh_no;
			uint answer2 = pHO[oya2].comeh_no;

			int syohoKa1 = pHO[oya1].id_4;
			int syohoKa2 = pHO[oya2].id_4;

			int count1 = 0;
			int count2 = 0;

			//処方件数を数える
			for (int loc = oya1; loc < ((ISBLFunction)SBLF).MI_SBL_GET_RANGE(PHALGO_STRUCT()); loc++)
			{
				//処方箋が違う場合は終了
				if (answer1 != pHO[loc].comeh_no ||
					syohoKa1 != pHO[loc].id_4) break;

				if (IsKusuri(loc))
				{
					count1++;
				}
			}
			for (int loc = oya2; loc < ((ISBLFunction)SBLF).MI_SBL_GET_RANGE(PHALGO_STRUCT()); loc++)
			{
				//処方箋が違う場合は終了
				if (answer2 != pHO[loc].comeh_no ||
					syohoKa2 != pHO[loc].id_4) break;

				if (IsKusuri(loc))
				{
					count2++;
				}
			}

			//件数の食い違い
			if (count1 != count2) return false;

			// Drug counts must be equal first; then each drug of the first prescription is looked
			// up in the second by SHOCHI_ID3 and SHOCHI_NCODE.
			for (int loc1 = oya1; loc1 < ((ISBLFunction)SBLF).MI_SBL_GET_RANGE(PHALGO_STRUCT()); loc1++)
			{
				//処方箋が違う場合は終了
				if (answer1 != pHO[loc1].comeh_no ||
					syohoKa1 != pHO[loc1].id_4) break;

				if (IsKusuri(loc1))
				{
					float vol = pHO[loc1].VOLUME();
					uint days = pHO[loc1].TOUYAKU_DAYS();
					byte id3 = pHO[loc1].SHOCHI_ID3();
					int ncode = pHO[loc1].SHOCHI_NCODE();

					bool bFind = false;
					for (int loc2 = oya2; loc2 < ((ISBLFunction)SBLF).MI_SBL_GET_RANGE(PHALGO_STRUCT()); loc2++)
					{
						//処方箋が違う場合は終了
						if (answer2 != pHO[loc2].comeh_no ||
							syohoKa2 != pHO[loc2].id_4) break;

						if (IsKusuri(loc2))
						{
							// Unless bIgnoreDays is set, every drug of the second reached before
							// the match must have the same TOUYAKU_DAYS as the current drug, not
							// only the matched one.
							if (bIgnoreDays == false && pHO[loc2].TOUYAKU_DAYS() != days) return false;

							if (pHO[loc2].SHOCHI_ID3() == id3 &&
								pHO[loc2].SHOCHI_NCODE() == ncode)
							{
								// Volume is compared only on the matched drug; lookups are
								// independent, so one drug of the second can satisfy several of
								// the first, and equal counts are the only size check.
								if (bIgnoreVol == false && pHO[loc2].VOLUME() != vol) return false;

								bFind = true;
								break;
							}
						}
					}//loc2

					if (bFind == false) return false;
				}
			}

			return true;
		}


		/// <summary>
		/// 同じ内容の処方が以前にあるかどうか
		/// </summary>
		/// <param name="rec"></param>
		/// <param name="logic"></param>
		/// <param name="bOutWarning"></param>
		/// <returns></returns>
		public bool ExistSameShohouNaiyou(int rec, uint logic, bool bOutWarning)
		{

			//フラグを用いた機能分岐

			//機能を使用しない場合
			if (GS.SBL_YAKUZAI_DOUITSUCHECK == 0) return false;

			// GS.SBL_YAKUZAI_DOUITSUCHECK selects the mode: 0 turns the check off, 3 and 4
			// suppress the warning, and 1 and 3 compare only the first candidate group reached
			// below.
			if (GS.SBL_YAKUZAI_DOUITSUCHECK == 3 || GS.SBL_YAKUZAI_DOUITSUCHECK == 4) bOutWarning = false;

			// A logic 5907 record found with these search arguments ends the check with false.
			if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 5907u,
					5, 0, 0,
					0, 0, 0, 0, 0,
					85, 85))) return false;

			CHokenPtr pHO = new CHokenPtr();

			Array locs = new int[20];
			List<int> targetSyohoSyoLocs = new List<int>();
			List<string> targetSyohoSyoNames = new List<string>();
			// Targets are the parent records among this logic's records in range 5; every record
			// of each target adds a line to targetSyohoSyoNames, from GetKU_NAME or id_6_c when
			// that is empty, and lines after the parent start with a space.
			int cnt = SBL_SEARCH_BY_LC(rec, logic, 5,
				0, 0, 0, 0,
				R_MUKOU_MUSHI_REC,
				0, 0, 0, 0, ref locs);

			//処方箋自体の判断
			int syohoSyosuu = 0;
			for (int i = 0; i < cnt; i++)
			{
				int syohoSyoLoc = (int)locs.GetValue(i);

				if (OYA_REC(syohoSyoLoc) == syohoSyoLoc)
				{
					syohoSyosuu++;
					targetSyohoSyoLocs.Add(syohoSyoLoc);

					uint answer = pHO[syohoSyoLoc].comeh_no;
					int syohoKa = pHO[syohoSyoLoc].id_4;

					for (int loc = syohoSyoLoc; loc < ((ISBLFunction)SBLF).MI_SBL_GET_RANGE(PHALGO_STRUCT()); loc++)
					{
						//処方箋が違う場合は終了
						if (answer != pHO[loc].comeh_no ||
							syohoKa != pHO[loc].id_4) break;

						//名称作成
						string s = ((IMCINF07)HC07).GetKU_NAME(PHALGO_STRUCT(), loc);

						if (s == "")
							s = pHO[loc].id_6_c;

						if (syohoSyoLoc == loc)
							targetSyohoSyoNames.Add(s);
						else
							targetSyohoSyoNames.Add(" " + s);

					}
				}
			}


			// With no target prescription there is nothing to compare.
			if (syohoSyosuu == 0) return false;


			//比較対象処方箋群を作成する
			cnt =
				SBL_SEARCH_BY_LC(rec, logic, 2,
					0, 80, 0, 176,
					R_MUKOU_MUSHI_REC,
					0, 0, 0, 0, ref locs);

			// Candidates come from search range 2 with their own arguments, reusing locs; uma
			// holds the comeh_no of the group being collected, 0 meaning none yet.
			uint uma = 0;

			bool bSameNaiyou = true;
			int count2 = 0;
			// The walk runs from the last found record to the first, skips records without logic
			// 4136, and treats consecutive records with equal comeh_no as one group.
			for (int i = cnt - 1; i >= 0; i--)
			{
				int syohoSho = (int)locs.GetValue(i);

				if (HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(syohoSho, 4136u,
					5, 0, 0,
					0, 0, 0, 0, 0,
					0, 0))) continue;

				// When comeh_no changes, the finished group counts only if each of its parents
				// matched a target and its parent count equals syohoSyosuu; two targets against
				// two matching parents return true, against three they do not.
				if (uma != pHO[syohoSho].comeh_no)
				{

					//切り替わったタイミングで成立
					if (bSameNaiyou && count2 > 0 && count2 == syohoSyosuu)
					{
						if (bOutWarning)
							OutYakujoDouitsuShohouWarning(rec, uma, targetSyohoSyoNames);
						return true;
					}

					// In modes 1 and 3 a failed first group ends the search with false; the other
					// modes reset and try the next group.
					if (uma != 0)
						if (GS.SBL_YAKUZAI_DOUITSUCHECK == 1 ||
							GS.SBL_YAKUZAI_DOUITSUCHECK == 3) return false;

					//初期化処理
					bSameNaiyou = true;
					count2 = 0;
					uma = pHO[syohoSho].comeh_no;
				}

				if (OYA_REC(syohoSho) == syohoSho)
				{
					count2++;

					bool bMatchPrescription = false;
					foreach (int loc in targetSyohoSyoLocs)
					{
						// Days are ignored and volumes compared, and each candidate parent needs
						// just one identical target.
						if (IsIdenticalShohou(syohoSho, loc, false, true))
						{
							bMatchPrescription = true;
							break;
						}
					}
					//１枚でも異なる場合は不一致
					bSameNaiyou = bSameNaiyou && bMatchPrescription;
				}
			}

			//完了
			if (bSameNaiyou && count2 > 0 && count2 == syohoSyosuu)
			{
				// The last group has no following change of comeh_no, so it is checked here after
				// the loop with the same rule.
				if (bOutWarning)
					OutYakujoDouitsuShohouWarning(rec, uma, targetSyohoSyoNames);

				return true;
			}
			return false;
		}
	}
}
