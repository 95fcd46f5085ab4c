/*
 * Registers logic 4344 and assigns it through a single SBL_SANTEI_CK call with fixed arguments and
 * a points value of 0. One monthly past-read spec for 4344 is requested. The remaining members
 * defer to the base or return this class's fixed values.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
  [
  Guid("3b322eac-ac70-48f4-b96c-efa1181dc286"),
  ClassInterface(ClassInterfaceType.None),
  AutomationProxy(false)
  ]
  public class SBL4344HP : SBLBaseHP, ISBLogicHP
  {
    /// <summary>
    /// The single code this class answers for.
    /// </summary>
    private string[] MyLogic = {
                                 "0-4344"
                               };

    /// <summary>
    /// Monthly spec that brings in earlier records of 4344.
    /// </summary>
    private string[] MyReadPast = {
                                    "4344,月,0,1,4344,0,0,0,1"
                                  };

    /// <summary>
    /// Default phase.
    /// </summary>
    private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

    #region "Constructor/Destructor"

    /// <summary>
    /// The base constructor does all the setup.
    /// </summary>
    public SBL4344HP()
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
      // ParseMyLogic converts the code.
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
      // The base does the initialisation.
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
      // A literal 0 is passed as the points instead of the master value; the arguments
      // 2,0,80,0,96,2 match the 14038 call in their first two and last two places.
      SBL_SANTEI_CK(rec, 2, 0, 80, 0, 96, 2, logic, 0);
    }

    #endregion
  }
}
