/*
 * Assesses the current logic at the record's MASTER_TEN with no condition, search or past-record
 * entry. The other overrides only forward to SBLBaseHP or return fields.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using SBLBase;

namespace SBLogic
{
    // 1265	H28.3以前	月ごと	データ提供料
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    [Guid("0b8536ad-8f32-43c7-980d-3519082e241d")]
    public class SBL1265HP : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = new string[] { "0-1265" };
        /// <summary>
        /// Empty, so ReadPast returns a zero-length array.
        /// </summary>
        string[] MyReadPast = new string[] {  };

        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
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
        public override long STARTDATE()
        {
            return (base.STARTDATE());
        }
        public override long ENDDATE()
        {
            return (base.ENDDATE());
        }
        public override short SBPhase()
        {
            return MySBPhase;
        }
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }
        protected override void CalcHP_Core()
        {
            // rec fills both of the first two positions, so the assessment is made on the record
            // itself, where other classes here pass a searched location first.
            SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);
        }
    }
}
