/*
 * Charges logic 0-4072 with a single SBL_SANTEI_CK call on the current record. It passes 0 as the
 * last argument where neighbouring classes pass a point value. ClassInterfaceType.None means COM
 * clients reach the class only through ISBLogicHP.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;


namespace SBLogic
{
    [Guid("be76a469-506a-4f05-9858-537ad2348f29")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4072HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-4072" };
        /// <summary>
        /// ReadPast hands out this same empty array on every call; no entries are declared.
        /// </summary>
        private string[] MyReadPast = { 
                                        
                                      };
        private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;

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

        /// <summary>
        /// Only forwards its four arguments; nothing in this class calls CalcHP_Core directly.
        /// </summary>
        public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, 0);
        }
    }
}
