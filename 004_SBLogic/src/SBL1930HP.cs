/*
 * Defines logic 0-1930 on SBLBaseHP and supplies one past-read entry through ReadPast. CalcHP_Core
 * is a single SBL_YUKOU_HI_TEN_LC call on the current record. The other overrides forward to the
 * base.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("42b05e5d-f851-4e7b-898d-c4cfb170fcbe")]
    [AutomationProxy(false)]
    public class SBL1930HP : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = new string[] { "0-1930" };
        /// <summary>
        /// One comma-separated entry held as written. ReadPast returns this array itself, not a
        /// copy, so a caller that edits it changes what later calls see.
        /// </summary>
        string[] MyReadPast = { "1930,日,0,1,1930,0,0,0,1" };
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL1930HP() { }

        /// <summary>
        /// このロジックのroppi識別名を返す。
        /// </summary>
        /// <returns>このロジックのroppi識別名</returns>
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

        protected override void CalcHP_Core()
        {
            // Passes 4 and a run of zeros, then logic and 1, for the current record rec.
            SBL_YUKOU_HI_TEN_LC(rec, 4, 0, 0, 0, 0, 0, logic, 1);
        }
    }
}
