/*
 * Registers logic 5529. It returns at once when CHECK_KEISAN_HANNI reports the calculation date
 * against H2604_START_DATE. Otherwise three lookups must all succeed and the record must pass a
 * wider window check against the 1SHOHOU_A entry, or rec is marked HO_MUKOU. Inside that, a 7-day
 * check picks point variant 1 or 2, and the same variant number goes to both SBL_SANTEI and
 * SETDENCD_LOC.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("5D9865AB-9566-4488-872B-C42385FD8161")]
    [AutomationProxy(false)]
    public class SBL5529HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-5529" };
        private string[] MyReadPast = new string[] { };
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;
		
        public SBL5529HP()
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
        protected override void CalcHP_Core()
        {
            if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, SBLBase.HokenDefined.H2604_START_DATE))
            {
                // A real C# return, unlike the HOKEN_IF calls below, so nothing after it runs, not
                // even the HO_MUKOU branch.
                return;
            }
            int idx_1Shohou = LOCATE_LC(HokenDefined.R_1SHOHOU, 16704);  	
            // idx_1ShohouA is also the reference point for both IsKikannaiDay checks, not only an
            // existence test.
            int idx_1ShohouA = LOCATE_CODE(HokenDefined.R_1SHOHOU_A, HokenDefined.ID_SUUJI_SHUSHOKU, 0);  //数字入力項目＿就職区分
            int iraiJaku = CHECK_LC(HokenDefined.R_1RAIIN, 6247);   //依頼弱
            
            // The outer window here is 10 days, where SBL5529HP_JALTAZO202004 uses 15.
            HOKEN_IF(HOKEN_EXIST(idx_1Shohou) && HOKEN_EXIST(idx_1ShohouA) && HOKEN_EXIST(iraiJaku) && IsKikannaiDay( rec , idx_1ShohouA , 10 , false ) );
            // A record that passes the outer window but fails this 7-day check falls to the
            // variant 2 branch.
            HOKEN_IF(IsKikannaiDay(rec, idx_1ShohouA, 7, false));  //期間判定
            // The cast truncates whatever GETTEN_LOC returns for variant 1, and SETDENCD_LOC on
            // the next line must get the same variant number.
            SBL_SANTEI( rec , rec , logic , (int)GETTEN_LOC( rec , 1 , MASTER_TEN( rec ) ) , 1 );
            SETDENCD_LOC( rec, 1);
            HOKEN_ELSE();
            SBL_SANTEI( rec , rec , logic , (int)GETTEN_LOC( rec , 2 , MASTER_TEN( rec ) ) , 1 );
            SETDENCD_LOC( rec, 2);
            HOKEN_END_IF();
            HOKEN_ELSE();
            // Reached when any lookup fails or the outer window check fails.
            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }
    }
}
