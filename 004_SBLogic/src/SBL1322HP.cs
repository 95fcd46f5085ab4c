/*
 * Records logic 1322 with SBL_SANTEI_CODE_CK, passing the SHOCHI_ID3, SHOCHI_NCODE and MASTER_TEN
 * of hoken[rec] unchanged; no points are computed here.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;


namespace SBLogic
{
    [Guid("8414c0b8-d099-49d4-a2ad-4e19bce3b30f"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL1322HP : SBLBaseHP, ISBLogicHP
	{
        /// <summary>
        /// Parsed by ParseMyLogic in GetLogicsHP.
        /// </summary>
        private string[] MyLogic = { "0-1322" };

        /// <summary>
        /// One past entry naming 1322 itself; ReadPast returns this array instance as it is.
        /// </summary>
        private string[] MyReadPast = { "1322,日,0,1,1322,0,0,0,1" }; //前月に算定しているため、過算定チェック対象外とする。表番号は多分自分


        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;


        // constructor
        public SBL1322HP()
        {
        }
        public override uint[] GetLogicsHP()
        {
            return base.ParseMyLogic(MyLogic);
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
        /// <summary>
        /// The code and points passed are read straight from hoken[rec], so they reflect whatever
        /// record rec points at when this runs. The other arguments match those of the
        /// SBL_SANTEI_CK call in SBL1312HP.
        /// </summary>
        protected override void CalcHP_Core()
        {
            // ┏──────────────────────────────────┓
            // │　算定不可条件　　　　　　　　　  │
            // └──────────────────────────────────┘
            // 　　算定不可
            SBL_SANTEI_CODE_CK(rec, 4, 0, 0, 0, 0, 1, logic, hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), hoken[rec].MASTER_TEN());
        }
    }
}
