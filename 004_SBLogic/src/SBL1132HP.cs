/*
 * Computes the drip-infusion score for the current record. CalcHP_Core reads this logic's earlier
 * result and sets an under-6 volume threshold from the calculation date. It then compares that
 * threshold with the one-day injection amount for logic 1132. Each outcome is split by insurance
 * check (MI_SBL_HAS_HOKENSHURUI with argument 4, or SEIHO_AGE70OVER) and by outpatient versus
 * inpatient. Each path ends in SBL_SANTEI or SBL_SANTEI_CK with points from GETTEN, or marks the
 * record HO_MUKOU. The braces after each HOKEN_IF/HOKEN_ELSE call are plain C# blocks that always
 * run, so the HOKEN calls must stay paired in this order; only HO_FLAG() guards skip work here.
 */
using System;
using SailBoatLib;
using SBLBase;

namespace SBLogic {
  /// <summary>
  ///【該当処理】注射(HP)_点滴注射(１１３２) 
  /// </summary>
  [System.Runtime.InteropServices.GuidAttribute("0f8119c4-dcef-4e04-af94-4d940d721f39")]
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
  [System.Runtime.InteropServices.AutomationProxy(false)]
  public class SBL1132HP : SBLBaseHP, ISBLogicHP {
    // 論理番号の定義
    private String[] MyLogic = { "0-1132" };

    // 過去の当月記録の弾き情報
    private String[] MyReadPast = {"1132,日,0,1,1132,0,0,0,1"};

    // レセプト用の制御情報
    private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

    /// <summary>
    /// 【機能】
    /// - コンストラクタ
    /// </summary>
    public SBL1132HP() {
    }

    /// <summary>
    /// 【機能】
    /// - 論理番号の取得
    /// </summary>
    /// <remarks>
    /// - 【記載個所】［論理定義］
    /// </remarks>
    /// <returns>対象とする論理番号が格納された配列</returns>
    public override uint[] GetLogicsHP() {
      // The logic numbers are parsed from MyLogic, which holds a single entry.
      return ParseMyLogic(this.MyLogic);
    }

    /// <summary>
    /// 【機能】
    /// - 過去の当月記録の弾き情報の定義
    /// </summary>
    /// <remarks>
    /// - 【記載個所】［特殊弾き記録定義］
    /// </remarks>
    /// <returns>特殊弾き記録</returns>
    public override string[] ReadPast() {
      // Returns the field itself rather than a copy, so writing into the returned array changes
      // what later calls return.
      return this.MyReadPast;
    }

    /// <summary>
    /// 【機能】
    /// - 初期化
    /// </summary>
    /// <param name="oVT">共通変数テーブル</param>
    public override void Init(object[] oVT) {
      base.Init(oVT);
    }

    /// <summary>
    /// 【機能】
    /// - コンビネーション処理利用開始日取得
    /// </summary>
    /// <returns>開始日</returns>
    public override long STARTDATE() {
      return base.STARTDATE();
    }

    /// <summary>
    /// 【機能】
    /// - コンビネーション処理利用終了日取得
    /// </summary>
    /// <returns>終了日</returns>
    public override long ENDDATE() {
      return base.ENDDATE();
    }

    /// <summary>
    /// 【機能】
    /// - 算定フェーズの取得
    /// </summary>
    /// <remarks>
    /// 【関連する論理】
    /// - 他の論理で使用する場合に値を変更する
    /// </remarks>
    /// <returns>処理フェーズ</returns>
    public override short SBPhase() {
      // MySBPhase is never reassigned in this class, so this always returns SBPHASE_DEFAULT.
      return this.MySBPhase;
    }

    /// <summary>
    /// 【機能】
    /// - 初期化とインタフェース
    /// </summary>
    /// <param name="AlgoHandle">演算ハンドル</param>
    /// <param name="AlgoRec">検査の記録番号</param>
    /// <param name="Algologic">検査の論理</param>
    /// <param name="Algo_Hoken_if_buf">検査の保険に入った分岐実行回数</param>
    public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf) {
      base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
    }

