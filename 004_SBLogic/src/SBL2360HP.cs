using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("ffcf7fd9-7c14-4515-86b9-49db4fd5aa7b")]
    [AutomationProxy(false)]
    public class SBL2360HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        //高額療養費制度を利用した場合の入院時食事・生活療養費自己負担額
        string[] MyLogic = new string[] { "0-2360", "0-2361" };     //ロジック配列
        /// <summary>
        /// Empty, so no already-read logic has to be kept for this rule.
        /// </summary>
        string[] MyReadPast = new string[] { };           //読込済ロジックで保存が必要なロジックを配列で設定

        //医保組み合わせ条件
        short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SBL2360HP() :
            base()
        {
        }

        /// <summary>
        /// 読込ロジック一覧取得
        /// </summary>
        /// <returns>数値ロジック一覧</returns>
        public override uint[] GetLogicsHP()
        {
            return (ParseMyLogic(MyLogic));
        }

        /// <summary>
        /// 読込ロジック保存配列取得
        /// </summary>
        /// <returns>読込済ロジック</returns>
        public override string[] ReadPast()
        {
            return (MyReadPast);
        }

        /// <summary>
        /// 初期設定用
        /// </summary>
        /// <param name="oVT">初期化を示すコード</param>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        /// <summary>
        /// 算定開始日取得
        /// </summary>
        /// <returns>算定開始日</returns>
        public override long STARTDATE()
        {
            return base.STARTDATE();
        }

        /// <summary>
        /// 算定終了日取得
        /// </summary>
        /// <returns>算定終了日</returns>
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>
        /// 医保組み合わせ条件取得
        /// </summary>
        /// <returns>医保組み合わせ条件を示す数値</returns>
        public override short SBPhase()
        {
            return (MySBPhase);
        }

        /// <summary>
        /// インターフェース用ロジック → 基底クラスロジック
        /// （I/F変更となったため、とりあえずのベタ返し）
        /// </summary>
        /// <param name="AlgoHandle">プロパティ取得・設定バッファの識別子</param>
        /// <param name="AlgoRec">データバッファのレコード</param>
        /// <param name="Algologic">ロジック</param>
        /// <param name="Algo_Hoken_if_buf">情報バッファの識別子</param>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// コアロジック
        /// </summary>
        protected override void CalcHP_Core()
        {   //④当月分に（2360ロジック）がある場合
            // 2361 is invalidated against 2360 through oya_logic + 1. This depends on the two
            // codes being adjacent, so MyLogic must keep them as a consecutive pair.
            SBL_MUKOU_KO_LC(rec, oya_logic, (oya_logic + 1), 5);
        }
    }
}
