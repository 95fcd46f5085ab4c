/*
 * Registers a handler for logics "0-1326" and "0-1327" and scores it. The score starts from the
 * record's master points. Points are added to it when records for codes 5014, 5015 and 5250 are
 * found. Separate results are posted for any found records of codes 5213, 5222, 5223, 5224, 5029
 * and 5028. Finally an inshohu priority is set over a code list and the total is posted with
 * SBL_SANTEI_CK. CalcHP only forwards to the base class, and the scoring sits in CalcHP_Core,
 * which reads the inherited rec, logic and hoken members. HOKEN_IF, HOKEN_ELSE_IF and HOKEN_END_IF
 * are plain method calls, so C# runs every statement between them, and each HOKEN_IF here has a
 * matching HOKEN_END_IF.
 */
using System;
using SBLBase;

namespace SBLogic
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("14946ffb-76e8-4585-bb21-f620cad8199d")]
    [System.Runtime.InteropServices.AutomationProxy(false)]
    public class SBL1326HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// Logic identifiers kept as strings; GetLogicsHP turns them into a uint array with the
        /// inherited ParseMyLogic.
        /// </summary>
        private string[] MyLogic = { "0-1326", "0-1327" };
        /// <summary>
        /// Empty, so ReadPast returns no entries for this handler.
        /// </summary>
        private string[] MyReadPast = { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL1326HP()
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
            // Ten collects the points posted at the end; it starts from this record's master
            // points and grows only through ADD, which takes it by ref.
            int Ten;
            int HiRec = 0;
            Ten = hoken[rec].MASTER_TEN();
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 5014, 4)));
            ADD(ref Ten, (int) GETTEN(rec, 5014, 113, 1008, 0, HokenDefined.TEN_SITURYO_BYOIKASAN()));
            HOKEN_END_IF();
            // HiRec is reused for each search below, and the found record, not rec, is passed
            // first to SBL_SANTEI, so each result is posted against that record.
            HiRec = SBL_SEARCH_1_BY_LC(rec, 5213, 4);
            HOKEN_IF(HOKEN_EXIST(HiRec));
            // Unlike the four searches after it, this posting uses a GETTEN value for 5213 instead
            // of the found record's master points.
            SBL_SANTEI(HiRec, rec, 5213, (int) GETTEN(HiRec, 5213, 113, 1041, 0, HokenDefined.TEN_ROUSAI_SINGUKASAN()), 1);

            HOKEN_END_IF();
            HiRec = SBL_SEARCH_1_BY_LC(rec, 5222, 4);
            HOKEN_IF(HOKEN_EXIST(HiRec));
            SBL_SANTEI(HiRec, rec, 5222, hoken[HiRec].MASTER_TEN(), 1);
            HOKEN_END_IF();
            HiRec = SBL_SEARCH_1_BY_LC(rec, 5223, 4);
            HOKEN_IF(HOKEN_EXIST(HiRec));
            SBL_SANTEI(HiRec, rec, 5223, hoken[HiRec].MASTER_TEN(), 1);
            HOKEN_END_IF();
            HiRec = SBL_SEARCH_1_BY_LC(rec, 5224, 4);
            HOKEN_IF(HOKEN_EXIST(HiRec));
            SBL_SANTEI(HiRec, rec, 5224, hoken[HiRec].MASTER_TEN(), 1);
            HOKEN_END_IF();
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 5015, 4)));
            ADD(ref Ten, (int) GETTEN(rec, 5015, 113, 1009, 0, HokenDefined.TEN_KYUSHOKU_KIJUNKASAN()));
            HOKEN_END_IF();

            HiRec = SBL_SEARCH_1_BY_LC(rec, 5029, 4);
            HOKEN_IF(HOKEN_EXIST(HiRec));
            SBL_SANTEI(HiRec, rec, 5029, hoken[HiRec].MASTER_TEN(), 1);
            HOKEN_END_IF();
            HiRec = SBL_SEARCH_1_BY_LC(rec, 5028, 4);
            HOKEN_IF(HOKEN_EXIST(HiRec));
            SBL_SANTEI(HiRec, rec, 5028, hoken[HiRec].MASTER_TEN(), 1);
            HOKEN_END_IF();
            // Outer condition on code 5250; the inner 6063 and 6064 searches, both made with
            // R_MUKOU_MUSHI_REC, choose whether GETTEN is asked for variant 1 or 2 before adding
            // to Ten.
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 5250, 4)));

            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6063, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC)));
            ADD(ref Ten, (int) GETTEN(rec, 5250, 113, 1081, 1, HokenDefined.TEN_KANGO_YAKAN1()));

            // Written as the else branch of the 6063 test, so the 6064 variant is the alternative
            // inside the same 5250 block.
            HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6064, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC)));
            ADD(ref Ten, (int) GETTEN(rec, 5250, 113, 1081, 2, HokenDefined.TEN_KANGO_YAKAN2()));
            HOKEN_END_IF();

            HOKEN_END_IF();
            // The code list ends with 0, the same terminator the other code lists in these
            // handlers use.
            SET_PRITY_LC_INSHOHU(new uint[]{5013, 5014, 5015, 5029, 5028, 5213, 5214, 5222, 5223, 5224, 5250, 0}, 1);
            // Posts Ten for the current logic; it comes after every ADD above so all additions are
            // included in the posted value.
            SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1
                , logic, Ten);
        }
    }
}
