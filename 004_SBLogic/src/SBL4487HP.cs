using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic {
    /// <summary>
    /// 【処理概要】
    /// 　４４８７　在宅患者訪問診療料（Ⅰ）
    /// 
    /// 【詳　細　】
    /// 　在宅患者訪問診療料確認。
    /// 
    /// 【　引　数　】
    /// 　hHandle     ：ハンドル
    /// 　rec         ：レセプト
    /// 　hoken       ：保険関連CLSデータ
    /// 　reSearch_zen    ：前レセプト関連オブジェクト
    /// 　hoteiKbn    ：保担関連オブジェクト
    /// 　Hoken_YM    ：保険タイプ
    /// 　logic       ：論理
    /// 　hokenIfBuf  ：IFバッファ
    /// 
    /// </summary>
	[Guid("91708f5a-2e49-4308-9da0-0b684aab0383")]	
    [AutomationProxy(false)]
    [ClassInterface(ClassInterfaceType.None)]
    public class SBL4487HP : SBLBaseHP, ISBLogicHP {

        #region -- フィールド --
        //論理名
        private string[] MyLogic = { "0-4487" };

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
            // Only 4487 is checked. logic is passed on to SANTEI_CK together with a 0 entry.
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 戻り値：前レセプトの参照が必要な論理保険の論理名配列
        /// </summary>
        /// <returns>staic変数の論理名配列</returns>
        public override string[] ReadPast() {
            return MyReadPast;
        }


        /// <summary>
        /// 初期処理
        /// </summary>
        /// <param name="oVT">パススルーデータ。VenusTrustのオブジェクト配列</param>
        public override void Init(Object[] oVT) {
            // Init has to forward oVT to the base class, because CalcHP_Core relies on base class
            // state.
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
            // SBPHASE_DEFAULT means no SBPHASE screening is done before this rule runs.
            return MySBPhase;
        }

        /// <summary>
        /// イベント受信関数。各種異常処理は行わすに継承もとのメソッドに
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
            // The arguments are passed unchanged to the base class.
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }


        /// <summary>
        /// 本処理に入る前に呼ばれます。子クラスで独自の初期処理を行ってください。
        /// </summary>
        protected override void CalcHP_Core() {
            // sel holds the counting unit passed to SANTEI_CK. It is always overwritten by one of
            // the two branches before it is used.
            Int32 sel = 0;

            // The claim date decides the counting unit. Between H15_START_DATE and KEISAN_END_DATE
            // the limit is counted per day, and outside that range per calendar month.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 
                HokenDefined.H15_START_DATE, 
                HokenDefined.KEISAN_END_DATE));
                // R_1DAY counts the charge limit per day inside the date range.
                SET_NUM(ref sel,HokenDefined.R_1DAY);
            HOKEN_ELSE();
                // R_CAL_1M counts the charge limit per calendar month outside the date range.
                SET_NUM(ref sel,HokenDefined.R_CAL_1M);
            HOKEN_END_IF();


            // The limit of 1 applies per unit in sel. The 0 after logic appears to end the ID
            // list.
            SANTEI_CK(sel , 1, new uint[] { logic, 0 }, hoken[rec].MASTER_TEN());

        }

        #endregion
    }
}
