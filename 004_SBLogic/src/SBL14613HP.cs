/*
 * Computes the result code and points for logic 14613 from the record's care level. Each level
 * fixes a base code and base points. A 6200 match then takes the points to 97%, and a 5608 or 5609
 * match takes them to 70% and shifts the code. Nonzero points are recorded through SBL_SANTEI_CK.
 * Otherwise the record is marked HO_MUKOU, and in Hoken7Mode a warning may be printed for an
 * unmatched care level.
 */
using System;

using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;
namespace SBLogic
{
	[Guid("6093E955-0701-4c7b-B153-672625CC8059"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
	public class SBL14613HP : SBLBaseHP, ISBLogicHP
	{
		private String[] MyLogic = { "0-14613" };
		private String[] MyReadPast = { };
		private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;
		//////////////////////////////////////////////////////
		// The explanation of the following property is from the offical  
		// guideline.
		// [このロジックを使用することができる介護給付費算定に係る体制等の種類]  //CL1
		// 0:初期加算（介護予防）  //CL2
		#region original code
		public SBL14613HP()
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

			int lc_kasanCd = 0;
			int algoH_keisan_lc, algoG_keisan_lc, algoH_keisan_lc_ext;
			String lc_sHokenMsg = null;

			// Stays 0 unless the care level matches none of YOUKAIGO_1 to YOUKAIGO_5, and only
			// that case prints halgo20_tmpstr4 below.
			int lc_error = 0;
			// 要介護認定区分取得
			lc_nsei_kbn = GET_YOUKAIGO_KUBUN(rec);

			lc_dencd = 0;
			//欄「介護給付費−初期加算初期」にat+1を加算
			HOKEN_IF(lc_nsei_kbn == HokenDefined.YOUKAIGO_1);
			SET_NUM(ref lc_dencd, 1111);
			SET_NUM(ref lc_kasanCd, 831);
			HOKEN_ELSE_IF(lc_nsei_kbn == HokenDefined.YOUKAIGO_2);
			SET_NUM(ref lc_dencd, 1121);
			SET_NUM(ref lc_kasanCd, 848);
			HOKEN_ELSE_IF(lc_nsei_kbn == HokenDefined.YOUKAIGO_3);
			SET_NUM(ref lc_dencd, 1131);
			SET_NUM(ref lc_kasanCd, 865);
			HOKEN_ELSE_IF(lc_nsei_kbn == HokenDefined.YOUKAIGO_4);
			SET_NUM(ref lc_dencd, 1141);
			SET_NUM(ref lc_kasanCd, 882);
			HOKEN_ELSE_IF(lc_nsei_kbn == HokenDefined.YOUKAIGO_5);
			SET_NUM(ref lc_dencd, 1151);
			SET_NUM(ref lc_kasanCd, 900);
			HOKEN_ELSE();
			SET_NUM(ref lc_error, HokenDefined.ERR_YOUKAIGO_KUBUN_MASHI);
			HOKEN_END_IF();

			algoH_keisan_lc = SBL_SEARCH_1_BY_LC(rec, 6200, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);

			//治療等目的でない新規入所者に算定する
			HOKEN_IF(HOKEN_EXIST(algoH_keisan_lc));
			// The sum is evaluated before SET_NUM runs, so it builds on whatever code the level
			// branch set, e.g. 1121 becomes 1123.
			SET_NUM(ref lc_dencd, lc_dencd + 2);
			// Points go to 97% before R4SHA5NYU, e.g. 848 * 0.97 = 822.56.
			SET_NUM(ref lc_kasanCd, R4SHA5NYU(lc_kasanCd * 0.97));  //点数*0.97
			HOKEN_END_IF();

			//老Ｈ/Ｓ/Ｃ＠（算定期間以内） or 看E/Ｋ/Ｌ＠（算定期間以内）
			algoG_keisan_lc = SBL_SEARCH_1_BY_LC(rec, 5608, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			algoH_keisan_lc_ext = SBL_SEARCH_1_BY_LC(rec, 5609, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);

			// 5608 takes precedence over 5609. The two differ only in code offset, 6890 against
			// 7890, and both apply 0.7 after any 0.97 step. For example, YOUKAIGO_3 with 6200 and
			// 5608 gives 1131 + 2 + 6890 = 8023.
			HOKEN_IF(HOKEN_EXIST(algoG_keisan_lc));
			SET_NUM(ref lc_dencd, lc_dencd + 6890);
			SET_NUM(ref lc_kasanCd, R4SHA5NYU(lc_kasanCd * 0.7));  //点数*0.7
			HOKEN_ELSE_IF(HOKEN_EXIST(algoH_keisan_lc_ext));
			SET_NUM(ref lc_dencd, lc_dencd + 7890);
			SET_NUM(ref lc_kasanCd, R4SHA5NYU(lc_kasanCd * 0.7));  //点数*0.7
			HOKEN_END_IF();

			HOKEN_IF(!(lc_kasanCd == 0));
			//介護（単位数 初期加算）の算定結果コードを付加
			ADD(ref lc_dencd, 320000);

			// After the 320000 above, the example code 8023 is stored as 328023.
			SET_HOKEN_KU_DENCD(rec, lc_dencd);
			SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, lc_kasanCd);
			HOKEN_ELSE();
			// This is a plain C# if, so the warning steps exist only in Hoken7Mode. The HO_MUKOU
			// marking after it happens in either mode.
			if (HokenDefined.Hoken7Mode)
			{
				// A warning is printed only when all three hold: HOKEN_GAI is 0,
				// MI_SBL_GET_RONRI_KEKKA gives 0 whenever HO_FLAG is set, and hoken mode is 1.
				HOKEN_IF(hoken[rec].HOKEN_GAI() == 0// 保健医療外当してない時
						&& (HO_FLAG() ? ((ISBLFunction)HokenDefined.SBLF).MI_SBL_GET_RONRI_KEKKA(PHALGO_STRUCT(), rec, logic) : 0) == 0// 今回の支給決定で不支給になった場合、エラーメッセージは出さない
						&& (byte)GET_NUM_hoken_mode(0) == 1);

				HOKEN_IF(lc_error == HokenDefined.ERR_YOUKAIGO_KUBUN_MASHI);
				SET_NUM(ref lc_sHokenMsg, HokenDefined.halgo20_tmpstr4);
				OUT_WARNINGMSG(lc_sHokenMsg);
				HOKEN_END_IF();
				HOKEN_END_IF();
			}
			SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
			HOKEN_END_IF();
		}

		#endregion
	}
}
