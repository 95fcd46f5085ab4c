using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic {
    /// <summary>
    /// 【処理概要】 
    /// 
    ///     往診料
    /// 
    /// 【　詳　細　】
    /// 
    ///     4809算定時
    /// 
    /// 【　引　数　】
    ///     hHandle     ：ハンドル
    ///     rec         ：レセプト
    ///     hoken       ：保険関連CLSデータ
    ///     reSearch_zen    ：前レセプト関連オブジェクト
    ///     hoteiKbn    ：保担関連オブジェクト
    ///     Hoken_YM    ：保険タイプ       
    ///     logic       ：論理
    ///     hokenIfBuf  ：IFバッファ
    /// 
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
	[Guid("07a7747e-9a29-40f6-be5e-5dc772524240")]	
    public class SBL4809HP : SBLBaseHP, ISBLogicHP {

        #region -- フィールド --
        //論理名
        private string[] MyLogic = { "0-4809" ,"0-4810","0-4811"};

        //過去取得レセプト参照宣言はありません。
        //しかし将来的にはこちらに参照したい過去レセの宣言をする。
        private string[] MyReadPast = { };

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
            // The three logic IDs 4809, 4810 and 4811 share the same frequency check in
            // CalcHP_Core.
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 戻り値：前レセプトの参照が必要な論理保険の論理名配列
        /// </summary>
        /// <returns>staic変数の論理名配列</returns>
        public override string[] ReadPast() {
            // No earlier claim is declared, so SBL_SANTEI_CK has to work from the current claim
            // alone.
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
        /// 開始日
        /// </summary>
        /// <returns>staic変数(yyyymmdd)</returns>
        public override Int64 STARTDATE() {
            return base.STARTDATE();

        }

        /// <summary>
        /// 終了日
        /// </summary>
        /// <returns>staic変数(yyyymmdd)</returns>
        public override Int64 ENDDATE() {
            return base.ENDDATE();
        }
        /// <summary>
        /// SPHASE条件
        /// </summary>
        /// <returns>staic変数(各評価技術ﾏｽﾀ)</returns>
        public override Int16 SBPhase() {
            // With SBPHASE_DEFAULT no SBPHASE screening happens before this rule, so every item
            // with these IDs reaches CalcHP_Core.
            return MySBPhase;
        }

        /// <summary>
        /// イベント受信関数。各種異常処理は行わず継承もとのメソッドに
        /// パススルーで渡します。
        /// </summary>
        /// <remarks>
        /// 2007.03  混在状態(CHECK_HOKEN_REC_TYPEの取得した値、又は保険タイプ)
        /// のﾊﾟﾗﾒｰﾀは不要になったため削除
        /// </remarks>
        /// <param name="AlgoHandle">算定実行情報のハンドル</param>
        /// <param name="AlgoRec">算定実行レセプトのIndex値</param>
        /// <param name="Algologic">判定中の論理ID（論理マスタの論理IDではない）</param>
        /// <param name="Algo_Hoken_if_buf">算定実行レセプトのIFバッファポインタ</param>
        public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf) {
            // CalcHP only passes its arguments to the base class. CalcHP_Core is called from the
            // base class, not from here.
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }


        /// <summary>
        /// 本処理に入る前に呼ばれます。子クラスで独自の初期処理を行ってください。
        /// </summary>
        protected override void CalcHP_Core() {
            //SBL_SANTEI_CK(rec, 算定回数1, 日数, 点数1※1, 算定回数2, 点数2, レセプト区分コード, logic, 負担率);
            //※1：全老を持たない場合は 点数は0を指定
            SBL_SANTEI_CK(rec, 2, 0, 80, 0, 96, 1, logic, hoken[rec].MASTER_TEN());

        }

        #endregion

    }
}