    /// <summary>
    /// 【機能】
    /// - 点数算定処理
    /// </summary>
    protected override void CalcHP_Core() {

      // The three period parts stay 0 unless MI_SBL_GET_NYUIN_PERIOD fills them in the inpatient
      // branch further down.
      int nyuin_kikan3 = 0; // 入院期間(第3項目)
      int p_ronri = 0; // 当該論理の算定結果
      int nyuin_kikan1 = 0; // 入院期間(第1項目)
      int nyuin_kikan2 = 0; // 入院期間(第2項目)
      float kono_rec_ten = 0f; // 6歳未満の基準注射量
      float fdTekisei = 0f; // 1日の注射量

      // The logic result is fetched only while HO_FLAG() is true. Otherwise p_ronri is 0, so the
      // HO_HYOUKA bit tests below see the bit clear.
      this.SET_NUM(ref p_ronri, HO_FLAG() ? ((ISBLFunction)HokenDefined.SBLF).MI_SBL_GET_RONRI_KEKKA(PHALGO_STRUCT(), rec, logic) : 0);
      // The under-6 threshold defaults to 200 and becomes 100 when the calculation date falls
      // between H12_START_DATE and KEISAN_END_DATE.
      this.SET_NUM(ref kono_rec_ten, 200d);

      HOKEN_IF(this.CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), (int)HokenDefined.H12_START_DATE, (int)HokenDefined.KEISAN_END_DATE));
      {
        this.SET_NUM(ref kono_rec_ten, 100d);
      }
      HOKEN_END_IF(); // 終り

      // There is one GETTEN selector per scoring branch. They hold 1 to 7 before H2804_START_DATE.
      int iShoshinYu = 1, iShoshinMidLow = 2, iShoshinGai = 3, iNyuNyu = 4, iNyuYu = 5, iNyuIch = 6, iNyuGai = 7;

      // This is a plain C# if, not a HOKEN_IF. From H2804_START_DATE on, every selector is 0, so
      // all branches pass the same value to GETTEN.
      if (this.CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), (int)HokenDefined.H2804_START_DATE, (int)HokenDefined.KEISAN_END_DATE)) // H28.4.1以降
      {
        iShoshinYu = 0;
        iShoshinMidLow = 0;
        iShoshinGai = 0;
        iNyuNyu = 0;
        iNyuYu = 0;
        iNyuIch = 0;
        iNyuGai = 0;
      }

      uint[] iLogic = { 1132, 0 };
      // fdTekisei is the one-day injection amount summed for logic 1132, cast to float for the
      // threshold comparison.
      fdTekisei = (float)this.SUM_CHUSHA_YAKU_CC_IN_1DAY(iLogic);
      // The threshold is kono_rec_ten under age 6 and 500 otherwise, and this branch runs when the
      // threshold exceeds the day's amount. Example: age 4 with an H12-range date gives 100, so an
      // amount of 80 enters and 100 does not. Age 40 with 600 gives 500 > 600, which is false, so
      // it goes to HOKEN_ELSE.
      HOKEN_IF((float)((int)this.hoken[rec].NENREI() < 6 ? kono_rec_ten : 500) > fdTekisei); {   // 1日の注射量が基準量未満

        // When this insurance check passes, only outpatients are scored, with TEN_CHU_JOU_ROU.
        // Inpatients get HO_MUKOU.
        HOKEN_IF(((ISBLFunction)HokenDefined.SBLF).MI_SBL_HAS_HOKENSHURUI(PHALGO_STRUCT(), 4) || this.SEIHO_AGE70OVER(rec));
        {
          HOKEN_IF(this.hoken[rec].IS_GAIRAI());
          {
            this.SBL_SANTEI(rec, rec, this.logic, (int)this.GETTEN((int)rec, 1132, 49, 1, iShoshinYu, (int)HokenDefined.TEN_CHU_JOU_ROU()), 1);
          }
          HOKEN_ELSE();
          {
            this.SBL_JYOUTAI_KETUSTEI(rec, this.logic, HokenDefined.HO_MUKOU);  //無効状態設定
          }
          HOKEN_END_IF();
        }
        HOKEN_ELSE();
        {
          HOKEN_IF(this.hoken[rec].IS_GAIRAI()); // 外来
          {
            this.SBL_SANTEI(rec, rec, this.logic, (int)this.GETTEN((int)rec, 1132, 49, 1, iShoshinMidLow, (int)HokenDefined.TEN_CHU_JOU()), 1);

            // Under-6 outpatients also get a KASAN_STR line whose points come from GETTEN_CODE
            // with the iShoshinYu selector.
            HOKEN_IF(this.hoken[rec].NENREI() < 6); // 6歳未満
            {
              // 加算
              this.KASAN_STR(HokenDefined.CM_KASAN, HokenDefined.CM_CHU_JOU_YOU, HokenDefined.halgo6_tmpstr0, (double)this.GETTEN_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_CHU_JOU_YOU, (int)iShoshinYu, (int)HokenDefined.TEN_CHU_JOU_YOU()));
              // HOKEN_ENDをまたぐので再読み込み
              if (HO_FLAG()) rec = REC();
            }
            HOKEN_END_IF();
          } 
          HOKEN_ELSE(); {
            this.SBL_JYOUTAI_KETUSTEI(rec, this.logic, HokenDefined.HO_MUKOU);  //無効状態設定
          }
          HOKEN_END_IF();
        }
        HOKEN_END_IF();
      }
      HOKEN_ELSE(); {

        HOKEN_IF(((ISBLFunction)HokenDefined.SBLF).MI_SBL_HAS_HOKENSHURUI(PHALGO_STRUCT(), 4) || this.SEIHO_AGE70OVER(rec));
        {
          HOKEN_IF(this.hoken[rec].IS_GAIRAI()); // 外来
          {
            // The warning fires when p_ronri lacks the HO_HYOUKA bit. SBL_SANTEI_CK after
            // HOKEN_END_IF is reached in both cases.
            HOKEN_IF((p_ronri & HokenDefined.HO_HYOUKA) == 0);
            {
              this.OUT_WARNINGMSG(HokenDefined.halgo6_tmpstr3);
            }
            HOKEN_END_IF();
            this.SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, this.logic, (int)this.GETTEN((int)rec, 1132, 49, 1, iShoshinGai, (int)HokenDefined.TEN_CHU_TEN_GAI_ROU()));
          }
          HOKEN_ELSE();
          {
            bool isRoubyo =
              HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(rec, (uint)6009, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0))
              || ((HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(rec, (uint)7007, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0))
                   || HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(rec, (uint)7008, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
                  && this.CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), (int)HokenDefined.H12_START_DATE, (int)HokenDefined.KEISAN_END_DATE))
              || (HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(rec, (uint)7012, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0))
                  && this.CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, (int)HokenDefined.H12_START_DATE));

            // isRoubyo uses ordinary || and &&, so the searches short-circuit and a hit on logic
            // 6009 skips the rest. Logic 7007 or 7008 counts only for dates from H12_START_DATE to
            // KEISAN_END_DATE. Logic 7012 counts only for dates from 0 to H12_START_DATE.
            HOKEN_IF(isRoubyo);
            {
              this.SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, this.logic, (int)this.GETTEN((int)rec, 1132, 49, 1, iNyuNyu, (int)HokenDefined.TEN_CHU_TEN_NYU_ROUBYO()));
            }
            HOKEN_ELSE();
            {
              // The period is read only while HO_FLAG() is true; otherwise all three parts remain
              // 0.
              if (HO_FLAG()) ((ISBLFunction)HokenDefined.SBLF).MI_SBL_GET_NYUIN_PERIOD(PHALGO_STRUCT(), rec, out nyuin_kikan1, out nyuin_kikan2, out nyuin_kikan3);

              // This combines the parts as kikan1 × 100 + kikan2. Example: 12 and 1 give 1201,
              // which picks TEN_CHU_TEN_NYU_ROU2. 11 and 30 give 1130, which picks
              // TEN_CHU_TEN_NYU_ROU1, as do unread zeros.
              HOKEN_IF(nyuin_kikan1 * 100 + nyuin_kikan2 >= 1201);
              {
                this.SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, this.logic, (int)this.GETTEN((int)rec, 1132, 49, 1, iNyuYu, (int)HokenDefined.TEN_CHU_TEN_NYU_ROU2()));
              }
              HOKEN_ELSE();
              {
                this.SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, this.logic, (int)this.GETTEN((int)rec, 1132, 49, 1, iNyuIch, (int)HokenDefined.TEN_CHU_TEN_NYU_ROU1()));
              }
              HOKEN_END_IF();
            }
            HOKEN_END_IF();
          }
          HOKEN_END_IF();
        }
        HOKEN_ELSE();
        {
          // When the insurance check fails, outpatients and inpatients alike get the same
          // HO_HYOUKA warning check and are scored with TEN_CHU_TEN.
          HOKEN_IF((p_ronri & HokenDefined.HO_HYOUKA) == 0);
          {
            this.OUT_WARNINGMSG(HokenDefined.halgo6_tmpstr3);
          }
          HOKEN_END_IF();
          this.SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, this.logic, (int)this.GETTEN((int)rec, 1132, 49, 1, iNyuGai, (int)HokenDefined.TEN_CHU_TEN()));
        }
        HOKEN_END_IF();
      }
      HOKEN_END_IF();
    }
  }
}
