using System;




using System.Windows.Forms;

using System.Runtime.InteropServices;

using SBLBase;

using SailBoatLib;

// **************************************

// SBLogic 18250

//   

//  施設等の区分 18250HP...　通所介護費  施設等の区分

//          18251HP...　通所療養介護費  施設等の区分

//   

// /2017.10.26 新規作成

// **************************************

namespace SBLogic

{
	[ClassInterface(ClassInterfaceType.None)]

	[AutomationProxy(false)]



	/// <summary>

	/// ログイック18250HP

	/// </summary>

	/// 

	/// <remarks>

	/// </remarks>

	/// 

	public class SBL18250HP_JALTAZO201910 : SBLBaseHP_JALTAZO201910_Kaigo ,ISBLogicHP
		{
		
	#region ログイックプロパティの書き換え
	
	  /// <summary>
	  /// Each entry is "group,logic number,flag" text parsed by ParseMyLogic into the values
	  /// returned from GetLogicsHP; the trailing flag is 1 for the input entries and 0 for the
	  /// check and information entries.
	  /// </summary>
	  private string[] MyLogic=
	    {
	      "18,11520000,1", //" ０－ａ　本体画面　　保険/不　表示・必須",
	      "18,11530000,1", //" ０－ａ　本体画面　　公１/-　表示・必須",
	      "18,11540000,1", //" ０－ａ　本体画面　　公２/-　表示・必須",
	      "18,11550000,1", //" ０－ａ　本体画面　　公３/-　表示・必須",
	      "18,11560000,1", //" ０－ａ　本体画面　　単位数(地域)　任意",
	      "18,11570000,1", //" ０－ａ　本体画面　　単位数(老人)　任意",
	      "18,11580000,1", //" ０－ａ　本体画面　　回数訪問１　　任意",
	      "18,11590000,1", //" ０－ａ　本体画面　　回数訪問２　　任意",
	      "18,11600000,1", //" ０－ａ　本体画面　　回数訪問３　　任意",
	      "18,11610000,1", //" ０－ａ　本体画面　　自立度認定　　任意",
	      "18,11620000,1", //" ０－ａ　本体画面　　区分支給限度　任意",

          "18,18250000,1", //" ０－ａ　本体画面　　施設等の区分　任意",
	      "18,18251000,1", //" ０－ａ　本体画面　　サービス変更情報　　任意",

	      "03,18260011,1", //" ０－ｂ　中重度者ケア体制加算（入力－状態）　",
	      "03,18260021,1", //" ０－ｂ　中重度者ケア体制加算（入力－介護度）　",
	      "03,18260031,1", //" ０－ｂ　中重度者ケア体制加算（入力－月始サービス情報等一覧）　",
	      "03,18260061,1", //" ０－ｂ　生活活動向上指導加算（入力－開始年月日）",
	      "03,18260071,1", //" ０－ｂ　生活活動向上指導加算（入力－要支援・要介護以外）",
	      "03,18260081,1", //" ０－ｂ　生活活動向上指導加算（入力－状態）　",
	      "03,18260091,1", //" ０－ｂ　生活活動向上指導加算（入力－開始年月日以後の理学療法士・作業療法士等による指導実施回数）　",
	      "03,18260101,1", //" ０－ｂ　生活活動向上指導加算（入力－区分）　",

          "03,18250011,0", //" ０－ｂ　中重度者ケア体制加算（チェック－状態）　",
	      "03,18250021,0", //" ０－ｂ　中重度者ケア体制加算（チェック－介護度）　",
	      "03,18250031,0", //" ０－ｂ　中重度者ケア体制加算（チェック－月始サービス情報等一覧）　",
	      "03,18250041,0", //" ０－ｂ　中重度者ケア体制加算（チェック－算定開始年月日）　",
	      "03,18250051,0", //" ０－ｂ　中重度者ケア体制加算（チェック－前年同月のサービス提供比率）　",
	      "03,18250061,0", //" ０－ｂ　生活活動向上指導加算（チェック－開始年月日）",
	      "03,18250071,0", //" ０－ｂ　生活活動向上指導加算（チェック－要支援・要介護以外）",
	      "03,18250081,0", //" ０－ｂ　生活活動向上指導加算（チェック－状態）",
	      "03,18250091,0", //" ０－ｂ　生活活動向上指導加算（チェック－開始年月日以後の理学療法士・作業療法士等による指導実施回数）　",
	      "03,18250101,0", //" ０－ｂ　生活活動向上指導加算（チェック－区分）　",

          "03,18260111,1", //" ０－ｂ　個別機能訓練指導体制加算（入力－状態）　　",
	      "03,18260121,1", //" ０－ｂ　個別機能訓練指導体制加算（入力－コメント）　　",
	      "03,18250111,0", //" ０－ｂ　個別機能訓練指導体制加算（チェック－状態）　　",
	      "03,18250121,0", //" ０－ｂ　個別機能訓練指導体制加算（チェック－算定開始年月日）　　",
	      "03,18250131,0", //" ０－ｂ　個別機能訓練指導体制加算（チェック－コメント）　　",

	      "18,18251011,0", //" ０－ｃ　通所リハ本体 　　サービス開始時刻　　",
	      "18,18251021,0", //" ０－ｃ　通所リハ本体 　　サービス終了時刻　　",
          "03,18251051,1", //" ０－ｃ　施設等の区分（入力－厚生労働大臣が定める地域）　　",

	      "18,18250011,0", //" ｃ　要介　情報取得（算定情報－判定不能の場合）　　",
	      "18,18250021,0", //" ｃ　要介　情報取得（算定情報－日ごとの入力単位数の口腔機能向上加算Ⅰの口腔機能指導の回数）　　",
	      "18,18250031,0", //" ｃ　要介　情報取得（算定情報－日ごと入力単位数の処遇改善加算の判定結果）　　",
	      "18,18250041,0", //" ｃ　要介　情報取得（算定情報－日ごと入力単位数のその他加算区分別サービス単位数）　　",
	      "18,18250051,0", //" ｃ　要介　情報取得（算定情報－日ごと入力単位数の前年度、前々年度の1月当たりの平均延利用者数）　　",
	      "18,18250061,0", //" ｃ　要介　情報取得（算定情報－日ごと入力単位数の栄養アセスメント実施体制が整っている状態）　　",
	      "18,18250071,0", //" ｃ　要介　情報取得（算定情報－日ごと入力単位数の個別栄養管理加算の判定結果）　　",
	      "18,18250081,0", //" ｃ　要介　情報取得（算定情報－日ごと入力単位数の経口移行加算の判定結果）　　",
	      "18,18250091,0", //" ｃ　要介　情報取得（算定情報－日ごと入力単位数の経口維持加算の判定結果（連続100日以内の経口維持加算 ））　　",
	      "18,18250101,0", //" ｃ　要介　情報取得（算定情報－日ごと入力単位数の経口維持加算の判定結果（口の 状態と摂食機能の 低 下が見られる入所者に対しての経口維持加算 ））　　",
	      "18,18250111,0", //" ｃ　要介　情報取得（算定情報－日ごと入力単位数のｻｰﾋﾞｽ提供体制強化加算の判定結果）　　",
	      "18,18250121,0", //" ｃ　要介　情報取得（算定情報－日ごと入力単位数の生活機能向上連携加算Ⅱの加算対象者）　　",
	      "18,18250131,0", //" ｃ　要介　情報取得（算定情報－日ごと入力単位数のｻｰﾋﾞｽ提供体制強化加算始まりからの日数）　　",
          "18,18250141,0", //" ｃ　要介　情報取得（算定情報－日ごと入力単位数の科学的介護推進体制加算の判定結果） "
          "18,18250151,0", //" ｃ　要介　情報取得（算定情報－日ごと入力単位数の感染症対策強化加算の判定結果） "
          "18,18250161,0", //" ｃ　要介　情報取得（算定情報－日ごと入力単位数の経口移行加算の判定結果）　"
		};

