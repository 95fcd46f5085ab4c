using System;
using System.Windows.Forms;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    ///     14279 体外離脱式心肺補助加算
    /// </summary>
    internal class SBL14279HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// This class is internal and carries no COM class attributes or Guid, unlike the other
        /// modules here.
        /// </summary>
        private string[] MyLogic = new string[] { "0-14279" };

        /// <summary>
        /// Reads the month's past records of this same logic, which the search below uses.
        /// </summary>
        private string[] MyReadPast = new string[] { "14279,月,0,1,14279,0,0,0,1" };

        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        /// <summary>
        ///     体外離脱式心肺補助加算(constructer)
        /// </summary>
        public SBL14279HP()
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
            // Only outpatient records are judged from matching records. Inpatient records are made
            // not applicable.
            HOKEN_IF( hoken[rec].IS_GAIRAI()); // 入院は送れない為、外来のみ送る
            {   // 下記HOKEN_IF構文閉じるまで有効
                // The judgement comes from records on the same receipt. The points are always the
                // current record's master points.
                SBL_SANTEI_CK(rec,
                                 2,     // 系列末尾２桁：標準２
                                 0,     // 抽出開始レコード
                                 80,    // 並び替え順（ｿｰﾄ1位）
                                 0,     // 抽出患者番号[自]
                                 96,    // 検索する保険のみ同一レセプトからの抽出
                                 1,     // 抽出レコード[自]
                                 logic,     // このロジック番号の判定結果を
                                 hoken[rec].MASTER_TEN());   // このレコードの点数へ
            }
            HOKEN_ELSE();
            {   // 下記HOKEN_IF構文閉じるまで有効
                // Any non-outpatient record ends here regardless of matching records.
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            }
            HOKEN_END_IF();
        }
    }
}
