/*
 * Registers calculation logic 0-14254 for COM callers through ISBLogicHP, with no past-read
 * entries and the default phase. Its only own work is CalcHP_Core, which calls ReplaceKoItem on
 * the current record. Init, STARTDATE, ENDDATE and CalcHP pass straight to SBLBaseHP.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// With ClassInterfaceType.None, COM clients reach this class only through the interfaces it
    /// implements, such as ISBLogicHP.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("DB97DF85-862A-43a9-A018-5D26660E9853")]
    [AutomationProxy(false)]
    public class SBL14254HP : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = new string[] { "0-14254" };
        string[] MyReadPast = { };
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL14254HP() { }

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

        #region// **** 期間パラメータ取得関数 ************************************************

        public override long STARTDATE()
        {
            return base.STARTDATE();
        }

        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        #endregion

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
            // Acts on the inherited record index rec with the fixed arguments 87, 1055 and 0.
            ReplaceKoItem(rec, 87, 1055, 0);
        }
    }
}
