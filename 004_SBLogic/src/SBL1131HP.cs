/*
 * Settles item 1131 for the current record. An outpatient record is registered through SBL_SANTEI
 * with one unit and points from GETTEN, and any other record is marked HO_MUKOU. Among outpatient
 * records, those with insurance type 4 or for which SEIHO_AGE70OVER holds get points looked up
 * with TEN_HIKA_ROU_CHU, and the rest with TEN_HIKA_CHU. The fifth GETTEN argument depends on the
 * calculation date.
 */
using System;
using System.Runtime.InteropServices;
using SBLogic;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// SBL1131 外来管理
    /// </summary>
    [AutomationProxy(false)]
    [Guid("cc02eb4f-b100-42e3-8d41-3106692ae68f")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SBL1131HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// 適用する項目番号の一覧
        /// </summary>
        private string[] MyLogic = { "0-1131" };

        /// <summary>
        /// 過去月で参照される項目の一覧
        /// </summary>
        private string[] MyReadPast = { "1131,日,0,1,1131,0,0,0,1" };

        /// <summary>
        /// 参考：柔整での算定フェーズ
        /// </summary>
        private short MySBPhase = HokenDefined. SBPHASE_DEFAULT;

        /// <summary>
        /// コンストラクタ（変更不可）
        /// </summary>
        public SBL1131HP() { }


        /// <summary>
        /// 項目番号一覧取得
        /// </summary>
        /// <returns></returns>
        public override UInt32[] GetLogicsHP()
        {
            // ParseMyLogic turns the "0-1131" string in MyLogic into the item-number array handed
            // back to the caller.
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

        /// <summary>
        /// The HOKEN_IF, HOKEN_ELSE and HOKEN_END_IF calls below nest as blocks. The outpatient
        /// test opens the outer block and the insurance-type or age test opens the inner one, so
        /// each HOKEN_IF must be closed by its own HOKEN_END_IF in this order.
        /// </summary>
        protected override void CalcHP_Core()
        {

            // The default 2 is passed to GETTEN as its fifth argument. For example, a calculation
            // date inside the H2804_START_DATE to KEISAN_END_DATE range replaces it with 0, while
            // any other date keeps 2.
            int tenPoint = 2;
            if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2804_START_DATE, HokenDefined.KEISAN_END_DATE))
            {
                tenPoint = 0;
            }

            HOKEN_IF(hoken[rec].IS_GAIRAI());

            // 70歳以上 あるいは保険種類(4)が含まれている場合
            HOKEN_IF(((SailBoatLib.ISBLFunction)HokenDefined.SBLF).MI_SBL_HAS_HOKENSHURUI(PHALGO_STRUCT(), 4)
            || SEIHO_AGE70OVER(rec));

            //加算となるレセプト 外来管理加算 
            SBL_SANTEI(
                rec,
                rec,
                logic,  //項目番号
                (int)GETTEN(rec, 1131, 48, 1, tenPoint, HokenDefined.TEN_HIKA_ROU_CHU()),
                1       // 単位数
            );

            // Outpatient records with neither insurance type 4 nor SEIHO_AGE70OVER fall through to
            // the TEN_HIKA_CHU lookup below.
            HOKEN_ELSE();

            // 通常の事例
            SBL_SANTEI(
               rec,
               rec,
               logic,  //項目番号
               (int)GETTEN(rec, 1131, 48, 1, tenPoint, HokenDefined.TEN_HIKA_CHU()),
               1       // 単位数
            );

            // Closes the inner block; the following HOKEN_ELSE belongs to the outpatient test.
            HOKEN_END_IF();

            HOKEN_ELSE();

            // 外来ではない場合は、無効扱い
            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);

            HOKEN_END_IF();
        }
    }
}
