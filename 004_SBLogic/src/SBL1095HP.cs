/*
 * Books points for logic 1095 through SBL_SANTEI with one of four GETTEN variants, chosen by
 * TANI_HOUR() and SHOCHI_JIKAN(). The two longer cases also set SETDENCD_LOC to 2 or 1. HOKEN_IF,
 * HOKEN_ELSE_IF and HOKEN_ELSE chain as one branch, and each HOKEN_IF is closed by its own
 * HOKEN_END_IF.
 */
using SailBoatLib;
using SBLBase;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
namespace SBLogic
{
  [Guid("26b4b7b8-b481-4f76-9e73-6a75a1327581"), AutomationProxy(false), ClassInterface(ClassInterfaceType.None)]
  public class SBL1095HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
  {
    private readonly string[] MyLogic = new[] {
      "0-1095"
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
      HOKEN_IF(hoken[rec].TANI_HOUR());
      // SHOCHI_JIKAN 2 takes this branch only with PRINT_CTL_FLAG 3. With another flag it falls to
      // the next test, passes because 2 > 1, and gets variant 2 with 300. A value of 1 or less
      // reaches variant 3.
      HOKEN_IF(hoken[rec].SHOCHI_JIKAN() > 2 || (hoken[rec].PRINT_CTL_FLAG() == 3 && hoken[rec].SHOCHI_JIKAN() == 2));
      SBL_SANTEI(rec, rec, logic, (int)GETTEN(rec, 1095, 73, 6200, 1, 450), 1);
      SETDENCD_LOC(rec, 2);
      HOKEN_ELSE_IF(hoken[rec].SHOCHI_JIKAN() > 1 );
      SBL_SANTEI(rec, rec, logic, (int)GETTEN(rec, 1095, 73, 6200, 2, 300), 1);
      SETDENCD_LOC(rec, 1);
      HOKEN_ELSE();
      SBL_SANTEI(rec, rec, logic, (int)GETTEN(rec, 1095, 73, 6200, 3, 150), 1);
      HOKEN_END_IF();
      // Records without TANI_HOUR() get variant 4 and no SETDENCD_LOC call.
      HOKEN_ELSE();
      SBL_SANTEI(rec, rec, logic, (int)GETTEN(rec, 1095, 73, 6200, 4, 0), 1);
      HOKEN_END_IF();
    }
  }
}
