/*
 * Decides, for one record, whether this management fee is marked invalid (HO_MUKOU), using one of
 * two rule sets chosen by the calculation date. CalcHP passes its arguments straight to the base,
 * which runs CalcHP_Core. The core first fills the inpatient period values through
 * SBLF.MI_SBL_GET_NYUIN_PERIOD, but only when HO_FLAG is true. If CHECK_KEISAN_HANNI places the
 * date in the range 0 to H1604_START_DATE, the older rule set is applied and the method returns.
 * Otherwise the newer rule set is applied. No past receipts are requested.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SBLogic
{
	using SBLBase;
	using SailBoatLib;

    //---------- ロジック本体 ------------------------------//
    // L4133 【管理料】初回診療月（医学管理等中）
	[Guid("08fda975-6fec-44e2-83b0-3f712e41d22b")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL4133HP : SBLBaseHP, ISBLogicHP
    {
        // ロジック保持領域 ///////
        private string[] MyLogic = { "0-4133" };
        // 過去レセプト要求 //////
        private string[] MyReadPast = {};
        // SB処理パターン////////
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        ///<summary>
        /// コンストラクタ
        /// </summary>
        public SBL4133HP() : base()
        {
        }

        ///<summary>
        /// このレセプト電算処理システムの全てのロジック名を配列で返す
        /// Rece_cd==="0112"のロジック一覧
        ///</summary>
        public override UInt32[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        ///<summary>
        ///過去レセプト要求
        /// </summary>
        public override string[] ReadPast()
        {
            // MyReadPast is empty, so this logic gives the host no past-receipt requests.
            return MyReadPast;
        }

        ///<summary>
        ///初期化処理
        ///</summary>
        ///<param name="pVTgID">システムへ返すスレッドID</param>
        ///<param name="smpDB_HANDLE">使用するデータベースハンドル</param>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        ///<summary>
        ///ロジック発効年月日。西暦年月日とする
        ///sDateは変換後の日付
        public override long STARTDATE()
        {
            return base.STARTDATE();
        }

        /// <summary>
        /// ロジック廃止年月日。西暦年月日とする
        /// sDateは変換後の日付
        /// </summary>
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>
        /// SB作動モード。初期値は1(=SBPHASE_MASTER)
        /// SB作動モードを変更する場合は、
        /// 必ず返却値を設定すること（AbstractSBLogicからのオーバーライド）
        /// </summary>
        public override short SBPhase()
        {
            return MySBPhase;
        }

        /// <summary>
        /// レセプト電算処理システムから保険判定処理を
        /// 呼ばれた際に実行するロジック
        /// CalcHP_Core()を独自ロジックに書き換え可能
        /// </summary>
        ///<param name="AlgoHandle">[IN]ホスト点数計算アルゴリズムハンド</param>
		///<param name="AlgoRec">[IN]ホスト点数計算レコード番号</param>
		///<param name="Algologic">[IN]ロジックパターン</param>
		///<param name="Algo_Hoken_if_buf">[IN]保険IF格納用バッファ番号</param>
        public override void CalcHP(int AlgoHandle, int AlgoRec,
            int Algologic, int Algo_Hoken_if_buf)
        {
            // CalcHP_Core()を独自ロジックに書き換える
            base.CalcHP(
                AlgoHandle,
                AlgoRec,
                Algologic,
                Algo_Hoken_if_buf);
        }

        /// <summary>
        /// コアロジック
        /// </summary>
        protected override void CalcHP_Core()
        {
//更新情報
//H26.6. 1　新設

			int		WkNyuinHouharaiKahi	= 0;
			// These locals start at 0 and keep that value when HO_FLAG is false, because the call
			// that fills them through its out parameters is then skipped.
			int		WkNyuinDailyNissu	= 0;
			
			int		WkNyuinKubun= 0;
            
			
			
			// With HO_FLAG false, the meal flag and day count stay 0, so in the older rule set
			// only the inpatient and rehabilitation conditions can mark the item invalid.
			if(HO_FLAG()){
				SBLF.MI_SBL_GET_NYUIN_PERIOD( PHALGO_STRUCT() ,
				 						      rec,
				 						      out WkNyuinHouharaiKahi,
				 						      out WkNyuinDailyNissu,
				 						      out WkNyuinKubun);
			}
			
			
			if( CHECK_KEISAN_HANNI( GET_KEISAN_DATE(), 0, HokenDefined.H1604_START_DATE ) == true ){
				// Any one true condition marks the item invalid. For example, a stay counted at 14
				// days exceeds 13 and is invalid, while a stay of 13 days passes this test.
				HOKEN_IF( hoken[rec].IS_NYUIN()==false		//入院以外の場合は処理を終了
                    		|| WkNyuinHouharaiKahi  !=  0		//単純横だし項目により入院時食事療養区分1の場合は処理を終了
                    		|| WkNyuinDailyNissu   >  13	//入院日数が13を超える場合は処理を終了
							|| HOKEN_EXIST( SBL_SEARCH_1_BY_LC( rec, 6087 , 6 , 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0) ) == true	//退院時リハを算定している場合は処理を終了　（６回以上脳血管）
							|| HOKEN_EXIST( SBL_SEARCH_1_BY_LC( rec, 6088 , 6 , 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0) ) == true	//退院時リハを算定している場合は処理を終了　（６回以上脳血管以外）
               );
					SBL_JYOUTAI_KETUSTEI( rec, logic, HokenDefined.HO_MUKOU );	
				HOKEN_END_IF();
				// The return is needed so the newer rule set below is not also applied to the same
				// record after the older one.
				return;
			}
			
			// The newer rule set is the same as the older one without the meal flag and the day
			// count, so a long stay alone no longer makes the item invalid.
			HOKEN_IF( hoken[rec].IS_NYUIN()==false		//入院以外の場合は処理を終了
							|| HOKEN_EXIST( SBL_SEARCH_1_BY_LC( rec, 6087 , 6 , 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0) ) == true	//退院時リハを算定している場合は処理を終了　（６回以上脳血管）
							|| HOKEN_EXIST( SBL_SEARCH_1_BY_LC( rec, 6088 , 6 , 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0) ) == true	//退院時リハを算定している場合は処理を終了　（６回以上脳血管以外）
               );
				SBL_JYOUTAI_KETUSTEI( rec, logic, HokenDefined.HO_MUKOU );	
			HOKEN_END_IF();
        }
    }

}
