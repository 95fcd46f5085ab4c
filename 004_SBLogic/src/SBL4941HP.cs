using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic {
    /// <summary>
    /// 【処理概要】
    /// 
    ///     要介護4，5を確認する。
    /// 
    /// 【　詳　細　】
    /// 
    ///     (1)初回確認
    ///         SBL_SEARCH_1_BY_LCを使用し、
    ///         4820算定後から5日間を指定する。
    /// 
    ///     (2)要介護状態区分
    ///         GET_YOUKAIGO_KUBUNから要介護状態区分を取得し、
    ///         
    ///         4(YOUKAIGO_4) -> HOKEN_TRUE
    ///         5(YOUKAIGO_5) -> HOKEN_TRUE
    ///         上記以外      -> 無効
    ///         
    ///     (3)判定
    ///         請求年月日が、2009年03月31までの場合はHOKEN_TRUE。
    ///         
    ///         CHECK_KEISAN_HANNIとHOKEN_EXISTにて、
    ///         請求年月日＜=2009年03月31 又は 初回確認
    ///         の2条件を判定する。
    ///             ※ 算定日は取得しない。
    /// 
    /// 【　引　数　】
    /// hHandle：ハンドル
    /// rec ：レセプト
    /// hoken ：保険関連CLSデータ
    /// reSearch_zen ：前レセプト関連オブジェクト
    /// hoteiKbn ：保担関連オブジェクト
    /// Hoken_YM ：保険タイプ
    /// logic ：論理
    /// hokenIfBuf：IFバッファ
    /// 
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
	[Guid("1ff79c43-b23e-4d5c-b137-ea03df306fe5")]	
    public class SBL4941HP : SBLBaseHP, ISBLogicHP {

        #region  定数
        #endregion

        #region -- フィールド --
        //論理名
        private string[] MyLogic = {"0-4941"};

        //過去取得レセプト参照宣言はありません。
        //しかし将来的にはこちらに参照したい過去レセの宣言をする。
        private string[] MyReadPast = {};

        //＜SBPHASEチェックを確認箇所＞
        // HokenDLLのインターフェイス側であらかじめSBPHASEによる足切りを行う。
        // SBPHASEチェックを行わない場合は「SBPHASE_DEFAULT」を指定。
        // SBPHASEチェックを行いたい場合は対象業務IDを指定すること。
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        #endregion

        #region -- ISBLogic インターフェイス --
        /// <summary>
        ///  戻り値：判定対象の論理ＩＤの配列
        /// </summary>
        /// <returns>staic変数の論理ＩＤ配列</returns>
        public override UInt32[] GetLogicsHP() {
            // Each entry in MyLogic is parsed into one logic ID, so this class runs for every
            // listed ID. Adding or removing an entry changes which claim items reach CalcHP_Core.
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 戻り値：前レセプトの参照が必要な論理保険の論理名配列
        /// </summary>
        /// <returns>staic変数の論理名配列</returns>
        public override string[] ReadPast() {
            // The array is empty, so no earlier claim is requested for this rule. The 4820 lookup
            // in CalcHP_Core depends only on what SBL_SEARCH_1_BY_LC itself searches.
            return MyReadPast;
        }


        /// <summary>
        /// 初期処理
        /// </summary>
        /// <param name="oVT">パススルーデータ。VenusTrustのオブジェクト配列</param>
        public override void Init(Object[] oVT) {
            base.Init(oVT);
        }

        /// <summary>
        /// 戻り値：適用開始年月日
        /// </summary>
        /// <returns>staic変数(yyyymmdd)</returns>
        public override Int64 STARTDATE() {
            return base.STARTDATE();
        }

        /// <summary>
        /// 戻り値：適用終了年月日
        /// </summary>
        /// <returns>staic変数(yyyymmdd)</returns>
        public override Int64 ENDDATE() {
            return base.ENDDATE();
        }
        /// <summary>
        /// 戻り値：SBPHASE条件
        /// </summary>
        /// <returns>staic変数(各評価技術ﾏｽﾀ)</returns>
        public override Int16 SBPhase() {
            // SBPHASE_DEFAULT means no SBPHASE screening is done by the interface before this rule
            // runs.
            return MySBPhase;
        }

        /// <summary>
        /// イベント受信関数。各種異常処理は行わず継承もとのメソッドに
        /// パススルーで渡します。
        /// </summary>
        /// <remarks>
        /// （2007．03）以下のパラメータは不要になったため削除
        /// 引数：Hoken_YM：混在状態(CHECK_HOKEN_REC_TYPEの取得した値、又は保険タイプ)
        /// </remarks>
        /// <param name="AlgoHandle">算定実行情報のハンドル</param>
        /// <param name="AlgoRec">算定実行レセプトのIndex値</param>
        /// <param name="Algologic">判定中の論理ID（論理マスタの論理IDではない）</param>
        /// <param name="Algo_Hoken_if_buf">算定実行レセプトのIFバッファポインタ</param>
        public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf) {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }


        /// <summary>
        /// 本処理に入る前に呼ばれます。子クラスで独自の初期処理を行ってください。
        /// </summary>
        protected override void CalcHP_Core() {
            // hRetCode is read only through HOKEN_EXIST in step (3), so the search result has to
            // be set before that check.
            Int32 hRetCode = 0;     //API戻り値
            Int32 iYoukaigoKbn = 0; //要介護状態区分

            //（1）
            //保険情報を取得するためのSBL_SEARCH_1_BY_LCを実行する
            hRetCode = SBL_SEARCH_1_BY_LC(
                                            rec, 
                                            4820,
                                            5,
                                            0, 0, 0,
                                            0, 0, 0,
                                            0, 0, 0);

            //（2）
            iYoukaigoKbn = GET_YOUKAIGO_KUBUN(rec);
            // This outer branch runs the inner date-or-first-time check only for care level 4 or
            // 5. Every other level goes to HOKEN_ELSE and is marked invalid.
            HOKEN_IF((iYoukaigoKbn == HokenDefined.YOUKAIGO_4)
			 || (iYoukaigoKbn == HokenDefined.YOUKAIGO_5));
             //（3）
             HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, 20090331)
                        || HOKEN_EXIST(hRetCode));
                 //有効確定
                 SBL_SANTEI_CK(rec,4,0,0,0,0,1,logic,hoken[rec].MASTER_TEN());
             // This closes the inner date-or-first-time branch. When that inner condition fails,
             // nothing is set here, because the ELSE below belongs to the care-level branch.
             HOKEN_END_IF();
            // This branch is reached only when the care level is neither 4 nor 5.
            HOKEN_ELSE();
                // HO_MUKOU fixes the item as not chargeable.
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            // This closes the care-level branch. The HOKEN_IF and HOKEN_END_IF calls have to stay
            // paired, or the nesting shifts.
            HOKEN_END_IF();
        }

        #endregion
    }
}
