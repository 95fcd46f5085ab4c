/*
 * Registers logic 5529 on SBLBaseHP_JALTAZO202004 and runs the same nested check as SBL5529HP with
 * a 15-day outer window. It declares no Guid, no STARTDATE override and no early return on the
 * calculation date, so every call reaches the HOKEN_IF chain.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SBLBase;
using SBLogic;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL5529HP_JALTAZO202004 : SBLBase.SBLBaseHP_JALTAZO202004, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-5529" };
        private string[] MyReadPast = new string[] { };
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;
		
        public SBL5529HP_JALTAZO202004()
        { }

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
            int idx_1Shohou = LOCATE_LC(HokenDefined.R_1SHOHOU, 16704);  
            int idx_1ShohouA = LOCATE_CODE(HokenDefined.R_1SHOHOU_A, HokenDefined.ID_SUUJI_SHUSHOKU, 0);  //数字入力項目＿就職区分
            int iraiJaku = CHECK_LC(HokenDefined.R_1RAIIN, 6247);   //依頼弱
            
            // All four tests must hold, and the && short-circuits left to right; if any fails, the
            // outer HOKEN_ELSE marks rec HO_MUKOU.
            HOKEN_IF(HOKEN_EXIST(idx_1Shohou) && HOKEN_EXIST(idx_1ShohouA) && HOKEN_EXIST(iraiJaku) && IsKikannaiDay( rec , idx_1ShohouA , 15 , false ) );
            // A record inside the 15-day window but outside this 7-day one gets variant 2.
            HOKEN_IF(IsKikannaiDay(rec, idx_1ShohouA, 7, false));  //期間判定
            // The variant number 1 passed to GETTEN_LOC must match the one passed to SETDENCD_LOC
            // below.
            SBL_SANTEI( rec , rec , logic , (int)GETTEN_LOC( rec , 1 , MASTER_TEN( rec ) ) , 1 );
            SETDENCD_LOC( rec, 1);
            HOKEN_ELSE();
            SBL_SANTEI( rec , rec , logic , (int)GETTEN_LOC( rec , 2 , MASTER_TEN( rec ) ) , 1 );
            SETDENCD_LOC( rec, 2);
            HOKEN_END_IF();
            HOKEN_ELSE();
            // Marks the current record itself, under this logic, as HO_MUKOU.
            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }
    }
}
