/*
 * Computes the points and the record code for logic "0-4375", a special-management addition for
 * home nursing. The calculation date decides between fixed scores by processing time and the
 * record's own master score. Two searches for related records may then scale the score. A nonzero
 * result is stored with its code, while zero marks the record HO_MUKOU.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SailBoatLib;
using SBLBase;

namespace SBLogic {
	///訪問看護　特別管理加算
	[ClassInterface(ClassInterfaceType.None)]
	[Guid ("29f5fb43-16d0-4ee1-9127-450e2c70e84d")]
	[AutomationProxy (false)]
	public class SBL4375HP : SBLBaseHP, ISBLogicHP {
		private string[] MyLogic = { "0-4375", };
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
			int kekka = 0;			// 計算点数
			int kasanID = 0;			// 記載用加算ID
			int so_hosyo_1_by_lc = 0;			//  看護体制強化加算_IBLロジック
			int so_hosyo_2_by_lc = 0;			//  看護体制強化加算_IBLロジック
			#endregion

			kasanID = 0;
      // Base code 1100. The time band may add 100, then 30 and a final 1 to 3 follow, and 130000
      // is added last.
      SET_NUM(ref kasanID, 1100);
      
      #region if
      // Inside the date range the fixed scores apply; outside it the master score is used and the
      // code stays at 1100 before the later additions.
      HOKEN_IF (CHECK_KEISAN_HANNI (GET_KEISAN_DATE (),HokenDefined.H1804_START_DATE, HokenDefined.KEISAN_END_DATE));//訪問看護特別管理加算(Ⅰ)がH18.4.1から変更
      HOKEN_IF (hoken[rec].SHOCHI_JIKAN () < 0.5);
      SET_NUM(ref kekka, 425);
      HOKEN_ELSE ();
      // Half an hour or more gives 830 and code 1200; less gives 425 and keeps 1100.
      SET_NUM(ref kekka, 830);
      ADD(ref kasanID, 100);
      HOKEN_END_IF();
      HOKEN_ELSE ();
      SET_NUM(ref kekka, hoken[rec].MASTER_TEN());
      HOKEN_END_IF ();
      #endregion

      //施設Ⅰ、施設Ⅱ、訪看対象患者、訪看療を併算定の人の場合
      ///特管 訪看療養費（Ⅱ）を算定している利用者のうち、特別な管理を必要とする利用者に対して特管（Ⅰ）を算定する人
      ///特管 訪看療養費（Ⅱ）を算定している利用者のうち、特別な管理を必要とする利用者に対して特管（Ⅱ）を算定する人
      ///IBLロジック「0-6123:訪問看護療養費(Ⅰ)」
      ///IBLロジック「0-6191:訪問看護療養費(Ⅱ)」
      so_hosyo_1_by_lc = SBL_SEARCH_1_BY_LC (rec, 5440, 6);
      so_hosyo_2_by_lc = SBL_SEARCH_1_BY_LC (rec, 5441, 6);
      ADD(ref kasanID, 30);
      #region if
      // The 5441 result is checked first, so when both records exist only ×1.5 applies. For
      // example, 830 becomes R4SHA5NYU(1245) and the code becomes 1200+30+3 = 1233.
      HOKEN_IF (HOKEN_EXIST(so_hosyo_2_by_lc));
      SET_NUM (ref kekka, R4SHA5NYU (kekka*1.5));
      ADD(ref kasanID, 3);
      HOKEN_ELSE_IF (HOKEN_EXIST(so_hosyo_1_by_lc));
      SET_NUM (ref kekka, R4SHA5NYU (kekka*1.25));
      ADD(ref kasanID, 2);
      HOKEN_ELSE ();
      ADD(ref kasanID, 1);
      HOKEN_END_IF ();
      #endregion

      HOKEN_IF (((kekka) != (0)));
      // 1233 becomes 131233 before it is written to the record.
      ADD (ref kasanID, 130000);
      SET_HOKEN_KU_DENCD (rec, kasanID);
      SBL_SANTEI_CK (rec, 5, 0, 0, 0, 0, 1, logic, kekka);
      HOKEN_ELSE ();
      // Reached on a zero score, for example a master score of 0 outside the date range.
      SBL_JYOUTAI_KETUSTEI (rec, logic, HokenDefined.HO_MUKOU);
      HOKEN_END_IF ();
		}
	}
}
