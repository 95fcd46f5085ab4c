/*
 * Evaluates logic 1814 by choosing between two invalidation calls against logic 6009. The choice
 * depends on whether CK_INAI succeeds for the R_1DAY range with TAIIN_RAIIN_NO. Both branches pass
 * R_NYUIN_REC. The else branch uses the REI_REIS helper, adds R_REIS_KO_YUKOU and widens the
 * category list. The other public overrides either forward to SBLBase.SBLBaseHP or return a field.
 */
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("3ce00565-c092-4347-ab83-5c5a59f71485")]
    [AutomationProxy(false)]
    public class SBL1814HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        string[] MyLogic = new string[] { "0-1814" };
        string[] MyReadPast = new string[] { };           //読込済ロジックで保存が必要なロジックを配列で設定

        //医保組み合わせ条件
        short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SBL1814HP() :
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
        {   //③当月分に活動体情報「公費」「院内」がある場合
            // The branch is expressed with HOKEN_IF/HOKEN_ELSE rather than a C# if, so both
            // invalidation calls below run as ordinary statements. Which one applies is left to
            // the base helpers.
            HOKEN_IF(CK_INAI(SBLBase.HokenDefined.R_1DAY, SBLBase.HokenDefined.TAIIN_RAIIN_NO));
            // Each HokenDefined category is cast to uint to fit the array, and the list ends with
            // 0. Here it holds only KENSA and CHUSHA, with R_NYUIN_REC as the sole flag.
            SBL_MUKOU_KO_LC_ID1(rec, logic, 6009, new uint[] { (uint)SBLBase.HokenDefined.KENSA, (uint)SBLBase.HokenDefined.CHUSHA, 0 }, 4, 0, 0, 0, 0, SBLBase.HokenDefined.R_NYUIN_REC);
            HOKEN_ELSE();
            // In this REI_REIS call, null fills the first logic-list slot and {5895, 0} fills the
            // second. The category list grows to six entries (NAIHUKU, TONHUKU, GAIYOU, CHUYAKU,
            // KENSA, CHUSHA) plus the closing 0. The two flags are joined with bitwise OR, so both
            // apply together.
            SBL_MUKOU_KO_LC_ID1_REI_REIS
                  (
                  rec, logic, 6009,
                  null,
                  new uint[] { 5895, 0 },
                  new uint[] { (uint)SBLBase.HokenDefined.NAIHUKU, (uint)SBLBase.HokenDefined.TONHUKU, (uint)SBLBase.HokenDefined.GAIYOU, (uint)SBLBase.HokenDefined.CHUYAKU, (uint)SBLBase.HokenDefined.KENSA, (uint)SBLBase.HokenDefined.CHUSHA, 0 },
                  4, 0, 0, 0, 0,
                  SBLBase.HokenDefined.R_NYUIN_REC | SBLBase.HokenDefined.R_REIS_KO_YUKOU
                  );
            // Ends the HOKEN_IF/HOKEN_ELSE pair opened above. Exactly one HOKEN_END_IF matches the
            // one HOKEN_IF.
            HOKEN_END_IF();
        }
    }
}
