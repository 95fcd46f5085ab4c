/*
 * Logic class for the codes L1079 and L1080, both listed in MyLogic, with no past-search
 * conditions and the default release phase. GetLogicsHP returns the parsed codes, ReadPast returns
 * the empty condition list and SBPhase returns the phase. Init, STARTDATE, ENDDATE and CalcHP pass
 * straight to SBLBaseHP. The class's own work is the single SBL_YUKOU_HI_TEN_LC call in
 * CalcHP_Core.
 */
using System;
using System.Runtime.InteropServices;

using SailBoatLib;
using SBLBase;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("a95810a3-bbb5-4f8d-9a2c-171d4651b90f")]
    [AutomationProxy(false)]
    public class SBL1079HP : SBLBaseHP, ISBLogicHP
    {
        /***********************************************************
1079	リハビリテーション充実加算	リハビリテーション充実加算		
1080	心大血管疾患（発症後１８０日以内）リハビリテーション料	心大血管疾患（発症後１８０日以内）患者のリハビリテーション料 経過措置
**********************************************************/

        // 算定対象診療行為記載
        private string[] MyLogic = new string[] {
            "0-" + L1079,
            "0-" + L1080,
        };

        // 過去検索条件記載
        private string[] MyReadPast = new string[] {
        };

        // SB本体のリリース面（0 or 1）：ロジックの所属する面
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL1079HP()
            : base()
        {
        }

        /// <summary>
        /// 基本クラスのメソッドを使用する場合は省略可能です。
        /// </summary>
        /// <returns></returns>
        public override uint[] GetLogicsHP()
        {
            // ParseMyLogic in the base class converts each "0-" + code string in MyLogic into the
            // returned uint array, so both codes come back from this one call.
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
            // Nothing here branches on logic, so both listed codes go through this same call on
            // the current record rec, with the fixed arguments 5, 0, 0, 0, 0, 0 and 1.
            SBL_YUKOU_HI_TEN_LC(rec, 5, 0, 0, 0, 0, 0, logic, 1);
        }
    }
}
