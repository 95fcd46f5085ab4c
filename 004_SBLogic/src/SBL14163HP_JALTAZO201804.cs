/*
 * Applies logic 14163 with one test on the current record: is it outpatient, or is this its
 * discharge day. The record is either charged at its own master points or marked HO_MUKOU. There
 * are no past-record rules, and dates, phase and the CalcHP entry are passed straight through to
 * the base.
 */
using SBLBase;
using System.Runtime.InteropServices;
using SBLogic;

namespace SBLogic
{
    //「　脳血管疾患等リハビリテーション料（Ⅲ）１及び２の施設基準（３以下を省略）」の要件の厳格化に伴う修正
    [
        ClassInterface(ClassInterfaceType.None)
        , AutomationProxy(false)
    ]

    public class SBL14163HP_JALTAZO201804 : SBLBaseHP_JALTAZO201804, ISBLogicHP
    {
        private //logic
            string[] MyLogic = {
                        "0-14163",
            };
        /// <summary>
        /// Empty, so ReadPast returns a zero-length array and no history rule is supplied.
        /// </summary>
        private //実施年月
            string[] MyReadPast = {
            };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SBL14163HP_JALTAZO201804()
            : base() { }

        /// <summary>
        /// GEから呼ばれる加算算定プラグイン呼出し口
        /// </summary>
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        // AlgoToLocandCompilerRuleで呼出
        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        /// <summary>
        /// 算定開始以前に呼ばれる一度だけ呼ばれる初期化（コント側より）
        /// </summary>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        public override long STARTDATE()
        {
            return base.STARTDATE();
        }

        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        public override short SBPhase()
        {
            return MySBPhase;
        }

        /// <summary>
        /// 算定
        /// </summary>
        /// <param name="AlgoHandle">コント側保持緑ポイント配列</param>
        /// <param name="AlgoRec">医事診療場所レコード番号</param>
        /// <param name="Algologic">加算算定ロジック</param>
        /// <param name="Algo_Hoken_if_buf">医事診療場所日段目配列</param>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// 算定コア処理
        /// </summary>
        protected override void CalcHP_Core()
        {
            // Either condition is enough. An outpatient record, or any record on its discharge
            // day, takes the charge path.
            HOKEN_IF(IS_GAIRAI(rec) || IS_TAIIN_DAY(rec));
                // The charge uses the record's own master points, not a parent's.
                SBL_SANTEI(rec, rec, logic, MASTER_TEN(rec), 1);    /* 入外 */
            HOKEN_ELSE();
                // Inpatient records on any other day are marked HO_MUKOU for this logic instead.
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }
    }
}
