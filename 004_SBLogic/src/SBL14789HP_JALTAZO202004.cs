/*
 * Logic for the code L14789 built on SBLBaseHP_JALTAZO202004. This class carries no Guid attribute
 * and does not override STARTDATE, so STARTDATE comes from the base class. CalcHP_Core makes the
 * same MUKOU_KO_LC_ID1_REI_REIS call as SBL14789HP_JALTAZO201804, with the code 16751 added to the
 * first array. The other members delegate to the base class.
 */
using System;
using System.Runtime.InteropServices;

using SailBoatLib;
using SBLBase;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL14789HP_JALTAZO202004 : SBLBaseHP_JALTAZO202004, ISBLogicHP
    {
        /*******************************************************************
	14789	遠隔連携診療料	主治医以外が遠隔連携診療を行った場合
*******************************************************************/
        // 算定対象診療行為記載
        private string[] MyLogic = new string[]{
            "0-" + L14789
        };

        // 過去検索条件記載
        private string[] MyReadPast = new string[]{
		""
        };

        // SB本体のリリース面（0 or 1）：ロジックの所属する面
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL14789HP_JALTAZO202004()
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

        /// <summary>
        /// First array, written on one line: logic, 981, 989, 997, 14801, the LogicPair for 1938
        /// and 16715, then 16751, then the closing 0. The second array holds 1925, 5895 and logic
        /// before its 0. Every code list in these classes ends with 0.
        /// </summary>
        protected override void CalcHP_Core()
        {
            //「初診時」「再診時」「再診時」「往診」「電話等」の場合
            MUKOU_KO_LC_ID1_REI_REIS(HokenDefined.R_1RAIIN, logic, 992U, null, new UInt32[] { logic, 981, 989, 997, 14801, LogicPair.GetLogic(1938, 16715), 16751, 0 }, new UInt32[] { 1925, 5895, logic, 0 });
        }
    }
}
