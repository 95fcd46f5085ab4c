/*
 * Computes a point value for logic 1091 from the current record's duration fields. CalcHP_Core
 * then either hands that value to SBL_SANTEI_CK or marks the logic HO_MUKOU when the value is
 * zero. A record found for code 4926 ends the method before anything is set. An hour threshold of
 * 3 or 4, chosen by a date range, decides which formula applies. ReadPast requests one or two
 * past-read specs, depending on a global print setting.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
  [
  Guid("de5ae3d1-46c7-4942-a2a7-80b68c5e1017"),
  ClassInterface(ClassInterfaceType.None),
  AutomationProxy(false)
  ]
  public class SBL1091HP : SBLBaseHP, ISBLogicHP
  {
    private string[] MyLogic = {
                                 "0-1091"
                               };

    private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

    #region "Constructor/Destructor"

    public SBL1091HP()
      : base()
    {
    }

    #endregion

    #region "ISBLogicHP member"

    //==========================================================
    /// <summary>
    /// 
    /// </summary>
    /// 
    /// <returns></returns>
    public override UInt32[] GetLogicsHP()
    {
      return ParseMyLogic(MyLogic);
    }

    //==========================================================
    /// <summary>
    /// 
    /// </summary>
    /// 
    /// <returns></returns>
    public override string[] ReadPast()
    {
      // When the setting is 0, only the first spec is requested; any other value adds the second
      // spec.
      if (HokenDefined.GS.SBP_PrintKokyuuShinpakuSanteibi == 0)
      {
        return new string[] { "1091,日,0,1,1091,0,0,0,1" };
      }
      else
      {
        return new string[] { "1091,日,0,1,1091,0,0,0,1", "1091,年,1,1,1091,0,0,0,3" };
      }
    }

    //==========================================================
    /// <summary>
    /// 
    /// </summary>
    /// 
    /// <param name="oVT"></param>
    /// 
    public override void Init(object[] oVT)
    {
      base.Init(oVT);
    }

    //==========================================================
    /// <summary>
    /// 
    /// </summary>
    /// 
    /// <returns></returns>
    public override Int64 STARTDATE()
    {
      return base.STARTDATE();
    }

    //==========================================================
    /// <summary>
    /// 
    /// </summary>
    /// 
    /// <returns></returns>
    public override Int64 ENDDATE()
    {
      return base.ENDDATE();
    }

    //==========================================================
    /// <summary>
    /// 
    /// </summary>
    /// 
    /// <returns></returns>
    public override short SBPhase()
    {
      return MySBPhase;
    }

    //==========================================================
    /// <summary>
    /// 
    /// </summary>
    /// 
    /// <param name="AlgoHandle"></param>
    /// <param name="AlgoRec"></param>
    /// <param name="Algologic"></param>
    /// <param name="Algo_Hoken_if_buf"></param>
    /// 
    public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
    {
      base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
    }

    //==========================================================
    /// <summary>
    /// 
    /// </summary>
    /// 
    protected override void CalcHP_Core()
    {
      // Starts at 0; any path that leaves it at 0 ends in the HO_MUKOU branch at the bottom.
      Int32 ten = 0;
      // Hour threshold compared against SHOCHI_JIKAN below.
      Single Jikan = 0.0F;

      // When a 4926 record exists, the method returns before scoring or invalidating, so the
      // logic's state is left as the base set it.
      if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 4926, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
      {
        return;
      }

      SET_NUM(ref ten, 0D);

      // 所要時間が取れている場合
      HOKEN_IF(hoken[rec].TANI_HOUR());
        // The threshold is 3 when the calculation date falls in the H8 range and 4 otherwise.
        HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H8_START_DATE, HokenDefined.KEISAN_END_DATE));
          SET_NUM(ref Jikan, 3.0D);
        HOKEN_ELSE();
          SET_NUM(ref Jikan, 4.0D);
        HOKEN_END_IF();

        // 時間数が３もしくは４時間以上、又は時間数が3以上で4未満がFD3の場合
        HOKEN_IF(hoken[rec].SHOCHI_JIKAN() > Jikan || (hoken[rec].PRINT_CTL_FLAG() == 3 && hoken[rec].SHOCHI_JIKAN() == Jikan));
          // Reached when the duration exceeds the threshold, or equals it with print flag 3.
          // Outside the H10 range the points are MASTER_TEN times the threshold, for example 100 ×
          // 3 = 300; inside the range they come from GETTEN with selector 1.
          HOKEN_IF(!CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H10_START_DATE, HokenDefined.KEISAN_END_DATE));
            SET_NUM(ref ten, hoken[rec].MASTER_TEN() * Jikan);
          HOKEN_ELSE();
            //'2024/06/01改定
            SET_NUM(ref ten, GETTEN(rec, 1091, 73, 5000, 1, HokenDefined.TEN_KOKYUSINPAKU2()));
          HOKEN_END_IF();
        // Below the threshold, the points are KIRIAGE of the duration multiplied by the GETTEN
        // value with selector 2.
        HOKEN_ELSE();
          // 時間数、又はFD3で30分単位を使用している場合
          //'2024/06/01改定

          SET_NUM(ref ten, KIRIAGE(hoken[rec].SHOCHI_JIKAN()) * GETTEN(rec, 1091, 73, 5000, 2, HokenDefined.TEN_KOKYUSINPAKU1()));
        HOKEN_END_IF();
       // When TANI_HOUR is false, a nonzero MASTER_TEN is used as is, and a zero one falls back to
       // the same GETTEN value with selector 2.
       HOKEN_ELSE();
          SET_NUM(ref ten, hoken[rec].MASTER_TEN() != 0 ? hoken[rec].MASTER_TEN() : GETTEN(rec, 1091, 73, 5000, 2, HokenDefined.TEN_KOKYUSINPAKU1()));
      HOKEN_END_IF();

      // A nonzero total goes to SBL_SANTEI_CK; a zero total marks logic HO_MUKOU on rec.
      HOKEN_IF(ten);
        SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, ten);
      HOKEN_ELSE();
        SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
      HOKEN_END_IF();
    }

    #endregion
  }
}
