/*
 * Calls SBL_SANTEI for a 0x14b3 record when a 0x17b2 record is also present. It does the same for
 * a 0x14b4 record when LOCATE_LC(R_B_1MONTH, 0x66a) gives an existing record. Each call uses the
 * found record's MASTER_TEN. SET_PRITY_LC_INSHOHU is then called for this logic whatever the
 * outcome of either check.
 */
namespace SBLogic
{
    using SBLBase;
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using SBLogic;

    [Guid("d454bf4e-61c6-44a9-a4c3-749dfc3a0cfa"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL1887HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-1887" };
        private string[] MyReadPast = new string[0];
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            int rec = 0;
            rec = SBL_SEARCH_1_BY_LC(this.rec, 0x14b3, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            // Only the 0x17b2 search passes R_MUKOU_MUSHI_REC.
            HOKEN_IF(HOKEN_EXIST(rec) && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(this.rec, 0x17b2, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
            SBL_SANTEI(rec, this.rec, 0x14b3, hoken[rec].MASTER_TEN(), 5);
            HOKEN_END_IF();
            // rec is reused, so the 0x14b3 result is gone after this line.
            rec = SBL_SEARCH_1_BY_LC(this.rec, 0x14b4, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            HOKEN_IF(HOKEN_EXIST(rec) && HOKEN_EXIST(LOCATE_LC(HokenDefined.R_B_1MONTH, 0x66a)));
            SBL_SANTEI(rec, this.rec, 0x14b4, hoken[rec].MASTER_TEN(), 5);
            HOKEN_END_IF();
            // Holds this.logic followed by a 0 entry.
            uint[] oya = new uint[2];
            oya[0] = this.logic;
            // Outside any HOKEN_IF block, so it runs on every call.
            SET_PRITY_LC_INSHOHU(oya, 1);
        }

        public override uint[] GetLogicsHP()
        {
            return base.ParseMyLogic(this.MyLogic);
        }

        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        public override string[] ReadPast()
        {
            return this.MyReadPast;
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
            return this.MySBPhase;
        }
    }
}
