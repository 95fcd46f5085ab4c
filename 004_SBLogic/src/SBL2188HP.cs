/*
 * Declares two adjacent logic numbers, 2188 and 2189. On each run it makes a single
 * SBL_MUKOU_KO_LC call built from the parent logic and the number after it. ReadPast links 2189
 * back to 2188 through one rule.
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
        , Guid("e5284e13-20ad-4993-9802-eb6270b44fa2")
    ]

    public class SBL2188HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// Two entries, so GetLogicsHP returns the parse of both numbers.
        /// </summary>
        private //logic
            string[] MyLogic = {
                        "0-2188",
                        "0-2189",
            };
        /// <summary>
        /// The single rule starts with 2189 and names 2188 in its fifth field.
        /// </summary>
        private //実施年月
            string[] MyReadPast = {
                        "2189,日,0,1,2188,0,0,0,1",
            };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SBL2188HP()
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
            // The pair comes from oya_logic: if oya_logic were 2188, the call would get 2188 and
            // 2189, the two numbers declared above. The 4 and the zeros are passed as they stand.
            SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 4, 0, 0, 0, 0, 0);
        }
    }
}
