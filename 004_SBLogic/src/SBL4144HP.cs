/*
 * Decides, for one record, whether this guidance fee is marked invalid or is passed to a reduction
 * check. CalcHP hands off to the base, which runs CalcHP_Core. Only outpatient records whose
 * calculation date CHECK_KEISAN_HANNI places outside H1804_START_DATE to KEISAN_END_DATE are
 * examined. For those records, two lookups under item 1000 decide between marking the item invalid
 * and running SBL_SANTEI_CK. Every other record is marked invalid.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SBLogic
{
	using SBLBase;
	using SailBoatLib;

    //---------- ロジック本体 ------------------------------//
    // L4144 【指導料】在宅時医学総合管理料モニタリング等【要　成形（成形06～任意）】
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	[Guid("0e889caa-343a-488d-83b0-697757dddd3a")]
    public class SBL4144HP : SBLBaseHP, ISBLogicHP
    {
        // ロジック保持領域 ///////
        private string[] MyLogic = { "0-4144" };
        // 過去レセプト要求 //////
        private string[] MyReadPast = {
            "4144,月,0,1,4144,0,0,0,1"
        };
        // SB処理パターン////////
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        ///<summary>
        /// コンストラクタ
        /// </summary>
        public SBL4144HP() : base()
        {
        }

        ///<summary>
        /// このレセプト電算処理システムの全てのロジック名を配列で返す
        /// Rece_cd==="0144"のロジック一覧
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
            // Returns the array held in MyReadPast, which has one request string.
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
//H24.6. 1　新規追加
//H26.4. 1　施行通知による修正R－8060(事務連絡4390)
 
            //外来で計算範囲外の場合のみ判定し、それ以外は対象外
			HOKEN_IF(hoken[rec].IS_GAIRAI()==true 
                    && CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1804_START_DATE, HokenDefined.KEISAN_END_DATE) == false);
            
			int WkYusenSanteiCd;
			// HOKEN_IF is an ordinary method call, not a C# block, so these lookups are plain
			// statements. Their results are tested only through HOKEN_EXIST in the inner
			// condition.
			WkYusenSanteiCd	=	SBL_SEARCH_1_BY_LC( rec, 1000, 2, 0, 80, 0, 208, 0, 0, 0, 0, 0 );	//優先順位に係る情報
			int WkOyakoKeiyakuCd;
			WkOyakoKeiyakuCd	=	SBL_SEARCH_1_BY_LC( rec, 1000, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0 );	//親子関係に係る情報
            //逓減対象なら共同指導料
            HOKEN_IF( HOKEN_EXIST( WkYusenSanteiCd ) == true || HOKEN_EXIST( WkOyakoKeiyakuCd ) == true );
                SBL_JYOUTAI_KETUSTEI( rec, logic, HokenDefined.HO_MUKOU );
            // Opens the inner branch that is reached when neither lookup returned a record that
            // HOKEN_EXIST accepts.
            HOKEN_ELSE();
				// The reduction check receives the current logic number and the record's master
				// points from MASTER_TEN.
				SBL_SANTEI_CK( rec, 2, 0 , 80, 0 , 96 , 1 , logic, hoken[rec].MASTER_TEN());	//逓減判定
            HOKEN_END_IF();
            // This HOKEN_ELSE and the following HOKEN_END_IF belong to the outer condition at the
            // top. Inpatient records, and records whose date lies inside the range, land here and
            // are marked invalid.
            HOKEN_ELSE();
                SBL_JYOUTAI_KETUSTEI( rec, logic, HokenDefined.HO_MUKOU );
            HOKEN_END_IF();
        }
    }

}
