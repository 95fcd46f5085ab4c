/*
 * For logic 4006, runs two separate checks, each requiring logic 6081, searched with
 * R_MUKOU_MUSHI_REC. For inpatient records dated from H8 on, it picks one of logics 14679, 5340,
 * 18100 or 5391 and records it at its own master points. For outpatient records dated from H12 on,
 * it records 5391 if found. The other overrides return fields or call the base class.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Data.SqlClient;
using SBLBase;

namespace SBLogic
{
    [Guid("26a9b03a-8dbb-4ec7-ac7a-6e69fe75eb01")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4006HP : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = {"0-4006"};
        string[] MyReadPast = { };
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL4006HP()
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
            int rec_5391 = 0;
            int rec_18100 = 0;
            int rec_14679 = 0;
            int rec_5340 = 0;

            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H8_START_DATE, HokenDefined.KEISAN_END_DATE) && hoken[rec].IS_NYUIN() && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6081, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
            // All four searches run before any choice is made. The order of the HOKEN_IF chain
            // below, not the order of these searches, sets the priority: 14679, then 5340, then
            // 18100, then 5391.
            rec_5340 = SBL_SEARCH_1_BY_LC(rec, 5340, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            rec_5391 = SBL_SEARCH_1_BY_LC(rec, 5391, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            rec_18100 = SBL_SEARCH_1_BY_LC(rec, 18100, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            rec_14679 = SBL_SEARCH_1_BY_LC(rec, 14679, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            HOKEN_IF(HOKEN_EXIST(rec_14679));
            // Each branch passes the found record first and the current rec second, together with
            // that record's logic number and master points. Only the first found logic in the
            // priority order is recorded.
            SBL_SANTEI(rec_14679, rec, 14679, hoken[rec_14679].MASTER_TEN(), 1);
            HOKEN_ELSE_IF(HOKEN_EXIST(rec_5340));
            SBL_SANTEI(rec_5340, rec, 5340, hoken[rec_5340].MASTER_TEN(), 1);
            HOKEN_ELSE_IF(HOKEN_EXIST(rec_18100));
            SBL_SANTEI(rec_18100, rec, 18100, hoken[rec_18100].MASTER_TEN(), 1);
            HOKEN_ELSE_IF(HOKEN_EXIST(rec_5391));
            SBL_SANTEI(rec_5391, rec, 5391, hoken[rec_5391].MASTER_TEN(), 1);
            HOKEN_END_IF();
            HOKEN_END_IF();

            // The second block is tested separately from the first, so it does not depend on
            // whether the first block's condition held.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H12_START_DATE, HokenDefined.KEISAN_END_DATE) && hoken[rec].IS_GAIRAI() && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6081, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
            // Overwrites the rec_5391 value found in the first block.
            rec_5391 = SBL_SEARCH_1_BY_LC(rec, 5391, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            HOKEN_IF(HOKEN_EXIST(rec_5391));
            SBL_SANTEI(rec_5391, rec, 5391, hoken[rec_5391].MASTER_TEN(), 1);
            HOKEN_END_IF();
            HOKEN_END_IF();
        }
    }
}
