/*
 * Works out the fee points for logic 1114. It totals photography points (p100) and diagnosis
 * points (p89) over the shot count, then trims or zeroes them according to which related records
 * the searches find. It books the rounded sum through SBL_SANTEI and then adds an age-based
 * surcharge with KASAN. HOKEN_IF and its partners are method calls, not C# control flow, so plain
 * C# statements placed between them run on every pass whatever the condition. The brackets must
 * stay balanced; the one opened on satueikaisu encloses every surcharge step and is closed by the
 * last HOKEN_END_IF.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
  [
    ClassInterface(ClassInterfaceType.None),
    Guid("2d8d140f-38a7-4ea0-b26d-1d29ca9509d7"),
    AutomationProxy(false),
  ]
  public class SBL1114HP : SBLBaseHP, ISBLogicHP
  {
    #region MyLogics
    // 自分がカバーするロジック群 
    // ReadPast使うときは、ISBLogicHPのReadPastで
    // {"変数の種類,月,西暦か年号か,和暦か西暦,同一lcd値(6桁),種別,施術年月日,科,連番,回数,日数" ... }という
    // 形式の文字列を複数渡すようにしてください。そしてここで渡すようにしてください。
    // そうしていただくと、ベースルーチンで科考慮とかちゃんとこなしてくれます
    // 科考慮要らない人には、" ?"をスペースに置き換えたものを渡してください。
     
    string[] MyLogic = {"0-1114"};
    string[] MyReadPast = {""};

    short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
    //短縮できるのだとBEGMIN・・・だが、手動で入れるものとして・・・

    #endregion
    
    #region ISBLogicの定義

    public SBL1114HP()
    {
    }

    public override uint[] GetLogicsHP()
    {
      return ParseMyLogic(MyLogic);
    }

    public override string[] ReadPast()
    {
      return MyReadPast;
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

    #endregion

    protected override void CalcHP_Core()
    {
      int s71 = 0;
      int s72 = 0;
      int s73 = 0;
      int s74 = -1;

      int s124 = 0;
      double p89 = 0.0;
      double p100 = 0.0;
      int satueikaisu = 0;

      // 撮影回数取得
      satueikaisu = COUNT_SATUEI_KAISU(rec);

      // 撮影合計点数を算出
      p100 = SUM_SATUEI_TEN_DOUBLE(0.0, GETTEN(rec, 1114, 89, 1000, 2, HokenDefined.TEN_TANJUNSATUEI(IsDigitalSatsuei(rec))), satueikaisu);

      // 診断合計点数取得
      p89 = SUM_SATUEI_TEN_DOUBLE(GETTEN(rec, 1114, 89, 1000, 1, HokenDefined.TEN_TANJUNSINDAN2()), 0.0, satueikaisu);

      // When record 5898 is found, one unit of each charge (the same GETTEN values used to build
      // the totals) is taken back off. Otherwise, when 5897 is found, only half a diagnosis unit
      // is removed and p100 stays whole.
      HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 5898u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
      SET_NUM(ref p100, p100 - GETTEN(rec, 1114, 89, 1000, 2, HokenDefined.TEN_TANJUNSATUEI(IsDigitalSatsuei(rec))));
      SET_NUM(ref p89, p89 - GETTEN(rec, 1114, 89, 1000, 1, HokenDefined.TEN_TANJUNSINDAN2()));
      HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 5897u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
      SET_NUM(ref p89, p89 - GETTEN(rec, 1114, 89, 1000, 1, HokenDefined.TEN_TANJUNSINDAN2()) / 2f);
      HOKEN_END_IF();

      s124 = SBL_SEARCH_1_BY_LC(rec, 14312u, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
      s71 = SBL_SEARCH_1_BY_LC(rec, 4042u, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
      s72 = SBL_SEARCH_1_BY_LC(rec, 5894u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
      s73 = SBL_SEARCH_1_BY_LC(rec, 4041u, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
      s74 = SBL_SEARCH_1_BY_LC(rec, 5893u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
      // Diagnosis points drop to zero when 14312 exists, or when 4042 and 5894 both exist, unless
      // 4041 and 5893 are both present as well.
      HOKEN_IF((HOKEN_EXIST(s124) || (HOKEN_EXIST(s71) && HOKEN_EXIST(s72))) && (!HOKEN_EXIST(s73) || !HOKEN_EXIST(s74)));
      SET_NUM(ref p89, 0.0);
      HOKEN_END_IF();

      // With record 5027 present, each total is halved and each half is rounded on its own before
      // adding. So p100 = 85 and p89 = 85 become R4SHA5NYU(42.5) twice, not one R4SHA5NYU(85).
      HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 5027u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
      // 診断
      SBL_SANTEI(rec, rec, logic, R4SHA5NYU(p100 / 2) + R4SHA5NYU(p89 / 2), 1);
      HOKEN_ELSE();
      // 診断
      SBL_SANTEI(rec, rec, logic, R4SHA5NYU(p100) + R4SHA5NYU(p89), 1);
      HOKEN_END_IF();


      // ポイント発生
      // 年齢によって加算率を変更する。ただし、加算は点数×加算率―点数 を四捨五入して加算する。
      p100 = SUM_SATUEI_TEN_DOUBLE(0.0, GETTEN(rec, 1114, 89, 1000, 2, HokenDefined.TEN_TANJUNSATUEI(IsDigitalSatsuei(rec))), satueikaisu);
      // p100 was rebuilt just above from the undeducted photography total, so the surcharge
      // ignores the 5898 deduction and the diagnosis part. The whole surcharge bracket is keyed on
      // satueikaisu itself.
      HOKEN_IF(satueikaisu);
      HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 5027u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
      SET_NUM(ref p100, p100 / 2);
      HOKEN_END_IF();

      double foughtiage = 0.0;
      double oldchildhoodage = 0.0;
      double childhoodage = 0.0;

      int s179 = 0;
      int s181 = 0;

      // Rates by calculation date: from H2804_START_DATE they are 1.8, 1.5 and 1.3; from
      // H8_START_DATE they are 1.3 and 1.15; otherwise 1.1 and 1.05, with childhoodage left at
      // 0.0.
      HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2804_START_DATE, HokenDefined.KEISAN_END_DATE));
      SET_NUM(ref foughtiage, 1.8);
      SET_NUM(ref oldchildhoodage, 1.5);
      SET_NUM(ref childhoodage, 1.3);
      HOKEN_ELSE_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H8_START_DATE, HokenDefined.H2804_START_DATE));
      SET_NUM(ref foughtiage, 1.3);
      SET_NUM(ref oldchildhoodage, 1.15);
      HOKEN_ELSE();
      SET_NUM(ref foughtiage, 1.1);
      SET_NUM(ref oldchildhoodage, 1.05);
      HOKEN_END_IF();

      // 対象年齢の検索
      HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2804_START_DATE, HokenDefined.KEISAN_END_DATE));
      SET_NUM(ref s179, 3);
      SET_NUM(ref s181, 6);
      HOKEN_ELSE_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H9_START_DATE, HokenDefined.H2804_START_DATE));
      SET_NUM(ref s179, 3);
      HOKEN_ELSE();
      SET_NUM(ref s179, 2);
      HOKEN_END_IF();

      // 新生児ポイント発生
      HOKEN_IF(hoken[rec].IsSHINSEIJI());
      KASAN(HokenDefined.CM_KASAN, HokenDefined.CM_SATUEI_SINSEI, R4SHA5NYU(p100 * foughtiage) - R4SHA5NYU(p100));
      if (HO_FLAG())
      {
        rec = REC();
      }

      // 乳幼児ポイント発生
      HOKEN_ELSE_IF(hoken[rec].NENREI() < s179);
      KASAN(HokenDefined.CM_KASAN, HokenDefined.CM_SATUEI_NYUYOU, R4SHA5NYU(p100 * oldchildhoodage) - R4SHA5NYU(p100));
      if (HO_FLAG())
      {
        rec = REC();
      }

      // 幼児ポイント発生
      HOKEN_ELSE_IF(hoken[rec].NENREI() < s181);
      KASAN(HokenDefined.CM_KASAN, HokenDefined.CM_SATUEI_YOUJI, R4SHA5NYU(p100 * childhoodage) - R4SHA5NYU(p100));
      if (HO_FLAG())
      {
        rec = REC();
      }
      HOKEN_END_IF();
      HOKEN_END_IF();

    }
  }
}
