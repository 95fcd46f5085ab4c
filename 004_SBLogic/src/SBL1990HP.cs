/*
 * Handles the one code in MyLogic. When a 5270 entry exists for the current record, SBL_SANTEI is
 * called with the point value that GETTEN reads for that entry. The class's own logic code is then
 * passed to SET_PRITY_LC_INSHOHU. The overrides above supply the code list, an empty ReadPast list
 * and the default phase, and pass everything else to the base class unchanged.
 */
using System;
using SBLBase;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("0a40ee99-b991-47b3-a71a-dbdb6ad52821")]
    [AutomationProxy(false)]
    public class SBL1990HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-1990" };
        private string[] MyReadPast = { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        // ﾚｾﾌﾟ電算 to C#  1.101007 訳す
        public SBL1990HP()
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
            int idx5270Keika = 0;
            idx5270Keika = SBL_SEARCH_1_BY_LC(rec, 5270, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            HOKEN_IF(HOKEN_EXIST(idx5270Keika));
            SBL_SANTEI(idx5270Keika,
              rec,
              5270,
              (int)GETTEN(
                idx5270Keika,
                5270,
                4,
                1039,
                1,
                HokenDefined.TEN_KAIHOU_TAIIN1()),
              1);
            HOKEN_END_IF();
            // The array ends with 0, like the other code arrays in these files. This call comes
            // after HOKEN_END_IF, so it sits outside the 5270 block.
            uint[] aLogicCD = { logic, 0 };
            SET_PRITY_LC_INSHOHU(aLogicCD, 1);
        }
    }
}
