/*
 * Applies logic 18533 through two invalidation rules and a final sweep.
 * SBL_MUKOU_KO_LC_ID1_REI_REIS is given two zero-terminated logic lists for the starting record.
 * MUKOU_KO_LC_ID1_REI_REIS is then given one-day, admission and flag-based settings with a
 * category list and the 5907 and 5895 lists. Finally every record of logic 1187 or 4321 that lacks
 * a 5895 record is marked invalid as logic 992. After each rule call, rec is re-synced to the
 * current hoken location before the next step reads it.
 */
using System;
using SailBoatLib;
using SBLBase;
using System.Runtime.InteropServices;

namespace SBLogic
{
  [ClassInterface(ClassInterfaceType.None)]
  [AutomationProxy(false)]	
  public class SBL18533HP_JALTAZO202406 : SBLBaseHP_JALTAZO202406, ISBLogicHP
  {
  #region 変数定義部
    // メイン
    string[] MyLogic = { "0-18533"};// ハイフンを含むすべてのロジック
    string[] MyReadPast = {""}; // 過去参照条件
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

    protected override void CalcHP_Core()
    {
      // Pins the hoken location before the calls so that the checks after each call can detect a
      // change.
      SET_ALGO_HOKEN_LOC(GET_HOKEN_REC(rec));
      // iStartRec and iLogic keep the starting record and logic for the first call, even if rec
      // later moves.
      int iStartRec = rec;
      UInt32 iLogic = logic;

      // 992 goes to both rule calls as a UInt32 and is also the logic used when invalidating in
      // the final loop.
      int iTen = 992;

      // 最新の高齢者リハビリテーション出来高算定料の有無で、議長するロジックを変更する
      SBL_MUKOU_KO_LC_ID1_REI_REIS(iStartRec,
                                   iLogic,
                                   (UInt32)iTen,
                                   new UInt32[] { logic, 
                                                  4702, 
                                                  4705, 
                                                  4708, 
                                                  14801, 
                                                  14119,
                                                  14120,
                                                  14149,
                                                  14158,
                                                  14153,
                                                  16455,
                                                  1925, 
                                                  997,
                                                  981,
                                                  989,
                                                  1308,//外来リハビリテーション実施料（薬剤治療）
                                                  1309,//外来リハビリテーション実施料（その他の項目）
                                                  4656,//新規項目追加 2108 ：外来心臓リハビリテーション実施料
                                                  0
                                                },
                                   new UInt32[] { 5895,
                                                  logic,
                                                  16455,
                                                  4702, 
                                                  4705, 
                                                  4708, 
                                                  14119,
                                                  14120,
                                                  14149,
                                                  14158,
                                                  14153,
                                                  0
                                                },
                                   null,
                                   4,
                                   0,
                                   0,
                                   0,
                                   0,
                                   HokenDefined.R_NYUIN_REC);

      // When a rule call moved the hoken location, the algorithm record is re-pointed and rec
      // refreshed so that the next step starts from the current record.
      if (HOKEN_LOC() != GET_HOKEN_REC(rec))
      {
        SET_ALGO_REC(SRCH_HOKEN_LOC(rec));
        rec = REC();
      }

      //最初に旧高齢者リハビリテーション加算が存在するか
      MUKOU_KO_LC_ID1_REI_REIS(HokenDefined.R_1DAY | HokenDefined.R_NYUIN_REC | HokenDefined.R_REIS_KO_YUKOU,
                                   logic,
                                   (UInt32)iTen,
                                   new UInt32[] { (UInt32)HokenDefined.NAIHUKU,
                                                  (UInt32)HokenDefined.TONHUKU,
                                                  (UInt32)HokenDefined.GAIYOU,
                                                  (UInt32)HokenDefined.CHUYAKU,
                                                  (UInt32)HokenDefined.KENSA,
                                                  (UInt32)HokenDefined.CHUSHA,
                                                  0},
                                   new UInt32[] { 5907, 0 },
                                   new UInt32[] { 5895, 0 }
                                   );
      if (HOKEN_LOC() != GET_HOKEN_REC(rec))
      {
        SET_ALGO_REC(SRCH_HOKEN_LOC(rec));
        rec = REC();
      }
      // SBL_SEARCH_BY_LC_ARRAY fills this Array by ref and returns how many entries are valid; the
      // loop reads only that many.
      Array arrStartRec = new int[5];
      int iArraySize = SBL_SEARCH_BY_LC_ARRAY(rec,        //実行-０
                                    new UInt32[] { 1187, 4321, 0 },       //集中リハ加算243以外
                                    5, //５*５＝最大２５
                                    0,
                                    0,
                                    0,
                                    0,
                                    0,
                                    0,
                                    0,
                                    0,
                                    0,
                                    ref arrStartRec);
      for (int i = 0; i < iArraySize; i++)
      {
        int iLogicRec = (int)arrStartRec.GetValue(i);
        // Each 1187 or 4321 record is checked for its own 5895 record; when it has one it is left
        // untouched.
        int iCheckRec = SBL_SEARCH_1_BY_LC(iLogicRec, 5895, 6);
        if (HOKEN_NOT_EXIST(iCheckRec))
        {
          SBL_JYOUTAI_KETUSTEI(iLogicRec, 992, HokenDefined.HO_MUKOU);
        }
      }
    }
  }
}
