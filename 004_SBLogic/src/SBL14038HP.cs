/*
 * Assigns points to logic 14038 with a single SBL_SANTEI_CK call, using fixed arguments and the
 * record's master points. Unlike the other classes here, it carries no Guid or ClassInterface
 * attributes. One monthly past-read spec for the same code is requested.
 */
using System;
using System.Windows.Forms;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
  public class SBL14038HP : SBLBaseHP, ISBLogicHP
  {
    /// <summary>
    /// The only code this class registers.
    /// </summary>
    private string[] MyLogic = {
                                 "0-14038"
                               };

    /// <summary>
    /// The third field here is 6, where the other monthly specs in this set use 0.
    /// </summary>
    private string[] MyReadPast = {
                                    "14038,月,6,1,14038,0,0,0,1"
                                  };

    /// <summary>
    /// Runs in the default phase.
    /// </summary>
    private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

    #region "Constructor/Destructor"

    /// <summary>
    /// The base constructor sets up all the state.
    /// </summary>
    public SBL14038HP()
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
      // ParseMyLogic does the conversion from the string form.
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
      // oVT is handled entirely by the base.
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
      // The points come from the base helper MASTER_TEN(rec), not from hoken[rec].MASTER_TEN() as
      // in the other classes; the fixed arguments 2,0,0,5,96,2 differ from the 4344 class only in
      // the third and fourth places.
      SBL_SANTEI_CK(rec, 2, 0, 0, 5, 96, 2, logic, MASTER_TEN(rec));
   }
    #endregion

  }
}
