using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic {
    /// <summary>
    /// 【処理概要】
    /// 
    /// 　４４９８：Ｂ０１８－２ 
    /// 　４４９９：Ｂ０１８－２（附加）
    /// 
    /// 【　詳　細　】
    /// 　地域包括支援診療料確認。
    /// 　請求年月日に関わらず、SBL_SANTEI関数で回数上限を超えていないかを確認する。
    /// 
    /// 【　引　数　】
    /// hHandle     ：ハンドル
    /// rec         ：レセプト
    /// hoken       ：保険関連CLSデータ
    /// reSearch_zen    ：前レセプト関連オブジェクト
    /// hoteiKbn    ：保担関連オブジェクト
    /// Hoken_YM    ：保険タイプ
    /// logic       ：論理
    /// hokenIfBuf  ：IFバッファ
    /// 
    /// </summary>
    [AutomationProxy(false)]
	[Guid("c8cc6389-2865-4fe2-99b4-2a40cc2c0f5d")]	
    [ClassInterface(ClassInterfaceType.None)]
    public class SBL4498HP : SBLBaseHP, ISBLogicHP {

        #region -- フィールド --
        //論理名
        private string[] MyLogic = { "0-4498", "0-4499" };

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
            // Both 4498 and its add-on 4499 are checked by the same SBL_SANTEI call.
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 戻り値：前レセプトの参照が必要な論理保険の論理名配列
        /// </summary>
        /// <returns>staic変数の論理名配列</returns>
        public override string[] ReadPast() {
            // The array is empty, so no earlier claim is read for this rule.
            return MyReadPast;
        }


        /// <summary>
        /// 初期処理
        /// </summary>
        /// <param name="oVT">パススルーデータ。VenusTrustのオブジェクト配列</param>
        public override void Init(Object[] oVT) {
            // Init has to forward oVT to the base class, because the base class fields used in
            // CalcHP_Core depend on it.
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
            // No end date is set here, so the base class value applies. The class summary says the
            // limit check runs whatever the claim date.
            return base.ENDDATE();
        }

        /// <summary>
        /// 戻り値：SBPHASE条件
        /// </summary>
        /// <returns>staic変数(各評価技術ﾏｽﾀ)</returns>
        public override Int16 SBPhase() {
            // SBPHASE_DEFAULT means no SBPHASE screening is done before this rule runs.
            return MySBPhase;
        }

        /// <summary>
        /// イベント受信関数。各種異常処理は行わずに継承もとのメソッドに
        /// パススルーで渡します。
        /// </summary>
        /// <remarks>
        /// 2007.03 混在状態(CHECK_HOKEN_REC_TYPEの取得した値、又は保険タイプ)
        /// のﾊﾟﾗﾒｰﾀは不要になったため削除
        /// </remarks>
        /// <param name="AlgoHandle">算定実行情報のハンドル</param>
        /// <param name="AlgoRec">算定実行レセプトのIndex値</param>
        /// <param name="Algologic">判定中の論理ID（論理マスタの論理IDではない）</param>
        /// <param name="Algo_Hoken_if_buf">算定実行レセプトのIFバッファポインタ</param>
        public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf) {
            // The arguments are passed unchanged. rec and logic in CalcHP_Core are filled in by
            // the base class.
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }


        /// <summary>
        /// 本処理に入る前に呼ばれます。子クラスで独自の初期処理を行ってください。
        /// </summary>
        protected override void CalcHP_Core() {
            //  SBL_SANTEI(レセプト, 対象レセプト, 論理ID, マスタ点数, レセプト区分番号)

            SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);
        }

        #endregion

    }
}
