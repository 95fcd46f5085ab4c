/*
 * Computes the points for logic 1323 on the current record and registers them with SBL_SANTEI_CK.
 * It picks a value from a six-step ROU table or an eight-step table according to two period
 * counters, then applies the Rousai and code 6005 factors. Afterwards it may count code 5208
 * depending on a summed count, adds at most one age-based addition, checks code 5229, and from
 * H10_START_DATE on counts code 5334. The paired HOKEN_IF/HOKEN_END_IF calls nest like if-blocks,
 * so keep their order. The other members return a fixed field or forward to SBLBaseHP.
 */
using System;
using System.Windows.Forms;
using SBLBase;
using System.Runtime.InteropServices;
using SailBoatLib;
namespace SBLogic
{


   [System.Runtime.InteropServices.AutomationProxy(false)]
   [System.Runtime.InteropServices.Guid("b58bcf29-1dde-4d38-bbae-632a5138c97a")]
   [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
   public class SBL1323HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
   {
      /// <summary>
      /// ParseMyLogic turns this into the logic list; 1323 is also written directly into each
      /// GETTEN call.
      /// </summary>
      private string[] MyLogic = { "0-1323" };
      private string[] MyReadPast = { };  //過去データ
      private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

      public SBL1323HP()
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
          int kaisu;
          float kaisuHeikin;
          int kaidoku;
          int nyuinKaidoku;
          totalNissu = 0;
          aruKaisu = 0;
          durKaisu = 0;
          deta_shujitsu = 0;
          sumTen = 0;
          kaisu = 0;
          kaisuHeikin = 0f;
          kaidoku = 0;
          // If HO_FLAG() is false both counters stay 0, which gives ROU1 through durKaisu <= 0 or
          // SEISIN1 through 0 <= 14.
          nyuinKaidoku = 0;

          // 入院日数 取得
          if (HO_FLAG())
          {
			  ((ISBLFunction)HokenDefined.SBLF).MI_SBL_GET_NYUIN_PERIOD(PHALGO_STRUCT(), rec, out durKaisu, out aruKaisu, out totalNissu);
          }
          // The ROU table has no step decided by aruKaisu alone. For example, durKaisu 4 with
          // aruKaisu 3 fails the tests for up to 2 and 3, then matches durKaisu <= 5, giving ROU4.
          HOKEN_IF(((ISBLFunction)HokenDefined.SBLF).MI_SBL_HAS_HOKENSHURUI(PHALGO_STRUCT(), 4) || SEIHO_AGE70OVER(rec));
          HOKEN_IF(durKaisu <= 0 || (durKaisu == 1 && aruKaisu == 0));
          SET_NUM(ref sumTen, (int)GETTEN(rec, 1323, 115, 5, 1, HokenDefined.TEN_NYU_IGAKU_SEISIN_ROU1()));
          HOKEN_ELSE_IF(durKaisu <= 1 || (durKaisu == 2 && aruKaisu == 0));
          SET_NUM(ref sumTen, (int)GETTEN(rec, 1323, 115, 5, 2, HokenDefined.TEN_NYU_IGAKU_SEISIN_ROU2()));
          HOKEN_ELSE_IF(durKaisu <= 2 || (durKaisu == 3 && aruKaisu == 0));
          SET_NUM(ref sumTen, (int)GETTEN(rec, 1323, 115, 5, 3, HokenDefined.TEN_NYU_IGAKU_SEISIN_ROU3()));
          HOKEN_ELSE_IF(durKaisu <= 5 || (durKaisu == 6 && aruKaisu == 0));
          SET_NUM(ref sumTen, (int)GETTEN(rec, 1323, 115, 5, 4, HokenDefined.TEN_NYU_IGAKU_SEISIN_ROU4()));
          HOKEN_ELSE_IF(durKaisu <= 11 || (durKaisu == 12 && aruKaisu == 0));
          SET_NUM(ref sumTen, (int)GETTEN(rec, 1323, 115, 5, 5, HokenDefined.TEN_NYU_IGAKU_SEISIN_ROU5()));
          HOKEN_ELSE();
          SET_NUM(ref sumTen, (int)GETTEN(rec, 1323, 115, 5, 6, HokenDefined.TEN_NYU_IGAKU_SEISIN_ROU6()));
          HOKEN_END_IF();
          HOKEN_ELSE();
          // Only this table gives a separate step for durKaisu 0 with aruKaisu up to 14. durKaisu
          // 0 with aruKaisu 20 falls to the next test and gets SEISIN2.
          HOKEN_IF(durKaisu == 0 && aruKaisu <= 14);
          SET_NUM(ref sumTen, (int)GETTEN(rec, 1323, 115, 5, 7, HokenDefined.TEN_NYU_IGAKU_SEISIN1()));
          HOKEN_ELSE_IF(durKaisu <= 0 || (durKaisu == 1 && aruKaisu == 0));
          SET_NUM(ref sumTen, (int)GETTEN(rec, 1323, 115, 5, 8, HokenDefined.TEN_NYU_IGAKU_SEISIN2()));
          HOKEN_ELSE_IF(durKaisu <= 1 || (durKaisu == 2 && aruKaisu == 0));
          SET_NUM(ref sumTen, (int)GETTEN(rec, 1323, 115, 5, 9, HokenDefined.TEN_NYU_IGAKU_SEISIN3()));
          HOKEN_ELSE_IF(durKaisu <= 2 || (durKaisu == 3 && aruKaisu == 0));
          SET_NUM(ref sumTen, (int)GETTEN(rec, 1323, 115, 5, 10, HokenDefined.TEN_NYU_IGAKU_SEISIN4()));
          HOKEN_ELSE_IF(durKaisu <= 5 || (durKaisu == 6 && aruKaisu == 0));
          SET_NUM(ref sumTen, (int)GETTEN(rec, 1323, 115, 5, 11, HokenDefined.TEN_NYU_IGAKU_SEISIN5()));
          HOKEN_ELSE_IF(durKaisu <= 11 || (durKaisu == 12 && aruKaisu == 0));
          SET_NUM(ref sumTen, (int)GETTEN(rec, 1323, 115, 5, 12, HokenDefined.TEN_NYU_IGAKU_SEISIN6()));
          HOKEN_ELSE_IF(durKaisu <= 17 || (durKaisu == 18 && aruKaisu == 0));
          SET_NUM(ref sumTen, (int)GETTEN(rec, 1323, 115, 5, 13, HokenDefined.TEN_NYU_IGAKU_SEISIN7()));
          HOKEN_ELSE();
          SET_NUM(ref sumTen, (int)GETTEN(rec, 1323, 115, 5, 14, HokenDefined.TEN_NYU_IGAKU_SEISIN8()));
          HOKEN_END_IF();
          HOKEN_END_IF();
          // This comes after both tables close, so the Rousai factor of 1.3 applies to either
          // table's value before the 0.8 step.
          HOKEN_IF(HOKEN_HOUBETSU_isRousai(rec));
          SET_NUM(ref sumTen, R4SHA5NYU(sumTen * 1.3));
          HOKEN_END_IF();
          // For example, 1000 points on a Rousai record with code 6005 found becomes
          // R4SHA5NYU(1300.0) and then 0.8 times that result. The value is then registered with a
          // count of 1.
          kaidoku = SBL_SEARCH_1_BY_LC(rec, 6005, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
          HOKEN_IF(HOKEN_EXIST(kaidoku));
          SET_NUM(ref sumTen, R4SHA5NYU(sumTen * 0.8));
          HOKEN_END_IF();
          // 点数を設定
          SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, sumTen);

          // Code 5208 is added at the found record's master points only when it is found and the
          // kaisu from SBL_COUNT_SUM_LC is below 7: a kaisu of 6 adds it, 7 does not.
          kaidoku = SBL_SEARCH_1_BY_LC(rec, 5208, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
          HOKEN_IF(HOKEN_EXIST(kaidoku));
		  SBL_COUNT_SUM_LC(rec, new uint[] { 5208, 0 }, 1, 2, 0, 80, 0, 208, 0, out kaisu, out kaisuHeikin);
          HOKEN_IF(kaisu < 7);
          SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, 5208, hoken[kaidoku].MASTER_TEN());
          HOKEN_END_IF();
          HOKEN_END_IF();

          // Sets the age limit for the first addition: 3 in the H9_START_DATE to KEISAN_END_DATE
          // range, else 2.
          HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H9_START_DATE, HokenDefined.KEISAN_END_DATE));
          SET_NUM(ref deta_shujitsu, 3);
          HOKEN_ELSE();
          SET_NUM(ref deta_shujitsu, 2);
          HOKEN_END_IF();

