/*
 * Scores one record for the 0-1092 table. CalcHP passes straight to the base class, and
 * CalcHP_Core holds this table's own rule: it picks one of three point values and books it once
 * through SBL_SANTEI. The choice is made with HOKEN_IF, HOKEN_ELSE and HOKEN_END_IF, which nest
 * like if/else blocks. They are ordinary method calls, so every C# statement between them still
 * runs in turn. No past records are requested, and the dates and phase come unchanged from the
 * base.
 */
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    [Guid("441d41d4-dc3b-4fa7-b99e-e3afda8fd762")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1092HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        #region プライベートメンバ

        // 対象点数表を示す配列を返します。
        private string[] MyLogic = new string[]{
            "0-1092"	// 看護(補助)加算
        };

        // 必要過去レコードの情報を表す文字列を返します。
        private string[] MyReadPast = new string[] {};

        #endregion  //プライベートメンバ

        #region コンストラクタ

        /// <summary>
        /// 看護(補助)加算
        /// </summary>
        public SBL1092HP()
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
            // The result is whatever ParseMyLogic makes of MyLogic; 0-1092 is its only entry.
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 過去レコード照合処理
        /// </summary>
        /// <returns></returns>
        public override string[] ReadPast()
        {
            // Returns the field's own empty array, not a copy.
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
            // MySBPhase is never reassigned in this class, so this is always SBPHASE_DEFAULT.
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
            // 時間単位の場合
            HOKEN_IF(hoken[rec].TANI_HOUR());
            // This test sits inside the TANI_HOUR block. A time over 5 always takes the table
            // value, and a time of exactly 5 does so only when PRINT_CTL_FLAG is 3. A time of 5
            // with any other flag falls to the HOKEN_ELSE below.
            HOKEN_IF((hoken[rec].SHOCHI_JIKAN() > 5) || ((hoken[rec].PRINT_CTL_FLAG() == 3) && (hoken[rec].SHOCHI_JIKAN() == 5)));

            // The points come from GETTEN with 1092, 73, 5200, selector 1 and 600, cast to int.
            SBL_SANTEI(rec, rec, logic, (int)GETTEN(rec, 1092, 73, 5200, 1, 600), 1);
            // Only this branch calls SET_HOKEN_SEQ2; the other two branches leave it alone.
            SET_HOKEN_SEQ2(rec, 1);

            HOKEN_ELSE();

            // Points scale with the time: KIRIAGE of SHOCHI_JIKAN is multiplied by 100 and cast to
            // int, so a KIRIAGE result of 4 books 400.
            SBL_SANTEI(rec, rec, logic, (int)(KIRIAGE(hoken[rec].SHOCHI_JIKAN()) * 100), 1);

            HOKEN_END_IF();

            // This is the else of the outer TANI_HOUR test, so records not in hour units skip the
            // time check entirely.
            HOKEN_ELSE();

            // This uses the same GETTEN table as the long-time branch, but with selector 2 and 100
            // as the last argument.
            SBL_SANTEI(rec, rec, logic, (int)GETTEN(rec, 1092, 73, 5200, 2, 100), 1);
            HOKEN_END_IF();

        }

        #endregion
    }
}
