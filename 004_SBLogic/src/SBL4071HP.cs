/*
 * Evaluates logic 4071 by branching on hoken[rec].IS_NYUIN_KAISHI(). When the check is true, the
 * logic is scored with the master points of the current record. Otherwise its state is set to
 * HO_MUKOU. Init, STARTDATE, ENDDATE and CalcHP only forward to SBLBase.SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("e05879a0-c2bb-489a-83ae-a1b618b02943")]
    [AutomationProxy(false)]
    public class SBL4071HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        string[] MyLogic = new string[] { "0-4071" };
        string[] MyReadPast = new string[] { };           //読込済ロジックで保存が必要なロジックを配列で設定

        //医保組み合わせ条件
        short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SBL4071HP() :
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
        {
            // hoken is indexed by rec, so rec must be a valid index into hoken when CalcHP_Core
            // runs. The same element also supplies MASTER_TEN below.
            HOKEN_IF(hoken[rec].IS_NYUIN_KAISHI());
            // rec is passed as both the source and the target location, with this instance's logic
            // and MASTER_TEN() as the points. The trailing 1 matches the identical call in
            // SBL1137HP.
            SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);
            // The calls on both sides of HOKEN_ELSE are plain C# statements. Choosing between them
            // is left to the base helpers.
            HOKEN_ELSE();
            // The else branch does not score anything; it only records HO_MUKOU for this logic on
            // rec.
            SBL_JYOUTAI_KETUSTEI(rec, logic, SBLBase.HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }
    }
}
