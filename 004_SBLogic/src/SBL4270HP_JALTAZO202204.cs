/*
 * Computes an age-banded add-on for newborns and for children under 3 and under 6 from a summed
 * point total. CalcHP_Core first sets three rates and, only when a logic 19141 record exists,
 * calls SETDENCD_LOC and SET_HOKEN_SEQ on rec. It builds the base from SUM_SHOTEI_TEN(1), adds a
 * CM_GA_ZOU_HO id_sum and subtracts six code-97 exclusions: 1033, 1034, 1046, 1050, 1052 and 1047.
 * The band chosen by IsSHINSEIJI and NENREI() books base × rate, through KASAN with codes 363 to
 * 365 or through KASAN_AND_SETLOC with CM_SATUEI codes. The outer
 * HOKEN_IF/HOKEN_ELSE_IF/HOKEN_END_IF sequence carries nested pairs and must keep its exact call
 * order.
 */
using System;
using SailBoatLib;
using SBLBase;


namespace SBLogic {
  /// <summary>
  ///撮影 新生児・乳幼児・幼児加算(4270)
  /// </summary>
  public class SBL4270HP_JALTAZO202204 : SBLBaseHP_JALTAZO202204, ISBLogicHP {
    // 論理番号の定義
    private String[] MyLogic = { "0-4270"};

    // 未使用
    private String[] MyReadPast = {};

    // レセプト用の制御情報
    private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public SBL4270HP_JALTAZO202204() {

    }

    /// <summary>
    /// 論理番号の取得
    /// </summary>
    /// <returns>論理番号</returns>
    public override uint[] GetLogicsHP() {
      return ParseMyLogic(this.MyLogic);
    }

    /// <summary>
    /// 過去の当月記録の弾き情報の定義
    /// </summary>
    /// <returns>過去の当月記録の弾き情報</returns>
    public override string[] ReadPast() {
      // The empty array is returned by reference, so callers share the one instance.
      return this.MyReadPast;
    }

    /// <summary>
    /// 初期化
    /// </summary>
    /// <param name="oVT">共通変数テーブル</param>
    public override void Init(object[] oVT) {
      base.Init(oVT);
    }

    /// <summary>
    /// 利用終了日取得
    /// </summary>
    /// <returns>終了日</returns>
    public override long ENDDATE() {
      return base.ENDDATE();
    }

    /// <summary>
    /// 算定フェーズの取得
    /// </summary>
    /// <returns>処理フェーズ</returns>
    public override short SBPhase() {
      // MySBPhase is not changed in this class, so the phase stays SBPHASE_DEFAULT.
      return this.MySBPhase;
    }

    /// <summary>
    /// 初期化とインタフェース
    /// </summary>
    /// <param name="AlgoHandle">演算ハンドル</param>
    /// <param name="AlgoRec">検査の記録番号</param>
    /// <param name="Algologic">検査の論理</param>
    /// <param name="Algo_Hoken_if_buf">検査の保険に入った分岐実行回数</param>
    public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf) {
      base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
    }

