/*
 * SBL1073HP and SBL1063HP differ only in GUID and in the logic number they register through
 * MyLogic. Each CalcHP_Core makes a single SBL_YUKOU_HI_TEN_LC call for rec, passing the inherited
 * logic field and the same fixed arguments. Beyond the record, the logic value is the only input
 * that tells the two calls apart. Both use the default phase, return an empty ReadPast list, and
 * take their start and end dates unchanged from SBLBaseHP.
 */
using SailBoatLib;
using SBLBase;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace SBLogic
{
  [Guid("11c742be-ac1c-454c-af52-2f471d2888a9"), AutomationProxy(false), ClassInterface(ClassInterfaceType.None)]
  public class SBL1073HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
  {
    private readonly string[] MyLogic = new[] {
      "0-1073"
    };
    /// <summary>
    /// ReadPast returns this empty array, unlike SBL1084HP and SBL1104HP, which each list one
    /// entry.
    /// </summary>
    private readonly string[] MyReadPast = new string[] { };
    private readonly short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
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
      long dateRet = base.STARTDATE();
      return dateRet;
    }
    public override long ENDDATE()
    {
      long dateRet = base.ENDDATE();
      return dateRet;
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
      // SBL1063HP passes the same fixed arguments 5, the zeros and 1; only logic differs at run
      // time.
      SBL_YUKOU_HI_TEN_LC(rec, 5, 0, 0, 0, 0, 0, logic, 1);
    }
  }
  [Guid("b8532642-0ffa-4366-a6c7-a7e6d5f11341"), AutomationProxy(false), ClassInterface(ClassInterfaceType.None)]
  public class SBL1063HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
  {
    private readonly string[] MyLogic = new[] {
      "0-1063"
    };
    private readonly string[] MyReadPast = new string[] { };
    private readonly short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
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
      long dateRet = base.STARTDATE();
      return dateRet;
    }
    public override long ENDDATE()
    {
      long dateRet = base.ENDDATE();
      return dateRet;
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
      SBL_YUKOU_HI_TEN_LC(rec, 5, 0, 0, 0, 0, 0, logic, 1);
    }
  }
}
