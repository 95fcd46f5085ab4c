/*
 * Declares logic entry "0-1444". CalcHP_Core books the current record rec at its own MASTER_TEN
 * points, then searches for a related record with code 5230 and, if one exists, books that record
 * too under code 5230. The remaining members only forward to SBLBaseHP or return data from the
 * fixed fields.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("9291ebd2-30c3-4cce-9e9b-db2c9e68c906")]
    // HP(1444)：テンプレート
    [AutomationProxy(false)]
    public class SBL1444HP : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = { "0-1444" }; // 固定
        string[] MyReadPast = { }; // 固定
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;  // 検査包括判定で使用するＳＢフェーズ

        ///////////////////////////////////////////////////////////////////
        //  ＳＢ番号を返す関数
        ///////////////////////////////////////////////////////////////////
        public override uint[] GetLogicsHP()
        { return (ParseMyLogic(MyLogic)); }

        // 固定
        public override string[] ReadPast()
        { return (MyReadPast); }

        // 初期設定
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
        { return (MySBPhase); }

        //------------------------------------------------------------------
        // SailBoatLib.ISBLogicHP
        //------------------------------------------------------------------
        public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        // ロジックを記述
        protected override void CalcHP_Core()
        {
            int rc_5230;
                                
            // Sits outside the HOKEN_IF that follows, so the current record is booked whether or
            // not a 5230 record is found.
            SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);

            // rc_5230 holds the search result, and HOKEN_EXIST on the next line decides whether it
            // names an existing record.
            rc_5230 = SBL_SEARCH_1_BY_LC(rec, /*lc*/ 5230, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            HOKEN_IF(HOKEN_EXIST(rc_5230));
            // Uses the found record's own MASTER_TEN rather than rec's, while rec stays in second
            // position, as in the first booking.
            SBL_SANTEI(rc_5230, rec, 5230, hoken[rc_5230].MASTER_TEN(), 1);
            HOKEN_END_IF();
        }
    };
}
