/*
 * Handles logic codes 2910 and 2911 on the SBLBaseHP engine, with no past-data requests and the
 * default phase. Its single rule, in CalcHP_Core, passes record rec and the pair oya_logic and
 * oya_logic + 1 to SBL_YUKOU_KO_LC with kind 6.
 */
using System;
using System.Windows.Forms;

using SBLBase;
using SailBoatLib;

namespace SBLogic
{
    [System.Runtime.InteropServices.Guid("e47a2885-fdff-4e1a-93b6-84503c195c28")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None), System.Runtime.InteropServices.AutomationProxy(false)]
    public class SBL2910HP : SBLBaseHP, ISBLogicHP
    {
        #region "コンストラクタ・プロパティ"
        public SBL2910HP()
        {
        }
        private string[] MyLogic = { "0-2910", "0-2911" };
        private string[] MyReadPast = { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        #endregion

        #region "オーバーライド メソッド"
        public override uint[] GetLogicsHP()
        {
            return this.ParseMyLogic(MyLogic);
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
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }
        protected override void CalcHP_Core()
        {
            // The second code is derived as oya_logic + 1. When oya_logic is 2910 the pair is 2910
            // and 2911, the same two codes listed in MyLogic.
            SBL_YUKOU_KO_LC(this.rec, oya_logic, oya_logic+1, 6,0,0,0,0,0);

        }
        #endregion
    }
}
