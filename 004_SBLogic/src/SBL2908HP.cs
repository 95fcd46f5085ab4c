/*
 * Handles logics 2908, 14893 and 14994 in one pass over the current record. With GB_G_DPCDataMode
 * at 2, any logic but 14994 is handed to DeferCall and returns at once. Otherwise every row found
 * for line code 1055 gets a code, and only when no 5947 row exists are up to three
 * cm_lion_hogosha_hani passes made for a 992 row, the later two inside the H14 date range.
 * HOKEN_IF and HOKEN_END_IF are plain method calls, so C# does not skip the statements between
 * them; steps that must not run at all are wrapped in if (HO_FLAG()).
 */
using System;
using System.Windows.Forms;
using SailBoatLib;

namespace SBLogic
{
    using SBLBase;

    /// <summary>
    /// [実施記録]
    /// </summary>
    [System.Runtime.InteropServices.Guid("7a4e2c00-5f76-41cf-a487-e1f56c53eaa5")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.AutomationProxy(false)]
    public class SBL2908HP : SBLBaseHP, ISBLogicHP
    {
        #region メンバ

        /// <summary>
        /// CalcHP_Core compares logic against 14994 from this list, so these entries must stay in
        /// step with the deferral test at the top of that method.
        /// </summary>
        private string[] MyLogic = new string[3] { "0-2908", "0-14893", "0-14994" };
        private string[] MyReadPast = new string[0];
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        #endregion

        #region ISBLogic メンバ

        public override UInt32[] GetLogicsHP()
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

        #endregion

        /// <summary>
        /// 計算処理
        /// </summary>
        protected override void CalcHP_Core()
        {
            // MF first takes each row index from the 1055 search, then is overwritten with the
            // single 5947 search result that HOKEN_NOT_EXIST tests.
            int MF = 0;

            // With mode 2, logic 2908 or 14893 is passed to DeferCall with 14994 as the target,
            // and the method returns before touching any row. When logic is 14994 this test is
            // false, and the full calculation below runs.
            if ((logic != 14994) && ((HokenDefined.GB01.GB_G_DPCDataMode == 2) ))
            {
                HokenDefined.HC07.DeferCall(PHALGO_STRUCT(), (int)logic, 14994, 1); // 遅延させる
                return;
            }


            // Buffer of five ints filled by reference. The loop reads its first MF_ct entries, so
            // a count above five would make GetValue throw IndexOutOfRangeException.
            Array MF_Kussaku = new int[5];

            int MF_ct = SBL_SEARCH_BY_LC(rec, 1055, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0, ref MF_Kussaku);

            for (int i = 0; i < MF_ct; i++)
            {
                MF = (int)MF_Kussaku.GetValue(i);  //上の関数から得た行を保持

                // GETDENCD_CODE gets the same arguments on every pass, so each row found gets the
                // same code.
                int dencd = GETDENCD_CODE(42, 1, 6);

                SET_HOKEN_KU_DENCD(MF, dencd);
            }

            MF = SBL_SEARCH_1_BY_LC(
               rec: rec,
               lc: 5947,
               lp: 6,
               comp_num: 0,
               comp_start: 0,
               comp_last: 0,
               comp_logic: 0,
               comp_lp: 0,
               comp_status: 0,
               comp_lpd: 0,
               comp_start_d: 0,
               comp_last_d: 0);

            // Opens the block that holds while no 5947 row exists. The body below runs only when
            // HO_FLAG() is set, through the C# if.
            HOKEN_IF(HOKEN_NOT_EXIST(MF));

                  if (HO_FLAG())
                  {
                   // Records the current insurance location, so the comparison after each
                   // cm_lion_hogosha_hani call can tell whether it moved.
                   SET_ALGO_HOKEN_LOC(GET_HOKEN_REC(rec))
                      ;


                    if (HO_FLAG())
                    {
                        if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 992, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
                        {
                                // First pass for the 992 row, with 14801 and 2909 in the leading
                                // lists and 1152 in the trailing list. The second pass below drops
                                // the first list, moves 1152 forward and adds 5932 to the trailing
                                // list.
                                cm_lion_hogosha_hani(rec, HokenDefined.R_1DAY | HokenDefined.R_NYUIN_REC, logic, 992, new UInt32[] { 14801, 0 }, new UInt32[] { 2909, 0 }, (UInt32[])null, new UInt32[] { (UInt32)HokenDefined.SHOCHI, 0 }, HokenDefined.LC_LION, 0, new UInt32[] { 5895, 5001, 1152, 0 });

                                // A pass can move the insurance location. When HOKEN_LOC() no
                                // longer matches, SET_ALGO_REC(SRCH_HOKEN_LOC(rec)) and REC()
                                // reload rec, so the next call works on the record at the new
                                // location.
                                if (HOKEN_LOC() != GET_HOKEN_REC(rec))
                                {
                                    SET_ALGO_REC(SRCH_HOKEN_LOC(rec));
                                    rec = REC();
                                }

                                cm_lion_hogosha_hani(rec, HokenDefined.R_1DAY | HokenDefined.R_NYUIN_REC, logic, 992, (UInt32[])null, new UInt32[] { 1152, 0 }, null, new UInt32[] { (UInt32)HokenDefined.SHOCHI, 0 }, HokenDefined.LC_LION, 0, new UInt32[] { 5895, 5001, 5932, 0 });
                        }
                    }

                   if (HOKEN_LOC() != GET_HOKEN_REC(rec))
                   {
                       SET_ALGO_REC(SRCH_HOKEN_LOC(rec));
                       rec = REC();
                   }

                    // The later passes sit inside this H14_START_DATE to KEISAN_END_DATE range,
                    // and each still checks HO_FLAG() in C# before calling.
                    HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H14_START_DATE, HokenDefined.KEISAN_END_DATE));

