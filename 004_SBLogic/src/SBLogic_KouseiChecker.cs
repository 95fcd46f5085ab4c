/*
 * Two versions of logic 14895, for the JALTAZO202204 and JALTAZO201804 base classes, walk the
 * records of logics 1510 and 1058. They rewrite the seq field of each record for which
 * KouseishinyakuTazaiTouyo, run with the InsertTotalRecord option, returns false and reports
 * IsKanwaLoc false. Records with a logic 1058 match get seq 7 or 6, others 8 or 7. The 202204
 * version skips the 1058-match rewrite when a logic 19158 record exists. It also takes its start
 * date straight from its base class, since it has no STARTDATE override.
 */
using SailBoatLib;
using SBLBase;
using System;
using System.Diagnostics.CodeAnalysis;

#region JALTAZO202204
namespace SBLogic
{
  public class SBL14895HP_JALTAZO202204 : SBLBase.SBLBaseHP_JALTAZO202204, SBLBase.ISBLogicHP
  {
    private readonly string[] MyLogic = new[] { "0-14895" };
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
      // Continues only when the search for this logic returns rec itself; any other result,
      // including none, ends the call.
      int TokeKasanAbsolute = SBL_SEARCH_1_BY_LC(rec, this.logic, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);

      if (TokeKasanAbsolute != rec) {
        return;
      }

      // Logic 1510 records are handled before logic 1058 records.
      uint[] targetLogicArray = { 1510u, 1058u };
      foreach (uint tLogic in targetLogicArray) {
        OutKouseishinTotalRecord(tLogic);
      }
    }

    private void OutKouseishinTotalRecord(uint tlogic)
    {
      // rec_num is allocated with ten slots for the search results; cnt is how many were found.
      System.Array rec_num = new int[10];
      int cnt = SBL_SEARCH_BY_LC(rec, tlogic, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0, ref rec_num);
      if (cnt > 0)
      {
        int algoRecAry = 0;
        int[] recArry = new int[cnt];

        // Every hoken record number is collected first, before the second loop starts moving the
        // location with SET_ALGO_HOKEN_LOC.
        for (int i = 0; i <= (cnt - 1); i += 1)
        {
          algoRecAry = (int)rec_num.GetValue(i);
          recArry[i] = GET_HOKEN_REC(algoRecAry);
        }

        for (int i = 0; i <= (cnt - 1); i += 1)
        {
          SET_ALGO_HOKEN_LOC(recArry[i]);
          // tteisuu is the location found for the i-th search result after the location is set to
          // its hoken record; the checks and seq writes below use it.
          int tteisuu = SRCH_HOKEN_LOC((int)rec_num.GetValue(i));

          bool IsKanwaLoc;
          if (!KouseishinyakuTazaiTouyo(tteisuu, HokenDefined.R_MUKOU_MUSHI_TTEISUU, tlogic, SBLBase.SBLBaseHP_JALTAZO201804.KouseishinOption.InsertTotalRecord, out IsKanwaLoc) && !IsKanwaLoc)
          {
            bool IsKanwaAlgo = HOKEN_EXIST(SBL_SEARCH_1_BY_LC(tteisuu, 1058, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0));

            // With a 1058 match, seq 1 becomes 7 and any other value becomes 6, but nothing
            // changes when IsRefillShohousen() finds a logic 19158 record. Without a match, 4
            // becomes 8 and any other value becomes 7.
            if (IsKanwaAlgo)
            {
              if (!this.IsRefillShohousen())
              {
                if (hoken[tteisuu].seq == 1)
                {
                  hoken[tteisuu].seq = 7;
                }
                else
                {
                  hoken[tteisuu].seq = 6;
                }
              }
            }
            else
            {
              if (hoken[tteisuu].seq == 4)
              {
                hoken[tteisuu].seq = 8;
              }
              else
              {
                hoken[tteisuu].seq = 7;
              }
            }
          }
        }
      }
    }

      /// <summary>
      /// Searches from rec, not tteisuu, so the result is the same for every record in the loop.
      /// </summary>
      private bool IsRefillShohousen() {
          // (ID=19158)リフィル再処方箋情報が算定された場合
          int algoRecRefill = SBL_SEARCH_1_BY_LC(
                                           rec,
                                          19158,
                                           5,
                                           0,
                                           0,
                                           0,
                                           0,
                                           HokenDefined.R_MUKOU_MUSHI_REC,
                                           0,
                                           0,
                                           0,
                                           0);

          if (HOKEN_EXIST(algoRecRefill)) return true;

          return false;
      }

  }
}

#endregion
#region JALTAZO201804
namespace SBLogic
{
  /// <summary>
  /// Same flow as the JALTAZO202204 version, except that the 1058-match seq rewrite never checks
  /// for a logic 19158 record.
  /// </summary>
  public class SBL14895HP_JALTAZO201804 : SBLBase.SBLBaseHP_JALTAZO201804, SBLBase.ISBLogicHP
  {
    private readonly string[] MyLogic = new[] { "0-14895" };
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
      int TokeKasanAbsolute = SBL_SEARCH_1_BY_LC(rec, this.logic, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);

      if (TokeKasanAbsolute != rec)
      {
        return;
      }

      uint[] targetLogicArray = {
        1510u,
        1058u
      };
      foreach (uint tLogic in targetLogicArray)
      {
        OutKouseishinTotalRecord(tLogic);
      }
    }

    private void OutKouseishinTotalRecord(uint tlogic)
    {
      System.Array rec_num = new int[10];
      int cnt = SBL_SEARCH_BY_LC(rec, tlogic, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0, ref rec_num);
      if (cnt > 0)
      {
        int algoRecAry = 0;
        int[] recArry = new int[cnt];

        for (int i = 0; i <= (cnt - 1); i += 1)
        {
          algoRecAry = (int)rec_num.GetValue(i);
          recArry[i] = GET_HOKEN_REC(algoRecAry);
        }

        for (int i = 0; i <= (cnt - 1); i += 1)
        {
          SET_ALGO_HOKEN_LOC(recArry[i]);
          int tteisuu = SRCH_HOKEN_LOC((int)rec_num.GetValue(i));

          bool IsKanwaLoc;
          // Example: a record with seq 1 and a logic 1058 match gets 7; with seq 4 and no match it
          // gets 8; with seq 2 and no match it gets 7.
          if (!KouseishinyakuTazaiTouyo(tteisuu, HokenDefined.R_MUKOU_MUSHI_TTEISUU, tlogic, SBLBase.SBLBaseHP_JALTAZO201804.KouseishinOption.InsertTotalRecord, out IsKanwaLoc) && !IsKanwaLoc)
          {
            bool IsKanwaAlgo = HOKEN_EXIST(SBL_SEARCH_1_BY_LC(tteisuu, 1058, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0));

            if (IsKanwaAlgo)
            {
              if (hoken[tteisuu].seq == 1)
              {
                hoken[tteisuu].seq = 7;
              }
              else
              {
                hoken[tteisuu].seq = 6;
              }
            }
            else
            {
              if (hoken[tteisuu].seq == 4)
              {
                hoken[tteisuu].seq = 8;
              }
              else
              {
                hoken[tteisuu].seq = 7;
              }
            }
          }
        }
      }
    }
  }
}
#endregion
