/*
 * Handles logics 14863 and 14864. For 14863, when a record 6332 or 6513 exists, it defers a call
 * to logic 14864 with argument 2. For any other logic, it walks the pairs (6332, 299) and (6513,
 * 376). For each group found, it calculates the record at its id_sum minus the size of the add-on
 * unit. Then, outside Hoken7Mode, it adds the add-on record and sets that record's dencd.
 */
using System;
using SailBoatLib;
using SBLBase;
using System.Runtime.InteropServices; 

namespace SBLogic
{
  [ClassInterface(ClassInterfaceType.None)]
  [AutomationProxy(false)]
  public class SBL14863HP_JALTAZO202406 : SBLBaseHP_JALTAZO202406, ISBLogicHP
  {
  #region 変数定義部
    // メイン
    string[] MyLogic = {"0-14863", "0-14864"};// ハイフンを含むすべてのロジック
    string[] MyReadPast = { }; // 過去参照条件
    short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
    // サービス

  #endregion

    // すべてのロジックを返す
    public override UInt32[] GetLogicsHP()
    {
      return ParseMyLogic(MyLogic);
    }

    // 過去参照条件を返す
    public override string[] ReadPast()
    {
      return MyReadPast;
    }

    // レセコン情報を解析して変数に格納 
    // VisualStudio側で変更
    public override void Init(Object[] oVT)
    {
      base.Init(oVT);
    }

    // ロジックの終了暦日が返される
    public override Int64 ENDDATE()
    {
      return base.ENDDATE();
    }

    // ロジックの稼働フェーズを返す
    public override short SBPhase()
    {
      return MySBPhase;
    }

    // ロジック実装メソッド（確定時）
    public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, Int32 Algo_Hoken_if_buf)
    {
      base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
    }

    // ロジック実装コア
    protected override void CalcHP_Core()
    {
      // Either group record is enough to schedule the deferred call; no points are calculated in
      // this branch.
      if (logic == 14863)
      {
        if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6332, 6)) ||
        HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6513, 6)))
        {
          //総合医療加算
          ((IMCINF07)HokenDefined.HC07).DeferCall(PHALGO_STRUCT(), (int)logic, 14864, 2);
        
        }
      }
      else
      {
        // arrGroupArg and arrTen are parallel arrays: index i pairs a group record with its add-on
        // code, so both must keep the same length and order.
        UInt32[]    arrGroupArg = new UInt32[2];
        arrGroupArg[0] = 6332;
        arrGroupArg[1] = 6513;

        int[] arrTen = new int[2];
        arrTen[0] = 299; // 感染防止向上
        arrTen[1] = 376;
        int i = 0;
        for (i = 0; i < arrGroupArg.GetLength(0); i++)
        {
          if (!HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec,arrGroupArg[i], 6)))
          {
            // The sign is dropped so that a negative unit is subtracted like a positive one. For
            // example, id_sum 1000 and a unit of -50 gives 50, so iTen is 950.
            int iTankaGohyaku = (int)GETTEN_CODE(HokenDefined.CM_KASAN, arrTen[i], 0, 40);
            if (iTankaGohyaku < 0)
            {
              iTankaGohyaku = iTankaGohyaku * -1;
            }
            int iTen = (int)(hoken[rec].id_sum) - iTankaGohyaku;
            // Starts at -1 and is filled by ref in SBL_KASAN_AND_SETLOC; the HOKEN_EXIST test
            // below guards its use.
            int iHoukatusuRec = -1;
            // Runs once per group found, so with both groups present the record is calculated
            // twice, the second time with the 376 unit.
            SBL_SANTEI(rec, rec, logic, iTen, 1);
            if (HokenDefined.Hoken7Mode == false)
            {
              SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, arrTen[i], 0, ref iHoukatusuRec, ref rec);
              if (HOKEN_HOUBETSU_isRousai(rec))
              {
                SETDENCD_LOC(iHoukatusuRec, 30);
              }
              // A Rousai record gets 30 first. With record 4070 it is set to 1 and then back to
              // 31, so a Rousai record with 4070 ends at 31.
              if (HOKEN_EXIST(iHoukatusuRec) && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 4070, 6)))
              {
                //電算の設定
                SETDENCD_LOC(iHoukatusuRec, 1);
                if (HOKEN_HOUBETSU_isRousai(rec))
                {
                  SETDENCD_LOC(iHoukatusuRec, 31);
                }
              }
            }
          }
        }

      }

    }
  }
}
