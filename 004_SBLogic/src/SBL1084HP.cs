/*
 * Applies GENNGAKU(0.9, 3) to the current record for logic 1084 under four conditions. A record
 * found by SBL_SEARCH_1_BY_CODE must exist and must not be the record itself. No logic 5867 record
 * may be found. The record's id_sum must be zero or at least its MASTER_TEN, and SUM_SHOTEI_TEN(1)
 * must be positive. The other overrides only return fixed fields or forward to the base class.
 */
using SailBoatLib;
using SBLBase;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace SBLogic
{
  [Guid("f7b62b55-1b7f-444b-8011-775ebdf90df0"), AutomationProxy(false), ClassInterface(ClassInterfaceType.None)]
  public class SBL1084HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
  {
    private readonly string[] MyLogic = new[] {
      "0-1084"
    };
    private readonly string[] MyReadPast = new[] {
      "1084,月,0,1,1084,0,0,0,1"
    };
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
      int srec = 0;
      bool SantensBuppin = false;
      long MasterTEN = this.hoken[rec].MASTER_TEN();
      double SumTEN = this.hoken[rec].id_sum;

      // SantensBuppin is set only when id_sum is nonzero and below MASTER_TEN. MASTER_TEN 500 with
      // id_sum 300 sets it and skips the reduction, while id_sum 0 or 500 leaves it false.
      if ((MasterTEN > SumTEN) && SumTEN != 0)
      {
        SantensBuppin = true;
      }
      srec = SBL_SEARCH_1_BY_CODE(rec, hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), -1, 2, 0, 80, 0, 208, 0, 0, 0, 0, 0);
      HOKEN_IF(HOKEN_EXIST(srec) && srec != rec && HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 5867, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
      HOKEN_IF(SantensBuppin != true && SUM_SHOTEI_TEN(1) > 0);
      GENNGAKU(0.9, 3);
      HOKEN_END_IF();
      HOKEN_END_IF();
    }
  }
}
