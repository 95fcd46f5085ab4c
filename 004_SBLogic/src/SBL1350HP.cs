/*
 * Applies a 0.9 reduction for the 0-1350 table when the same treatment appears on another record.
 * CalcHP_Core first searches for a record carrying the current record's SHOCHI_ID3 and
 * SHOCHI_NCODE. A single HOKEN_IF then combines three things: that search result, a test of
 * MI_SBL_HAS_HOKENSHURUI with 4 or SEIHO_AGE70OVER, and the absence of a 5867 record. GENNGAKU
 * runs between that test and HOKEN_END_IF. ReadPast returns one past-record request string for
 * 1350.
 */
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    [Guid("63440fac-c92c-4d67-9c8e-836d0b2a8e6a")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1350HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        #region プライベートメンバ

        // 対象点数表を示す配列を返します。
        private string[] MyLogic = new string[]{
            "0-1350"	// 自費診療時の算定対象外公費一覧　74歳　0.9掛
        };

        // 必要過去レコードの情報を表す文字列を返します。
        private string[] MyReadPast = new string[] { 
            "1350,月,0,1,1350,0,0,0,1"
        };

        #endregion  //プライベートメンバ

        #region コンストラクタ

        /// <summary>
        /// 自費診療時の算定対象外公費一覧<br/>
        /// 74歳　0.9掛
        /// </summary>
        public SBL1350HP()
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
            // ParseMyLogic converts MyLogic, whose only entry is 0-1350.
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 過去レコード照合処理
        /// </summary>
        /// <returns></returns>
        public override string[] ReadPast()
        {
            // Returns the field's array itself, so a caller that writes into it changes what later
            // calls see.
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
            // i receives the index from the code search below. It is later compared with rec so
            // that the current record cannot count as its own match.
            Int32 i;

            // 同じ処置コードのレコードを検索します。
            i = SBL_SEARCH_1_BY_CODE(rec, hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), -1, 2,
                0, 80, 0, 208, 0, 0, 0, 0, 0);

            // All three parts must hold. First, either the insurance-type check with 4 or
            // SEIHO_AGE70OVER must be true. Second, a matching record must exist and differ from
            // rec. Third, no 5867 record may be found with R_MUKOU_MUSHI_REC. If the code search
            // finds only rec itself, i equals rec and no reduction is made.
            HOKEN_IF((((SailBoatLib.ISBLFunction)SBLBase.HokenDefined.SBLF).MI_SBL_HAS_HOKENSHURUI(PHALGO_STRUCT(), 4) ||
                                SEIHO_AGE70OVER(rec))
                && (HOKEN_EXIST(i) && (i != rec))
                && HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 5867, 6, 
                                        0, 0, 0,
                                        0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC,        
                                        0, 0, 0, 0)));

            // The factor 0.9 is passed to GENNGAKU together with 3, the same pair of arguments
            // form used for reductions elsewhere.
            GENNGAKU(.9d, 3);

            // Closes the block opened by the HOKEN_IF above; this logic does nothing after it.
            HOKEN_END_IF();
        }

        #endregion
    }
}
