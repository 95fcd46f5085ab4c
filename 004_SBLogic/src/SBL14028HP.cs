/*
 * Handles logic 14028. First it swaps the record's denomination code between 113/1491 and
 * 113/1492, depending on whether logic 6073 is found. The search for 6073 passes
 * R_MUKOU_MUSHI_REC. Then an inpatient record is recorded through SBL_SANTEI_CK at its master
 * points, and any other record has its state set to HO_MUKOU. The remaining overrides only return
 * fields or call the base class.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Data.SqlClient;
using SBLBase;

namespace SBLogic
{
    [Guid("F6DE2D22-47B1-4d9b-B891-6F818CCAE37A")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL14028HP : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = {"0-14028"};
        string[] MyReadPast = {"" };
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL14028HP()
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
            int point = 0;
            SET_NUM(ref point, MASTER_TEN(rec));
            // With 6073 present, a record coded 113-1492 is recoded to 113-1491. Without it, a
            // record coded 113-1491 is recoded to 113-1492. Any other code is left as it is, and
            // each branch changes only one direction.
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6073, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
            HOKEN_IF(hoken[rec].SHOCHI_ID3() == 113 && hoken[rec].SHOCHI_NCODE() == 1492);
            SET_HOKEN_KU_DENCD(rec, GETDENCD_CODE(113, 1491));
            HOKEN_END_IF();
            HOKEN_ELSE();
            HOKEN_IF(hoken[rec].SHOCHI_ID3() == 113 && hoken[rec].SHOCHI_NCODE() == 1491);
            SET_HOKEN_KU_DENCD(rec, GETDENCD_CODE(113, 1492));
            HOKEN_END_IF();
            HOKEN_END_IF();
            // The denomination swap above runs before this check, so an outpatient record is set
            // to HO_MUKOU after its code may already have changed.
            HOKEN_IF(IS_NYUIN(rec));
            SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, MASTER_TEN(rec));
            HOKEN_ELSE();
            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }
    }
}