	  /// <summary>
	  /// The single empty entry is what ReadPast returns.
	  /// </summary>
	  private string[] MyReadPast=
	    {
	      "",										// 必須＆指定日＆前月・前々月同時チェック
	    };

      #endregion

    #region "ISBLogicイーフェースの内部・共有 各種変数宣言部"

      /// <summary>
      /// Stays zero because nothing in this class assigns it, so SBPhase always reports phase zero.
      /// </summary>
      short MySBPhase = 0; //算定フェーズの定義
      #endregion
    #region ISBLogicHPの共有メンバ"

      public override uint  [] GetLogicsHP(){ return ParseMyLogic(MyLogic); }  //ログイック算定情報取得

      public override string[]   ReadPast   (){ return MyReadPast;   }  //過去情報読込
      /// <summary>
      /// Only forwards to the base class, which sets up the per-module state before any
      /// calculation.
      /// </summary>
      public override void       Init       (object [] oVT)        
      { 
        base.Init(oVT);  //モジュールレベル変数OKdataの初期化
        }

      //当月算定対象期間
      public override long  STARTDATE(){ return base.STARTDATE(); }
      public override long  ENDDATE  (){ return base.ENDDATE()  ; }

      //共通算定用
      public override short SBPhase() { return MySBPhase; }  //算定フェーズを渡す

