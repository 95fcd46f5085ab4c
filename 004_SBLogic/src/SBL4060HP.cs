/*
 * Evaluates logic 4060. When logic 5319 is found on the current record, it scores 5319 at the
 * found location with points obtained from GETTEN. In every case it then sets a priority for this
 * instance's logic through SET_PRITY_LC_INSHOHU. The other public overrides either forward to
 * SBLBase.SBLBaseHP or return a field.
 */
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("025c920f-982c-44e2-b7c4-bd53d9195fdb")]
    [AutomationProxy(false)]
    public class SBL4060HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        string[] MyLogic = new string[] { "0-4060" };
        string[] MyReadPast = new string[] { };           //読込済ロジックで保存が必要なロジックを配列で設定

        //医保組み合わせ条件
        short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SBL4060HP() :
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
            int e = 0;
            // The found location is kept in e because the scoring call uses it both as its first
            // argument and as the location given to GETTEN.
            e = SBL_SEARCH_1_BY_LC(rec, 5319, 6);
            // The scoring call below is an ordinary statement. Whether it applies when 5319 is
            // missing rests on the condition HOKEN_IF records.
            HOKEN_IF(HOKEN_EXIST(e));

            // SBL_SANTEI takes the found location, the current record, logic 5319 and the points.
            // The points come from GETTEN with 113, 1124, 3 and the value of
            // TEN_KANGO_TOKUBETU_JIKAN3(), and are cast to int before being passed on.
            SBL_SANTEI(e, rec, 5319, (int)GETTEN(e, 5319, 113, 1124, 3, SBLBase.HokenDefined.TEN_KANGO_TOKUBETU_JIKAN3()), 5);
            HOKEN_END_IF();

            // This call sits after HOKEN_END_IF, outside the bracket, so it runs whether or not
            // 5319 was found. The list {logic, 0} uses this instance's logic and ends with 0.
            SET_PRITY_LC_INSHOHU(new uint[] { logic, 0 }, 1);
        }
    }
}
