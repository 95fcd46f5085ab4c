/*
 * Logic class for the code L14031. MyLogic lists that code, and MyReadPast holds one
 * comma-separated past-search condition keyed on 14031 with 月 as its period. The release phase is
 * the default. Init, STARTDATE, ENDDATE and CalcHP delegate to SBLBaseHP, and CalcHP_Core makes
 * one SBL_SANTEI_CK call using the current record's master value.
 */
using System;
using System.Runtime.InteropServices;

using SailBoatLib;
using SBLBase;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("AC512266-9BD0-40b2-87E7-D9BD22C7955B")]
    [AutomationProxy(false)]
    public class SBL14031HP : SBLBaseHP, ISBLogicHP
    {
        /*******************************************************************
	14031	生活習慣病指導管理料	生活習慣病指導管理料
                *******************************************************************/
        // 算定対象診療行為記載
        private string[] MyLogic = new string[] {
		"0-" + L14031,
        };

        // 過去検索条件記載
        private string[] MyReadPast = new string[] {
		    "14031,月,0,1,14031,0,0,0,1",
        };

        // SB本体のリリース面（0 or 1）：ロジックの所属する面
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL14031HP()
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
            // Returns the field itself, not a copy, so changing an element through the result
            // changes this object's condition list.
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
            // The points passed in are whatever hoken[rec].MASTER_TEN() returns for the current
            // record. The fixed arguments 2, 0, 80, 0, 96 and 1 are the same set
            // SBL4215HP_JALTAZO201804 uses for 5531.
            SBL_SANTEI_CK(rec, 2, 0, 80, 0, 96, 1, logic, hoken[rec].MASTER_TEN());
        }
    }
}
