/*
 * Runs two independent checks on the record. When a 6012 entry is found, the record is charged
 * under this file's logic code. Separately, when a 5246 entry is found, that entry is charged
 * under logic 5246 against the current record. Neither check depends on the other's result.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SailBoatLib;

namespace SBLogic
{
    [GuidAttribute("4a802bba-d2f6-4af6-8158-b86a6e3d4863")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1733HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = new string[]{
						"0-1733",//簡易泌尿器科的肛門周囲膿瘍切開手術の技術料[8]取消
                            };
        private string[] MyReadPast = new string[]{
							};

        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        public SBL1733HP()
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
            int wloc;

			HOKEN_IF( HOKEN_EXIST( SBL_SEARCH_1_BY_LC( rec , 6012u , 6,0,0,0,0,0,0,0,0,0)));
				SBL_SANTEI( rec, rec, logic, hoken[rec].MASTER_TEN(),1 );
			HOKEN_END_IF();
			wloc = SBL_SEARCH_1_BY_LC(rec , 5246u , 6,0,0,0,0,0,0,0,0,0);
			HOKEN_IF( HOKEN_EXIST( wloc ) );
				// The argument order differs from the call above: the found entry wloc comes first
				// and supplies MASTER_TEN, with rec second.
				SBL_SANTEI( wloc, rec, 5246u, hoken[wloc].MASTER_TEN(),1 );
			HOKEN_END_IF();
        }
    }
}
