/*
 * Calculates the points for logic 1330 on one claim record. Everything runs inside the check for
 * record 6012 that is opened first, and the matching HOKEN_ELSE at the end marks the item invalid
 * when that record is missing. Inside that check, a base amount is chosen from the months since
 * admission. Depending on the calculation date, that amount is replaced by day-count bands or by
 * the 1421 procedure code, and the record 5250 amount may be added. The result is copied into
 * iHosp, reduced by the admission helpers, and submitted through SBL_SANTEI_CK. The HOKEN_IF,
 * HOKEN_ELSE_IF, HOKEN_ELSE and HOKEN_END_IF calls receive their conditions as values and must
 * stay paired in order.
 */
using System;
using SailBoatLib;
using SBLBase;
using System.Runtime.InteropServices;

namespace SBLogic
{
  [ClassInterface(ClassInterfaceType.None)]
  [AutomationProxy(false)]
  public partial class SBL1330HP_JALTAZO202406 : SBLBaseHP_JALTAZO202406, ISBLogicHP
  {
    #region 変数定義部

    // メイン
    string[] MyLogic = { "0-1330" };//1330 ハイフンを含むすべてのロジック
    /// <summary>
    /// Empty, so ReadPast reports no past-reference conditions for this logic.
    /// </summary>
    string[] MyReadPast = { }; // 過去参照条件
    short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
    // サービス

    #endregion

    // すべてのロジックを返す
    public override UInt32[] GetLogicsHP()
    {
      // The entries keep the "0-1330" hyphen form, and ParseMyLogic turns them into the logic
      // numbers this class answers for.
      return ParseMyLogic(MyLogic);
    }

    // 過去参照条件を返す
    public override string[] ReadPast()
    {
      return MyReadPast;
    }

    // レセコン情報を解析して変数に格納 
    // VisualStudio側で変更
    public override void Init(Object[] oVT)
    {
      base.Init(oVT);
    }

    // ロジックの終了暦日が返される
    public override Int64 ENDDATE()
    {
      return base.ENDDATE();
    }

    // ロジックの稼働フェーズを返す
    public override short SBPhase()
    {
      return MySBPhase;
    }

    // ロジック実装メソッド（確定時）
    public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, Int32 Algo_Hoken_if_buf)
    {
      base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
    }

