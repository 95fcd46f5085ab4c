/*
 * Marks the record HO_MUKOU when two conditions hold: the calculation date falls in the range 0 to
 * H1804_START_DATE, and the record is a ROUJIN_HOKEN_REC or a SEIHO_AGE70OVER_REC. In every other
 * case nothing is recorded here.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SailBoatLib;

namespace SBLogic
{
    [GuidAttribute("53B026E5-27B0-48c4-A4B3-B986D518DFC8")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4967HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = new string[]{
								"0-4967",//身保小児慢性特定疾病annual処方上限者制限[8]取消
                            };
        private string[] MyReadPast = new string[]{
							};

        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        public SBL4967HP()
        {
            ;
        }

        public override uint[] GetLogicsHP(){return ParseMyLogic(MyLogic);}
        public override string[] ReadPast() { return MyReadPast; }
        public override void Init(object[] oVT) { base.Init(oVT); }
        public override long STARTDATE() { return base.STARTDATE(); }
        public override long ENDDATE() { return base.ENDDATE(); }
        public override short SBPhase() { return MySBPhase; }
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf) { base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf); }

        protected override void CalcHP_Core()
        {
            HOKEN_IF( CHECK_KEISAN_HANNI( GET_KEISAN_DATE(),
                                          0,
                                          SBLBase.HokenDefined.H1804_START_DATE)
			);
			// Either test is enough, so a record that is only SEIHO_AGE70OVER_REC still becomes
			// HO_MUKOU. The two HOKEN_END_IF calls close this inner test first and then the date
			// check, so their order must match the nesting.
			HOKEN_IF( ROUJIN_HOKEN_REC( rec ) || SEIHO_AGE70OVER_REC( rec ) );
				SBL_JYOUTAI_KETUSTEI( rec, logic, SBLBase.HokenDefined.HO_MUKOU );
			HOKEN_END_IF();
			HOKEN_END_IF();
        }
    }
}
