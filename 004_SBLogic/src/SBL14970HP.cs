/*
 * Holds logics 14970 and 14971 with monthly past-data requests that refer to each other, and acts
 * only when the current logic is 14971. It looks for a 14970 record on the same receipt; if one
 * exists but no logic-1000 record is found in series 5, it marks 14971 HO_MUKOU. For logic 14970
 * CalcHP_Core does nothing, and no path here marks 14971 valid. Remaining members forward to
 * SBLBaseHP or return fields.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    ///     14970 国保被保険者資格確認認認時
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), AutomationProxy(false), Guid("2C97D4D2-4D8B-4f4a-A853-02BB20821B7B")]
    public class SBL14970HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-14970", "0-14971" };

        /// <summary>
        /// Each of the two logics names the other as its PiValue, so each request refers to its
        /// partner logic.
        /// </summary>
        private string[] MyReadPast = new string[] { "14970,月,0,1,14971,0,0,0,1",
                                                     "14971,月,0,1,14970,0,0,0,1" };

        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        /// <summary>
        ///     国保被保険者資格確認認認(constructer)
        /// </summary>
        public SBL14970HP()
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
            // Starts at -1 and is overwritten by each search before it is tested.
            Int32 aRec = -1;

			// 国保レセあるか
            if (logic == 14971u)
            {
                aRec = SBL_SEARCH_1_BY_LC(rec, 14970u,
                    2,  // 系列末尾２桁：レセプト一覧は2
                    0,  // 抽出開始レコード：現在のレコード
                    80, // 並び替え順：レセプト番号（該当月の最新レセプト順）
                    0,  // 抽出レセプト番号［自］（該当月）
                    96, // 検索する保険のみ同一レセプトからの抽出
                    0, 0, 0, 0, 0); // 未使用

                // The braced block is a plain C# block, so the second search runs even when the
                // first found nothing; HOKEN_IF and HOKEN_END_IF must stay paired around it.
                HOKEN_IF(HOKEN_EXIST(aRec));
                {   // 下記HOKEN_IF構文閉じるまで有効
                    // aRec is reused here, so after this line it holds the logic-1000 search
                    // result and the 14970 match is no longer kept.
                    aRec = SBL_SEARCH_1_BY_LC(rec, 1000u,
                        5,  // 系列末尾２桁：5
                        0,  // 抽出開始レコード：現在のレコード
                        0,  // 並び替え順：指定なし
                        0,  // 抽出レセプト番号［自］：指定なし
                        0,  // 検索する保険の組合せ：指定なし
                        0, 0, 0, 0, 0); // 未使用

                    // This is a plain if, not HOKEN_IF. 14971 becomes HO_MUKOU only when the
                    // logic-1000 search finds nothing; a found record leaves 14971 as it was.
                    if (HOKEN_NOT_EXIST(aRec))
                    {
                        SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
                    }
                }
                HOKEN_END_IF();
            }        
        }
    }
}
