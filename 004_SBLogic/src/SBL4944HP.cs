namespace SBLogic
{
    using System;
    using SBLBase;
    using System.Runtime.InteropServices;

    /// <summary>
    /// <para>4944　在宅時医学総合管理（給付のみ）別建て</para>
    /// <para>ロジック一覧</para>
    /// <para>4944：４２６　在宅時医学総合管理（給付のみ）別建て　ＨＩ　地区診					}</para>
    /// <para>備考</para>
    /// <para>5288　在宅時医学総合管理料（特別地域以外）　 区分　在医総	}</para>
    /// <para>5538　在宅時医学総合管理料（特別地域）　　　 区分　在医総	}</para>
    /// <para>5540　在宅時医学総合管理料（特掲）          　区分　通院	}</para>
    /// <para>５６７１　在宅時医学総合管理料別建て　別　　区分　在医総-別}</para>
    /// </summary>
    [AutomationProxy(false)]
    [Guid("a678458d-eb9a-4a20-aee8-8027616e90eb")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SBL4944HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// 行政資料等で指定されているロジック '0'-any '4'-サービス費　'5'-訪問　'9'-給付額
        /// </summary>
        private string[] MyLogic = { "0-4944" };

        private string[] MyReadPast = { };

        private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT; // 処理フェイズ

        // Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public SBL4944HP()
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

        /// <summary>勘定項目と次の項目以外こちらまで。将来的に勘定項目はこの下に記載することになります。
        /// <para>CalcHP基本ロジック(O-000)の下記ロジック部分の移植先</para>
        /// </summary>
        /// <remarks>
        /// 暫定で同時編集
        /// </remarks>
        protected override void CalcHP_Core()
        {
            // 定義

            int hrmaxindex = 0;

            // ロジック
            SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 3,logic, 0);

            // hrmaxindex is reused here to hold the record index of linked item 5671, not a code.
            hrmaxindex = SBL_SEARCH_1_BY_LC(rec, 5671, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            HOKEN_IF(HOKEN_EXIST(hrmaxindex));
            // Item 5671 is charged at its own master points, against that linked record under this
            // rec.
            SBL_SANTEI(hrmaxindex, rec, 5671, MASTER_TEN(hrmaxindex), 1);
            HOKEN_END_IF();
        }
    }
}
