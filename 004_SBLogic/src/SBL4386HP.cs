/*
 * Computes the points and the record code for logic "0-4386", home nursing for people needing
 * support or with severe dementia. A first branch picks a score and code from the processing-time
 * band and the care level, and notes an error number when either has no match. From the H15 start
 * date on, a paired care-service record can add points, and two more searches can rescale the
 * score and recode the result. A nonzero score is stored with its code. Otherwise a warning chosen
 * by the error number may be shown, and the record is marked HO_MUKOU.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SailBoatLib;
using SBLBase;

namespace SBLogic {
  /// 要支援者・重度認知症疾患療養体制加算（訪問看護）
  [ClassInterface(ClassInterfaceType.None)]
  [Guid ("e539c0fe-9446-450e-8bbb-43d6f088dd2b")]
  [AutomationProxy (false)]
  public class SBL4386HP : SBLBaseHP, ISBLogicHP {
    private string[] MyLogic = { "0-4386", };
    private string[] MyReadPast = { };
    private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;

    #region メンバ関数
    /// 両バージョンがサポートするロジック
    public override uint[] GetLogicsHP ()   { return ParseMyLogic(MyLogic); }
    /// 過去に参照した電算情報
    public override string[] ReadPast () { return MyReadPast; }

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
    protected override void CalcHP_Core () {
      #region Local variables
      int kaigoten = 0;
      int kasanten = 0;
      int youkaigo = 0;
      int kasanID = 0;
      int kekka = 0;
      int so_hosyo = 0;
      // Stays 0 when a band and a care level match; otherwise it records which of the two failed,
      // and it is used only to choose the warning text.
      int err_no = 0;
      int iyaku_1_by_lc = 0;
      string m = null;
      #endregion


      // Read once and compared in every band; levels 1 and 2 share a score, and so do levels 3 to
      // 5.
      youkaigo = GET_YOUKAIGO_KUBUN (rec);
      kasanID = 0;
      #region if
      // The bands are half-open: [2,3), [3,4), [4,6) and [6,8); under 2 hours or 8 hours and over
      // falls to the range error. The hundreds digit of the code is the band (1 to 4) and the tens
      // digit the care group (1 to 3); for example, 3.5 hours at care level 4 gives 1231.
      HOKEN_IF (hoken[ rec ].SHOCHI_JIKAN () >= 2 && hoken[ rec ].SHOCHI_JIKAN () < 3);
      HOKEN_IF (youkaigo == HokenDefined.YOUKAIGO_SHIEN); // 要支援 1 or 2
      /// 要介護度が「要支援１」又は「要支援２」の場合
      SET_NUM (ref kasanID, 1111);
      // kekka takes the result of KAIGO_TEN given two scores for the same case.
      SET_NUM (ref kekka, KAIGO_TEN (232, 200));
      HOKEN_ELSE_IF (youkaigo == HokenDefined.YOUKAIGO_1 || youkaigo == HokenDefined.YOUKAIGO_2); // 要介護 1 or 2
      /// 要介護度が「要介護１」又は「要介護２」の場合
      SET_NUM (ref kasanID, 1121);
      SET_NUM (ref kekka, KAIGO_TEN (268, 248));
      HOKEN_ELSE_IF (youkaigo == HokenDefined.YOUKAIGO_3 || youkaigo == HokenDefined.YOUKAIGO_4 || youkaigo == HokenDefined.YOUKAIGO_5); // 要介護 3, 4 or 5
      /// 要介護度が「要介護３」，「要介護４」または「要介護５」の場合
      SET_NUM (ref kasanID, 1131);
      SET_NUM (ref kekka, KAIGO_TEN (360, 352));
      HOKEN_ELSE ();
      // A care level outside the listed ones leaves kekka at 0, so the record ends in the HO_MUKOU
      // branch with the care-level warning.
      SET_NUM (ref err_no, HokenDefined.ERR_YOUKAIGO_KUBUN_MASHI);
      HOKEN_END_IF ();
      HOKEN_ELSE_IF (hoken[ rec ].SHOCHI_JIKAN () >= 3 && hoken[ rec ].SHOCHI_JIKAN () < 4);
      HOKEN_IF (youkaigo == HokenDefined.YOUKAIGO_SHIEN); // 要支援 1 or 2
      /// 要介護度が「要支援１」又は「要支援２」の場合
      SET_NUM (ref kasanID, 1211);
      SET_NUM (ref kekka, KAIGO_TEN (332, 286));
      HOKEN_ELSE_IF (youkaigo == HokenDefined.YOUKAIGO_1 || youkaigo == HokenDefined.YOUKAIGO_2); // 要介護 1 or 2
      /// 要介護度が「要介護１」又は「要介護２」の場合
      SET_NUM (ref kasanID, 1221);
      SET_NUM (ref kekka, KAIGO_TEN (383, 354));
      HOKEN_ELSE_IF (youkaigo == HokenDefined.YOUKAIGO_3 || youkaigo == HokenDefined.YOUKAIGO_4 || youkaigo == HokenDefined.YOUKAIGO_5); // 要介護 3, 4 or 5
      /// 要介護度が「要介護３」，「要介護４」または「要介護５」の場合
      SET_NUM (ref kasanID, 1231);
      SET_NUM (ref kekka, KAIGO_TEN (514, 503));
      HOKEN_ELSE ();
      SET_NUM (ref err_no, HokenDefined.ERR_YOUKAIGO_KUBUN_MASHI);
      HOKEN_END_IF ();
      HOKEN_ELSE_IF (hoken[ rec ].SHOCHI_JIKAN () >= 4 && hoken[ rec ].SHOCHI_JIKAN () < 6);
      HOKEN_IF (youkaigo == HokenDefined.YOUKAIGO_SHIEN); // 要支援 1 or 2
      /// 要介護度が「要支援１」又は「要支援２」の場合
      SET_NUM (ref kasanID, 1311);
      SET_NUM (ref kekka, KAIGO_TEN (474, 408));
      HOKEN_ELSE_IF (youkaigo == HokenDefined.YOUKAIGO_1 || youkaigo == HokenDefined.YOUKAIGO_2); // 要介護 1 or 2
      /// 要介護度が「要介護１」又は「要介護２」の場合
      SET_NUM (ref kasanID, 1321);
      SET_NUM (ref kekka, KAIGO_TEN (547, 506));
      HOKEN_ELSE_IF (youkaigo == HokenDefined.YOUKAIGO_3 || youkaigo == HokenDefined.YOUKAIGO_4 || youkaigo == HokenDefined.YOUKAIGO_5); // 要介護 3, 4 or 5
      /// 要介護度が「要介護３」，「要介護４」または「要介護５」の場合
      SET_NUM (ref kasanID, 1331);
      SET_NUM (ref kekka, KAIGO_TEN (734, 718));
      HOKEN_ELSE ();
      SET_NUM (ref err_no, HokenDefined.ERR_YOUKAIGO_KUBUN_MASHI);
      HOKEN_END_IF ();
      HOKEN_ELSE_IF (hoken[ rec ].SHOCHI_JIKAN () >= 6 && hoken[ rec ].SHOCHI_JIKAN () < 8);
      HOKEN_IF (youkaigo == HokenDefined.YOUKAIGO_SHIEN); // 要支援 1 or 2
      /// 要介護度が「要支援１」又は「要支援２」の場合
      SET_NUM (ref kasanID, 1411);
      SET_NUM (ref kekka, KAIGO_TEN (664, 572));
      HOKEN_ELSE_IF (youkaigo == HokenDefined.YOUKAIGO_1 || youkaigo == HokenDefined.YOUKAIGO_2); // 要介護 1 or 2
      /// 要介護度が「要介護１」又は「要介護２」の場合
      SET_NUM (ref kasanID, 1421);
      SET_NUM (ref kekka, KAIGO_TEN (766, 709));
      HOKEN_ELSE_IF (youkaigo == HokenDefined.YOUKAIGO_3 || youkaigo == HokenDefined.YOUKAIGO_4 || youkaigo == HokenDefined.YOUKAIGO_5); // 要介護 3, 4 or 5
      /// 要介護度が「要介護３」，「要介護４」または「要介護５」の場合
      SET_NUM (ref kasanID, 1431);
      SET_NUM (ref kekka, KAIGO_TEN (1028, 1006));
      HOKEN_ELSE ();
      SET_NUM (ref err_no, HokenDefined.ERR_YOUKAIGO_KUBUN_MASHI);
      HOKEN_END_IF ();
      HOKEN_ELSE ();
      SET_NUM (ref err_no, HokenDefined.ERR_JIKAN_RANGE_OVER);
      HOKEN_END_IF ();
      #endregion

      // Everything up to the matching HOKEN_END_IF at the end of this region applies only from the
      // H15 start date on.
      HOKEN_IF (CHECK_KEISAN_HANNI (GET_KEISAN_DATE (),HokenDefined.H15_START_DATE, HokenDefined.KEISAN_END_DATE));

      // The search result is used as an index into hoken, so the paired record's time can be added
      // to this record's time.
      kaigoten = SBL_SEARCH_1_BY_LC (rec, 5475, 5);
      #region if
      // Only the 6 to 8 hour band qualifies. For example, 7 hours here plus 2 on the paired record
      // makes 9, which adds 200 to the code and 100 points; 1.5 hours on the paired record makes
      // 8.5, which adds 100 and 50 points.
      HOKEN_IF (HOKEN_EXIST (kaigoten) &&
                hoken[ rec ].SHOCHI_JIKAN () >= 6 && hoken[ rec ].SHOCHI_JIKAN () < 8);
      HOKEN_IF (hoken[ rec ].SHOCHI_JIKAN () + hoken[ kaigoten ].SHOCHI_JIKAN () >= 9); // 看護 + 介護 が 9 時間以上の場合
      /// 訪看と介護サービスの提供が９時間以上の場合
      ADD (ref kasanID, 200);
      SET_NUM (ref kasanten, 100);
      HOKEN_ELSE_IF (hoken[ rec ].SHOCHI_JIKAN () + hoken[ kaigoten ].SHOCHI_JIKAN () >= 8); // 									看護 + 介護 が 8 時間以上の場合
      /// 訪看と介護サービスの提供が８時間以上の場合
      ADD (ref kasanID, 100);
      SET_NUM (ref kasanten, 50);
      HOKEN_END_IF ();
      HOKEN_END_IF ();
      #endregion

      so_hosyo = SBL_SEARCH_1_BY_LC (rec, 5476, 5);
      iyaku_1_by_lc = SBL_SEARCH_1_BY_LC (rec, 5477, 5);
      #region if
      HOKEN_IF (HOKEN_EXIST (so_hosyo)); //		要訪問看護体制強化加算
      // Replaces the code by integer arithmetic, dropping its last digit: 1631 becomes
      // (1631-1100)/10+8000 = 8053. The score is scaled by 0.7 through R4SHA5NYU.
      SET_NUM (ref kasanID, (kasanID - 1100) / 10 + 8000);
      SET_NUM (ref kekka, R4SHA5NYU (kekka * 0.7));
      // Tested only when the 5476 record is absent, and only for logic 4386 or 4387; the code is
      // rebuilt the same way, but from 9000.
      HOKEN_ELSE_IF (HOKEN_EXIST (iyaku_1_by_lc) && (logic == 4386 || logic == 4387)); //		機能訪看体制強化加算Ⅰ
      /// 訪問看護ステーションが「機能強化型訪問看護管理療養費における施設基準①」を満たす場合
      SET_NUM (ref kasanID, (kasanID - 1100) / 10 + 9000);
      SET_NUM (ref kekka, R4SHA5NYU (kekka * 0.7));
      HOKEN_END_IF();

      // The extra 50 or 100 points are added after the 0.7 scaling, so they are never reduced by
      // it.
      ADD (ref kekka, kasanten);
      HOKEN_END_IF();
      #endregion


      HOKEN_IF (((kekka) != (0)));
      // 8053 becomes 158053 before it is written to the record.
      ADD (ref kasanID, 150000);
      SET_HOKEN_KU_DENCD (rec, kasanID);
      SBL_SANTEI_CK (rec, 5, 0, 0, 0, 0, 1, logic, kekka);
      HOKEN_ELSE ();

      /// 時間が合致しない場合には、エラーメッセージを表示して、未処理とする
      #region if
      if (HokenDefined.Hoken7Mode)
      { 
        // A warning is allowed only when HOKEN_GAI is 0, MI_SBL_GET_RONRI_KEKKA gives 0 (it is not
        // called, and 0 is used, when HO_FLAG is false), and mode 0 reads 1.
        bool ckw = hoken[ rec ].HOKEN_GAI () == 0 &&
                   (HO_FLAG () ? HokenDefined.SBLF.MI_SBL_GET_RONRI_KEKKA (PHALGO_STRUCT (), rec, logic) : 0) == 0 &&
                   (byte)GET_NUM_hoken_mode (0)== 1;					 // 保険チェック機能_警告メッセージ表示区分
        HOKEN_IF (ckw);
        // A time outside the bands gets one message; every other zero score, including an
        // unmatched care level, gets the other.
        HOKEN_IF (err_no == HokenDefined.ERR_JIKAN_RANGE_OVER);
        SET_NUM (ref m, HokenDefined.halgo20_tmpstr3b);
        HOKEN_ELSE ();
        SET_NUM (ref m, HokenDefined.halgo20_tmpstr4);
        HOKEN_END_IF ();
        OUT_WARNINGMSG (m);
        HOKEN_END_IF ();
      }
      #endregion
      // Marks the zero-score record HO_MUKOU whether or not a warning was shown.
      SBL_JYOUTAI_KETUSTEI (rec, logic, HokenDefined.HO_MUKOU);
      HOKEN_END_IF ();
    }
  }
}
