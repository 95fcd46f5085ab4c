/*
 * Within the calculation-date window from H8_START_DATE to KEISAN_END_DATE, charges any found 5353
 * entry under logic 5353. It then calls SET_PRITY_LC_INSHOHU with this file's logic code. The
 * outer HOKEN_IF is closed only by the last HOKEN_END_IF, so both steps sit inside the date check.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SailBoatLib;

namespace SBLogic
{
    [GuidAttribute("d2fdc34d-c059-4e60-b150-52d14ddf763e")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4159HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = new string[]{
								"0-4159",//処方料の後発医薬品調剤体制加算[8]取消
                            };
        private string[] MyReadPast = new string[]{
							};

        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        public SBL4159HP()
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
			// 【計算タイミング制御】
			HOKEN_IF( CHECK_KEISAN_HANNI( GET_KEISAN_DATE(),
                                          SBLBase.HokenDefined.H8_START_DATE,
		                                  SBLBase.HokenDefined.KEISAN_END_DATE)
			);

            // 処方料
            wloc = SBL_SEARCH_1_BY_LC(rec , 5353u , 6,0,0,0,0,0,0,0,0,0);
			HOKEN_IF( HOKEN_EXIST(wloc) );
				SBL_SANTEI( wloc , rec, 5353u , hoken[wloc].MASTER_TEN(),1 );
			HOKEN_END_IF();

			// The array has two slots and only the first is set; the second stays 0 by default.
			// The inner block has already closed, so this and the SET_PRITY_LC_INSHOHU call run
			// whether or not a 5353 entry was found.
			uint[] Algologic = new uint[2];
			Algologic[0] = logic;
			SET_PRITY_LC_INSHOHU( Algologic, 1 );
			HOKEN_END_IF();

        }
    }
}
