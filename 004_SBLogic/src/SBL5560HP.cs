/*
 * Implements calculation logic 0-5560 as a COM-visible SBLBaseHP class whose other members pass
 * straight to the base. CalcHP_Core first searches from the current record for code 1258 with
 * R_MUKOU_MUSHI_REC. It runs SBL_SANTEI_CK with logic 5560 and the record's master points only
 * when that search finds something and the record is not inpatient.
 */
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    [Guid("E9A9721E-7EF4-45ef-A38F-35EE6E997885")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL5560HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
                    private string[] MyLogic = { "0-5560" };

        private string[] MyReadPast = { };

        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        public SBL5560HP() : base()
        {
        }

        public override uint[] GetLogicsHP()
        {
            return this.ParseMyLogic(MyLogic);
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
            // The located record is returned in wLoc, which HOKEN_EXIST then tests. Most search
            // arguments are left at zero.
            int wLoc = SBL_SEARCH_1_BY_LC(rec, 1258, 6, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            // Both conditions are required: a search that finds nothing, or an inpatient record,
            // skips the SBL_SANTEI_CK call.
            HOKEN_IF(HOKEN_EXIST(wLoc) && !(hoken[rec].IS_NYUIN())); // （無効レセではない＆入院ではない）
            {
                // The number 5560 passed here matches this class's own logic id, and the points
                // come from the current record's master value.
                SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, 5560, hoken[rec].MASTER_TEN());
            }
            HOKEN_END_IF();
        }
    }
}
