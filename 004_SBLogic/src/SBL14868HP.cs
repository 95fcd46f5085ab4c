/*
 * Handles logics 14868 and 14982 with one body. For 14868 the class first decides whether to hand
 * the work to 14982: DeferCall is used when any code from 14008–14013 or 4500–4513 is found, or
 * when DPC data mode is 2. After pinning the insurance location to the record's base table, one of
 * three paths marks related items with the results of logic 992. With DPC mode 2, one of these
 * paths also walks the parent records of 1510 and their following records, then clears 1788
 * results. Finally the current record is re-pointed if the location moved, and 14982 redirects to
 * 4070 when the first search matched.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;
using System.Windows.Forms;
namespace SBLogic
{
    /// <summary>
    /// This COM identity comes from the Guid. COM callers use ISBLogicHP, since no class interface
    /// is generated.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("185AD738-2DEF-4f14-85B4-C622875B2A5D"), AutomationProxy(false)]
    public class SBL14868HP : SBLBaseHP, ISBLogicHP
    {
        //マスタ
        private string[] MyLogic = { HP + "-" + 14868, HP + "-" + 14982 }; //1-9フィールド　必須属性
        /// <summary>
        /// No past records are requested.
        /// </summary>
        private string[] MyReadPast = { };    //必須属性
        //SBPhase
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        //******************************************************************************************
        //SBL14868HP
        public SBL14868HP()
        {
        }

        //******************************************************************************************
        //GetLogicsHP
        public override uint[] GetLogicsHP()
        {
            // Both "HP-14868" and "HP-14982" are parsed, so this class receives either code.
            return ParseMyLogic(MyLogic);
        }

        //******************************************************************************************
        //ReadPast
        public override string[] ReadPast()
        {
            //読み込み過去配列
            return MyReadPast;
        }

        //******************************************************************************************
        //Init
        public override void Init(object[] oVT)
        {
            //MyBase呼出
            base.Init(oVT);

        }
        //******************************************************************************************
        //開始日
        public override long STARTDATE()
        {
            //MyBase呼出
            return base.STARTDATE();
        }

        //******************************************************************************************
        //終了日
        public override long ENDDATE()
        {
            //MyBase呼出
            return base.ENDDATE();
        }

        //******************************************************************************************
        //SBPhase
        public override short SBPhase()
        {
            // Always the default phase.
            return MySBPhase;
        }

        //******************************************************************************************
        //CalcHP
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            //MyBase呼出
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        //******************************************************************************************
        //CalcHP
        protected override void CalcHP_Core()
        {
            // Searches from rec, with mode 4, for any of logics 14008–14013. Each list ends with a
            // 0, as every code list in this file does; keep that 0 last when adding codes.
            int pa_rec = SBL_SEARCH_1_BY_LC_ARRAY(rec, new uint[]{14008, 14009, 14010, 14011, 14012, 14013, 0}, 
                                                                                   4, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            // The second search covers logics 4500–4513, with the same mode and flags. Its result
            // is used only in the deferral test below, while pa_rec is also checked at the end.
            int pa_rec2 = SBL_SEARCH_1_BY_LC_ARRAY(rec, new uint[]{4500, 4501, 4502, 4503, 4504, 4505, 4506, 4507, 4508, 4509, 4510, 4511, 4512, 4513, 0}, 
                                                                                   4, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            //該当があれば14982へ委譲する
            if (logic == 14868)
            {
                // GB01 is cast to IGBINF01 to read the DPC data mode. Mode 2 always defers,
                // whatever the searches found. As a result, the mode-2 branch further down is only
                // reached when the logic is 14982.
                if (HOKEN_EXIST(pa_rec) || HOKEN_EXIST(pa_rec2) || ((IGBINF01)HokenDefined.GB01).GB_G_DPCDataMode == 2)
                {
                    ((IMCINF07)HokenDefined.HC07).DeferCall(PHALGO_STRUCT(), (int)logic, 14982, 1);
                    // Returning here comes before SET_ALGO_HOKEN_LOC, so no location change has
                    // happened and the closing re-point is not needed.
                    return;
                }
            }

            //共通レセプトのとき、レセ変更で保険組合せ順が変更するので
            //基準となる保険テーブルのみ着目するようにする。
            SET_ALGO_HOKEN_LOC(GET_HOKEN_REC(rec));

            // This branch is only reachable as 14982, because 14868 in mode 2 has already
            // deferred.
            if (((IGBINF01)HokenDefined.GB01).GB_G_DPCDataMode == 2)
            {
                // Compared with the calendar branch below, mode 2 adds 1510 to both code lists and
                // otherwise uses the same codes and the R_1RAIIN flag.
                MUKOU_KO_LC_ID1_REI_REIS(HokenDefined.R_1RAIIN, logic, 992, null,
                    new uint[] { logic, 981, 989, 997, 5469, 4731, 14407, 1176, 14260, 14801, 2430, LogicPair.GetLogic(1424, 17000), 1510, 0 },
                    new uint[] { 4731, 4702, 4704, 4705, 5895, 1001, 1510, logic, 0 });

                // SearchRec receives the match count from each search. serch_array, which starts
                // with five int slots, is passed by ref, so the search may replace it.
                int SearchRec, HokenCounter, CtemSeq;
                Array serch_array = new int[5];
                uint Comeh_no;
                byte hk_id_4, hk_id_ko;

                /******************************************/
                /*	保険組み合わせ				*/
                /******************************************/
                SearchRec = SBL_SEARCH_BY_LC(rec, 1510, 4, 0, 0, 0, 0, HokenDefined.R_NYUIN_REC | HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0, ref serch_array);

                // Walks only the first SearchRec entries of the array.
                for (CtemSeq = 0; CtemSeq < SearchRec; CtemSeq++)
                {
                    // GetValue returns an object, so each entry is unboxed back to a record index.
                    HokenCounter = (int)serch_array.GetValue(CtemSeq);

                    // Only records that are their own parent (OYA_REC) start a group; child
                    // records are handled inside the inner loop.
                    if (HokenCounter == OYA_REC(HokenCounter))
                    {
                        hk_id_ko = hoken[HokenCounter].id_ko;

                        // A parent is skipped only when CheckHokenChigai(rec) returns 1 and its
                        // id_ko differs from rec's. For example, a check result of 0 processes
                        // every parent.
                        if (!(CheckHokenChigai(rec) == 1 && hoken[rec].id_ko != hk_id_ko))
                        {
                            /******************************************/
                            /*	キーが親レセの場合は保険者番号を取る	*/
                            /******************************************/
                            ((IMCINF07)HokenDefined.HC07).MI_SETRONRIKEKKA(PHALGO_STRUCT(), HokenCounter, RET_HO_FLAG(), HokenCounter, 992, HokenDefined.HO_HYOUKA | HokenDefined.HO_MUKOU);

                            // Groups whose parent has logic 5895 (searched with mode 6) get only
                            // the parent's 992 result above and leave their children untouched.
                            if (!HOKEN_EXIST(SBL_SEARCH_1_BY_LC(HokenCounter, 5895, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
                            {
                                /************************************************/
                                /*		呼び出されたレセ全保険番号とIDを取る	*/
                                /************************************************/
                                Comeh_no = hoken[HokenCounter].comeh_no;
                                // comeh_no and id_4 of the parent define which of the following
                                // records belong to its group.
                                hk_id_4 = hoken[HokenCounter].id_4;

                                // The scan starts at the record right after the parent and stops
                                // before MI_SBL_GET_RANGE, which is an exclusive upper bound.
                                for (int HokenCounter2 = HokenCounter + 1; HokenCounter2 < ((ISBLFunction)HokenDefined.SBLF).MI_SBL_GET_RANGE(PHALGO_STRUCT()); HokenCounter2++)
                                {
                                    if (hoken[HokenCounter2].id_4 != hk_id_4 || hoken[HokenCounter2].comeh_no != Comeh_no)
                                    {
                                        // The group must be contiguous, because the first record
                                        // whose id_4 or comeh_no differs ends the scan.
                                        break;
                                    }

                                    // Children that already carry 992 (searched with mode 8) only
                                    // receive the HO_HYOUKA|HO_MUKOU result.
                                    if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(HokenCounter2, 992, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
                                    {
                                        /********************************************/
                                        /*	ベース・同一検査合算対象なら算定対象	*/
                                        /********************************************/
                                        ((IMCINF07)HokenDefined.HC07).MI_SETRONRIKEKKA(PHALGO_STRUCT(), HokenCounter2, RET_HO_FLAG(), HokenCounter2, 992, HokenDefined.HO_HYOUKA | HokenDefined.HO_MUKOU);
                                    }
                                    else if (hoken[HokenCounter2].status.total_de_tukurareta == 1)
                                    {
                                        // Records built by the total step only lose their computed
                                        // flag and id_sum. No 992 entry or result is added to
                                        // them.
                                        hoken[HokenCounter2].status.tensuu_ga_keisansareta = 0;
                                        hoken[HokenCounter2].id_sum = 0;
                                    }
                                    else
                                    {
                                        // For every other child, id_sum, the computed flag and the
                                        // make flag are cleared first. Then 992 is added to the
                                        // record and given its result, and that order is needed so
                                        // the result has an entry to attach to.
                                        hoken[HokenCounter2].id_sum = 0;
                                        hoken[HokenCounter2].status.tensuu_ga_keisansareta = 0;
                                        hoken[HokenCounter2].status.make_de_tukurareta = 0;
                                        ADD_LOGIC_TO_HOKEN_STRUCT(HokenCounter2, 992);
                                        ((IMCINF07)HokenDefined.HC07).MI_SETRONRIKEKKA(PHALGO_STRUCT(), HokenCounter2, RET_HO_FLAG(), HokenCounter2, 992, HokenDefined.HO_HYOUKA | HokenDefined.HO_MUKOU);
                                    }
                                }
                            }
                        }
                    }
                }

                /******************************************/
                /*	検査パス				*/
                /******************************************/
                SearchRec = SBL_SEARCH_BY_LC(rec, 1788, 4, 0, 0, 0, 0, HokenDefined.R_NYUIN_REC | HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0, ref serch_array);

                // The second pass reuses serch_array and overwrites SearchRec with the 1788
                // matches.
                for (CtemSeq = 0; CtemSeq < SearchRec; CtemSeq++)
                {
                    HokenCounter = (int)serch_array.GetValue(CtemSeq);
                    // Both conditions must hold: the 1788 result has the HO_MUKOU bit set, and
                    // 5895 exists on the same record.
                    if ((GETRONRIKEKKA(HokenCounter, 1788) & HokenDefined.HO_MUKOU) != 0 && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(HokenCounter, 5895, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
                    {
                        ((IMCINF07)HokenDefined.HC07).MI_SETRONRIKEKKA(PHALGO_STRUCT(), HokenCounter, RET_HO_FLAG(), HokenCounter, 1788, 0);
                        // The 1788 result is reset to 0 on the previous line before this record is
                        // redirected from the current logic to 1788.
                        RedirectLogicHP(PHALGO_STRUCT(), HokenCounter, (int)logic, 1788);
                    }
                }
            }
            else if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2804_START_DATE, HokenDefined.KEISAN_END_DATE))
            {
                //退院合算対象パス   一医療機関ごと
                MUKOU_KO_LC_ID1_REI_REIS(HokenDefined.R_1RAIIN, logic, 992, null,
                    new uint[] { logic, 981, 989, 997, 5469, 4731, 14407, 1176, 14260, 14801, 2430, LogicPair.GetLogic(1424, 17000), 0 },
                    new uint[] { 4731, 4702, 4704, 4705, 5895, 1001, logic, 0 });
            }
            else
            {
                //退院合算対象パス   一医療機関ごと
                MUKOU_KO_LC_ID1_REI_REIS(HokenDefined.R_1RAIIN | HokenDefined.R_REIS_KO_YUKOU, logic, 992, null,
                    new uint[] { logic, 981, 989, 997, 5469, 4731, 14407, 1176, 14260, 14801, 2430, LogicPair.GetLogic(1424, 17000), 0 },
                    new uint[] { 4731, 5895, logic, 0 });
            }

            // If the location pinned above no longer matches rec's base record, the engine record
            // is moved and the local rec is refreshed through REC().
            if (HOKEN_LOC() != GET_HOKEN_REC(rec))
            {
                SET_ALGO_REC(SRCH_HOKEN_LOC(rec));
                rec = REC();
            }

            // Only 14982 redirects to 4070, and only pa_rec (14008–14013) counts here, not
            // pa_rec2.
            if (logic == 14982 && HOKEN_EXIST(pa_rec))
            {
                RedirectLogicHP(PHALGO_STRUCT(), rec, (int)logic, 4070);
            }
        }
    }	// SBL14868HP class
}
