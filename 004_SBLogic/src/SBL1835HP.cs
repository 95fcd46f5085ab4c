/*
 * Decides logic 1835 by calculation date and inpatient status. When GET_KEISAN_DATE falls between
 * H2004_START_DATE and KEISAN_END_DATE, a record that is not inpatient is marked HO_MUKOU. For an
 * inpatient it finds an ID_SUUJI_SHUSHOKU record and reads that record's period date. More than 60
 * days between that date and the visit date marks the logic HO_MUKOU. Outside the date range,
 * inpatients get their master points posted and other records are marked HO_MUKOU.
 */
using System;
using SBLBase;

namespace SBLogic
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("3c3c9c6e-e45b-4d2c-98d2-378149fcc479")]
    [System.Runtime.InteropServices.AutomationProxy(false)]
    public class SBL1835HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-1835" };
        private string[] MyReadPast = { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL1835HP()
            : base()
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
            DateTime CsDate;
            DateTime SearchDate;
            int Hirec;

            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2004_START_DATE, HokenDefined.KEISAN_END_DATE));
            HOKEN_IF(!hoken[rec].IS_NYUIN());
            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_ELSE();

            // Searches by code rather than by logic number, passing R_MUKOU_MUSHI_REC like the
            // other searches in these handlers.
            Hirec = SBL_SEARCH_1_BY_CODE(
                    rec, HokenDefined.ID_SUUJI_SHUSHOKU, 0, -1, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);


            // A real C# if, unlike the HOKEN_ calls around it, so only one of its two branches
            // executes.
            if (HOKEN_EXIST(Hirec))
            {
                int[] Syymmdd = new int[3];
                // Fills Syymmdd with the year, month and day of the found record's period, using
                // R_ALL_B.
                CHECK_KIKANNAI_GETKIKAN(HokenDefined.R_ALL_B, Hirec, ref Syymmdd);

                // The DateTime constructors throw on an invalid year, month or day, for example an
                // array left at zeros; the catch then posts master points just as when no record
                // is found.
                try
                {
                    int[] Ymmdd = new int[3];
                    GetYMDFromCvisit(hoken[rec].comeh_no, out Ymmdd[0], out Ymmdd[1], out Ymmdd[2]);

                    CsDate = new DateTime(Ymmdd[0], Ymmdd[1], Ymmdd[2]);
                    SearchDate = new DateTime(Syymmdd[0], Syymmdd[1], Syymmdd[2]);

                    TimeSpan DayCounts = new TimeSpan();
                    // Visit date minus period date; for example, a start on 1 March and a visit on
                    // 10 May give 70 days and mark HO_MUKOU, while exactly 60 days does not.
                    DayCounts = CsDate - SearchDate;


                    HOKEN_IF(DayCounts.Days > 60);
                    SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
                    HOKEN_END_IF();

                }
                catch
                {
                    SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1
                        , logic, hoken[rec].MASTER_TEN());
                }
            }
            else
            {
                SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1
                    , logic, hoken[rec].MASTER_TEN());

            }

            HOKEN_END_IF();


            // Else of the calculation-date range check.
            HOKEN_ELSE();
            HOKEN_IF(hoken[rec].IS_NYUIN());
            SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1
                , logic, hoken[rec].MASTER_TEN());
            HOKEN_ELSE();
            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
            HOKEN_END_IF();
        }
    }
}
