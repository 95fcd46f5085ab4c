/*
 * Computes the points and the record code for logic "0-4365", a procedure addition for home
 * nursing, on the current record. CalcHP_Core first uses the processing time to pick a base score
 * and a code. Two searches for related records can then multiply the score and add digits to the
 * code. A nonzero total is stored with its code; a zero total marks the record HO_MUKOU.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SailBoatLib;
using SBLBase;

namespace SBLogic {
	///訪問看護　処置加算
	[ClassInterface(ClassInterfaceType.None)]
	[Guid ("3f4e4692-7d20-44dc-918d-5781005bb480")]
	[AutomationProxy (false)]
	public class SBL4365HP : SBLBaseHP, ISBLogicHP {
		/// <summary>
		/// The logic number this class handles; GetLogicsHP turns it into numbers through
		/// ParseMyLogic.
		/// </summary>
		private string[] MyLogic = { "0-4365", };
		private string[] MyReadPast = { };
		private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;
		#region メンバ関数
		/// 両バージョンがサポートするロジック
		public override uint[] GetLogicsHP()	{ return ParseMyLogic(MyLogic); }
		/// 過去に参照した電算情報
		public override string[] ReadPast() { return MyReadPast; }

		public override void Init (object[] oVT) { base.Init (oVT); }
		public override long STARTDATE () { return base.STARTDATE(); }
		public override long ENDDATE () { return base.ENDDATE(); }
		public override short SBPhase () { return MySBPhase; }
		public override void CalcHP (int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf) {
			base.CalcHP (AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}
		#endregion


		/// <summary>
		/// 判定
		/// </summary>
		protected override void CalcHP_Core() {
			#region Local variables
			int kaji_enjyo_id = 0;
			int kaji_enjyo_ten = 0;
			int so_hosyo = 0;		// 要訪問看護体制強化加算
			int iyaku_3_by_lc = 0;			// 精神科訪問看護・指導の施設基準に係る届出を行った訪問看護ステーションからの訪問看護が行われた場合
			int kekka = 0;			// 計算点数
			int kasanID = 0;			// 記載用加算ID
			#endregion


      // kasanID is built up in layers: the time band sets the hundreds, the first factor adds 10
      // or 20, the second adds 1 to 3, and 110000 is added at the end.
      kasanID = 0;
      #region if
			// Under half an hour scores nothing, so the record ends in the HO_MUKOU branch below.
			HOKEN_IF(hoken[rec].SHOCHI_JIKAN() < 0.5);
			SET_NUM(ref kekka, 0);
			HOKEN_ELSE_IF(hoken[rec].SHOCHI_JIKAN() < 1);
      SET_NUM(ref kasanID, 2200);
      SET_NUM(ref kekka, HokenDefined.TEN_KAJI_ENJYO1());
			HOKEN_ELSE_IF(hoken[rec].SHOCHI_JIKAN() < 1.5);
      SET_NUM(ref kasanID, 2300);
      SET_NUM(ref kekka, HokenDefined.TEN_KAJI_ENJYO2());
			HOKEN_ELSE();
      // Counts half-hour steps past 1.5 hours, starting at 1; for 2.0 hours, (2.0-1.5)/0.5+1 = 2.
      SET_NUM(ref kaji_enjyo_id, (hoken[rec].SHOCHI_JIKAN()-1.5)/0.5+1);
      // Steps 1 to 5 give codes 2400 to 2800, so 2.0 hours gives 2500. From step 6 on, the code
      // stays at 2900, while the score keeps growing with each step.
      HOKEN_IF(kaji_enjyo_id <= 5);
      SET_NUM(ref kasanID, 2300+100*kaji_enjyo_id);
			HOKEN_ELSE();
      SET_NUM(ref kasanID, 2900);
			HOKEN_END_IF();
			// 1.5時間から0.5時間毎の場合はそれに加算
      SET_NUM(ref kekka, HokenDefined.TEN_KAJI_ENJYO2()+HokenDefined.TEN_KAJI_ENJYO_ADD()*kaji_enjyo_id);
			HOKEN_END_IF();
      #endregion

      #region if
      // Each search result is only tested for existence below; the order of those tests, not the
      // variable names, decides which factor applies.
      kaji_enjyo_ten = SBL_SEARCH_1_BY_LC(rec, 5434, 6);
      ///介護施設
      so_hosyo = SBL_SEARCH_1_BY_LC(rec, 5435, 6);
			///訪看対象患者
      iyaku_3_by_lc = SBL_SEARCH_1_BY_LC(rec, 5436, 6);
			///精神訪看
			#region if
			HOKEN_IF(HOKEN_EXIST(iyaku_3_by_lc));
			// Doubles the score and sets the tens digit to 2; without this record the tens digit
			// is 1.
			SET_NUM(ref kekka, R4SHA5NYU(kekka*2));
			ADD(ref kasanID, 20);
			HOKEN_ELSE();
			ADD(ref kasanID, 10);
			HOKEN_END_IF();
			#endregion

			//施設Ⅰ、施設Ⅱ、訪看対象患者、または訪看療を併算定の人の場合
			///特管 訪看療養費（Ⅱ）を算定している利用者のうち、特別な管理を必要とする利用者に対して特管（Ⅰ）を算定する人
			///特管 訪看療養費（Ⅱ）を算定している利用者のうち、特別な管理を必要とする利用者に対して特管（Ⅱ）を算定する人
			///IBLロジック「0-6123:訪問看護療養費(Ⅰ)」
			///IBLロジック「0-6191:訪問看護療養費(Ⅱ)」
			#region if
			HOKEN_IF(HOKEN_EXIST(so_hosyo));
			// The 5435 result is tested before the 5434 one, so when both exist only ×1.5 applies.
			// For the 2.0-hour case the code becomes 2500+20+3 = 2523.
			SET_NUM(ref kekka, R4SHA5NYU(kekka*1.5));
			ADD(ref kasanID, 3);
			HOKEN_ELSE_IF(HOKEN_EXIST(kaji_enjyo_ten));
			SET_NUM(ref kekka, R4SHA5NYU(kekka*1.25));
			ADD(ref kasanID, 2);
			HOKEN_ELSE();
			ADD(ref kasanID, 1);
			HOKEN_END_IF();
			#endregion

			// A zero score, whether from a short time or a zero TEN value, skips the code and
			// marks the record HO_MUKOU instead.
			HOKEN_IF (((kekka) != (0)));
			// 2523 becomes 112523 before it is written to the record.
			ADD(ref kasanID, 110000);
			SET_HOKEN_KU_DENCD (rec, kasanID);
			SBL_SANTEI_CK (rec, 5, 0, 0, 0, 0, 1, logic, kekka);
			HOKEN_ELSE();
			SBL_JYOUTAI_KETUSTEI (rec, logic, HokenDefined.HO_MUKOU);
			HOKEN_END_IF ();
			#endregion
		}
	}
}
