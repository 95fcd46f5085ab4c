/*
 * Evaluates logic 2832 together with logic 2833. It chooses a flag set from whether logic 4714 is
 * on the current record, then points the engine's location at the record's insurance record. Next
 * it runs a REI_REIS invalidation from oya_logic to oya_logic + 1. Finally, if that call left the
 * location elsewhere, it resets the algorithm record and reloads rec. ReadPast returns one saved
 * entry here instead of an empty array.
 */
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("278846a7-d006-4073-b2a9-8f21b4e55d07")]
    [AutomationProxy(false)]
    public class SBL2832HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        /// <summary>
        /// CalcHP_Core reaches the second logic as oya_logic + 1, so when oya_logic is 2832 that is
        /// 2833. The two codes must stay consecutive.
        /// </summary>
        string[] MyLogic = new string[] { "0-2832", "0-2833" };
        /// <summary>
        /// ReadPast returns this array as it stands. Its single comma-separated entry begins with
        /// 2833 and names 2832 in its fifth field.
        /// </summary>
        string[] MyReadPast = new string[] { "2833,日,0,2,2832,0,0,0,1" };

        //医保組み合わせ条件
        short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SBL2832HP() :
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
            // e receives a combined flag value from one of the SET_NUM calls and is then passed as
            // the first argument of MUKOU_KO_LC_ID1_REI_REIS.
            int e = 0;
            // Both SET_NUM calls below are plain C# statements. The final value of e relies on
            // SET_NUM honouring the condition recorded here.
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 4714, 5)));
            // When 4714 is found, e combines R_2DAY and R_NYUIN_REC with bitwise OR. Otherwise the
            // next call combines R_1DAY and R_GAIRAI_REC.
            SET_NUM(ref e, (SBLBase.HokenDefined.R_2DAY | SBLBase.HokenDefined.R_NYUIN_REC));
            HOKEN_ELSE();
            SET_NUM(ref e, (SBLBase.HokenDefined.R_1DAY | SBLBase.HokenDefined.R_GAIRAI_REC));
            HOKEN_END_IF();

            // The location is set from GET_HOKEN_REC(rec) before the invalidation. The comparison
            // below uses the same expression to detect whether the call moved it.
            SET_ALGO_HOKEN_LOC(GET_HOKEN_REC(rec));
            MUKOU_KO_LC_ID1_REI_REIS(e, oya_logic, oya_logic + 1, null, null, new uint[] { 5844, 5895, 0 });

            // When the location has moved, the algorithm record is reset from SRCH_HOKEN_LOC(rec)
            // and rec is reloaded from REC(), so later uses of rec see the engine's current
            // record. When the location has not moved, rec is left untouched.
            if (HOKEN_LOC() != GET_HOKEN_REC(rec))
            {
                SET_ALGO_REC(SRCH_HOKEN_LOC(rec));
                rec = REC();
            }
        }
    }
}