    /// <summary>
    /// 点数算定処理
    /// </summary>
    protected override void CalcHP_Core() {

      // These stay 0 until the SET_NUM calls below set the band limits 3 and 6.
      int base_sano = 0, ikou_sano = 0;
      int isLogicId = 0;
      int kasan = 0, msg_sano = 0;

      double chanai_base_sano = 0d, chanai_ikou_sano = 0d;
      double dainyu_sano = 0d;

      // These codes appear only in the with-19141 KASAN calls.
      int kasan1 = 363; // 新生児加算
      int kasan2 = 364; // 乳幼児加算
      int kasan3 = 365; // 幼児加算

      // 論理19141の有無で加算率を切り替える
      isLogicId = SBL_SEARCH_1_BY_LC(rec, 19141u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
      // The search result stays in isLogicId and is tested again in each age band, so all bands
      // use the same rate set.
      HOKEN_IF(HOKEN_EXIST(isLogicId));
      SET_NUM(ref chanai_base_sano , 0.85);
      SET_NUM(ref chanai_ikou_sano , 0.55);
      SET_NUM(ref dainyu_sano , 0.35);

      // These two calls sit between HOKEN_IF and HOKEN_ELSE, so they belong to the with-19141
      // branch only.
      this.SETDENCD_LOC(rec,1);
      this.SET_HOKEN_SEQ(rec,1);

      HOKEN_ELSE();
      SET_NUM(ref chanai_base_sano , 0.8);
      SET_NUM(ref chanai_ikou_sano , 0.5);
      SET_NUM(ref dainyu_sano , 0.3);
      HOKEN_END_IF();

      // base_sano is the under-3 limit and ikou_sano the under-6 limit, both compared with
      // NENREI().
      SET_NUM(ref base_sano, 3);
      SET_NUM(ref ikou_sano, 6);

      // kasan starts from SUM_SHOTEI_TEN(1) before the add and the exclusions adjust it.
      kasan = SUM_SHOTEI_TEN(1);
      msg_sano = this.SBL_SEARCH_1_BY_CODE(rec, HokenDefined.CM_KASAN, HokenDefined.CM_GA_ZOU_HO,
	                                      -1,
                                          6,  0, 0, 0, 0, 0, 0, 0, 0, 0);
      // This add uses a plain C# if; the exclusions that follow use HOKEN_IF with SUB instead.
      if (HOKEN_EXIST(msg_sano)){
        kasan += (int)hoken[msg_sano].id_sum;
      }

      // 除外対象(1033)のチェック
        msg_sano = this.SBL_SEARCH_1_BY_CODE(rec, 97, 1033,
	                                      -1,
                                          6,  0, 0, 0, 0, 0, 0, 0, 0, 0); 
      // msg_sano is overwritten by each search, and only the current hit's id_sum is subtracted.
      HOKEN_IF(HOKEN_EXIST(msg_sano));
      this.SUB(ref kasan, (int)hoken[msg_sano].id_sum);//除外のカウント
      HOKEN_END_IF();

      // 除外対象(1034)のチェック
        msg_sano = this.SBL_SEARCH_1_BY_CODE(rec, 97, 1034,
	                                      -1,
                                          6,  0, 0, 0, 0, 0, 0, 0, 0, 0);     
      HOKEN_IF(HOKEN_EXIST(msg_sano));
      this.SUB(ref kasan, (int)hoken[msg_sano].id_sum);//除外のカウント
      HOKEN_END_IF(); 
      
      // 除外対象(1046)のチェック
      msg_sano = this.SBL_SEARCH_1_BY_CODE(rec, 97, 1046,
	                                      -1,
                                          6,  0, 0, 0, 0, 0, 0, 0, 0, 0);     
      HOKEN_IF(HOKEN_EXIST(msg_sano));
      this.SUB(ref kasan, (int)hoken[msg_sano].id_sum);//除外のカウント
      HOKEN_END_IF();

      // 除外対象(1050)のチェック
      msg_sano = this.SBL_SEARCH_1_BY_CODE(rec, 97, 1050,
	                                      -1,
                                          6,  0, 0, 0, 0, 0, 0, 0, 0, 0);     
      HOKEN_IF(HOKEN_EXIST(msg_sano));
      this.SUB(ref kasan, (int)hoken[msg_sano].id_sum);//除外のカウント
      HOKEN_END_IF();

      // 除外対象(1052)のチェック
      msg_sano = this.SBL_SEARCH_1_BY_CODE(rec, 97, 1052,
	                                      -1,
                                          6,  0, 0, 0, 0, 0, 0, 0, 0, 0);     
      // The 1052 exclusion works the same way. Example: a base of 300 with 40 found for 1033 and
      // 25 for 1052 leaves 235.
      HOKEN_IF(HOKEN_EXIST(msg_sano));
      this.SUB(ref kasan, (int)hoken[msg_sano].id_sum);//除外のカウント
      HOKEN_END_IF();

      // 除外対象(1047)のチェック
      msg_sano = this.SBL_SEARCH_1_BY_CODE(rec, 97, 1047,
	                                      -1,
                                          6,  0, 0, 0, 0, 0, 0, 0, 0, 0);     
      HOKEN_IF(HOKEN_EXIST(msg_sano));
      this.SUB(ref kasan, (int)hoken[msg_sano].id_sum);//除外のカウント
      HOKEN_END_IF();

      // Bands are tested in order: newborn, under 3, under 6. From age 6 there is no add-on.
      HOKEN_IF(hoken[rec].IsSHINSEIJI()); // 新生児

      HOKEN_IF(HOKEN_EXIST(isLogicId)); // 論理19141あり
      // Example: kasan 235 for a newborn gives R4SHA5NYU(235 × 0.85), about 200, with 19141, or
      // R4SHA5NYU(235 × 0.8), about 188, without it.
      KASAN(HokenDefined.CM_KASAN, kasan1, this.R4SHA5NYU(kasan * chanai_base_sano));
      HOKEN_ELSE();
      KASAN_AND_SETLOC(HokenDefined.CM_KASAN, HokenDefined.CM_SATUEI_SINSEI, this.R4SHA5NYU(kasan * chanai_base_sano), ref msg_sano);
      if(HO_FLAG()) SET_HOKEN_SEQ2(msg_sano, 1);
      HOKEN_END_IF();
      // rec is reloaded after the inner HOKEN_END_IF so the next band's hoken[rec] test uses a
      // refreshed value, and only while HO_FLAG() is true.
      if(HO_FLAG())rec = REC(); // 記録位置を再取得

      
      HOKEN_ELSE_IF(hoken[rec].NENREI() < base_sano); // 3歳未満
      
      HOKEN_IF(HOKEN_EXIST(isLogicId)); // 論理19141あり
      // Example: kasan 200 under age 3 gives about 110 at 0.55, or about 100 at 0.5 through
      // KASAN_AND_SETLOC.
      KASAN(HokenDefined.CM_KASAN, kasan2, this.R4SHA5NYU(kasan * chanai_ikou_sano));
      HOKEN_ELSE();
      KASAN_AND_SETLOC(HokenDefined.CM_KASAN, HokenDefined.CM_SATUEI_NYUYOU, this.R4SHA5NYU(kasan * chanai_ikou_sano), ref msg_sano);
      if(HO_FLAG()) SET_HOKEN_SEQ2(msg_sano, 1);
     HOKEN_END_IF();
     if(HO_FLAG())rec = REC(); // 記録位置を再取得

      HOKEN_ELSE_IF(hoken[rec].NENREI() < ikou_sano); // 6歳未満
      
      HOKEN_IF(HOKEN_EXIST(isLogicId)); // 論理19141あり
      // Example: kasan 200 under age 6 gives about 70 at 0.35 or about 60 at 0.3.
      KASAN(HokenDefined.CM_KASAN, kasan3, this.R4SHA5NYU(kasan * dainyu_sano));
      HOKEN_ELSE();
      KASAN_AND_SETLOC(HokenDefined.CM_KASAN, HokenDefined.CM_SATUEI_YOUJI, this.R4SHA5NYU(kasan * dainyu_sano), ref msg_sano);
      if(HO_FLAG()) SET_HOKEN_SEQ2(msg_sano, 1);
      HOKEN_END_IF();
      if(HO_FLAG())rec = REC(); // 記録位置を再取得
      HOKEN_END_IF();

      // This is called once at the end, after all bands, with {logic, 0} and argument 4.
      uint[] param = { logic, 0 };
      this.SET_PRITY_LC_INSHOHU(param, 4);

    }
  }
}
