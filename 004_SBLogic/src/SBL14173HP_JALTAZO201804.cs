/*
 * Handles logic 14173 in two independent steps on the same record. The first checks the parent's
 * status bits, then either runs a counted charge check or marks the record HO_MUKOU. The second
 * runs whatever the first decided: when a linked child is found, it copies a classification code
 * onto the record. ReadPast supplies one rule that names this logic number in both its first and
 * fifth fields.
 */
using SBLBase;
using System.Runtime.InteropServices;
using SBLogic;

namespace SBLogic
{
    //短期滞在手術等基本料３の見直しに伴う修正
    [
        ClassInterface(ClassInterfaceType.None)
        , AutomationProxy(false)
    ]

    public class SBL14173HP_JALTAZO201804 : SBLBaseHP_JALTAZO201804, ISBLogicHP
    {
        private //logic
            string[] MyLogic = {
                        "0-14173",
            };
        private //実施年月
            string[] MyReadPast = {
                        "14173,週,0,1,14173,0,0,0,1",
            };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SBL14173HP_JALTAZO201804()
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
            int lMasterChild = 0;
            int tmp = 0;

            tmp = OYA_REC(rec);
            
            // This is a bitwise test: any HO_MUKOU bit set on the parent's status sends the record
            // to the invalid branch, whatever other bits are set.
            HOKEN_IF((CK_HOKEN_REC_STATUS(tmp) & HokenDefined.HO_MUKOU) == 0);

                SBL_SANTEI_CK(rec, 3, 0, 112, 0, 128, 3, logic, hoken[rec].MASTER_TEN());   /* 3... 初再診 3回 112ON007*/

            HOKEN_ELSE();

                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);

            HOKEN_END_IF();

            // This search sits outside the first IF block, so it runs whether or not the record
            // was charged above.
            lMasterChild = SBL_SEARCH_1_BY_LC(rec, 14900, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            HOKEN_IF(HOKEN_EXIST(lMasterChild));
            {
                // The inner braces only form a scope; the HOKEN_IF call before them is what pairs
                // with HOKEN_END_IF.
                SET_HOKEN_KU_DENCD(rec, GETDENCD_LOC(rec, 1));
            }
            HOKEN_END_IF();
        }
    }
}