      //算定
      public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic , Int32 Algo_Hoken_if_buf)
      { 
        System.Diagnostics.Debug.WriteLine("SBL18250 CalcHP  start");

        // The debug lines around this call only mark entry and exit; the calculation is done in
        // the base class, which reaches CalcHP_Core.
        base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);

        System.Diagnostics.Debug.WriteLine("SBL18250  CalcHP end");
      } 

      #endregion

    #region "ここに算定ロジックを書いてください!"

      /// <summary>
      /// Reads the care level, looks up the service code, units and code type, then either records
      /// them for billing or marks the record as not billable.
      /// </summary>
      protected override void CalcHP_Core()
      {
        int iCodeSyubetu　 = 0; //算定対象コード種別(serv? sub?)
	    string iKaigoCode  	 = ""; //リターン－介護コード
	    int iKaigoTen   	 = 0; //リターン－介護点数
	    int YoukaigoKubun  = 0; //要介護区分
	    string c_comment   = null; //警告メッセージ

        //基本要件(要介護度の取得)
	    YoukaigoKubun = GET_YOUKAIGO_KUBUN(rec);

	    //内訳テーブルをひきながら点数を引数で受けます。
	    GetKaigoCodeTen(logic, 
			            YoukaigoKubun,                 //要介護区分
			            ref iKaigoTen,   
			            ref iCodeSyubetu,
			            ref iKaigoCode);

	    // The call itself opens a conditional block in the HOKEN_IF/HOKEN_ELSE/HOKEN_END_IF
	    // sequence; the braces only group lines visually, so removing or reordering these calls
	    // changes which statements run for each branch.
	    HOKEN_IF(! ( iCodeSyubetu==0 ));
	    {
            // When HO_FLAG() is true the record's id_sum is reset to zero before the code is
            // stored and the calculation check runs.
            if (HO_FLAG()) hoken[rec].id_sum = 0;

		    //消費税限度
		    HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),HokenDefined.H2704_START_DATE,HokenDefined.KEISAN_END_DATE));
			  // Within the date range from H2704_START_DATE to KEISAN_END_DATE the code number
			  // converted from iKaigoCode is stored; outside that range the units value iKaigoTen
			  // is stored instead.
			  SET_HOKEN_KU_DENCD(rec , getIntDencd(iKaigoCode));
		    HOKEN_ELSE();
			  SET_HOKEN_KU_DENCD(rec , iKaigoTen);
		    HOKEN_END_IF();

		    // Runs only when a code type was found, after the code or units have been stored for
		    // this record.
		    SBL_SANTEI_CK_FOR_KAIGO(rec , 5 , 0 , 0 , 0 , 0 , 1 , logic , iCodeSyubetu);
	    HOKEN_ELSE();
        //基本要件が満たされていない場合は警告を出す
        if (HokenDefined.Hoken7Mode == true )
        {
          //ここで警告
          HOKEN_IF(hoken[rec].HOKEN_GAI()== 0 && (HO_FLAG() ? ((ISBLFunction)HokenDefined.SBLF).MI_SBL_GET_RONRI_KEKKA(PHALGO_STRUCT(),rec,logic) : 0) == 0 && GET_NUM_hoken_mode(0) == 1);
	      {
            // These four ActionLC values get the message naming the short-stay medical care
            // service; every other value gets the shared time-requirement message.
            HOKEN_IF(this.pair.ActionLC == 18820 || this.pair.ActionLC == 18264 || this.pair.ActionLC == 18271 || this.pair.ActionLC == 18288);
		    {
    		  SET_NUM(ref c_comment, "特定短期入所療養介護費の実施時間が算定要件を満たしていません");
		    }
		    HOKEN_ELSE();
    		  SET_NUM(ref c_comment , HokenDefined.halgo20_tmpstr4b); //実施時間が満たしていない
		    HOKEN_END_IF();

            // The warning is raised only when Hoken7Mode is on and all three conditions above
            // hold: HOKEN_GAI() returns zero, the logic result is zero (or HO_FLAG() is false),
            // and hoken mode 0 equals 1.
            OUT_WARNINGMSG(c_comment);

	      }	
	      HOKEN_END_IF();
        }

		// Whether or not a warning was raised, an unmet basic requirement always sets the record's
		// state to HO_MUKOU.
		SBL_JYOUTAI_KETUSTEI(rec, logic , HokenDefined.HO_MUKOU);
	   }
	   HOKEN_END_IF();
	  }
    #endregion 
  }
}
