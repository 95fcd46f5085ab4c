using System;
using System.Runtime.InteropServices;
using SBLogic;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// 婚後
    /// 入院の場合は無効
    /// </summary>
    [AutomationProxy(false)]
    [Guid("667d561a-2bfd-4808-b2ca-525ce37d0ddc")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SBL4301HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// 適用する項目番号の一覧
        /// </summary>
        private string[] MyLogic = { "0-4301" };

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
        public SBL4301HP() { }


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
            // Keep the base call; the base helpers used in CalcHP_Core depend on what it sets up.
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
            // Only inpatient claims are marked invalid. Other claims get no state from this
            // module, so whatever the host or other modules set stays in place.
            HOKEN_IF(hoken[rec].IS_NYUIN());
            // 無効扱い
            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }
    }
}
