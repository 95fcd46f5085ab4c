namespace SBLogic
{
    using System;
    using SBLBase;
    using System.Runtime.InteropServices;

    /// <summary>
    /// <para>4954：療養費に係る食費・福祉用具減算</para>
    /// <para>@SignalStart(,)</para>
    /// <para>ロジック一覧</para>
    /// <para>4954：３０Ｄ　療養費に係る食費・福祉用具減算　ＨＩ　多機能診療所　　}</para>
    /// <para>備考</para>
    /// <para>食費（ここでいう食事療養費）が減算で、福祉用具貸与減算（よくわからない）が・・つく事がありました。</para>
    /// <para>@SignalEnd</para>
    /// </summary>
    [Guid("4beaf617-cbdf-4208-8a80-ace39d6b9120")]
    [AutomationProxy(false)]
    [ClassInterface(ClassInterfaceType.None)]
    public class SBL4954HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// 行政資料等で指定されているロジック '0'-any '4'-サービス費　'5'-訪問　'9'-給付額
        /// </summary>
        private string[] MyLogic = { "0-4954" };

        private string[] MyReadPast = { "4954,月,6,1,4954,0,0,0,1" };

        private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT; // 処理フェイズ


        /// <summary>
        /// Constructor
        /// </summary>
        public SBL4954HP()
            : base()
        {
        }

        /// <summary>
        /// ロジックテーブルで管理するロジック番号一覧
        /// </summary>
        /// <returns>ロジック番号一覧</returns>
        public override UInt32[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 過去データ読込みのときの条件
        /// </summary>
        /// <returns>読込み条件</returns>
        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        /// <summary>
        /// Service側で独自に初期化
        /// </summary>
        /// <param name="oVT">Serviceから渡されたデータ</param>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        /// <summary>
        /// 対象期間（開始日）
        /// </summary>
        /// <returns>開始日をYYYYMMDD形式</returns>
        public override Int64 STARTDATE()
        {
            return base.STARTDATE();
        }

        /// <summary>
        /// 対象期間（終了日）
        /// </summary>
        /// <returns>終了日をYYYYMMDD形式</returns>
        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>
        /// 処理フェイズ（SBLBase.HokenDefined.SBPHASE_DEFAULTに処理を移すときに選択）
        /// </summary>
        /// <returns></returns>
        public override Int16 SBPhase()
        {
            return MySBPhase;
        }

        /// <summary>CalcHP基本ロジック(O-000)をこのクラスに移植するための便宜上、暫定実施。下記に赤太字で挿入した一行のみ注意！！
        /// <para>計算エンジンから一番最初に呼出されます。</para>
        /// </summary>
        /// <param name="AlgoHandle"></param>
        /// <param name="AlgoRec"></param>
        /// <param name="Algologic"></param>
        /// <param name="Algo_Hoken_if_buf"></param>
        public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
        {
            //CalcHPを必ず下記の記述にしてください。
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
            // ==============================
            // ↑ここまで  
            // ==============================
        }

        /// <summary>
        /// <para>CalcHP基本ロジック(O-000)の下記ロジック部分の移植先</para>
        /// <para>勘定項目と次の項目以外こちらまで。将来的に勘定項目はこの下に記載することになります。</para>
        /// </summary>
        /// <remarks>
        /// 要介護度の変更には「初回」の場合にも、全体で６カ月を超過しているかのチェックが必要
        /// 変更日の特例規定
        /// ・４月入院						3/31までで６ヶ月以上でわる。
        /// ・ ５月～　入院（初回かどうかは関係ない）	その間に１回以上認定があり、認定日が 120日異常
        /// </remarks>
        protected override void CalcHP_Core()
        {
            int im = 0;
            int is2 = 0;
            float fda = 0;

            // This is the baseline count. The block below may reset it to 0, and that turns the
            // reduction off.
            SBL_COUNT_SUM_LC(rec, new uint[] { logic, 0 }, 7, 2, 0, 80, 0, 208, 0, out im, out fda);

            //▼要介護度の変更　2008年以前
            //when「初回」月数チェックしない
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1804_START_DATE, HokenDefined.KEISAN_END_DATE));

            // 　認定月から４月以上たっている場合は減算の管理をしない
            SBL_COUNT_SUM_LC(rec, new uint[] { logic, 0 }, 7, 2, -12, 80, -4, 96, 0, out is2, out fda);
            // The reduction is suppressed only when nothing was found in that window and the
            // patient is outpatient or admitted no more than 4 months ago. If either is not met,
            // im keeps its count.
            HOKEN_IF((is2 == 0) && (IS_GAIRAI(rec) || !IsOver4Month(hoken[rec].nyuin_year, hoken[rec].nyuin_month, hoken[rec].newin_day, hoken[rec].year, hoken[rec].month, hoken[rec].day)));
            SET_NUM(ref im, 0);
            HOKEN_END_IF();

            HOKEN_END_IF();

            // 10 is the threshold count for the reduction. Below it, the points and codes are left
            // untouched.
            HOKEN_IF(im >= 10);


            // This recalculates at 70% of the record's own master points, rounded by R4SHA5NYU.
            SBL_SANTEI(rec, rec, logic, R4SHA5NYU(hoken[rec].MASTER_TEN() * 0.7), 1);

            //食費が減算前：食費１　減算後：食費３に変更になる（減算日数が29日以上の場合）
            //福祉用具は（身体拘束薬物）が項目所属　が減算前：食費２　減算後：食費４に変更になる場合がある
            //福祉用具のみ改正確認中。（改訂S運用マニュアルより
            HOKEN_IF(hoken[rec].HOKEN_KU_DENCD() == 38);
                SET_HOKEN_KU_DENCD(rec, 46);
                if (HO_FLAG())
                {
                    // The "(減算)" suffix is only added to the item name when HO_FLAG is set. The
                    // code change happens regardless.
                    cm_AppendNyuinKikanStrToKoumokuMei(rec, "(減算)");
                }

            HOKEN_ELSE_IF(hoken[rec].HOKEN_KU_DENCD() == 39);
                SET_HOKEN_KU_DENCD(rec, 47);
                if (HO_FLAG())
                {
                    cm_AppendNyuinKikanStrToKoumokuMei(rec, "(減算)");
                }

            HOKEN_END_IF();
            HOKEN_END_IF();

            // 算定情報適用優先度設定
            SET_PRITY_LC_INSHOHU(new uint[] { logic, 0 }, 2);

        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="pastYear"></param>
        /// <param name="pastMonth"></param>
        /// <param name="pastDay"></param>
        /// <param name="nowYear"></param>
        /// <param name="nowMonth"></param>
        /// <param name="nowDay"></param>
        /// <returns></returns>
        /// <remarks>
        /// ・４月入院					3/31までで６ヶ月以上でわる。					認定月の場合で４カ月以上は認定自体がない
        /// ・５月～　入院（初回かどうかは関係ない）	その間に１回以上認定があり、認定日が 120日以上		認定月の場合で４カ月以上はそもそも認定自体がない
        /// </remarks>
        private bool IsOver4Month(int pastYear, int pastMonth, int pastDay, int nowYear, int nowMonth, int nowDay)
        {
            // This is the difference in whole months, with years folded in. For example, month 11
            // to month 3 of the next year gives -8 + 12 = 4.
            int cal4 = (nowMonth - pastMonth) + (nowYear - pastYear) * 12;
            // Exactly 4 months counts as over only if the current day is later than the admission
            // day. For example, day 15 to day 16 gives true, and the same day gives false. `|` and
            // `&` evaluate both sides, which is harmless here.
            if (cal4 > 4 | (cal4 == 4 & (nowDay - pastDay) > 0))
            {
                return true;
            }
            return false;
        }
    }
}
