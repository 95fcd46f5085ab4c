/*
 * Computes a value i and passes it, with the record's MASTER_TEN, to SBL_SANTEI_CK, which is
 * called after the HOKEN blocks close. Within the H8_START_DATE to KEISAN_END_DATE range, i is
 * aimed at 2 when SBL_SEARCH_1_BY_LC finds a hit for 5840 with R_MUKOU_MUSHI_REC, and at 1
 * otherwise.
 */
namespace SBLogic
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using SBLBase;

    [Guid("4315e886-be77-4c3d-9d81-c6160d4c2934"), AutomationProxy(false), ClassInterface(ClassInterfaceType.None)]
    public class SBL1604HP: SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-1604" };
        private string[] MyReadPast = { "1604,月,0,1,1604,0,0,0,1" };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(this.MyLogic);
        }

        public override string[] ReadPast()
        {
            return this.MyReadPast;
        }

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
            return this.MySBPhase;
        }

        #region レセ電算処理システムためのメソッド
        //外部から呼び出されるメソッド。
        public override void CalcHP (int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            int i = 0;

            // Gives i a value before the date check, covering the case where the range block does
            // not apply.
            SET_NUM(ref i, 1);
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H8_START_DATE, HokenDefined.KEISAN_END_DATE));
                HOKEN_IF(HOKEN_EXIST(
                    SBL_SEARCH_1_BY_LC(rec, 5840, 6,
                                       0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
                    // Both SET_NUM calls in this block are reached as plain C# calls. The value i
                    // ends with depends on SET_NUM and the HOKEN markers, not on C# control flow.
                    SET_NUM(ref i, 2);
                HOKEN_ELSE();
                    SET_NUM(ref i, 1);
                HOKEN_END_IF();
            HOKEN_END_IF();

            SBL_SANTEI_CK(rec, 2, 0, 80, 0, 96, i, logic, hoken[rec].MASTER_TEN());
        }
        #endregion
    }
}
