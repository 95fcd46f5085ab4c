/*
 * Computes the result code and points for logic 4388 along two dimensions. The record's
 * SHOCHI_JIKAN band (2–3, 3–4, 4–6 or 6–8) and its care-level group (support, levels 1–2, levels
 * 3–5) pick a code and a KAIGO_TEN base. Inside the H15_START_DATE to KEISAN_END_DATE range, a
 * 5475 match can extend the code and add extra points, and a 5476 or 5477 match rebases the code
 * and cuts the points to 70%. Nonzero points are recorded after adding 150000. Otherwise a
 * Hoken7Mode warning may be printed and the record is marked HO_MUKOU.
 */
using System;

using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;
namespace SBLogic
{
	[Guid("9fc0c39f-96b0-4e84-8a2d-179b96e79229"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
	public class SBL4388HP : SBLBaseHP, ISBLogicHP
	{
		private String[] MyLogic = { "0-4388" };
		private String[] MyReadPast = { };
		private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;
		//////////////////////////////////////////////////////
		// The explanation of the following property is from the offical  
		// guideline.
		// [このロジックを使用することができる介護給付費算定に係る体制等の種類]  //CL1
		#region original code
		public SBL4388HP()
		{
		}
		public override uint[] GetLogicsHP()
		{
			return ParseMyLogic(MyLogic);
		}
		public override string[] ReadPast() { return MyReadPast; }
		public override void Init(System.Object[] oVT)
		{
			base.Init(oVT);
		}
		public override long STARTDATE()
		{
			return base.STARTDATE();
		}


		public override long ENDDATE()
		{
			return base.ENDDATE();
		}


		public override System.Int16 SBPhase()
		{
			return MySBPhase;
		}

		/// <param name="AlgoHandle"></param>
		/// <param name="AlgoRec"></param>
		/// <param name="Algologic"></param>
		/// <param name="Algo_Hoken_if_buf"></param>
		public override void CalcHP(System.Int32 AlgoHandle, System.Int32 AlgoRec, System.Int32 Algologic, System.Int32 Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		protected override void CalcHP_Core()
		{
			int lc_nsei_kbn;
			int lc_dencd;
			int algoH_keisan_lc, algoH_keisan_lc_ext;
			int lc_kasanCd = 0, lc_teikyStartCd, lc_wariCd = 0;
			// Holds ERR_JIKAN_RANGE_OVER when SHOCHI_JIKAN is outside every band, or
			// ERR_YOUKAIGO_KUBUN_MASHI when the care level is unmatched. It only decides which
			// warning text is shown.
			int lc_error = 0;
			String lc_sHokenMsg = null;

			lc_nsei_kbn = GET_YOUKAIGO_KUBUN(rec);

			lc_dencd = 0;

			// Bands are half-open, so a SHOCHI_JIKAN of exactly 3 falls in the second band, while
			// below 2 or at 8 and above falls to ERR_JIKAN_RANGE_OVER.
			HOKEN_IF(hoken[rec].SHOCHI_JIKAN() >= 2
					&& hoken[rec].SHOCHI_JIKAN() < 3);

			HOKEN_IF(lc_nsei_kbn == HokenDefined.YOUKAIGO_SHIEN);
			//欄「介護給付費−単位数 午前  要支援」にat+1を加算
			SET_NUM(ref lc_dencd, 3111);
			SET_NUM(ref lc_kasanCd, KAIGO_TEN(310, -1));
			HOKEN_ELSE_IF(lc_nsei_kbn == HokenDefined.YOUKAIGO_1 || lc_nsei_kbn == HokenDefined.YOUKAIGO_2);
			//欄「介護給付費−単位数 午前  要介護１・２」にat+1を加算
			SET_NUM(ref lc_dencd, 3121);
			SET_NUM(ref lc_kasanCd, KAIGO_TEN(358, -1));
			HOKEN_ELSE_IF(lc_nsei_kbn == HokenDefined.YOUKAIGO_3 || lc_nsei_kbn == HokenDefined.YOUKAIGO_4
					|| lc_nsei_kbn == HokenDefined.YOUKAIGO_5);//要介護3・4・5
															   //欄「介護給付費−単位数 午前  要介護３・４・５」にat+1を加算
			SET_NUM(ref lc_dencd, 3131);
			SET_NUM(ref lc_kasanCd, KAIGO_TEN(481, -1));
			HOKEN_ELSE();
			SET_NUM(ref lc_error, HokenDefined.ERR_YOUKAIGO_KUBUN_MASHI);
			HOKEN_END_IF();

			HOKEN_ELSE_IF(hoken[rec].SHOCHI_JIKAN() >= 3
					&& hoken[rec].SHOCHI_JIKAN() < 4);

			HOKEN_IF(lc_nsei_kbn == HokenDefined.YOUKAIGO_SHIEN);
			//欄「介護給付費−単位数 午後  要支援」にat+1を加算
			SET_NUM(ref lc_dencd, 3211);
			// Each band repeats the same level split with larger KAIGO_TEN bases. The code's
			// hundreds digit tracks the band (31xx to 34xx) and its tens digit the level group.
			SET_NUM(ref lc_kasanCd, KAIGO_TEN(443, -1));
			HOKEN_ELSE_IF(lc_nsei_kbn == HokenDefined.YOUKAIGO_1 || lc_nsei_kbn == HokenDefined.YOUKAIGO_2);
			//欄「介護給付費−単位数 午後  要介護１・２」にat+1を加算
			SET_NUM(ref lc_dencd, 3221);
			SET_NUM(ref lc_kasanCd, KAIGO_TEN(511, -1));
			HOKEN_ELSE_IF(lc_nsei_kbn == HokenDefined.YOUKAIGO_3 || lc_nsei_kbn == HokenDefined.YOUKAIGO_4
					|| lc_nsei_kbn == HokenDefined.YOUKAIGO_5);//要介護3・4・5
															   //欄「介護給付費−単位数 午後  要介護３・４・５」にat+1を加算
			SET_NUM(ref lc_dencd, 3231);
			SET_NUM(ref lc_kasanCd, KAIGO_TEN(687, -1));
			HOKEN_ELSE();
			SET_NUM(ref lc_error, HokenDefined.ERR_YOUKAIGO_KUBUN_MASHI);
			HOKEN_END_IF();

			HOKEN_ELSE_IF(hoken[rec].SHOCHI_JIKAN() >= 4
					&& hoken[rec].SHOCHI_JIKAN() < 6);

			HOKEN_IF(lc_nsei_kbn == HokenDefined.YOUKAIGO_SHIEN);
			//欄「介護給付費−単位数 口腔リハビリテーション加算  要支援」にat+1を加算
			SET_NUM(ref lc_dencd, 3311);
			SET_NUM(ref lc_kasanCd, KAIGO_TEN(633, -1));
			HOKEN_ELSE_IF(lc_nsei_kbn == HokenDefined.YOUKAIGO_1 || lc_nsei_kbn == HokenDefined.YOUKAIGO_2);
			//欄「介護給付費−単位数 口腔リハビリテーション加算  要介護１・２」にat+1を加算
			SET_NUM(ref lc_dencd, 3321);
			SET_NUM(ref lc_kasanCd, KAIGO_TEN(730, -1));
			HOKEN_ELSE_IF(lc_nsei_kbn == HokenDefined.YOUKAIGO_3 || lc_nsei_kbn == HokenDefined.YOUKAIGO_4
					|| lc_nsei_kbn == HokenDefined.YOUKAIGO_5);//要介護3・4・5
															   //欄「介護給付費−単位数 口腔リハビリテーション加算  要介護３・４・５」にat+1を加算
			SET_NUM(ref lc_dencd, 3331);
			SET_NUM(ref lc_kasanCd, KAIGO_TEN(981, -1));
			HOKEN_ELSE();
			SET_NUM(ref lc_error, HokenDefined.ERR_YOUKAIGO_KUBUN_MASHI);
			HOKEN_END_IF();

			HOKEN_ELSE_IF(hoken[rec].SHOCHI_JIKAN() >= 6
					&& hoken[rec].SHOCHI_JIKAN() < 8);

			HOKEN_IF(lc_nsei_kbn == HokenDefined.YOUKAIGO_SHIEN);
			//欄「介護給付費−単位数 口腔リハビリテーション加算  要支援」にat+1を加算
			SET_NUM(ref lc_dencd, 3411);
			SET_NUM(ref lc_kasanCd, KAIGO_TEN(886, -1));
			HOKEN_ELSE_IF(lc_nsei_kbn == HokenDefined.YOUKAIGO_1 || lc_nsei_kbn == HokenDefined.YOUKAIGO_2);
			//欄「介護給付費−単位数 口腔リハビリテーション加算  要介護１・２」にat+1を加算
			SET_NUM(ref lc_dencd, 3421);
			SET_NUM(ref lc_kasanCd, KAIGO_TEN(1022, -1));
			HOKEN_ELSE_IF(lc_nsei_kbn == HokenDefined.YOUKAIGO_3 || lc_nsei_kbn == HokenDefined.YOUKAIGO_4
					|| lc_nsei_kbn == HokenDefined.YOUKAIGO_5);//要介護3・4・5
															   //欄「介護給付費−単位数 口腔リハビリテーション加算  要介護３・４・５」にat+1を加算
			SET_NUM(ref lc_dencd, 3431);
			SET_NUM(ref lc_kasanCd, KAIGO_TEN(1373, -1));
			HOKEN_ELSE();
			SET_NUM(ref lc_error, HokenDefined.ERR_YOUKAIGO_KUBUN_MASHI);
			HOKEN_END_IF();

			HOKEN_ELSE();
			// No band matched, so lc_error records the range error for the warning choice below.
			SET_NUM(ref lc_error, HokenDefined.ERR_JIKAN_RANGE_OVER);
			HOKEN_END_IF();

			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H15_START_DATE, HokenDefined.KEISAN_END_DATE));
			lc_teikyStartCd = SBL_SEARCH_1_BY_LC(rec, 5475, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);

			// Only the 6–8 band qualifies, and the matched record's own SHOCHI_JIKAN is added to
			// this record's.
			HOKEN_IF(HOKEN_EXIST(lc_teikyStartCd) && hoken[rec].SHOCHI_JIKAN() >= 6 && hoken[rec].SHOCHI_JIKAN() < 8);//利用６時間以上

			// Combined hours of 9 or more add 200 to the code and set 100 extra points. From 8 up
			// to 9 they add 100 and set 50. For example, 7 + 2 = 9 turns 3421 into 3621.
			HOKEN_IF((hoken[rec].SHOCHI_JIKAN() + hoken[lc_teikyStartCd].SHOCHI_JIKAN()) >= 9);//利用９時間以上
			//＋200
			ADD(ref lc_dencd, 200);
			SET_NUM(ref lc_wariCd, 100);
			HOKEN_ELSE_IF((hoken[rec].SHOCHI_JIKAN() + hoken[lc_teikyStartCd].SHOCHI_JIKAN()) >= 8);//利用８時間以上
			//＋100
			ADD(ref lc_dencd, 100);
			SET_NUM(ref lc_wariCd, 50);
			HOKEN_END_IF();
			HOKEN_END_IF();

			algoH_keisan_lc = SBL_SEARCH_1_BY_LC(rec, 5476, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			algoH_keisan_lc_ext = SBL_SEARCH_1_BY_LC(rec, 5477, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);

			HOKEN_IF(HOKEN_EXIST(algoH_keisan_lc));

			// Rebases into the 8000 series using integer division, which drops the last digit. For
			// example, 3421 gives 8000 + 2321 / 10 = 8232, and 3621 gives 8252.
			SET_NUM(ref lc_dencd, 8000 + (lc_dencd - 1100) / 10);
			SET_NUM(ref lc_kasanCd, R4SHA5NYU(lc_kasanCd * 0.7));      //点数*0.7

			HOKEN_ELSE_IF(HOKEN_EXIST(algoH_keisan_lc_ext) && (logic == 4386 || logic == 4387));
			// The same rebase into the 9000 series, reached only when 5476 did not match.
			SET_NUM(ref lc_dencd, 9000 + (lc_dencd - 1100) / 10);
			SET_NUM(ref lc_kasanCd, R4SHA5NYU(lc_kasanCd * 0.7));


			HOKEN_END_IF();

			// Extra points are added after the 70% cut, so they are not reduced. They are also
			// added only to a nonzero total, so they never turn zero into a charge.
			ADD(ref lc_kasanCd, lc_kasanCd == 0 ? 0 : lc_wariCd);      //あて点を加算
			HOKEN_END_IF();


			HOKEN_IF(!(lc_kasanCd == 0));
			//算定結果コードを加算します
			ADD(ref lc_dencd, 150000);
			// With 150000 added, stored codes look like 153421, or 158232 after the 8000-series
			// rebase.
			SET_HOKEN_KU_DENCD(rec, lc_dencd);
			SBL_SANTEI_CK(rec, 5, 0, 0, 0, 0, 1, logic, lc_kasanCd);
			HOKEN_ELSE();

			if (HokenDefined.Hoken7Mode)
			{
				HOKEN_IF(hoken[rec].HOKEN_GAI() == 0// 保健医療外当してない時
						&& (HO_FLAG() ? ((ISBLFunction)HokenDefined.SBLF).MI_SBL_GET_RONRI_KEKKA(PHALGO_STRUCT(), rec, logic) : 0) == 0// 今回の支給決定で不支給になった場合、エラーメッセージは出さない
						&& (byte)GET_NUM_hoken_mode(0) == 1);

				// An out-of-range SHOCHI_JIKAN gets halgo20_tmpstr3b. Any other cause of zero
				// points, including an unmatched care level, gets halgo20_tmpstr4.
				HOKEN_IF(lc_error == HokenDefined.ERR_JIKAN_RANGE_OVER);
				SET_NUM(ref lc_sHokenMsg, HokenDefined.halgo20_tmpstr3b);
				HOKEN_ELSE();
				SET_NUM(ref lc_sHokenMsg, HokenDefined.halgo20_tmpstr4);
				HOKEN_END_IF();

				OUT_WARNINGMSG(lc_sHokenMsg);
				HOKEN_END_IF();
			}
			SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
			HOKEN_END_IF();
		}

		#endregion
	}
}
