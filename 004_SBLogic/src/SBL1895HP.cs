using System;
using SailBoatLib;
using SBLBase;

namespace SBLogic {
  /// <summary>
  ///【該当処理】入院(HP)(１８９５) 
  /// </summary>
  [System.Runtime.InteropServices.GuidAttribute("98f69879-96d0-4cff-aee1-1f3b1b55edb6")]
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
  [System.Runtime.InteropServices.AutomationProxy(false)]
  public class SBL1895HP : SBLBaseHP, ISBLogicHP {
    // 論理番号の定義
    private String[] MyLogic = { "0-1895" };

    // 未使用
    private String[] MyReadPast = {};

    // レセプト用の制御情報
    private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

    /// <summary>
    /// 【機能】
    /// - コンストラクタ
    /// </summary>
    public SBL1895HP() {
    }

    /// <summary>
    /// 【機能】
    /// - 論理番号の取得
    /// </summary>
    /// <remarks>
    /// - 【記載個所】［論理定義］
    /// </remarks>
    /// <returns>対象とする論理番号が格納された配列</returns>
    public override uint[] GetLogicsHP() {
      return ParseMyLogic(this.MyLogic);
    }

    /// <summary>
    /// 【機能】
    /// - 過去の当月記録の弾き情報の定義
    /// </summary>
    /// <remarks>
    /// - 【記載個所】［特殊弾き記録定義］
    /// </remarks>
    /// <returns>特殊弾き記録</returns>
    public override string[] ReadPast() {
      return this.MyReadPast;
    }

    /// <summary>
    /// 【機能】
    /// - 初期化
    /// </summary>
    /// <param name="oVT">共通変数テーブル</param>
    public override void Init(object[] oVT) {
      base.Init(oVT);
    }

    /// <summary>
    /// 【機能】
    /// - コンビネーション処理利用開始日取得
    /// </summary>
    /// <returns>開始日</returns>
    public override long STARTDATE() {
      return base.STARTDATE();
    }

    /// <summary>
    /// 【機能】
    /// - コンビネーション処理利用終了日取得
    /// </summary>
    /// <returns>終了日</returns>
    public override long ENDDATE() {
      return base.ENDDATE();
    }

    /// <summary>
    /// 【機能】
    /// - 算定フェーズの取得
    /// </summary>
    /// <remarks>
    /// 【関連する論理】
    /// - 他の論理で使用する場合に値を変更する
    /// </remarks>
    /// <returns>処理フェーズ</returns>
    public override short SBPhase() {
      return this.MySBPhase;
    }

    /// <summary>
    /// 【機能】
    /// - 初期化とインタフェース
    /// </summary>
    /// <param name="AlgoHandle">演算ハンドル</param>
    /// <param name="AlgoRec">検査の記録番号</param>
    /// <param name="Algologic">検査の論理</param>
    /// <param name="Algo_Hoken_if_buf">検査の保険に入った分岐実行回数</param>
    public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf) {
      base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
    }

    /// <summary>
    /// 【機能】
    /// - 点数算定処理
    /// </summary>
    protected override void CalcHP_Core() {

      // Logic numbers 6055 and 6056 are checked in this order, so when both exist on the record
      // the first branch wins and only the index-1 point is checked.
      HOKEN_IF(HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(rec, (uint)6055, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0))); 
      {
        // The check is tied to the admission date and scored with GETTEN index 1 and its
        // TEN_NYU_TOKUTEIKINOU1 fallback; the second branch differs only in using index 2 and the
        // second fallback.
        SANTEI_CK(HokenDefined.R_NYUINBI, 1, new uint[] { this.logic, 0 }, (double)this.GETTEN(rec, 1895, 113, 1079, 1, (int)HokenDefined.TEN_NYU_TOKUTEIKINOU1()));
      }
      HOKEN_ELSE_IF(HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(rec, (uint)6056, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0))); 
      {
        SANTEI_CK(HokenDefined.R_NYUINBI, 1, new uint[] { this.logic, 0 }, (double)this.GETTEN(rec, 1895, 113, 1079, 2, (int)HokenDefined.TEN_NYU_TOKUTEIKINOU2()));
      }
      // With neither logic 6055 nor 6056 present, nothing is scored and the record is set to the
      // void state.
      HOKEN_ELSE();
      {
        SBL_JYOUTAI_KETUSTEI(rec, this.logic, HokenDefined.HO_MUKOU);  //状態判定
      }
      HOKEN_END_IF(); 
    }
  }
}
