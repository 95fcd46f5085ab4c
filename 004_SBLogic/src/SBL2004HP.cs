/*
 * Handles codes 2004 and 2005 with a single SBL_MUKOU_KO_LC call on the parent code and the code
 * after it. ReadPast supplies one entry that names both codes. The other overrides supply fixed
 * data or pass straight to the base class.
 */
using System;
using SBLBase;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("70c3fb59-2d7b-4e89-be0a-088225eb51dd")]
    [AutomationProxy(false)]
    public class SBL2004HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-2004", "0-2005" };
        private string[] MyReadPast = { "2005,月,0,1,2004,0,0,0,1" };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        // ﾚｾﾌﾟ電算 to C#  1.101007 訳す
        public SBL2004HP()
        {

        }
        // ｺﾝﾊﾟｲﾙ用にC#から呼び出すIF:ｺﾞﾐ処理
        public override uint[] GetLogicsHP() { return ParseMyLogic(MyLogic); }
        public override string[] ReadPast() { return MyReadPast; }
        public override void Init(object[] oVT) { base.Init(oVT); }
        public override long STARTDATE() { return base.STARTDATE(); }
        public override long ENDDATE() { return base.ENDDATE(); }
        public override short SBPhase() { return MySBPhase; }
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        // ﾚｾﾌﾟ電算 to C#  1.101007 訳す
        protected override void CalcHP_Core()
        {
            // For oya_logic 2004, oya_logic + 1 is 2005, the second code in MyLogic. The numeric
            // arguments 2, 0, 80, 0, 96 are passed as they stand, and SBL2014HP's parent search
            // uses the same ones.
            SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 2, 0, 80, 0, 96, 0);
        }
    }
}
