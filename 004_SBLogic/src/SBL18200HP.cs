/*
 * For logic 18200, finds the parent record with OYA_REC and searches from there for logic 1123. If
 * 1123 is found, the current record is recorded through SBL_SANTEI_CK at its master points. If
 * not, its state is set to HO_MUKOU. The other overrides return fields or call the base class.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Data.SqlClient;
using SBLBase;

namespace SBLogic
{
    [Guid("AB72830F-1F30-4035-92DC-16AA8CAFB6A8")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL18200HP : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = {"0-18200"};
        string[] MyReadPast = {};
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL18200HP()
        {
        }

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
            int oya_rec = OYA_REC(rec);
            // The search starts from the parent record, not from rec, and uses the two-argument
            // form of SBL_SEARCH_1_BY_LC.
            int r = SBL_SEARCH_1_BY_LC(oya_rec, 1123, 8);
            HOKEN_IF(HOKEN_EXIST(r));
            // Records the current rec, not the parent, at hoken[rec].MASTER_TEN().
            SBL_SANTEI_CK(rec, 6, 0, 0, 0, 0, 1, logic, hoken[rec].MASTER_TEN());
            HOKEN_ELSE();
            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();

        }
    }
}
