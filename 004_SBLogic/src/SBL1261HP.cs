/*
 * Sets the record's state to HO_MUKOU inside a HOKEN_IF block guarded by CK_INAI over R_1MONTH and
 * TAIIN_RAIIN_NO. Apart from that, it only hands its logic list, past-read entries and phase to
 * the base class.
 */
namespace SBLogic
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using SBLBase;

    [Guid("a3ad24f3-b503-4e55-a0b1-a3076625eb43"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL1261HP: SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-1261" };
        /// <summary>
        /// Both entries start with 1261 and differ only in the fifth field, 2201 versus 4592.
        /// ReadPast returns this array itself.
        /// </summary>
        private string[] MyReadPast = { "1261,月,1,0,2201,0,0,0,1", "1261,月,1,0,4592,0,0,0,1" };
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
            // HOKEN_IF is an ordinary call, so in C# terms the line below executes either way.
            // HOKEN_END_IF must follow to close the block.
            HOKEN_IF(CK_INAI(SBLBase.HokenDefined.R_1MONTH, SBLBase.HokenDefined.TAIIN_RAIIN_NO));
                SBL_JYOUTAI_KETUSTEI (rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF ();
        }

        #endregion
    }
}
