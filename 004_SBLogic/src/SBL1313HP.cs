/*
 * Computes the points for logic 1313 on the current record and registers them with SBL_SANTEI_CK.
 * It reads two period counters, picks a value from one of two nine-step tables according to those
 * counters, and scales it. It then adds at most one age-based addition and, from H8_START_DATE on,
 * code 5229. The HOKEN_IF, HOKEN_ELSE_IF, HOKEN_ELSE and HOKEN_END_IF calls pair up like nested
 * if-blocks, so keep their order and matching when editing branches. The other members return a
 * fixed field or forward to SBLBaseHP.
 */
using System;
using System.Windows.Forms;
using SBLBase;
using System.Runtime.InteropServices;
using SailBoatLib;
namespace SBLogic
{

   [System.Runtime.InteropServices.AutomationProxy(false)]
   [System.Runtime.InteropServices.Guid("67b67fd6-e99b-499a-8984-8072a6745f88")]
   [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
   public class SBL1313HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
   {
      /// <summary>
      /// GetLogicsHP hands this single entry to ParseMyLogic; the number 1313 is also written
      /// directly into every GETTEN call below.
      /// </summary>
      private string[] MyLogic = {"0-1313"};
      private string[] MyReadPast = { };  //過去データ
      private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

      public SBL1313HP()
         : base()
      {
      }
      public override string[] ReadPast()
      {
         return MyReadPast;
      }

      public override uint[] GetLogicsHP()
      {
         return ParseMyLogic(MyLogic);
      }

      public override void Init(object[] oVT)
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
      public override short SBPhase()
      {
         return MySBPhase;
      }
      public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
      {
         base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
      }
      protected override void CalcHP_Core()
      {
          int totalNissu;
          int aruKaisu;
          int durKaisu;
          int deta_shujitsu;
          int sumTen;
          int kaidoku;
          int nyuinKaidoku;
          // Everything starts at zero. When HO_FLAG() is false the period call is skipped and
          // durKaisu and aruKaisu stay 0, so the first step of whichever table applies is taken,
          // because 0 == 0 and 0 <= 7.
          totalNissu = 0;
          aruKaisu = 0;
          durKaisu = 0;
          deta_shujitsu = 0;
          sumTen = 0;
          kaidoku = 0;
          nyuinKaidoku = 0;
          // 入院日数 取得
          if (HO_FLAG())
          {
			  ((ISBLFunction)HokenDefined.SBLF).MI_SBL_GET_NYUIN_PERIOD(PHALGO_STRUCT(), rec, out durKaisu, out aruKaisu, out totalNissu);
          }
          // Insurance kind 4 or SEIHO_AGE70OVER selects the ROU table, whose fifth GETTEN argument
          // runs 1-9. Otherwise the HOKEN_ELSE table is used, with arguments 10-18.
          HOKEN_IF(((ISBLFunction)HokenDefined.SBLF).MI_SBL_HAS_HOKENSHURUI(PHALGO_STRUCT(), 4) || SEIHO_AGE70OVER(rec));
          HOKEN_IF(durKaisu == 0 && aruKaisu <= 7);
          SET_NUM(ref sumTen, (int)GETTEN(rec, 1313, 115, 1, 1, HokenDefined.TEN_NYU_IGAKU_SIN_ROU1()));
          HOKEN_ELSE_IF(durKaisu == 0 && aruKaisu <= 14);
          SET_NUM(ref sumTen, (int)GETTEN(rec, 1313, 115, 1, 2, HokenDefined.TEN_NYU_IGAKU_SIN_ROU2()));
          // The tests run in order, so each later test only sees larger counts. With durKaisu 2
          // and aruKaisu 5 the first three fail and durKaisu <= 2 matches, giving ROU4. durKaisu 0
          // with aruKaisu above 14 lands here through durKaisu <= 0.
          HOKEN_ELSE_IF(durKaisu <= 0 || (durKaisu == 1 && aruKaisu == 0));
          SET_NUM(ref sumTen, (int)GETTEN(rec, 1313, 115, 1, 3, HokenDefined.TEN_NYU_IGAKU_SIN_ROU3()));
          HOKEN_ELSE_IF(durKaisu <= 2 || (durKaisu == 3 && aruKaisu == 0));
          SET_NUM(ref sumTen, (int)GETTEN(rec, 1313, 115, 1, 4, HokenDefined.TEN_NYU_IGAKU_SIN_ROU4()));
          HOKEN_ELSE_IF(durKaisu <= 5 || (durKaisu == 6 && aruKaisu == 0));
          SET_NUM(ref sumTen, (int)GETTEN(rec, 1313, 115, 1, 5, HokenDefined.TEN_NYU_IGAKU_SIN_ROU5()));
          HOKEN_ELSE_IF(durKaisu <= 11 || (durKaisu == 12 && aruKaisu == 0));
          SET_NUM(ref sumTen, (int)GETTEN(rec, 1313, 115, 1, 6, HokenDefined.TEN_NYU_IGAKU_SIN_ROU6()));
          HOKEN_ELSE_IF(durKaisu <= 17 || (durKaisu == 18 && aruKaisu == 0));
          SET_NUM(ref sumTen, (int)GETTEN(rec, 1313, 115, 1, 7, HokenDefined.TEN_NYU_IGAKU_SIN_ROU7()));
          HOKEN_ELSE_IF(durKaisu <= 23 || (durKaisu == 24 && aruKaisu == 0));
          SET_NUM(ref sumTen, (int)GETTEN(rec, 1313, 115, 1, 8, HokenDefined.TEN_NYU_IGAKU_SIN_ROU8()));
          HOKEN_ELSE();
          SET_NUM(ref sumTen, (int)GETTEN(rec, 1313, 115, 1, 9, HokenDefined.TEN_NYU_IGAKU_SIN_ROU9()));
          HOKEN_END_IF();
          HOKEN_ELSE();
          HOKEN_IF(durKaisu == 0 && aruKaisu <= 7);
          SET_NUM(ref sumTen, (int)GETTEN(rec, 1313, 115, 1, 10, HokenDefined.TEN_NYU_IGAKU_SIN1()));
          HOKEN_ELSE_IF(durKaisu == 0 && aruKaisu <= 14);
          SET_NUM(ref sumTen, (int)GETTEN(rec, 1313, 115, 1, 11, HokenDefined.TEN_NYU_IGAKU_SIN2()));
          HOKEN_ELSE_IF(durKaisu <= 0 || (durKaisu == 1 && aruKaisu == 0));
          SET_NUM(ref sumTen, (int)GETTEN(rec, 1313, 115, 1, 12, HokenDefined.TEN_NYU_IGAKU_SIN3()));
          // This table has an extra step at durKaisu 1-2 that the ROU table lacks, so durKaisu 2
          // with aruKaisu 5 gives SIN5 here instead of the fourth step.
          HOKEN_ELSE_IF(durKaisu <= 1 || (durKaisu == 2 && aruKaisu == 0));
          SET_NUM(ref sumTen, (int)GETTEN(rec, 1313, 115, 1, 13, HokenDefined.TEN_NYU_IGAKU_SIN4()));
          HOKEN_ELSE_IF(durKaisu <= 2 || (durKaisu == 3 && aruKaisu == 0));
          SET_NUM(ref sumTen, (int)GETTEN(rec, 1313, 115, 1, 14, HokenDefined.TEN_NYU_IGAKU_SIN5()));
          HOKEN_ELSE_IF(durKaisu <= 5 || (durKaisu == 6 && aruKaisu == 0));
          SET_NUM(ref sumTen, (int)GETTEN(rec, 1313, 115, 1, 15, HokenDefined.TEN_NYU_IGAKU_SIN6()));
          HOKEN_ELSE_IF(durKaisu <= 11 || (durKaisu == 12 && aruKaisu == 0));
          SET_NUM(ref sumTen, (int)GETTEN(rec, 1313, 115, 1, 16, HokenDefined.TEN_NYU_IGAKU_SIN7()));
          HOKEN_ELSE_IF(durKaisu <= 17 || (durKaisu == 18 && aruKaisu == 0));
          SET_NUM(ref sumTen, (int)GETTEN(rec, 1313, 115, 1, 17, HokenDefined.TEN_NYU_IGAKU_SIN8()));
          HOKEN_ELSE();
          SET_NUM(ref sumTen, (int)GETTEN(rec, 1313, 115, 1, 18, HokenDefined.TEN_NYU_IGAKU_SIN9()));
          HOKEN_END_IF();
          // This sits inside the non-ROU branch only. A Rousai record there gets the table value
          // times 1.3, rounded by R4SHA5NYU; for example, 1000 becomes R4SHA5NYU(1300.0).
          HOKEN_IF(HOKEN_HOUBETSU_isRousai(rec));
          SET_NUM(ref sumTen, R4SHA5NYU(sumTen * 1.3));
          HOKEN_END_IF();
          HOKEN_END_IF();
          // The 0.8 factor for code 6006 comes after the 1.3 step, so the two stack: 1000 becomes
          // 1300, then R4SHA5NYU(1040.0). The final sumTen is then registered with a count of 1.
          kaidoku = SBL_SEARCH_1_BY_LC(rec, 6006, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
          HOKEN_IF(HOKEN_EXIST(kaidoku));
          SET_NUM(ref sumTen, R4SHA5NYU(sumTen * 0.8));
          HOKEN_END_IF();
          // 点数を設定
          SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, sumTen);
          // deta_shujitsu is the age limit for the first addition: 3 when the calculation date
          // falls in the H9_START_DATE to KEISAN_END_DATE range, else 2.
          HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H9_START_DATE, HokenDefined.KEISAN_END_DATE));
          SET_NUM(ref deta_shujitsu, 3);
          HOKEN_ELSE();
          SET_NUM(ref deta_shujitsu, 2);
          HOKEN_END_IF();

          // 年齢のチェック
          HOKEN_IF(hoken[rec].NENREI() < deta_shujitsu);
          // At most one addition applies. With a limit of 3, age 2 gets CM_NYU_NYUYOU, age 4 gets
          // CM_NYU_YOU, and age 6 or over gets neither. With a limit of 2, age 2 falls through to
          // CM_NYU_YOU.
          KASAN(HokenDefined.CM_KASAN, HokenDefined.CM_NYU_NYUYOU, (int)GETTEN_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYU_NYUYOU, 0, HokenDefined.TEN_NYU_NYUYOU()));
          // rec is reloaded from REC() after KASAN, so the searches that follow use that record.
          if (HO_FLAG()) rec = REC();
          HOKEN_ELSE_IF(hoken[rec].NENREI() < 6);
          KASAN(HokenDefined.CM_KASAN, HokenDefined.CM_NYU_YOU, (int)GETTEN_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYU_YOU, 0, HokenDefined.TEN_NYU_YOU()));
          if (HO_FLAG()) rec = REC();
          HOKEN_END_IF();

          // Code 5229 is counted at its own master points only when it is found, the code 6015
          // search also finds a record, and the 5229 record is IS_NYUIN_KAISHI.
          HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H8_START_DATE, HokenDefined.KEISAN_END_DATE));
          kaidoku = SBL_SEARCH_1_BY_LC(rec, 5229, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0);
          nyuinKaidoku = SBL_SEARCH_1_BY_LC(rec, 6015, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
          HOKEN_IF(HOKEN_EXIST(kaidoku) && HOKEN_EXIST(nyuinKaidoku) && hoken[kaidoku].IS_NYUIN_KAISHI());
          SBL_SANTEI(kaidoku, rec, 5229, hoken[kaidoku].MASTER_TEN(), 1);
          HOKEN_END_IF();
          HOKEN_END_IF();
      }
   }
}
