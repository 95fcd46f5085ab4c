/*
 * Builds a point value for logic 1402 from the calculation date and from which related records
 * exist. When the value is nonzero and several other conditions hold, it asks HC04 to create a
 * record under KENTAIHANDAN 1002 carrying that value. When the 5907 search with the 57 arguments
 * finds a record instead, the record for code 1002 is marked HO_MUKOU. ReadPast requests three
 * monthly specs.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
  [
  Guid("feedb07b-daf5-47f5-870f-572294b9a91f"),
  ClassInterface(ClassInterfaceType.None),
  AutomationProxy(false)
  ]
  public class SBL1402HP : SBLBaseHP, ISBLogicHP
  {
    private string[] MyLogic = {
                                 "0-1402"
                               };

    /// <summary>
    /// Three monthly specs covering codes 1083, 1402 and 2302.
    /// </summary>
    private string[] MyReadPast = 
                                {
                                  "1402,月,0,1,1083,0,0,0,1",
                                  "1402,月,0,1,1402,0,0,0,1", 
                                  "1402,月,0,1,2302,0,0,0,1", 
                                };

    private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

    #region "Constructor/Destructor"

    public SBL1402HP()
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
      return MyReadPast;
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
      // Holds the result of the 5907 search with the 57 arguments; it is not a logic number.
      Int32 SagaLogic = 0;
      Int32 SagaRec = 0;
      // Despite its name, this holds the result of searching code 2302.
      Int32 No6024Rec = 0;
      Int32 ten = 0;
      Int32 DosoRec = 0;

      // Base points apply when the date is in the H1804 range or when no 6031 record exists. The
      // braces are plain C# blocks; the HOKEN_IF and HOKEN_END_IF calls are what bracket each
      // step.
      HOKEN_IF(
          CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1804_START_DATE, HokenDefined.KEISAN_END_DATE)
              || HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 6031, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0))
             );
      {
        // The GETTEN result is cast to Int32, so any fraction is dropped.
        SET_NUM(ref ten, (Int32)GETTEN(rec, 1402, 72, 1002, 1, HokenDefined.TEN_KEN_HAN_SEIKAGAKU1()));
      }

      // The deduction applies when both 7002 and 6049 records exist, or when a 7003 record exists.
      HOKEN_IF(
          (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7002, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0))
           && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6049, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
              || HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7003, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0))
             );
      {
        // Subtracts the second GETTEN value, for example 100 − 20 = 80.
        SET_NUM(ref ten, ten - (Int32)GETTEN(rec, 1402, 72, 1002, 2, HokenDefined.TEN_KEN_HAN_DEF_SEI1()));
      }
      // Closes the deduction block. The first HOKEN_IF is closed only by the last HOKEN_END_IF, so
      // every later step is nested inside it.
      HOKEN_END_IF();

      // A 2830 record found with these arguments zeroes the value, which in turn blocks the HC04
      // step, since that step needs a nonzero value.
      HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 2830, 2, 0, 80, 0, 96, 0, 0, 0, 0, 0)));
      {
        SET_NUM(ref ten, 0D);
      }
      HOKEN_END_IF();


      // A found 2302 record also blocks the HC04 step.
      No6024Rec = SBL_SEARCH_1_BY_LC(rec, 2302, 2, 0, 80, 0, 96, 0, 0, 0, 0, 0);

      // The same 5907 search as the next line, differing only in its last two arguments, 1,1
      // against 57,57.
      SagaRec = SBL_SEARCH_1_BY_LC(rec, 5907, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 1, 1);
      SagaLogic = SBL_SEARCH_1_BY_LC(rec, 5907, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 57, 57);
      // All five conditions must hold: kasan_handan is set, the value is nonzero, no 2302 record
      // exists, there is no SagaRec or its MASTER_TEN is not 1, and no SagaLogic exists.
      HOKEN_IF(HokenDefined.kasan_handan && (ten != 0) && HOKEN_NOT_EXIST(No6024Rec) && (!HOKEN_EXIST(SagaRec) || hoken[SagaRec].MASTER_TEN() != 1) && HOKEN_NOT_EXIST(SagaLogic));
        ((IMCINF04)(HokenDefined.HC04)).MI_CHECKANDMAKE_HOKEN_CHIGAI_MUSHI_2(PHALGO_STRUCT(), rec, logic, RET_HO_FLAG(), HokenDefined.R_CAL_1M, HokenDefined.KENTAIHANDAN, 1002, ((IMCINF07)(HokenDefined.HC07)).GetKUName((short)HokenDefined.KENTAIHANDAN, 1002), ten);
      HOKEN_ELSE_IF(HOKEN_EXIST(SagaLogic));
        // Looks up the record by KENTAIHANDAN code 1002 rather than by logic code.
        DosoRec = SBL_SEARCH_1_BY_CODE(rec, HokenDefined.KENTAIHANDAN, 1002, -1, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
        HOKEN_IF(HOKEN_EXIST(DosoRec));
          // Marks the found DosoRec invalid, not rec.
          SBL_JYOUTAI_KETUSTEI(DosoRec, logic, HokenDefined.HO_MUKOU);
        HOKEN_END_IF();
      HOKEN_END_IF();
      HOKEN_END_IF();


  }
    #endregion
  }
}
