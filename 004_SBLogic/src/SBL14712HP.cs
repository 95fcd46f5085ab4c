/*
 * Checks an inpatient record's charges against the admission-day rule, using check code 3 and the
 * record's master points. Any outpatient record is marked HO_MUKOU. ReadPast returns one entry
 * keyed on 14712.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SailBoatLib;

namespace SBLogic
{
    [GuidAttribute("788300E1-BD24-47a3-B041-0B093F3B8354")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL14712HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = new string[]{
								"0-14712",//栄養サポートチーム加算[8]取消
                            };
        private string[] MyReadPast = new string[]{
							"14712,入,0,1,14712,0,0,0,1",
							};
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        public SBL14712HP()
        {
            ;
        }

        public override uint[] GetLogicsHP() { return ParseMyLogic(MyLogic); }
        public override string[] ReadPast() { return MyReadPast; }
        public override void Init(object[] oVT) { base.Init(oVT); }
        public override long STARTDATE() { return base.STARTDATE(); }
        public override long ENDDATE() { return base.ENDDATE(); }
        public override short SBPhase() { return MySBPhase; }
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf) { base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf); }

        protected override void CalcHP_Core()
        {
            int wSanteiCode = 0;

			// This is set through SET_NUM before the inpatient test and outside any HOKEN_IF.
			SET_NUM( ref wSanteiCode , 3);
			HOKEN_IF( hoken[rec].IS_NYUIN() );				// 入院レセの場合
				// The array has two slots but only the first is set; the second keeps its default
				// of 0.
				uint[] wLogic = new uint[2];
				wLogic[0] = logic;
				SANTEI_CK( SBLBase.HokenDefined.R_NYUINBI , wSanteiCode,
					wLogic , hoken[rec].MASTER_TEN());
			HOKEN_ELSE();									// 外来レセの場合、無効レセにする
				SBL_JYOUTAI_KETUSTEI( rec, logic, SBLBase.HokenDefined.HO_MUKOU );				// 無効レセ
			HOKEN_END_IF();
        }
    }
}
