/*
 * Variant of the logic 1095 calculation for the JALTAZO201804 base class, starting from
 * STARTDATE_201804 instead of the base start date. The hour-based branches test the same
 * conditions as SBL1095HP, but call GETTEN with 173 and 6201 and with indexes 2, 1 and 0. Records
 * without TANI_HOUR() still use the 73, 6200, 4 call.
 */
using SailBoatLib;
using SBLBase;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
namespace SBLogic
{
  [AutomationProxy(false), ClassInterface(ClassInterfaceType.None)]
  public class SBL1095HP_JALTAZO201804 : SBLBase.SBLBaseHP_JALTAZO201804, SBLBase.ISBLogicHP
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
      // Unlike ENDDATE, this does not consult the base class; the start is fixed to
      // STARTDATE_201804.
      return STARTDATE_201804;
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
      // As in SBL1095HP, SHOCHI_JIKAN 2 needs PRINT_CTL_FLAG 3 to reach the 540 call. Otherwise it
      // takes the 360 call and SETDENCD_LOC 1.
      HOKEN_IF(hoken[rec].SHOCHI_JIKAN() > 2 || (hoken[rec].PRINT_CTL_FLAG() == 3 && hoken[rec].SHOCHI_JIKAN() == 2));

        SBL_SANTEI(rec, rec, logic, (int)GETTEN(rec, 1095, 173, 6201, 2, 540), 1);
        SETDENCD_LOC(rec, 2);
      HOKEN_ELSE_IF(hoken[rec].SHOCHI_JIKAN() > 1 );

        SBL_SANTEI(rec, rec, logic, (int)GETTEN(rec, 1095, 173, 6201, 1, 360), 1);
        SETDENCD_LOC(rec, 1);
      HOKEN_ELSE();

        SBL_SANTEI(rec, rec, logic, (int)GETTEN(rec, 1095, 173, 6201, 0, 180), 1);
      HOKEN_END_IF();

      HOKEN_ELSE();

      SBL_SANTEI(rec, rec, logic, (int)GETTEN(rec, 1095, 73, 6200, 4, 0), 1);
      HOKEN_END_IF();
    }
  }
}
