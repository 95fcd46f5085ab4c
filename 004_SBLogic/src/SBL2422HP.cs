/*
 * Decides which of records 2422, 2424, 2426 and 2423 stay valid for logics 2422 and 2423. Each
 * record is searched with R_MUKOU_MUSHI_REC, and a result of -1 is treated as not found. The
 * outcome is written through MI_SBL_SET_VALIDATION on the shared SBLF object.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
  [
    ClassInterface(ClassInterfaceType.None),
    Guid("bd3cc151-dff4-4bd1-837f-4e06d770cbd4"),
    AutomationProxy(false),
  ]
  public class SBL2422HP : SBLBaseHP, ISBLogicHP
  {
    #region MyLogics
    // 自分がカバーするロジック群 
    // ReadPast使うときは、ISBLogicHPのReadPastで
    // {"変数の種類,月,西暦か年号か,和暦か西暦,同一lcd値(6桁),種別,施術年月日,科,連番,回数,日数" ... }という
    // 形式の文字列を複数渡すようにしてください。そしてここで渡すようにしてください。
    // そうしていただくと、ベースルーチンで科考慮とかちゃんとこなしてくれます
    // 科考慮要らない人には、" ?"をスペースに置き換えたものを渡してください。

    string[] MyLogic = { "0-2422", "0-2423" };
    string[] MyReadPast = { };

    short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
    //短縮できるのだとBEGMIN・・・だが、手動で入れるものとして・・・

    #endregion
    
    #region ISBLogicの定義

    public SBL2422HP()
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
      int s5 = SBL_SEARCH_1_BY_LC(rec, 2422u, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
      int s6 = SBL_SEARCH_1_BY_LC(rec, 2424u, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
      int s7 = SBL_SEARCH_1_BY_LC(rec, 2426u, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
      int s8 = SBL_SEARCH_1_BY_LC(rec, 2423u, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);

      // An explicit cast, so it throws InvalidCastException if SBLF is not an ISBLFunction.
      ISBLFunction sblf = (ISBLFunction)HokenDefined.SBLF;

      // 全て揃っている場合は2423のみ有効
      if (s8 != -1 && s5 != -1 && s6 != -1 && s7 != -1)
      {
        sblf.MI_SBL_SET_VALIDATION(PHALGO_STRUCT(), s5, 2422u, HokenDefined.HO_MUKOU | HokenDefined.HO_HYOUKA);
        sblf.MI_SBL_SET_VALIDATION(PHALGO_STRUCT(), s6, 2424u, HokenDefined.HO_MUKOU | HokenDefined.HO_HYOUKA);
        sblf.MI_SBL_SET_VALIDATION(PHALGO_STRUCT(), s7, 2426u, HokenDefined.HO_MUKOU | HokenDefined.HO_HYOUKA);
        sblf.MI_SBL_SET_VALIDATION(PHALGO_STRUCT(), s8, 2423u, HokenDefined.HO_YUKOU | HokenDefined.HO_HYOUKA);
        return;
      }

      // Otherwise each found record is marked on its own, the reverse of the full set: 2422, 2424
      // and 2426 become HO_YUKOU and 2423 becomes HO_MUKOU. For example, 2422 and 2423 alone give
      // 2422 valid and 2423 invalid. Every call ORs HO_HYOUKA into the flags.
      if (s5 != -1)
      {
        sblf.MI_SBL_SET_VALIDATION(PHALGO_STRUCT(), s5, 2422u, HokenDefined.HO_YUKOU | HokenDefined.HO_HYOUKA);
      }
      if (s6 != -1)
      {
        sblf.MI_SBL_SET_VALIDATION(PHALGO_STRUCT(), s6, 2424u, HokenDefined.HO_YUKOU | HokenDefined.HO_HYOUKA);
      }
      if (s7 != -1)
      {
        sblf.MI_SBL_SET_VALIDATION(PHALGO_STRUCT(), s7, 2426u, HokenDefined.HO_YUKOU | HokenDefined.HO_HYOUKA);
      }
      if (s8 != -1)
      {
        sblf.MI_SBL_SET_VALIDATION(PHALGO_STRUCT(), s8, 2423u, HokenDefined.HO_MUKOU | HokenDefined.HO_HYOUKA);
      }
    }
  }
}
