/*
 * Runs a priority step for logic 1949. It first looks for a logic-5229 record in series 6. If one
 * exists and no logic-1622 record is found on the same receipt, it computes 5229 on the found
 * record at that record's master points. Whatever the outcome, it then passes the current logic to
 * SET_PRITY_LC_INSHOHU. No past data is requested.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    ///     1949 在宅歯科虫歯指導料優先処理
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), AutomationProxy(false), Guid("f55beaee-0038-4a51-80a6-f893ea579970")]
    public class SBL1949HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-1949" };

        /// <summary>
        /// Empty, so ReadPast asks for no past data.
        /// </summary>
        private string[] MyReadPast = new string[]
        { };

        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        /// <summary>
        ///     在宅歯科虫歯指導料優先処理(constructer)
        /// </summary>
        public SBL1949HP()
        {
        }

        /// <summary>
        ///     新旧判定付きの論理ナンバーの配列
        /// </summary>
        /// <returns>新旧区分をあわせもった論理ナンバーの配列（パーサーでパースされる）</returns>
        /// <remarks>
        ///     "0-2210"...新しい論理
        ///     "1-2210"...古い論理
        ///     パーサーは呼び出し元責任で行う
        /// </remarks>
        public override UInt32[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        ///     呼び出し時の遡及指定方式。
        /// </summary>
        /// <returns></returns>
        /// <remarks>
        ///     1レス目：呼び出し時の遡及指定方式。（KanaID・DataUmu・Table・GroupRel・PiValue・KoiFlg・InCount・OutCount・OrderBy）
        /// </remarks>
        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        /// <summary>
        /// 初期処理（医科/ＤＰＣ共有）
        /// </summary>
        /// <param name="oVT"></param>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        /// <summary>
        ///     算定開始日
        /// </summary>
        /// <returns></returns>
        public override Int64 STARTDATE()
        {
            return base.STARTDATE();
        }

        /// <summary>
        ///     算定終了日
        /// </summary>
        /// <returns></returns>
        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>
        ///     SB処理フェーズ取得
        /// </summary>
        /// <returns></returns>
        public override Int16 SBPhase()
        {
            return MySBPhase;
        }

        /// <summary>
        ///     論理チェック
        /// </summary>
        /// <param name="AlgoHandle">アルゴハンドル</param>
        /// <param name="AlgoRec">アルゴレコードナンバー</param>
        /// <param name="Algologic">アルゴ論理ナンバー</param>
        /// <param name="Algo_Hoken_if_buf">アルゴ保険組合せ</param>
        /// <remarks>
        /// 継承は不可
        /// 過去データ参照の指示方法
        /// 外部変数へのセットはしない（SBL_SET_INRYOU関数を使用する）
        /// </remarks>
        public override void CalcHP(Int32 AlgoHandle,
                                          Int32 AlgoRec,
                                          Int32 Algologic,
                                          Int32 Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        ///     実際の処理
        /// </summary>
        /// <remarks>
        ///     医科用の処理
        /// </remarks>
        protected override void CalcHP_Core()
        {
            // Overwritten by the search before it is used.
            int aRec = 0;

            // The found record, not rec, is the one computed later, so aRec must keep this result
            // until SBL_SANTEI.
            aRec = SBL_SEARCH_1_BY_LC(rec, 5229u,
                6,  // 系列末尾２桁：6
                0,  // 抽出開始レコード：現在のレコード
                0,  // 並び替え順：指定なし
                0,  // 抽出レセプト番号［自］：指定なし
                0,  // 検索する保険の組合せ：指定なし
                0, 0, 0, 0, 0   // 未使用
                );

            // The && short-circuits, so the logic-1622 search runs only after HOKEN_EXIST accepts
            // aRec. That search uses -1 for both the start record and the receipt number, unlike
            // the 0 values used above.
            HOKEN_IF(HOKEN_EXIST(aRec) && HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 1622u,
                2,  // 系列末尾２桁：レセプト一覧は2
                -1, // 抽出開始レコード
                80, // 並び替え順：レセプト番号（該当月の最新レセプト順）
                -1, // 抽出レセプト番号［自］（該当月）
                96, // 検索する保険のみ同一レセプトからの抽出
                0, 0, 0, 0, 0)));    // 未使用
            {   // 下記HOKEN_IF構文閉じるまで有効
                // Computes logic 5229, not this class's logic, on aRec with rec as the second
                // argument, taking points from the found record.
                SBL_SANTEI(aRec, rec, 5229u, hoken[aRec].MASTER_TEN(), 1);
            }
            HOKEN_END_IF();

            // Two elements, with only index 0 set; index 1 keeps the default 0, and the count
            // passed is 1.
            UInt32[] InArray = new UInt32[2];
            InArray[0] = logic;
            // Runs after HOKEN_END_IF, so it happens on every call whatever the search results.
            SET_PRITY_LC_INSHOHU(InArray, 1);
        }
    }
}