                    SET_ALGO_HOKEN_LOC(GET_HOKEN_REC(rec));

                    if (HO_FLAG())
                    {
                        if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 992, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
                        {                        
                            cm_lion_hogosha_hani(rec, HokenDefined.R_1DAY | HokenDefined.R_NYUIN_REC, logic, 992, (UInt32[])null, new UInt32[2] { 2909, 0 }, new UInt32[2] { (UInt32)HokenDefined.RIGAKU_SONOTA, 0 }, null, HokenDefined.LC_LION, 0, new UInt32[] { 5895, 0 });
                        }
                    }

                    if (HOKEN_LOC() != GET_HOKEN_REC(rec))
                    {
                        SET_ALGO_REC(SRCH_HOKEN_LOC(rec));
                        rec = REC();
                    }

                    SET_ALGO_HOKEN_LOC(GET_HOKEN_REC(rec))
                    ;


                    if (HO_FLAG())
                    {
                        if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 992, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
                        {
                            // Third pass, using 4707 with TOUSHI, TAN_TOU and TAN_SONOTA. Like
                            // every list passed to cm_lion_hogosha_hani here, each list ends with
                            // a 0 entry.
                            cm_lion_hogosha_hani(rec, HokenDefined.R_1DAY | HokenDefined.R_NYUIN_REC, logic, 992, (UInt32[])null, new UInt32[] { 4707, 0 }, new UInt32[] { (UInt32)HokenDefined.TOUSHI, (UInt32)HokenDefined.TAN_TOU, (UInt32)HokenDefined.TAN_SONOTA, 0 }, null, HokenDefined.LC_LION, 0, new UInt32[] { 5895, 0 });
                        }
                    }

                    if (HOKEN_LOC() != GET_HOKEN_REC(rec))
                    {
                        SET_ALGO_REC(SRCH_HOKEN_LOC(rec));
                        rec = REC();
                    }

                    // Closes the date-range block. The outer HOKEN_END_IF after the C# brace
                    // closes the 5947 block, so closes must stay in reverse order of the opens.
                    HOKEN_END_IF();
                }

            HOKEN_END_IF();
        }

    }
}
