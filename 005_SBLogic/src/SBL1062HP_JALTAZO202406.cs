/*
 * Computes the blood-chemistry test total for logic 1062 for one record. It counts the same-day
 * items of this logic under three different insurance-match rules and picks which count and point
 * value apply, depending on settings and on public-expense or law-number conditions. That count
 * then selects one of three GETTEN price tiers (10 or more, 8–9, 5–7) or the raw summed points,
 * and a total record is built through MAKE_TOTAL_MARUME. The HOKEN_ELSE part redoes the total for
 * the public-expense split: it subtracts the share already shown on a public-expense total record.
 * The static recalcrec carries a record between calls so a later call can redirect recalculation
 * to it.
 */
using System;
using SailBoatLib;
using System.Runtime.InteropServices;
using SBLBase;
using static SBLBase.HokenDefined;


namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1062HP_JALTAZO202406 : SBLBaseHP_JALTAZO202406, ISBLogicHP
    {

        /// <summary>
        /// ParseMyLogic turns this single "0-1062" entry into the logic number that GetLogicsHP
        /// reports.
        /// </summary>
        private string[] MyLogic = new string[]       // SBLから見てのロジック番号
        {
            "0-1062" 
        };
        /// <summary>
        /// Empty, so ReadPast asks for no past data for this logic.
        /// </summary>
        private string[] MyReadPast = new string[]    // ２回点ルールで必要な過去データ要求
        {
        };
        private short     MySBPhase = SBPHASE_DEFAULT;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SBL1062HP_JALTAZO202406()
        { }

        // SBLogicHPが実装するインターフェイス

        /// <summary>
        /// ロジック番号問い合わせ
        /// </summary>        
        public override uint[] GetLogicsHP( )
        {
            return base.ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// ２回点ルールで必要な過去データ要求
        /// </summary>
        /// <returns>ロジックの配列</returns>
        public override string[] ReadPast( )
        {
            return MyReadPast;
        }

        /// <summary>
        /// ロジック初期化
        /// </summary>
        public override void Init( object[] oVT )
        {
            base.Init( oVT);
        }

        /// <summary>
        /// ロジック計算終了時処理
        /// </summary>
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>
        /// 診療識別問い合わせ
        /// </summary>        
        public override short SBPhase( )
        {
            return MySBPhase;
        }

        /// <summary>
        /// 計算メイン
        /// </summary>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// Looks up the records for this logic in search range 5 and checks them in order until a
        /// -1 ends the list. Under NOKETSUEKI_51BUN 0, the first record with law number 51 or 38
        /// gives true. Under 1, such a record gives false. If USEKOUHI is 1, a public-expense or
        /// prefectural public-expense record gives true. A list that ends without a match, or ten
        /// records with none matching, gives false.
        /// </summary>
        private bool Check51Hoken(int rec, uint logic)
        {
            // With HO_FLAG off, or when KENSA_MARUME2 applies to the record, the 51/38 special
            // case is never used.
            if (this.HO_FLAG() == false)
            {
                return false;
            }
            if (this.KENSA_MARUME2(rec))
            {
                return false;
            }
            // Ten slots are passed by ref; the loop below treats -1 as the end of the filled part.
            Array outar = new int[10];
            SBL_SEARCH_BY_LC(rec, logic, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref outar);
            foreach (int rec1 in outar)
            {
                if (rec1 == -1)
                {
                    return false;
                }
                if (GS.SBL_NOKETSUEKI_51BUN == 0)
                {
                    if (GET_HOBETU(rec1) == 51 || GET_HOBETU(rec1) == 38)
                    {
                        return true;
                    }
                }
                if (GS.SBL_NOKETSUEKI_51BUN == 1)
                {
                    if (GET_HOBETU(rec1) == 51 || GET_HOBETU(rec1) == 38)
                    {
                        return false;
                    }
                }
                if (GS.SBL_KETSUEKI_USEKOUHI == 1)
                {
                    if (HOKEN_HOUBETSU_IsKouhi(rec1) != 0 || HOKEN_HOUBETSU_IsKenKouhi(rec1) != 0)
                    {
                        return true;
                    }
                }
            }
            return false;

        }

        /// <summary>
        /// rec and logic are the current record and logic set up by CalcHP. Statements between the
        /// HOKEN_IF / HOKEN_ELSE_IF / HOKEN_ELSE / HOKEN_END_IF calls are ordinary C# and always
        /// run, so direct side effects below are guarded by explicit HO_FLAG() checks.
        /// </summary>
        protected override void CalcHP_Core()
        {
            int cnt = 0;
            int hokenkumiawaseChigai = 0;
            int counttotalmax = 0;
            int outTCount = 0;
            int outT5Count = 0;
            int outTMergeCount = 0;
            int Scount2 = 0;
            float Scount = 0;
            float outTTen = 0;
            float outT5Ten = 0;
            float outTMergeTen = 0;
            int errorno;     // エラー番号
            uint total;
            uint total5;
            int itemcount;
            int itemcount2;
            int itemcount3;
            int errrec;

            // In DPC data mode 2, during the deferred-call phase, the record is skipped if the
            // result of logic 992 for it has the HO_MUKOU bit set.
            if (((SailBoatLib.IGBINF01)HokenDefined.GB01).GB_G_DPCDataMode == 2 && ((SailBoatLib.IMCINF07)HokenDefined.HC07).CurrentPhaseInDeferCall == 1)
            {
                errrec = GETRONRIKEKKA(rec, 992);
                if ((errrec & HokenDefined.HO_MUKOU) != 0)
                {
                    return;
                }
            }

            bool isJiransoku51Hoken;
            bool isKumiawaseDecided = false;
            bool bNormal;

            // outTCount counts with R_SAME_HOKEN2, outT5Count with no insurance flag, and
            // outTMergeCount with R_SAME_HOKEN3. Each uses range 6 when KENSA_MARUME2 holds and 5
            // otherwise. The later branches choose among these three pairs.
            SBL_COUNT_SUM_LC_MARUME(rec, new uint[] { logic, 0 }, 2, KENSA_MARUME2(rec) ? 6 : 5, 0, 0, 0, 0, HokenDefined.R_SAME_HOKEN2, out outTCount, out outTTen);

            SBL_COUNT_SUM_LC_MARUME(rec, new uint[] { logic, 0 }, 2, KENSA_MARUME2(rec) ? 6 : 5, 0, 0, 0, 0, 0, out outT5Count, out outT5Ten);

            SBL_COUNT_SUM_LC_MARUME(rec, new uint[] { logic, 0 }, 2, KENSA_MARUME2(rec) ? 6 : 5, 0, 0, 0, 0, HokenDefined.R_SAME_HOKEN3, out outTMergeCount, out outTMergeTen);

            // Computed once before any count is replaced, so later checks use the original record
            // set.
            isJiransoku51Hoken = Check51Hoken(rec, logic);

            // Late-phase split settings 1 and 2 decide the insurance combination here, but only
            // when MARUME_SHUHOKEN is off; isKumiawaseDecided then skips the next block.
            if (HokenDefined.GS.SBL_KENSA_BUNTEN_LATEPHASE == 1 ||
                HokenDefined.GS.SBL_KENSA_BUNTEN_LATEPHASE == 2)
            {
                if (MARUME_SHUHOKEN() == false)
                {
                    hokenkumiawaseChigai = HokenDefined.R_SAME_HOKEN;
                    // Because && binds tighter than ||, the R_SAME_HOKEN count is kept when
                    // KENSA_MARUME2 holds, or CheckHokenChigai is 0 or 2 and the unflagged count
                    // differs from the merged one, or CheckHokenChigai is 1. Otherwise the
                    // unflagged count is used.
                    if (!(KENSA_MARUME2(rec) ||
                        (CheckHokenChigai(rec) == 0 || CheckHokenChigai(rec) == 2) && outT5Count != outTMergeCount ||
                        CheckHokenChigai(rec) == 1))
                    {
                        // A public-expense record that belongs to the 51/38 case, with counts that
                        // differ, stops here so that no combined total is made for it.
                        if (isJiransoku51Hoken && outTCount != outT5Count)
                        {
                            if (HOKEN_HOUBETSU_IsKouhi(rec) != 0 || HOKEN_HOUBETSU_IsKenKouhi(rec) != 0)
                            {
                                return;
                            }
                        }
                        hokenkumiawaseChigai = 0;
                        outTCount = outT5Count;
                        outTTen = outT5Ten;
                    }
                    isKumiawaseDecided = true;
                }
            }

            if (isKumiawaseDecided == false)
            {
                // Without KENSA_MARUME2, and with either 51BUN set or public-expense use off, the
                // unflagged count is used. When the counts differ, a 51/38 record under 51BUN, or
                // a public-expense record with USEKOUHI off, returns first instead.
                if ((GS.SBL_NOKETSUEKI_51BUN == 1 || GS.SBL_KETSUEKI_USEKOUHI == 0) && KENSA_MARUME2(rec) == false)
                {
                    if (outTCount != outT5Count)
                    {
                        if (GS.SBL_NOKETSUEKI_51BUN == 1)
                        {
                            if (GET_HOBETU(rec) == 51 || GET_HOBETU(rec) == 38)
                            {
                                return;
                            }
                        }
                        if (GS.SBL_KETSUEKI_USEKOUHI == 0)
                        {
                            if (HOKEN_HOUBETSU_IsKouhi(rec) != 0 || HOKEN_HOUBETSU_IsKenKouhi(rec) != 0)
                            {
                                return;
                            }
                        }
                    }
                    outTCount = outT5Count;
                    outTTen = outT5Ten;
                    hokenkumiawaseChigai = 0;
                }
                else
                {
                    // Otherwise the R_SAME_HOKEN2 count from the first search stays, and the total
                    // is built with that flag.
                    hokenkumiawaseChigai = HokenDefined.R_SAME_HOKEN2;
                }
            }

            // 収穫時の比較に自身か否かは関係ないので
            if (MARUME_SHUHOKEN() && KENSA_MARUME2(rec) == false)
            {
                // Under MARUME_SHUHOKEN the merged count replaces the earlier choice. A
                // prefectural public-expense record whose count differs from the merged one
                // returns without a total.
                if (outTCount != outTMergeCount && HOKEN_HOUBETSU_IsKenKouhi(rec) != 0)
                {
                    return;
                }
                hokenkumiawaseChigai = 0;
                outTCount = outTMergeCount;
                outTTen = outTMergeTen;
            }

            // bNormal is false only in the 51/38 case with differing counts, unless the late-phase
            // setting is 1 and the same hoken-difference test as above lets the unflagged count
            // through.
            if (outTCount != outT5Count && isJiransoku51Hoken == true && (MARUME_SHUHOKEN() == false || KENSA_MARUME2(rec) || outTCount == outTMergeCount))
            {
                bNormal = GS.SBL_KENSA_BUNTEN_LATEPHASE == 1 &&
                          (CheckHokenChigai(rec) != 0 && CheckHokenChigai(rec) != 2 || outT5Count == outTMergeCount) &&
                          CheckHokenChigai(rec) != 1;
            }
            else
            {
                bNormal = true;
            }

            HOKEN_IF(bNormal);

            // Tier example: an outTCount of 9 fails this test, meets the >= 8 branch, prices with
            // GETTEN tier 2 and labels the item range 8–9. A count of 4 falls through to the
            // summed outTTen with range -1.
            HOKEN_IF(outTCount >= 10);
            // MAKE_TOTAL_MARUME may leave the hoken location on another record. When it moves, the
            // algo record is switched and rec is re-read, so the admission checks below use the
            // record where the total now sits.
            SET_ALGO_HOKEN_LOC(GET_HOKEN_REC(rec));
            counttotalmax = MAKE_TOTAL_MARUME((KENSA_MARUME2(rec) ? R_1SHOHOU : R_1RAIIN) | hokenkumiawaseChigai, new uint[] { logic, 0 }, CM_KASAN, TOTAL_KENSA1_BASE, outTCount, GETTEN(rec, 1062, /*改正後基幹番号*/71, /*診療行為コード*/2800, 1, TEN_KETUEKIKAGAKU1()));
            if (HOKEN_LOC() != GET_HOKEN_REC(rec))
            {
                SET_ALGO_REC(SRCH_HOKEN_LOC(rec));
                rec = REC();
            }
            KENSAKOUMOKUNUMSTR_IJYOU(counttotalmax, 10);
            // Looks for logic 5339 in range 5, ignoring invalidated records. If an inpatient
            // record is found, its days are checked with SANTEI_CK. If none is found, an inpatient
            // record with auto-insert on gets one inserted, but only if a backward search also
            // finds none.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H8_START_DATE, KEISAN_END_DATE));
            // 入院時の妥当性
            errorno = SBL_SEARCH_1_BY_LC(rec, 5339, 5, 0, 0, 0, 0, R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            //入院料（一般病棟、療養病棟、医療療養病棟、障害者施設等一般病棟、包括管理対象医療機関、特定一般病棟、短期滞在手術等基本料３）
            HOKEN_IF(HOKEN_EXIST(errorno) && hoken[errorno].IS_NYUIN());
            SANTEI_CK(R_NYUINBI, 1, new uint[] { 5339, 0 }, hoken[errorno].MASTER_TEN());
            HOKEN_ELSE_IF(HOKEN_NOT_EXIST(errorno) && hoken[rec].IS_NYUIN() && GS.SBL_KETSUEKI_KASAN_AUTOINSERT == 1 &&
                          HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 5339, 2, -1, 0, 0, 0, 0, 0, 0, 0, 0)));
            // Inserts 5339 with code 71/2601 right after rec; HO_FLAG guards the actual insert.
            if (HO_FLAG()) ((IMCINF07)HC07).InsertKo(PHALGO_STRUCT(), rec, rec + 1, 5339, /*改正後基幹番号*/71, 2601, 0);
            HOKEN_END_IF();
            HOKEN_END_IF();
            HOKEN_ELSE_IF(outTCount >= 8);
            counttotalmax = MAKE_TOTAL_MARUME((KENSA_MARUME2(rec) ? R_1SHOHOU : R_1RAIIN) | hokenkumiawaseChigai, new uint[] { logic, 0 }, CM_KASAN, TOTAL_KENSA1_BASE, outTCount, GETTEN(rec, 1062, /*改正後基幹番号*/71, /*診療行為コード*/2800, 2, TEN_KETUEKIKAGAKU2()));
            KENSAKOUMOKUNUMSTR_HANI(counttotalmax, 8, 9);
            HOKEN_ELSE_IF(outTCount >= 5);
            counttotalmax = MAKE_TOTAL_MARUME((KENSA_MARUME2(rec) ? R_1SHOHOU : R_1RAIIN) | hokenkumiawaseChigai, new uint[] { logic, 0 }, CM_KASAN, TOTAL_KENSA1_BASE, outTCount, GETTEN(rec, 1062, /*改正後基幹番号*/71, /*診療行為コード*/2800, 3, TEN_KETUEKIKAGAKU3()));
            KENSAKOUMOKUNUMSTR_HANI(counttotalmax, 5, 7);
            HOKEN_ELSE();
            counttotalmax = MAKE_TOTAL_MARUME((KENSA_MARUME2(rec) ? R_1SHOHOU : R_1RAIIN) | hokenkumiawaseChigai, new uint[] { logic, 0 }, CM_KASAN, TOTAL_KENSA1_BASE, outTCount, outTTen);
            KENSAKOUMOKUNUMSTR_HANI(counttotalmax, -1, -1);
            HOKEN_END_IF();
            if (HO_FLAG())
            {
                // For the 51/38 case without MARUME_SHUHOKEN, a deferred call with 18139 is queued
                // for this logic.
                if (isJiransoku51Hoken == true && (MARUME_SHUHOKEN() == false))
                {
                    ((IMCINF07)HC07).DeferCall(PHALGO_STRUCT(), (int)logic, 18139, 1);   // 併科点数再計算用
                }

            }

            // From here the total is redone for a public-expense record and for the remaining
            // share of a non-public-expense one.
            HOKEN_ELSE();
            //----------------------------------------------------------
            // 如何に表示するデータがないかを判定する
            //----------------------------------------------------------    

            int bBunruiUD = 0;
            int kensaNumFlag = 0;
            int hyoujiDisRec = -1;
            int otherDisRec = -1;
            int defrec3 = -1;
            uint lastHokenNum3 = 0;
            cnt = 0;
            Scount = 0;

            // For a public-expense record, cnt takes the full tier price of outTCount, chosen the
            // same way as above.
            HOKEN_IF(HOKEN_HOUBETSU_IsKouhi(rec) != 0 || HOKEN_HOUBETSU_IsKenKouhi(rec) != 0);
            HOKEN_IF(outTCount >= 10);
            SET_NUM(ref cnt, GETTEN(rec, 1062, /*改正後基幹番号*/71, /*診療行為コード*/2800, 1, TEN_KETUEKIKAGAKU1()));
            HOKEN_ELSE_IF(outTCount >= 8);
            SET_NUM(ref cnt, GETTEN(rec, 1062, /*改正後基幹番号*/71, /*診療行為コード*/2800, 2, TEN_KETUEKIKAGAKU2()));
            HOKEN_ELSE_IF(outTCount >= 5);
            SET_NUM(ref cnt, GETTEN(rec, 1062, /*改正後基幹番号*/71, /*診療行為コード*/2800, 3, TEN_KETUEKIKAGAKU3()));
            HOKEN_ELSE();
            SET_NUM(ref cnt, outTTen);
            HOKEN_END_IF();

            defrec3 = -1;
            // Finds the first total of this logic and remembers its insurance number. The walk
            // skips non-total records and stops at the first total with a different insurance
            // number. The last public-expense total found is kept in hyoujiDisRec.
            SET_NUM(ref defrec3, SBL_SEARCH_1_BY_CODE_AND_LC(rec, CM_KASAN, TOTAL_KENSA1_BASE, -1, logic, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0));
            HOKEN_IF(HOKEN_EXIST(defrec3));
            SET_NUM(ref lastHokenNum3, (uint)GET_NUM_HOKEN(defrec3, hokenLab.HOKENLAB_HOKENNUM));
            while (HOKEN_EXIST(defrec3))
            {
                if (hoken[defrec3].IS_TOTAL() == 0)
                {
                    defrec3 = SBL_SEARCH_1_BY_LC(defrec3, logic, 8, 1, 0, 0, 32, 0, 0, 0, 0, 0);
                }
                else
                {
                    total5 = (uint)GET_NUM_HOKEN(defrec3, hokenLab.HOKENLAB_HOKENNUM);
                    if (total5 != lastHokenNum3)
                    {
                        break;
                    }

                    HOKEN_IF(HOKEN_HOUBETSU_IsKouhi(defrec3) != 0 || HOKEN_HOUBETSU_IsKenKouhi(defrec3) != 0);
                    SET_NUM(ref hyoujiDisRec, defrec3);
                    HOKEN_END_IF();
                    defrec3 = SBL_SEARCH_1_BY_LC(defrec3, logic, 8, 1, 0, 0, 32, 0, 0, 0, 0, 0);
                }
            }
            HOKEN_END_IF();
            // If there is no such public-expense total, or the record itself is invalid, the whole
            // tier price goes to Scount and nothing is subtracted.
            HOKEN_IF(HOKEN_NOT_EXIST(hyoujiDisRec) || (CK_HOKEN_REC_STATUS(rec) & HokenDefined.HO_MUKOU) != 0);
            SET_NUM(ref Scount, (float)cnt);
            HOKEN_END_IF();
            HOKEN_ELSE();
            // For other records, bBunruiUD starts at -1. It is set to rec only if no
            // public-expense total is found below, and that marks the record for recalculation.
            bBunruiUD = -1;
            // Scount2 is the tier price of the items outside the chosen count. For example,
            // outT5Count 12 with outTCount 6 gives a difference of 6 and tier 3.
            HOKEN_IF((outT5Count - outTCount >= 10));
            SET_NUM(ref Scount2, GETTEN(rec, 1062, /*改正後基幹番号*/71, /*診療行為コード*/2800, 1, TEN_KETUEKIKAGAKU1()));
            HOKEN_ELSE_IF((outT5Count - outTCount >= 8));
            SET_NUM(ref Scount2, GETTEN(rec, 1062, /*改正後基幹番号*/71, /*診療行為コード*/2800, 2, TEN_KETUEKIKAGAKU2()));
            HOKEN_ELSE_IF((outT5Count - outTCount >= 5));
            SET_NUM(ref Scount2, GETTEN(rec, 1062, /*改正後基幹番号*/71, /*診療行為コード*/2800, 3, TEN_KETUEKIKAGAKU3()));
            HOKEN_ELSE();

            // When the difference is under 5, the same total walk runs again. A public-expense
            // total found there supplies Scount2 from its KIJUNTEN value.
            hyoujiDisRec = -1;
            otherDisRec = -1;
            lastHokenNum3 = 0;
            defrec3 = -1;
            SET_NUM(ref defrec3, SBL_SEARCH_1_BY_CODE_AND_LC(rec, CM_KASAN, TOTAL_KENSA1_BASE, -1, logic, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0));
            HOKEN_IF(HOKEN_EXIST(defrec3));
            SET_NUM(ref lastHokenNum3, (uint)GET_NUM_HOKEN(defrec3, hokenLab.HOKENLAB_HOKENNUM));
            while (HOKEN_EXIST(defrec3))
            {
                if (hoken[defrec3].IS_TOTAL() == 0)
                {
                    defrec3 = SBL_SEARCH_1_BY_LC(defrec3, logic, 8, 1, 0, 0, 32, 0, 0, 0, 0, 0);
                }
                else
                {
                    total = (uint)GET_NUM_HOKEN(defrec3, hokenLab.HOKENLAB_HOKENNUM);
                    if (total != lastHokenNum3)
                    {
                        break;
                    }
                    HOKEN_IF(HOKEN_HOUBETSU_IsKouhi(defrec3) != 0 || HOKEN_HOUBETSU_IsKenKouhi(defrec3) != 0);
                    SET_NUM(ref hyoujiDisRec, defrec3);
                    HOKEN_ELSE();
                    SET_NUM(ref otherDisRec, defrec3);
                    HOKEN_END_IF();
                    defrec3 = SBL_SEARCH_1_BY_LC(defrec3, logic, 8, 1, 0, 0, 32, 0, 0, 0, 0, 0);
                }
            }
            HOKEN_END_IF();
            // Without a public-expense total, rec is stored both in bBunruiUD and in the static
            // recalcrec, so this record is recalculated later.
            HOKEN_IF(HOKEN_NOT_EXIST(hyoujiDisRec));
            SET_NUM(ref bBunruiUD, rec);
            SET_NUM(ref recalcrec, bBunruiUD);
            HOKEN_ELSE();
            SET_NUM(ref Scount2, (int)GET_NUM_HOKEN(hyoujiDisRec, hokenLab.HOKENLAB_KIJUNTEN));
            SET_NUM(ref recalcrec, -1);
            HOKEN_END_IF();
            HOKEN_END_IF();

            // 総合点の再計算

            HOKEN_IF((outT5Count >= 10));
            SET_NUM(ref cnt, GETTEN(rec, 1062, /*改正後基幹番号*/71, /*診療行為コード*/2800, 1, TEN_KETUEKIKAGAKU1()));
            HOKEN_ELSE_IF((outT5Count >= 8));
            SET_NUM(ref cnt, GETTEN(rec, 1062, /*改正後基幹番号*/71, /*診療行為コード*/2800, 2, TEN_KETUEKIKAGAKU2()));
            HOKEN_ELSE_IF((outT5Count >= 5));
            SET_NUM(ref cnt, GETTEN(rec, 1062, /*改正後基幹番号*/71, /*診療行為コード*/2800, 3, TEN_KETUEKIKAGAKU3()));
            HOKEN_ELSE();
            SET_NUM(ref cnt, outT5Ten);
            HOKEN_END_IF();

            // Scount is the full-day tier price of outT5Count minus Scount2. For example, 12 items
            // with 6 counted already gives Scount = tier-1 price minus tier-3 price.
            SET_NUM(ref Scount, (float)(cnt - Scount2));
            HOKEN_END_IF();


            // A total is made only while no recalculation record is pending and Scount is nonzero.
            // It always uses R_SAME_HOKEN2 with Scount as its points.
            HOKEN_IF(HOKEN_NOT_EXIST(bBunruiUD) && Scount != 0);
            HOKEN_IF((outT5Count >= 10));
            // The item-range text is attached only when no total of this logic already exists in
            // range 5 before the new one is made.
            HOKEN_IF(
                HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_CODE_AND_LC(rec, CM_KASAN, TOTAL_KENSA1_BASE, -1, logic, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0))
            );
            SET_NUM(ref kensaNumFlag, 1);
            HOKEN_END_IF();

            itemcount = (KENSA_MARUME2(rec) ? R_1SHOHOU : R_1RAIIN) | R_SAME_HOKEN2;
            counttotalmax = MAKE_TOTAL_MARUME(itemcount, new uint[] { logic, 0 }, CM_KASAN, TOTAL_KENSA1_BASE, outTCount, Scount);

            HOKEN_IF(!(kensaNumFlag == 0));
            KENSAKOUMOKUNUMSTR_IJYOU(counttotalmax, 10);
            HOKEN_END_IF();
            HOKEN_IF(CHECK_KEISAN_HANNI(this.GET_KEISAN_DATE(), H8_START_DATE, KEISAN_END_DATE));
            // 入院時の妥当性
            errorno = SBL_SEARCH_1_BY_LC(rec, 5339, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            //入院料（一般病棟、療養病棟、医療療養病棟、障害者施設等一般病棟、包括管理対象医療機関、特定一般病棟、短期滞在手術等基本料３）
            HOKEN_IF(HOKEN_EXIST(errorno) && hoken[errorno].IS_NYUIN());
            SANTEI_CK(R_NYUINBI, 1, new uint[] { 5339, 0 }, hoken[errorno].MASTER_TEN());
            // The admission check repeats without ignoring invalid records. When 5339 is missing
            // for an inpatient record with auto-insert on, MI_CHECKANDMAKE_HOKEN_CHIGAI_MUSHI_2
            // makes the first-time add-on at 20 points.
            HOKEN_ELSE_IF(HOKEN_NOT_EXIST(errorno) && hoken[rec].IS_NYUIN() && GS.SBL_KETSUEKI_KASAN_AUTOINSERT == 1);
            ((IMCINF04)HC04).MI_CHECKANDMAKE_HOKEN_CHIGAI_MUSHI_2(PHALGO_STRUCT(), rec, 5339, RET_HO_FLAG(), R_NYUINBI, /*改正後基幹番号*/71, 2601, "血液化学検査初回加算(入院中)", (int)GETTEN_CODE(/*改正後基幹番号*/71, /*診療行為コード*/2601, /*行為名称*/0, /*診療行為点数*/20d));
            HOKEN_END_IF();
            HOKEN_END_IF();
            HOKEN_ELSE_IF((outT5Count >= 8));
            HOKEN_IF(
                HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_CODE_AND_LC(rec, CM_KASAN, TOTAL_KENSA1_BASE, -1, logic, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0))
            );
            SET_NUM(ref kensaNumFlag, 1);
            HOKEN_END_IF();

            itemcount2 = (KENSA_MARUME2(rec) ? R_1SHOHOU : R_1RAIIN) | R_SAME_HOKEN2;
            counttotalmax = MAKE_TOTAL_MARUME(itemcount2, new uint[] { logic, 0 }, CM_KASAN, TOTAL_KENSA1_BASE, outTCount, Scount);
            HOKEN_IF(!(kensaNumFlag == 0));
            KENSAKOUMOKUNUMSTR_HANI(counttotalmax, 8, 9);
            HOKEN_END_IF();
            HOKEN_ELSE_IF((outT5Count >= 5));
            HOKEN_IF(
                HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_CODE_AND_LC(rec, CM_KASAN, TOTAL_KENSA1_BASE, -1, logic, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0))
            );
            SET_NUM(ref kensaNumFlag, 1);
            HOKEN_END_IF();

            itemcount3 = (KENSA_MARUME2(rec) ? R_1SHOHOU : R_1RAIIN) | R_SAME_HOKEN2;
            counttotalmax = MAKE_TOTAL_MARUME(itemcount3, new uint[] { logic, 0 }, CM_KASAN, TOTAL_KENSA1_BASE, outTCount, Scount);
            HOKEN_IF(!(kensaNumFlag == 0));
            KENSAKOUMOKUNUMSTR_HANI(counttotalmax, 5, 7);
            HOKEN_END_IF();
            HOKEN_ELSE();
            HOKEN_IF(
                HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_CODE_AND_LC(rec, CM_KASAN, TOTAL_KENSA1_BASE, -1, logic, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0))
            );
            SET_NUM(ref kensaNumFlag, 1);
            HOKEN_END_IF();

            itemcount = (KENSA_MARUME2(rec) ? R_1SHOHOU : R_1RAIIN) | R_SAME_HOKEN2;
            counttotalmax = MAKE_TOTAL_MARUME(itemcount, new uint[] { logic, 0 }, CM_KASAN, TOTAL_KENSA1_BASE, outTCount, Scount);
            HOKEN_IF(!(kensaNumFlag == 0));
            KENSAKOUMOKUNUMSTR_HANI(counttotalmax, -1, -1);
            HOKEN_END_IF();
            HOKEN_END_IF();
            // A zero remaining amount makes no total; instead the record is flagged
            // total_no_taishou, with HO_FLAG guarding the write.
            HOKEN_ELSE_IF(HOKEN_NOT_EXIST(bBunruiUD) && Scount == 0);
            if (HO_FLAG())
            {
                hoken[rec].status.total_no_taishou = 1;
            }
            HOKEN_END_IF();
            //レセ完成時等に検査項目総合エラーが未発生で表示されない問題対応
            HOKEN_IF(((ISBLFunction)SBLF).MI_SBL_IS_VALID(PHALGO_STRUCT(), rec) == false);
                // When MI_SBL_IS_VALID fails, the existing total is found, ignoring invalidated
                // records, and given its item-range text by the outT5Count tier. This way the
                // total-error text still appears.
                counttotalmax = SBL_SEARCH_1_BY_CODE_AND_LC(rec, CM_KASAN, TOTAL_KENSA1_BASE, -1, logic, KENSA_MARUME2(rec) ? 6 : 5, 0, 0, 0, 0, R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
                HOKEN_IF(HOKEN_EXIST(counttotalmax));
                    HOKEN_IF(outT5Count >= 10);
                        KENSAKOUMOKUNUMSTR_IJYOU(counttotalmax, 10);
                    HOKEN_ELSE_IF(outT5Count >= 8);
                        KENSAKOUMOKUNUMSTR_HANI(counttotalmax, 8, 9);
                    HOKEN_ELSE_IF(outT5Count >= 5);
                        KENSAKOUMOKUNUMSTR_HANI(counttotalmax, 5, 7);
                    HOKEN_ELSE();
                        KENSAKOUMOKUNUMSTR_HANI(counttotalmax, -1, -1);
                    HOKEN_END_IF();
                HOKEN_END_IF();
            HOKEN_END_IF();
                
            // A pending recalcrec for a different record starts RedirectLogicHP for that record
            // and clears it. Otherwise this call's bBunruiUD, if it exists, is stored for a later
            // call.
            HOKEN_IF(HOKEN_EXIST(recalcrec));
            HOKEN_IF(recalcrec != rec);
            if (HO_FLAG())
            {
                RedirectLogicHP(PHALGO_STRUCT(), recalcrec, (int)logic, (int)logic);  //再計算起動
            }
            SET_NUM(ref recalcrec, -1);
            HOKEN_END_IF();
            HOKEN_ELSE();
            HOKEN_IF(HOKEN_EXIST(bBunruiUD));
            SET_NUM(ref recalcrec, bBunruiUD);
            HOKEN_END_IF();
            HOKEN_END_IF();
            HOKEN_END_IF();
        }
        /// <summary>
        /// Static, so one value is shared by all instances and carried from call to call; -1 means
        /// nothing is pending.
        /// </summary>
        static int recalcrec = -1;

    }
}
