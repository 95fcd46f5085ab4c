/*
 * Registers logic code 4616 with one past-read entry and computes it with a single SBL_SANTEI_CK
 * call on the current record. The other overrides only forward to SBLBaseHP or return the fields.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]  // Not ClassInterfaceType.AutoDual
    [Guid("d302f7ff-7b0c-453e-a7ae-0ff6bf7069c5")]
    [AutomationProxy(false)]
    public class SBL4616HP : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = { "0-4616" };

        string[] MyReadPast = { "4616,月,0,1,4616,0,0,0,1" };

        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        #region パラメータ不要
        public SBL4616HP() { }

        public override uint[] GetLogicsHP()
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
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }
        #endregion パラメータ不要

        /// <summary>
        /// All the work is one SBL_SANTEI_CK call with fixed arguments, passing the class's own
        /// logic code and 0 as the final argument.
        /// </summary>
        protected override void CalcHP_Core()
        {
            //		健康増進指導・管理判断料(４６１６)
            SBL_SANTEI_CK(rec, 2, 0, 80, 0, 96, 7, logic, 0);
        }
    }
}
