/*
 * Works out the care fee for one record under this logic. It reads the record's care level and
 * looks up a code, points and code type. If the code type is nonzero, it stores a fee value and
 * runs the shared calculation check. Otherwise it may write a warning and marks the record
 * invalid. The interface members return this class's logic list, past-read list and phase, and
 * hand init, period dates and the CalcHP entry point to the base class.
 */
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



	/// <summary>

	/// ログイック18250HP

	/// </summary>

	/// 

	/// <remarks>

	/// </remarks>

	/// 

	public partial class SBL18250HP_JALTAZO201910 : SBLBaseHP_JALTAZO201910_Kaigo ,ISBLogicHP
		{
		
	  // MyLogic, MyReadPast and MySBPhase of this class stand in SBL18250HP_JALTAZO201910.cs.

    #region ISBLogicHPの共有メンバ"

      public override uint  [] GetLogicsHP(){ return ParseMyLogic(MyLogic); }  //ログイック算定情報取得

      public override string[]   ReadPast   (){ return MyReadPast;   }  //過去情報読込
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

        // The debug lines around this call show the start and end of the base calculation in the
        // debug output.
        base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);

        System.Diagnostics.Debug.WriteLine("SBL18250  CalcHP end");
      } 

      #endregion

    #region "ここに算定ロジックを書いてください!"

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

	    // The code type starts at 0 and changes only if GetKaigoCodeTen sets it. A nonzero type
	    // takes the billing branch, and zero takes the warning branch.
	    HOKEN_IF(! ( iCodeSyubetu==0 ));
	    {
            // The record's running sum is cleared before the new value is stored, but only when
            // HO_FLAG is true.
            if (HO_FLAG()) hoken[rec].id_sum = 0;

		    //消費税限度
		    HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),HokenDefined.H2704_START_DATE,HokenDefined.KEISAN_END_DATE));
			  // When the calculation date falls in the range from H2704_START_DATE to
			  // KEISAN_END_DATE, the stored value is the number taken from the code string;
			  // otherwise it is the points.
			  SET_HOKEN_KU_DENCD(rec , getIntDencd(iKaigoCode));
		    HOKEN_ELSE();
			  SET_HOKEN_KU_DENCD(rec , iKaigoTen);
		    HOKEN_END_IF();

		    SBL_SANTEI_CK_FOR_KAIGO(rec , 5 , 0 , 0 , 0 , 0 , 1 , logic , iCodeSyubetu);
	    HOKEN_ELSE();
        //基本要件が満たされていない場合は警告を出す
        if (HokenDefined.Hoken7Mode == true )
        {
          //ここで警告
          HOKEN_IF(hoken[rec].HOKEN_GAI()== 0 && (HO_FLAG() ? ((ISBLFunction)HokenDefined.SBLF).MI_SBL_GET_RONRI_KEKKA(PHALGO_STRUCT(),rec,logic) : 0) == 0 && (byte)GET_NUM_hoken_mode(0) == 1);
	      {
            // These four ActionLC values get the short-stay message; any other value gets the
            // shared time-requirement text.
            HOKEN_IF(this.pair.ActionLC == 18820 || this.pair.ActionLC == 18264 || this.pair.ActionLC == 18271 || this.pair.ActionLC == 18288);
		    {
    		  SET_NUM(ref c_comment, "特定短期入所療養介護費の実施時間が算定要件を満たしていません");
		    }
		    HOKEN_ELSE();
    		  SET_NUM(ref c_comment , HokenDefined.halgo20_tmpstr4b); //実施時間が満たしていない
		    HOKEN_END_IF();

            OUT_WARNINGMSG(c_comment);

	      }	
	      HOKEN_END_IF();
        }

		// The record is marked with the invalid state even when Hoken7Mode is off and no warning
		// is written.
		SBL_JYOUTAI_KETUSTEI(rec, logic , HokenDefined.HO_MUKOU);
	   }
	   HOKEN_END_IF();
	  }
    #endregion 
  }
}
