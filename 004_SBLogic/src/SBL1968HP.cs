/*
 * Runs one counted charge check for logic 1968 and nothing else. Its SBL_SANTEI_CK arguments match
 * the first step of the 14173 class, except that the last argument is 0 rather than the record's
 * master points. ReadPast returns a single rule.
 */
using SBLBase;
using System;
using System.Runtime.InteropServices;
using SBLogic;

namespace SBLogic
{
    [
        ClassInterface(ClassInterfaceType.None)
        , AutomationProxy(false)
        , Guid("7fb36439-81c6-4663-8ab2-bd4ab72324bc")
    ]

    public class SBL1968HP : SBLBaseHP, ISBLogicHP
    {
        private //logic
            string[] MyLogic = {
                        "0-1968",
            };
        /// <summary>
        /// The same logic number appears as both the first and the fifth field of the single entry.
        /// </summary>
        private //実施年月
            string[] MyReadPast = {
                        "1968,週,0,1,1968,0,0,0,1",
            };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SBL1968HP()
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
            // No status test guards this call, so it runs on every call of CalcHP_Core, with 0
            // where the 14173 class passes a points value.
            SBL_SANTEI_CK(rec, 3, 0, 112, 0, 128, 3, logic, 0);
        }
    }
}
