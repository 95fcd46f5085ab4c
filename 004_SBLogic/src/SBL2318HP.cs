/*
 * Supplies the calculation plug-in for logic pair 2318/2319. GetLogicsHP parses the two logic
 * strings, and SBPhase returns the default phase. Init, STARTDATE, ENDDATE and CalcHP only forward
 * to the base. CalcHP_Core has a single step: SBL_MUKOU_KO_LC on the inherited rec for oya_logic
 * and oya_logic + 1. It passes 5 and then zeros, where the 2752, 2804 and 2826 classes pass 2, 0,
 * 80, 0, 96, 0.
 */
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    [Guid("DD8556B9-2659-4F32-BB46-68AA34304401")]
    public class SBL2318HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = { "0-2318", "0-2319" };
        /// <summary>
        /// Left empty, so ReadPast hands back a zero-length array rather than null.
        /// </summary>
        private string[] MyReadPast = { };
        private Int16 MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;
        public SBL2318HP()
        {

        }

        #region ISBLogicHP メンバ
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

        public override Int16 SBPhase()
        {
            return MySBPhase;
        }

        public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        //abstractメソッドのオーバーライド
        protected override void CalcHP_Core()
        {
            //マイロジック
            //2318/2319
            SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 5, 0, 0, 0, 0, 0);

        }
        #endregion
    }
}
