/*
 * Applies logic 1682 by adding up the current record's points per valid day. The summing variant
 * depends on whether a 16200 record exists. ReadPast returns an empty array, and the remaining
 * overrides forward to SBLBaseHP or return fixed values. The branch sits in CalcHP_Core and uses
 * the inherited rec and logic; it is a real C# if/else rather than the HOKEN_IF calls.
 */
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    [Guid("13dd1559-8921-49a7-92f7-40244ee0c7d7")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1682HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = {"0-1682"};

        private string[] MyReadPast = { };

        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        public SBL1682HP()
        {

        }

        public override UInt32[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }
        public override string[] ReadPast()
        {
            return MyReadPast;
        }
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }
        public override Int64 STARTDATE()
        {
            return base.STARTDATE();
        }
        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
        }
        public override short SBPhase()
        {
            return MySBPhase;
        }
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        //----------------------------------------
        // 診療内容
        // ★予防接種のレセ電コード変更に伴いロジック追加
        //----------------------------------------
        protected override void CalcHP_Core()
        {
            // ★新型インフルエンザ等対策特別措置法に係る健康被害の救済給付に係る本件認定
            if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 16200, 5, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
            {
                SBL_YUKOU_HI_TEN_LC_BY_ID_SUM(rec, 5, 0, 0, 0, 0, 0, logic, 1);// @有効とする上位レコード@主たる保険日ごとにリストの点数が合算される
                // Only the 16200 branch calls SET_PRITY_LC_INSHOHU. It passes a two-element array
                // of logic followed by 0, and 3 as the second argument.
                SET_PRITY_LC_INSHOHU(new UInt32[2] { logic, 0 }, 3);
            }
            else
            {
                // Without a 16200 record, the plain SBL_YUKOU_HI_TEN_LC is used with the same
                // arguments, and no priority is set.
                SBL_YUKOU_HI_TEN_LC(rec, 5, 0, 0, 0, 0, 0, logic, 1);// @有効とする上位レコード@主たる保険日ごとにリストの点数が合算される
            }
        }
    }
}
