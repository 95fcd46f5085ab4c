/*
 * Logic 4348 books points through SBL_SANTEI_CK at the record's MASTER_TEN. Before that, it warns
 * when the parent record's ID3 lies outside NAIYAKU to GAIYAKU and the HO_HYOUKA bit of the logic
 * result is clear. HOKEN_END_IF closes the warning branch before SBL_SANTEI_CK, so the booking
 * call sits outside that condition.
 */
using SailBoatLib;
using SBLBase;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
namespace SBLogic
{
  [Guid("d94e3e1e-ff14-430a-9cb2-1b8798141c0d"), AutomationProxy(false), ClassInterface(ClassInterfaceType.None)]
  public class SBL4348HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
  {
    private readonly string[] MyLogic = new[] {
      "0-4348"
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
      int LnRet = 0;
      // The logic result is only fetched while HO_FLAG() is true; otherwise LnRet stays 0, which
      // leaves the HO_HYOUKA bit clear.
      SET_NUM(ref LnRet, HO_FLAG() ? ((ISBLFunction)HokenDefined.SBLF).MI_SBL_GET_RONRI_KEKKA(PHALGO_STRUCT(), rec, logic) : 0);
      HOKEN_IF((hoken[rec].GET_OYA_ID3() < HokenDefined.NAIYAKU || hoken[rec].GET_OYA_ID3() > HokenDefined.GAIYAKU) && (LnRet & HokenDefined.HO_HYOUKA) == 0);
      // SBL_NUM_MESSAGEBOX adds the SBLogic:4348:01 prefix. The text asks that the item be entered
      // beneath the oral, as-needed and external medicine dispensing charge.
      string strLogic = (HokenDefined.GS.SBL_NUM_MESSAGEBOX ? "SBLogic:4348:01 " : "") + "「処方料(長期投薬 特定疾患処方管理加算)」は、「内服、屯服、外用薬投薬料」の下に入力してください。";
      OUT_WARNINGMSG(strLogic);
      HOKEN_END_IF();
      SBL_SANTEI_CK(rec, 5, 0, 0, 0, 0, 1, logic, hoken[rec].MASTER_TEN());
    }
  }
}