          // 年齢のチェック
          HOKEN_IF(hoken[rec].NENREI() < deta_shujitsu);
          // With a limit of 3, age 2 gets CM_NYU_NYUYOU, ages 3-5 get CM_NYU_YOU, and age 6 or
          // over gets neither.
          KASAN(HokenDefined.CM_KASAN, HokenDefined.CM_NYU_NYUYOU, (int)GETTEN_CODE(SBLBase.HokenDefined.CM_KASAN, SBLBase.HokenDefined.CM_NYU_NYUYOU, 0, SBLBase.HokenDefined.TEN_NYU_NYUYOU()));
          // rec is reloaded from REC() after KASAN so the later searches use that record.
          if (HO_FLAG()) rec = REC();
          HOKEN_ELSE_IF(hoken[rec].NENREI() < 6);
          KASAN(HokenDefined.CM_KASAN, HokenDefined.CM_NYU_YOU, (int)GETTEN_CODE(SBLBase.HokenDefined.CM_KASAN, SBLBase.HokenDefined.CM_NYU_YOU, 0, SBLBase.HokenDefined.TEN_NYU_YOU()));
          if (HO_FLAG()) rec = REC();
          HOKEN_END_IF();

          // 点数を設定
          kaidoku = SBL_SEARCH_1_BY_LC(rec, 5229, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0);
          // Here the 5229 check runs on every date, while logic 1313 limits it to H8_START_DATE
          // onward.
          nyuinKaidoku = SBL_SEARCH_1_BY_LC(rec, 6015, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
          HOKEN_IF(HOKEN_EXIST(kaidoku) && HOKEN_EXIST(nyuinKaidoku) && hoken[kaidoku].IS_NYUIN_KAISHI());
          SBL_SANTEI(kaidoku, rec, 5229, hoken[kaidoku].MASTER_TEN(), 1);
          HOKEN_END_IF();
          // When code 5334 is found, a Rousai record counts it at the found record's master points
          // and any other record at TEN_NYU_KEIKAKU_RKSR.
          HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H10_START_DATE, HokenDefined.KEISAN_END_DATE));
          kaidoku = SBL_SEARCH_1_BY_LC(rec, 5334, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0);
          HOKEN_IF(HOKEN_EXIST(kaidoku));
          HOKEN_IF(HOKEN_HOUBETSU_isRousai(rec));
          SBL_SANTEI(kaidoku, rec, 5334, hoken[kaidoku].MASTER_TEN(), 1);
          HOKEN_ELSE();
          SBL_SANTEI(kaidoku, rec, 5334, HokenDefined.TEN_NYU_KEIKAKU_RKSR(), 1);
          HOKEN_END_IF();
          HOKEN_END_IF();
          HOKEN_END_IF();
      }
   }
}
