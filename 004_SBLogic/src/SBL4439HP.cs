/*
 * Registers four logic numbers and, for each record, passes the record's own MASTER_TEN points
 * straight to SBL_SANTEI_CK without adjusting them.
 */
using System;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// ClassInterfaceType.None exposes this class to COM only through the interfaces it implements,
    /// and the Guid keeps its class identity fixed.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("70a6411c-65af-4349-b66d-a6977ea2c9ab")]
    [System.Runtime.InteropServices.AutomationProxy(false)]
    public class SBL4439HP : SBLBaseHP, SBLBase.ISBLogicHP
    {
        /// <summary>
        /// Four logic numbers in the string form ParseMyLogic reads; the class has a single
        /// CalcHP_Core that serves all of them.
        /// </summary>
        string[] MyLogic = { "0-4439","0-4452", "0-4465", "0-4478" };
        string[] MyReadPast = { };

        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        /// <summary>
        /// 実行するロジックの配列を返す
        /// </summary>
        /// <returns></returns>
        public override UInt32[] GetLogicsHP()
        {
            return this.ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 参照過去
        /// </summary>
        /// <returns></returns>
        public override string[] ReadPast()
        {
            return MyReadPast;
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
            return MySBPhase;
        }

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            //レコード構造初期化
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// 算定ロジック
        /// </summary>
        protected override void CalcHP_Core()
        {
            // The points come from hoken[rec].MASTER_TEN(); the other numeric arguments are the
            // same for every logic number.
            SBL_SANTEI_CK(rec, 2, 0, 80, 0, 96, 6, logic, hoken[rec].MASTER_TEN());
        }
    }
}
