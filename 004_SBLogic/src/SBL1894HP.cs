/*
 * Item 1894 re-evaluates related items on the same claim and then confirms itself. It searches for
 * a record carrying item 1348 and, if one exists, re-evaluates it with SAIHYOUKA_LOC, then does
 * the same for item 1811. The two searches use identical arguments apart from the item number.
 * Whatever the searches find, the current record is finally set to HO_YUKOU.
 */
using System;
using System.Runtime.InteropServices;
using SBLogic;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// SBL1894 売血加算
    /// </summary>
    [AutomationProxy(false)]
    [Guid("ebfff7b4-85d0-463e-a592-eb3f1152b0e2")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SBL1894HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// 適用する項目番号の一覧
        /// </summary>
        private string[] MyLogic = { "0-1894" };

        /// <summary>
        /// 過去月で参照される項目の一覧
        /// </summary>
        private string[] MyReadPast = new string[] { };

        /// <summary>
        /// 参考：柔整での算定フェーズ
        /// </summary>
        private short MySBPhase = HokenDefined. SBPHASE_DEFAULT;

        /// <summary>
        /// コンストラクタ（変更不可）
        /// </summary>
        public SBL1894HP() { }


        /// <summary>
        /// 項目番号一覧取得
        /// </summary>
        /// <returns></returns>
        public override UInt32[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 過去月参照項目一覧取得
        /// </summary>
        /// <returns></returns>
        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        /// <summary>
        /// クラスの初期化(読み込みテーブルをセットされた後に、一度だけ通ります)
        /// </summary>
        /// <param name="oVT"></param>
        public override void Init(System.Object[] oVT)
        {
            base.Init(oVT);
            // ここに独自の初期化処理
            // 外部参照情報のインスタンス作成時に入れるとよい
        }

        /// <summary>
        /// 有効開始日取得
        /// </summary>
        /// <returns></returns>
        public override long STARTDATE()
        {
            return base.STARTDATE();
        }

        /// <summary>
        /// 有効終了日取得
        /// </summary>
        /// <returns></returns>
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>
        /// 支払基金での点検分類定義(資料4-2.適用テーブル解析別紙.xls参照)
        /// </summary>
        /// <returns></returns>
        public override short SBPhase()
        {
            return MySBPhase;
        }

        /// <summary>
        /// 計算制御部 起動
        /// </summary>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            // Holds the record index returned by each search. Because it is reused for both 1348
            // and 1811, each HOKEN_EXIST test sees only the result of the search just before it.
            int targetRec = 0;
            // 1348 を再評価
            targetRec = SBL_SEARCH_1_BY_LC(rec, 1348, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            // SAIHYOUKA_LOC sits inside this block, so it is reached only for a record the 1348
            // search actually found.
            HOKEN_IF(HOKEN_EXIST(targetRec));
            SAIHYOUKA_LOC(targetRec);
            HOKEN_END_IF();
            // 1811 を再評価
            targetRec = SBL_SEARCH_1_BY_LC(rec, 1811, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            // Same guard for the 1811 search result, closed by its own HOKEN_END_IF before the
            // final status call.
            HOKEN_IF(HOKEN_EXIST(targetRec));
            SAIHYOUKA_LOC(targetRec);
            HOKEN_END_IF();

            // Sits outside both blocks, so item 1894 is marked valid even when neither 1348 nor
            // 1811 was found.
            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_YUKOU);
        }
    }
}
