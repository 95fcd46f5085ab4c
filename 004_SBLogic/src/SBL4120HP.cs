/*
 * Decides logic 4120 only while the calculation date lies in the range bounded by H8_START_DATE
 * and H9_START_DATE. Inside that range it searches for a logic-991 receipt record. It marks 4120
 * HO_YUKOU when that record exists, is outpatient and has a different HOK_COMEH_NO from the
 * current record, and HO_MUKOU otherwise. Outside the range this method sets nothing. Other
 * members forward to SBLBaseHP or return fields.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    ///     4120 短期滞在外国人訪問看護療養費（併用なし）
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), AutomationProxy(false), Guid("f5ade7b6-2b1e-4d28-b3c1-45c758813cd9")]
    public class SBL4120HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-4120" };

        private string[] MyReadPast = new string[] { "4120,月,0,1,1,0,0,0,1" };

        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        /// <summary>
        ///     短期滞在外国人訪問看護療養費（併用なし）(constructer)
        /// </summary>
        public SBL4120HP()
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
            // Overwritten by the search before it is read.
            Int32 aRec = 0;

            #region 保険制度カレンダによる処理
            // The outer HOKEN_IF has no HOKEN_ELSE, so dates outside the range leave the result
            // untouched; the inner HOKEN_IF to HOKEN_END_IF pair must stay nested inside it.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H8_START_DATE, HokenDefined.H9_START_DATE));
            {   // 下記HOKEN_IF構文閉じるまで有効
                // Searches for logic 991 starting at the current record with combination 208; the
                // result decides both branches below.
                aRec = SBL_SEARCH_1_BY_LC(rec, 991u,
                    2,  // 系列末尾２桁：レセプト一覧は2
                    0,  // 抽出開始レコード：現在のレコード
                    80, // 並び替え順：レセプト番号
                    0,  // 抽出レセプト番号［自］：指定なし
                    208,    // 検索する保険の組合せ
                    0, 0, 0, 0, 0); // 未使用

                // Because of the && order, hoken[aRec] is read only once HOKEN_EXIST accepts aRec.
                // Example: a found outpatient record with the same HOK_COMEH_NO as the current one
                // still goes to HO_MUKOU.
                HOKEN_IF(HOKEN_EXIST(aRec) && hoken[aRec].IS_GAIRAI() && hoken[rec].HOK_COMEH_NO() != hoken[aRec].HOK_COMEH_NO());
                {   // 下記HOKEN_IF構文閉じるまで有効
                    // Sets HO_YUKOU explicitly, so the logic is marked valid rather than left at
                    // its earlier state.
                    SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_YUKOU);
                }
                HOKEN_ELSE();
                {   // 下記HOKEN_IF構文閉じるまで有効
                    // Covers no match, an inpatient match, and a match with the same HOK_COMEH_NO.
                    SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
                }
                HOKEN_END_IF();
            }
            HOKEN_END_IF();
            #endregion
        }
    }
}
