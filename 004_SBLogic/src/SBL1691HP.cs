/*
 * Runs two count checks for the current record around item 1691. First, SBL_MUKOU_KO_LC_SHOHOU is
 * called with item 1691, code 992 and a list holding 5253, which the existing note ties to
 * rejecting duplicates between remote and conference entries. Then SBL_MUKOU_KO_LC checks items
 * 1691 and 1692 with 5 as the next argument, the same value the first call passes after its list.
 */
using System;
using System.Runtime.InteropServices;
using SBLogic;
using SBLBase;


namespace SBLogic
{
    /// <summary>
    /// SBL1691 遠隔
    /// </summary>
    [AutomationProxy(false)]
    [Guid("91318941-5950-4B4a-9a76-31F8F57B49E5")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SBL1691HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// 適用する項目番号の一覧
        /// </summary>
        private string[] MyLogic = { "0-1691", "0-1692", "0-5253" };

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
        public SBL1691HP() { }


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
            // The check targets the record being processed. tp_LC and tp_RyoyCd are the item
            // number and code, cast to uint when they are handed to the SHOHOU check.
            int tp_rec = rec;
            int tp_LC = 1691;
            int tp_RyoyCd = 992;
            // Two slots are allocated but only slot 0 is set, so slot 1 keeps the default 0 of a
            // new uint array.
            uint[] tp = new uint[2];
            tp[0] = 5253;                       //遠隔とカンファレンスをチェックすると重複をはじく。
            SBL_MUKOU_KO_LC_SHOHOU(tp_rec, (uint)tp_LC, (uint)tp_RyoyCd, tp, 5, 0, 0, 0, 0, 0);

            // Runs after the SHOHOU check on the same record and passes 1691 and 1692 together as
            // a pair of items.
            SBL_MUKOU_KO_LC(rec, 1691, 1692, 5, 0, 0, 0, 0, 0);
        }
    }

}
