using System;
using System.Runtime.InteropServices;
using SBLogic;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// SBL14132 回総
    /// </summary>
    [AutomationProxy(false)]
    [Guid("F86E9A1E-FAF2-44ca-915A-95B1FFF444E6")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SBL14132HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// 適用する項目番号の一覧
        /// </summary>
        private string[] MyLogic = { "0-14132", "0-14133" };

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
        public SBL14132HP() { }


        /// <summary>
        /// 項目番号一覧取得
        /// </summary>
        /// <returns></returns>
        public override UInt32[] GetLogicsHP()
        {
            // Each entry is "0-<item number>"; the host only routes claims for the returned
            // numbers to this module, so 14132 and 14133 must both stay listed for the pair check
            // below to run.
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 過去月参照項目一覧取得
        /// </summary>
        /// <returns></returns>
        public override string[] ReadPast()
        {
            // Empty, so no past-month data is requested; the count check below only sees what the
            // host already provides.
            return MyReadPast;
        }

        /// <summary>
        /// クラスの初期化(読み込みテーブルをセットされた後に、一度だけ通ります)
        /// </summary>
        /// <param name="oVT"></param>
        public override void Init(System.Object[] oVT)
        {
            // Keep the base call first: it stores the tables passed by the host, and the base
            // helpers depend on them.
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

        /// <summary>
        /// Count check between the parent item and the next number up. This pairing relies on 14132
        /// and 14133 being consecutive and both listed in MyLogic; if either is renumbered, the
        /// check compares the wrong item.
        /// </summary>
        protected override void CalcHP_Core()
        {
            // 回数チェック
            SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 5, 0, 0, 0, 0, 0);
        }
    }
}
