/*
 * Counts one code over R_1RAIIN and passes that count, together with the record's master points,
 * to SBL_SANTEI_CK. Both the 0-1413 and 0-18292 table IDs share this one rule. CalcHP_Core fills a
 * two-slot code array and calls COUNT_SUM_ID3, which returns two values through out parameters. It
 * then passes the first of those values as the seventh argument of SBL_SANTEI_CK with judgement
 * type 5. No past records are requested, and the dates and phase come unchanged from the base
 * class.
 */
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    /// <summary>
    /// H26改定対応 対象者指導管理料―麻薬・向精神薬・覚醒剤原料調剤―／HP_薬剤師療養指導観察実施重点加算
    /// 2014/11/27  【H26年度対応】 (1)新規作成
    /// </summary>
    [Guid("b7681368-c90b-43bd-bb39-88b7badc1137")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1413HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        #region プライベートメンバ

        // 対象点数表を示す配列を返します。
        private string[] MyLogic = new string[]{
            "0-1413",
            "0-18292"	//[H27年度改定]	H27.4以降診療分に対応する点数表のID
        };

        // 必要過去レコードの情報を表す文字列を返します。
        private string[] MyReadPast = new string[] {};

        #endregion  //プライベートメンバ

        #region コンストラクタ

        /// <summary>
        /// H26改定対応 対象者指導管理料―麻薬・向精神薬・覚醒剤原料調剤―／HP_薬剤師療養指導観察実施重点加算
        /// </summary>
        public SBL1413HP()
        {
        }

        #endregion  //コンストラクタ

        #region パブリック メソッド

        /// <summary>
        /// 対象点数表を示す配列を返します。
        /// </summary>
        /// <returns>点数表のリスト</returns>
        public override UInt32[] GetLogicsHP()
        {
            // ParseMyLogic converts both MyLogic entries, so one instance serves both table IDs.
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 過去レコード照合処理
        /// </summary>
        /// <returns></returns>
        public override string[] ReadPast()
        {
            // Returns the field's own empty array.
            return MyReadPast;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="oVT">ブースターから呼び出し時のパラメータ</param>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        /// <summary>
        /// テーブルが有効となり始める診療・調剤年月日
        /// </summary>
        /// <returns>年月日</returns>
        public override Int64 STARTDATE()
        {
            return base.STARTDATE();
        }
        /// <summary>
        /// テーブルが無効となる診療・調剤年月日
        /// </summary>
        /// <returns>年月日</returns>
        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
        }

        // HP対策点数処理フェーズの取得
        private Int16 MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;
        /// <summary>
        /// 点数処理フェーズが設定されます。
        /// </summary>
        /// <returns></returns>
        public override Int16 SBPhase()
        {
            // MySBPhase is never reassigned here, so the phase is always SBPHASE_DEFAULT.
            return MySBPhase;
        }

        /// <summary>
        /// 点数制御を行います。
        /// </summary>
        /// <param name="AlgoHandle">２号精神用患者情報ハンドル</param>
        /// <param name="AlgoRec">レセプトID</param>
        /// <param name="Algologic">ロジックID</param>
        /// <param name="Algo_Hoken_if_buf">保険点数情報ハンドル</param>
        public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
        {
            // ※ロジック固有の処理の前にOptionFunc()を呼ぶことで、
            //   オプション設定が有効になるように準備しています。
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        #endregion

        #region ロジック カスタマイズ部

        // HP対策点数表固有処理
        /// <summary>
        /// 点数処理
        /// </summary>
        protected override void CalcHP_Core()
        {
            // kensai takes COUNT_SUM_ID3's first out value and is the only result of the count
            // that reaches SBL_SANTEI_CK.
            Int32 kensai = 0;               //主接対象
            Int32 jyokohantei = 0;   //上限回数判定
            // A new uint array starts zeroed, so slot 1 is 0 when the array is handed to
            // COUNT_SUM_ID3.
            uint[] jyokousiji =new uint[2];
            // Slot 0 carries SHUJYUTUMIN, cast to uint, into COUNT_SUM_ID3.
            jyokousiji[0] = (uint)SBLBase.HokenDefined.SHUJYUTUMIN;

            // 対象者の場合
            COUNT_SUM_ID3(SBLBase.HokenDefined.R_1RAIIN,  jyokousiji , out kensai, out jyokohantei);

		    // Judgement type 5 is used, with kensai in the seventh position where SBL1424HP passes
		    // a fixed 1. The charge is the current record's MASTER_TEN.
		    SBL_SANTEI_CK(
                rec,                            // 処理対象n番目レコードid_3保持情報
                5,                              // 判定タイプ
                0,                              // 医科/歯科/入外
                0,                              // 最低/初回/ ２～最大
                0,
                0,
                kensai,
                logic,                          // ロジックNO
                hoken[rec].MASTER_TEN()         // ﾏｽﾀ基本料金
            );
        }

        #endregion
    }
}
