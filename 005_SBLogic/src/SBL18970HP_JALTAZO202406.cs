/*
 * Calculates logic 18970 across all records of the same logic. It finds the record with the
 * highest master points; that record gets 1.5 times its points when there are at least two such
 * records, or its plain points when it is alone. Every other record of the logic is calculated at
 * 0.
 */
using System;
using SailBoatLib;
using SBLBase;
using System.Runtime.InteropServices;

namespace SBLogic
{
  [ClassInterface(ClassInterfaceType.None)]
  [AutomationProxy(false)]	
  public class SBL18970HP_JALTAZO202406 : SBLBaseHP_JALTAZO202406, ISBLogicHP
  {
  #region 変数定義部
    // メイン
    string[] MyLogic = { "0-18970" }; 		// ハイフンを含むすべてのロジック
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

    // ロジックの実装部
    protected override void CalcHP_Core()
    {
      // 初期
      int iNum = 0;
      // 同一ロジック数
      Array iArrRec = new int[10];
      // Returns how many records of this logic were found and fills iArrRec by ref with their
      // record numbers.
      int iCntLogic = SBL_SEARCH_BY_LC(rec, logic, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref iArrRec);
      // 点数が最も高いレコード
      int iHigh_Rec = -1;
      // Starting at 0 means only records with positive master points can be chosen. The strict <
      // keeps the first of several equal highs. If none is positive, iHigh_Rec stays -1 and every
      // record gets 0.
      int iTemp_Ten = 0;
      for (int i = 0; i < iCntLogic; i++)
      {
        int iCheckRec = (int)iArrRec.GetValue(i);
        if (iTemp_Ten < hoken[iCheckRec].MASTER_TEN())
        {
          iHigh_Rec = iCheckRec;
          iTemp_Ten = hoken[iCheckRec].MASTER_TEN();
        }

      }
      // 判定処理
      HOKEN_IF(rec == iHigh_Rec);
      // Example: two records with 200 and 120 points. The 200 record is the highest and has a
      // partner, so it gets 300; the 120 record gets 0.
      HOKEN_IF(iCntLogic >= 2);
      // 高い
      SET_NUM(ref iNum, hoken[rec].MASTER_TEN() * 1.5);
      // Only the multiplied case copies dencd 1 onto the record's ku dencd; a lone record keeps
      // its own.
      SET_HOKEN_KU_DENCD(rec, GETDENCD_LOC(rec, 1));

      HOKEN_ELSE();
      // 単品
      SET_NUM(ref iNum, hoken[rec].MASTER_TEN());

      HOKEN_END_IF();
      // 最も高いもの以外
      HOKEN_ELSE();
      // Non-highest records are still passed to SBL_SANTEI, with 0 points.
      SET_NUM(ref iNum, 0);
      HOKEN_END_IF();
      // 算定する
      SBL_SANTEI(rec, rec, logic, iNum, 1);
    }

  }
}
