/*
 * Adds a charge for logic 14097 worth half of the parent record's master points, on top of the
 * JALTAZO201804 base class. Its start date comes from the STARTDATE_201804 value rather than from
 * the base method. It declares no past-record rules.
 */
using System.Runtime.InteropServices;
using SBLBase;
using SBLogic;

namespace SBLogic
{
    [
        ClassInterface(ClassInterfaceType.None)
        , AutomationProxy(false)
    ]

    public class SBL14097HP_JALTAZO201804 : SBLBaseHP_JALTAZO201804, ISBLogicHP
    {
        private //logic
            string[] MyLogic = {
                        "0-14097",
            };
        /// <summary>
        /// Empty, so ReadPast returns a zero-length array.
        /// </summary>
        private //実施年月
            string[] MyReadPast = {
            };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SBL14097HP_JALTAZO201804()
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
            // Replaces the inherited start with the constant held by the 201804 base class.
            return STARTDATE_201804;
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
            // Charges rec itself under the incoming logic. OYA_REC finds the parent whose
            // MASTER_TEN is halved: 125 points becomes 62.5, and R4SHA5NYU turns that double into
            // the int that SBL_SANTEI takes.
            SBL_SANTEI(rec, rec, logic, R4SHA5NYU(hoken[OYA_REC(rec)].MASTER_TEN() * 0.5), 1);
        }
    }
}