    // ロジックの実装部
    protected override void CalcHP_Core()
    {
      // iNyuin, nyuinMonths and nyuinDays stay 0 unless the admission period is read, so every
      // day-count band below then falls into its first branch.
      int iNyuin = 0;
      // iSu_ryo is the running point amount: each band below replaces it with SET_NUM, while the
      // 5250 block adds to it with ADD.
      int iSu_ryo = 0;
      int iZai = 0;
      int nyuinMonths = 0;
      int nyuinDays = 0;
      // Day limit for the first tier on the path before H2404; it is 90 unless a date from H2204
      // on lowers it to 60.
      int iNyuinLimit = 90;

      //高額な医薬品を使用した場合
      HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6012, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC)));
      // HO_FLAG is read right after HOKEN_IF, so the C# block does the admission-period lookup
      // only when record 6012 was found; it fills months, days and the day count by out.
      if (HO_FLAG())
      {
        ((ISBLFunction)HokenDefined.SBLF).MI_SBL_GET_NYUIN_PERIOD(PHALGO_STRUCT(), rec, out nyuinMonths, out nyuinDays, out iNyuin);
      }

      //重複算定防止 入院日から３か月未満
      HOKEN_IF(hoken[rec].NYUIN_GETU() < 3);
      {
        SET_NUM(ref iSu_ryo, (int)GETTEN(rec, 1330, 113, 1075, 1, HokenDefined.TEN_NYU_ROUJIN_CHIHO1()));
      }
      HOKEN_ELSE();
      {
        SET_NUM(ref iSu_ryo, (int)GETTEN(rec, 1330, 113, 1075, 2, HokenDefined.TEN_NYU_ROUJIN_CHIHO2()));
      }
      HOKEN_END_IF();

      // The outer window runs from H12 to KEISAN_END_DATE. The C# if reads HO_FLAG so that the
      // date-dependent replacement below is entered only inside that window.
      HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H12_START_DATE, HokenDefined.KEISAN_END_DATE));
      if (HO_FLAG())
      {
        // From H2404 on, the amount comes from day-count bands through GETTEN_CODE, and code 1421
        // is used instead of 1075 when the procedure code is 1421. For example, iNyuin 45 fails
        // the 30 test and passes the 60 test, so it gets sub-code 1 and dencd 1; iNyuin 90 gets
        // sub-code 2.
        if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2404_START_DATE, HokenDefined.KEISAN_END_DATE))
        {
          // Bands are up to 30 days for sub-code 3, 31 to 60 for sub-code 1, and above 60 for
          // sub-code 2. Each nested 1421 HOKEN_IF needs its own HOKEN_END_IF before the next
          // HOKEN_ELSE_IF.
          HOKEN_IF(iNyuin <= 30);
          HOKEN_IF(hoken[rec].SHOCHI_NCODE() == 1421);
          SET_NUM(ref iSu_ryo, (int)GETTEN_CODE(113, 1421, 3));
          SETDENCD_LOC(rec, 3);
          HOKEN_ELSE();
          SET_NUM(ref iSu_ryo, (int)GETTEN_CODE(113, 1075, 3));
          SETDENCD_LOC(rec, 3);
		      HOKEN_END_IF();
          HOKEN_ELSE_IF(iNyuin <= 60);
          HOKEN_IF(hoken[rec].SHOCHI_NCODE() == 1421);
          SET_NUM(ref iSu_ryo, (int)GETTEN_CODE(113, 1421, 1));
          SETDENCD_LOC(rec, 1);
		      HOKEN_ELSE();
          SET_NUM(ref iSu_ryo, (int)GETTEN_CODE(113, 1075, 1));
          SETDENCD_LOC(rec, 1);
		      HOKEN_END_IF();
          HOKEN_ELSE();
          HOKEN_IF(hoken[rec].SHOCHI_NCODE() == 1421);
          SET_NUM(ref iSu_ryo, (int)GETTEN_CODE(113, 1421, 2));
          SETDENCD_LOC(rec, 2);
		      HOKEN_ELSE();
          SET_NUM(ref iSu_ryo, (int)GETTEN_CODE(113, 1075, 2));
          SETDENCD_LOC(rec, 2);
		      HOKEN_END_IF();
		      HOKEN_END_IF();
        }
        else
        {
          // Before H2404 the tier limit is iNyuinLimit: iNyuin 75 takes tier 1 while the limit is
          // 90, but tier 2 once H2204 has set it to 60.
          HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2204_START_DATE, HokenDefined.KEISAN_END_DATE));
          SET_NUM(ref iNyuinLimit, 60);
          HOKEN_END_IF();
          HOKEN_IF(iNyuin <= iNyuinLimit);
          SET_NUM(ref iSu_ryo, (int)GETTEN(rec, 1330, 113, 1075, 1, HokenDefined.TEN_NYU_ROUJIN_CHIHO1()));
          SETDENCD_LOC(rec, 1);
          // For dates before H1804, a record 6102 changes the dencd: tier 1 gets 4, tier 2 gets 5,
          // and tier 2 without 6102 gets 3.
          HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, (long)HokenDefined.H1804_START_DATE));
          HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6102, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC)));
		      SETDENCD_LOC(rec, 4);
		      HOKEN_END_IF();
		      HOKEN_END_IF();
          HOKEN_ELSE();
          SET_NUM(ref iSu_ryo, (int)GETTEN(rec, 1330, 113, 1075, 2, HokenDefined.TEN_NYU_ROUJIN_CHIHO2()));
          SETDENCD_LOC(rec, 2);
          HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, (long)HokenDefined.H1804_START_DATE));
          HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6102, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC)));
          SETDENCD_LOC(rec, 5);
		      HOKEN_ELSE();
		      SETDENCD_LOC(rec, 3);
		      HOKEN_END_IF();
		      HOKEN_END_IF();
		      HOKEN_END_IF();

          // For procedure code 1421, the tier amount is replaced with the 1421 amount under the
          // same day limit, so this block must come after the 1075 block it overrides.
          HOKEN_IF(hoken[rec].SHOCHI_NCODE() == 1421);
          HOKEN_IF(iNyuin <= iNyuinLimit);
          SET_NUM(ref iSu_ryo, (int)GETTEN(rec, 1330, 113, 1421, 1, HokenDefined.TEN_NYU_ROUJIN_CHIHO2_1()));
          SETDENCD_LOC(rec, 1);
          HOKEN_ELSE();
          SET_NUM(ref iSu_ryo, (int)GETTEN(rec, 1330, 113, 1421, 2, HokenDefined.TEN_NYU_ROUJIN_CHIHO2_2()));
          SETDENCD_LOC(rec, 2);
		      HOKEN_END_IF();
		      HOKEN_END_IF();
		    }
		  }
      HOKEN_END_IF();

      // Only for calculation dates up to H8_START_DATE, where record 5250 together with record
      // 6063 or 6064 adds tier 1 or tier 2 on top of iSu_ryo.
      HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, (long)HokenDefined.H8_START_DATE));
      {
        //療養介護指導管理料の算定
        HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 5250, 4)));
        {
          HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6063, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC)));
          {
            ADD(ref iSu_ryo, (int)GETTEN(iZai, 5250, 113, 1081, 1, HokenDefined.TEN_KANGO_YAKAN1()));
          }
          HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6064, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC)));
          {
            ADD(ref iSu_ryo, (int)GETTEN(iZai, 5250, 113, 1081, 2, HokenDefined.TEN_KANGO_YAKAN2()));
          }
          HOKEN_END_IF();
        }
        HOKEN_END_IF();
      }
      HOKEN_END_IF();

      // iZai now holds the record for 18034. It is used both for the existence test and as the
      // record SBL_SANTEI calculates at its master points.
      iZai = SBL_SEARCH_1_BY_LC(rec, 18034, 6);
      HOKEN_IF(HOKEN_EXIST(iZai));
      {
        //施設入居時の算定
        HOKEN_IF(hoken[rec].IS_TAIIN_DAY() && (nyuinMonths > 6 || (nyuinMonths == 6 && nyuinDays > 0)));
        {
          SBL_SANTEI(iZai, rec, 18034, MASTER_TEN(iZai), 1);
        }
        HOKEN_ELSE();
        {
          SBL_JYOUTAI_KETUSTEI(iZai, 18034, HokenDefined.HO_MUKOU);
        }
        HOKEN_END_IF();
      }
      HOKEN_END_IF();

      // 2022年度診療報酬改定 - 高齢者施設等入所者の感染管理に係る入院医療対応の評価
      int iHosp = iSu_ryo;
      // The reductions work on the copy iHosp, which SBL_NYUIN_GENGAKU adjusts by ref.
      SBL_NYUIN_GENGAKU(rec, ref iHosp, HokenDefined.TRUE, HokenDefined.TRUE, HokenDefined.TRUE, HokenDefined.FALSE);
      // iSu_ryo adopts the reduced amount only when the SBL_NYUIN_GAIHAKU setting is 1 and the
      // amount actually changed. For example, 1000 reduced to 850 makes iSu_ryo 850 for the
      // helpers below.
      HOKEN_IF(HokenDefined.GS.SBL_NYUIN_GAIHAKU == 1 && iSu_ryo != iHosp);
      SET_NUM(ref iSu_ryo, iHosp);
      HOKEN_END_IF();
      // The later reductions keep adjusting iHosp, with iSu_ryo passed as the reference amount;
      // the final iHosp is what SBL_SANTEI_CK submits.
      cm_H14TokuteiNyuinGensan(rec, ref iHosp);  // 過去条件のみ
      cm_H14TokuteiNyuinRyouTouGensan(rec, HO_FLAG(), ref iHosp, iSu_ryo);   // 過去条件／ror条件
      H30_NYUUIN_GENSAN(rec, HO_FLAG(), ref iHosp, iSu_ryo);

      // Pins the hoken location to the record's hoken record; it is compared again before the
      // add-ons to detect that the location has moved.
      SET_ALGO_HOKEN_LOC(GET_HOKEN_REC(rec));
      // 新規／ロジックスイッチ
      SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, iHosp);

      // 施設入居時等医療管理料の算定
      iZai = SBL_SEARCH_1_BY_LC(rec, 6327, 5);
      // Inside the window from H2404 up to H2604, when a record 6327 exists, SEQ3 is set to 21, 22
      // or 23 by the same 30 and 60 day bands.
      HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2404_START_DATE, HokenDefined.H2604_START_DATE));
      //施設入居時等医療管理料の算定--2402・2404
      {
        HOKEN_IF(HOKEN_EXIST(iZai));
        {
          HOKEN_IF(iNyuin <= 30);
          SET_HOKEN_SEQ3(rec, 21);
          HOKEN_ELSE_IF(iNyuin <= 60);
          SET_HOKEN_SEQ3(rec, 22);
          HOKEN_ELSE();
          SET_HOKEN_SEQ3(rec, 23);
		  HOKEN_END_IF();
		  HOKEN_END_IF();
		}
      }
      HOKEN_END_IF();

	  // These add-ons are applied only when cm_Gaihaku returns false. The HOKEN_ELSE at the end
	  // belongs to the 6012 check: without a high-cost drug record the item is invalidated.
	  HOKEN_IF(!cm_Gaihaku(rec, logic, HO_FLAG(), iSu_ryo));
      // When the hoken location no longer matches, the algorithm record is re-pointed and rec is
      // refreshed, so the add-on helpers act on the current record.
      if (HOKEN_LOC() != GET_HOKEN_REC(rec))
      {
        SET_ALGO_REC(SRCH_HOKEN_LOC(rec));
        rec = REC();
      }
      cm_SeiShinKaSoChi_Kasan(rec, logic, HO_FLAG());
      cm_RinShouKenshuu_Kasan(rec, logic, HO_FLAG());
      cm_Ritou_Kasan(rec, logic, HO_FLAG());
      HOKEN_END_IF();
      
      //栄養管理実施加算
      cm_EiyouKanriJisshi_kasan(rec, logic, HO_FLAG());
      //医療安全対策加算
      cm_IryouAnzzenTaisakuJisshi_kasan(rec, logic, HO_FLAG());
      //褥瘡対策加算
      cm_JyokusouKanjaKanri_kasan(rec, logic, HO_FLAG());
      // Like the add-ons above, these receive HO_FLAG from the enclosing conditions.
      cm_SeishinkaShintaiGappeishouKanri_Kasan1(rec, logic, HO_FLAG());
      cm_KoukiGairaiKinkyuNyuinShinryo_Kasan(rec, logic, HO_FLAG());
	  cm_NiruiKansenshouKanjaRyouyou_Kasan_new(rec, logic, HO_FLAG());
      HOKEN_ELSE();
      // This is reached through the else of the 6012 check, so without a high-cost drug record the
      // whole logic is marked HO_MUKOU.
      SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
      HOKEN_END_IF();
    }

  }
}
