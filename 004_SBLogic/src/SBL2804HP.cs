/*
 * Supplies the calculation plug-in for logic pair 2804/2805. GetLogicsHP parses the two logic
 * strings, ReadPast returns one past-read descriptor, and Init, STARTDATE, ENDDATE and CalcHP only
 * forward to the base. CalcHP_Core makes a single SBL_MUKOU_KO_LC call for oya_logic and oya_logic
 * + 1, using the same arguments as SBL2752HP and SBL2826HP.
 */
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    [Guid("5E665A5E-570B-4EE2-AB29-D756310F5D43")]
    public class SBL2804HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = { "0-2804", "0-2805" };
        private string[] MyReadPast = { "2805,月,0,1,2804,0,0,0,1" };
        /// <summary>
        /// Nothing in the class assigns this field again, so SBPhase always returns
        /// SBPHASE_DEFAULT.
        /// </summary>
        private Int16 MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;
        public SBL2804HP()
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

            //２８０４/２８０５
            SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 2, 0, 80, 0, 96, 0);

        }
        #endregion
    }
}
