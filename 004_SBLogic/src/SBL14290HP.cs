/*
 * Logic for the code L14290, whose fate depends on whether a 16807 record can be found from the
 * current record. The class lists one code, has no past conditions and uses the default phase, and
 * it passes Init, STARTDATE, ENDDATE and CalcHP to SBLBaseHP. The true branch in CalcHP_Core is
 * empty, so a found record leaves the logic as the base processing set it, and a missing one sets
 * HO_MUKOU.
 */
using System;
using System.Runtime.InteropServices;

using SailBoatLib;
using SBLBase;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("C624DA01-9FB3-40f8-83A4-8194D8B14DD5")]
    [AutomationProxy(false)]
    public class SBL14290HP : SBLBaseHP, ISBLogicHP
    {
        /*******************************************************************
        14290 抗悪性腫瘍剤処方管理加算	抗悪性腫瘍剤処方管理加算
        *******************************************************************/
        // 算定対象診療行為記載
        private string[] MyLogic = new string[] {
            "0-" + L14290
        };

        // 過去検索条件記載
        private string[] MyReadPast = new string[] {
        };

        // SB本体のリリース面（0 or 1）：ロジックの所属する面
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL14290HP()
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
            // The search is made with argument 6 and all later filters zero. The returned record
            // number is only tested for existence and is not used again.
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 16807U, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            HOKEN_ELSE();
            // Reached only through HOKEN_ELSE, that is, when no existing 16807 record was
            // returned.
            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }
    }
}
