/******************************************************************************
 * HP_薬局衛生材料等加算
 * 2019/9/10  新規作成
 ******************************************************************************/
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// A COM class with no generated class interface, serving the 0-14287 table. ReadPast asks for
    /// one 14287 past-record entry, and CalcHP_Core books the item only when the two date-related
    /// records are both present.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("8D777A88-75DA-4473-B7E7-207062B70EC9")]
    [AutomationProxy(false)]

    public class SBL14287HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        #region プライベートメンバ

        // 対象点数表を示す配列を返します。
        private string[] MyLogic = new string[]{
            "0-14287"
        };

        // 必要過去レコードの情報を表す文字列を返します。
        private string[] MyReadPast = new string[]{ 
            "14287,月,0,1,14287,0,0,0,1",
        };

        #endregion  //プライベートメンバ

        #region コンストラクタ

        /// <summary>
        /// HP_薬局衛生材料等加算
        /// </summary>
        public SBL14287HP()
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
            // ParseMyLogic converts MyLogic, whose only entry is 0-14287.
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 過去レコード照合処理
        /// </summary>
        /// <returns></returns>
        public override string[] ReadPast()
        {
            // Returns the one-entry array field itself, not a copy.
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

        /// <summary>
        /// 点数処理
        /// </summary>
        protected override void CalcHP_Core()
        {
            // Both zeros are overwritten by the 6387 and 16800 searches before either is tested.
            Int32 ibuf = 0, takki = 0;

            //薬局調剤
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),HokenDefined.H2804_START_DATE,HokenDefined.KEISAN_END_DATE));

            //前の来局日
            ibuf = SBL_SEARCH_1_BY_LC(rec, 6387, 5, 
                                            0,
                                            0, 0, 0, 
                                            0, 0, 0, 0, 0);
            //次回の指定日
            takki = SBL_SEARCH_1_BY_LC(rec, 16800, 5,
                                            0,
                                            0, 0, 0,
                                            0, 0, 0, 0, 0);

            // Booking needs both the 6387 and the 16800 records; if either is missing, the record
            // goes to HO_MUKOU below. SBL_SANTEI_CK then books with 0 as its last argument, where
            // other logics pass MASTER_TEN.
            HOKEN_IF(HOKEN_EXIST(ibuf) && HOKEN_EXIST(takki));

            //前の来局日と次回の指定日がある場合は算定
            SBL_SANTEI_CK(rec, 2, 0, 
                                80,
                                0, 96,
                                            1,logic, 0);
            // In this else branch, the current record rec itself is marked, not a searched record.
            HOKEN_ELSE();

            //設定はされているが未入力時は該当なしとする
            SBL_JYOUTAI_KETUSTEI(rec,logic,HokenDefined.HO_MUKOU);

            // Closes only the inner test; the date-range block is still open.
            HOKEN_END_IF();

            // マスター設定内容に対するチェック
            if (HO_FLAG())
            {
                ((SailBoatLib.IMCINF07)HokenDefined.HC07).DeferCall(PHALGO_STRUCT(), (int)logic, 4047, 3);
            }
            // Ends the H2804_START_DATE range block opened before the searches. The C# if on
            // HO_FLAG sits inside that block and calls DeferCall with 4047 and 3 only when HO_FLAG
            // returns true.
            HOKEN_END_IF();
        }

        #endregion // ロジック カスタマイズ部
    }
}
