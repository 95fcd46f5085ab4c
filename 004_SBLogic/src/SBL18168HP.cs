/*
 * Logic for L18168 and L18169, which counts the code only if a related record is found.
 * CalcHP_Core scans codes 1400 through 1404, each paired with 17003 through LogicPair, and turns
 * the first hit into a number from 1 to 5. If there was a hit and a 6302 record exists, it runs
 * SBL_SANTEI with the record's master points and stores that number with SETDENCD_LOC. Otherwise
 * it sets HO_MUKOU. The remaining members delegate to SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;

using SailBoatLib;
using SBLBase;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    [Guid("89F7CF76-4FB9-448c-94D9-E12A444639B8")]
    public class SBL18168HP : SBLBaseHP, ISBLogicHP
    {
        /**************************************************************
 18168	処方箋料	処方箋料（リフィル処方箋の交付を行った場合）
 18169	処方箋料	処方箋料 経過措置[注意：種別キーは18168固定]
**************************************************************/
        // 算定対象診療行為記載
        private string[] MyLogic = new string[] {
            "0-" + L18168,
            "0-" + L18169
        };

        // 過去検索条件記載
        private string[] MyReadPast = new string[] {
        };

        // SB本体のリリース面（0 or 1）：ロジックの所属する面
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL18168HP()
            : base()
        {
        }

        /// <summary>
        /// 基本クラスのメソッドを使用する場合は省略可能です。
        /// </summary>
        /// <returns></returns>
        public override uint[] GetLogicsHP()
        {
            return base.ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 基本クラスのメソッドを使用する場合は省略可能です。
        /// </summary>
        /// <returns></returns>
        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        /// <summary>
        /// 基本クラスのメソッドを使用する場合は省略可能です。
        /// </summary>
        /// <param name="oVT"></param>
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
        /// 基本クラスの共通ロジックのみで問題が無い場合は省略可能です。
        /// </summary>
        /// <param name="AlgoHandle"></param>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            //処方箋料（リフィル処方箋の交付を行った場合）が算定されたら処方せん料を算定しない箇所で算定がある場合は算定しない。
            int tmpseq = 0;
            for (uint i = 1400; i <= 1404; i++)
            {
                // Each search pairs the loop code with 17003 and uses argument 6, the same as the
                // plain searches elsewhere.
                if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC_4B(rec, new LogicPair(i, 17003), 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
                {
                    // Maps the hit to 1 through 5; for example, finding 1402 gives 1402 - 1399 =
                    // 3. The break keeps the lowest matching code, and tmpseq stays 0 when none
                    // matches.
                    tmpseq = (int)i - 1399;
                    break;
                }
            }
            // Both parts are required. A 6302 record with tmpseq still 0 goes to the HO_MUKOU
            // branch, and so does a loop hit without a 6302 record.
            HOKEN_IF(tmpseq > 0 && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6302U, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
            SBL_SANTEI(rec, rec, logic, MASTER_TEN(rec), 1);
            // Writes the loop-derived value, which on this branch is always between 1 and 5.
            SETDENCD_LOC(rec, tmpseq);
            HOKEN_ELSE();
            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }
    }
}
