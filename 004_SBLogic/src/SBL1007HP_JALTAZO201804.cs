/*
 * Returns the logic codes it handles and, in CalcHP_Core, decides whether the current record is
 * charged and at how many points. In Hoken7Mode it may first add a numeric comment record and fill
 * it with a start date that SearchAndSetKaishibi finds in earlier 16300 records, asking the user
 * before storing it. The charge is either half or the full master points, depending on a
 * three-month check and companion records, and may be doubled. CheckSameTargetMedGroup then voids
 * the charge when the same logic appears under another group. The GS.SBL_TOKUTEIYAKUZAI_NOINSERT
 * flag both changes the list ReadPast returns and turns off the start-date lookup.
 */
using System;
using SailBoatLib;
using SBLBase;
using System.Collections.Generic;

namespace SBLogic
{
    public class SBL1007HP_JALTAZO201804 : SBLBaseHP_JALTAZO201804, ISBLogicHP
    {
        private string[] MyLogic = {
            "0-1007"};

        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL1007HP_JALTAZO201804()
            : base()
        {
        }

        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        public override string[] ReadPast()
        {
            // When GS.SBL_TOKUTEIYAKUZAI_NOINSERT is 1, the list leaves out the 16300 row and has
            // 0 instead of 12 in the third field of the 1007 row. The same flag makes
            // SearchAndSetKaishibi return false, so no start date is looked up from 16300 history.
            if (HokenDefined.GS.SBL_TOKUTEIYAKUZAI_NOINSERT == 1)
            {
                return new string[] {
                    "1007,月,0,1,1007,0,0,0,1",
                    "1007,月,0,1,16301,0,0,0,1",
                    "1007,月,0,1,16302,0,0,0,1",
                    "1007,月,0,1,16303,0,0,0,1",
                    "1007,月,0,1,16304,0,0,0,1",
                    "1007,月,0,1,16305,0,0,0,1",
                    "1007,月,0,1,16306,0,0,0,1",
                    "1007,月,0,1,16307,0,0,0,1",
                    "1007,月,0,1,16308,0,0,0,1",
                    "1007,月,0,1,16309,0,0,0,1",
                    "1007,月,0,1,16310,0,0,0,1",
                    "1007,月,0,1,16311,0,0,0,1",
                    "1007,月,0,1,16312,0,0,0,1",
                    "1007,月,0,1,16313,0,0,0,1",
                    "1007,月,0,1,16314,0,0,0,1",
                };
            }
            else
            {
                return new string[] {
                    "1007,月,12,1,1007,0,0,0,1",
                    "1007,月,12,1,16300,0,0,0,1",
                    "1007,月,0,1,16301,0,0,0,1",
                    "1007,月,0,1,16302,0,0,0,1",
                    "1007,月,0,1,16303,0,0,0,1",
                    "1007,月,0,1,16304,0,0,0,1",
                    "1007,月,0,1,16305,0,0,0,1",
                    "1007,月,0,1,16306,0,0,0,1",
                    "1007,月,0,1,16307,0,0,0,1",
                    "1007,月,0,1,16308,0,0,0,1",
                    "1007,月,0,1,16309,0,0,0,1",
                    "1007,月,0,1,16310,0,0,0,1",
                    "1007,月,0,1,16311,0,0,0,1",
                    "1007,月,0,1,16312,0,0,0,1",
                    "1007,月,0,1,16313,0,0,0,1",
                    "1007,月,0,1,16314,0,0,0,1",
                };

            }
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
            return (MySBPhase);
        }

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// Finds a start date for the record at loc and stores it there once the user agrees.
        /// Returns true when the date was written, or when the found date already equals
        /// orgyear/orgmonth/orgday. Returns false when HO_FLAG is off, NOINSERT is 1, no complete
        /// date exists or the user declines; CalcHP_Core then falls back to SET_SUUJI_SHUSHOKU.
        /// </summary>
        private bool SearchAndSetKaishibi(int loc, int orgyear, int orgmonth, int orgday)
        {
            if (!HO_FLAG()) return false;
            if (HokenDefined.GS.SBL_TOKUTEIYAKUZAI_NOINSERT == 1) return false;

            System.Array medlocs = new int[20];
            int year = 0, month = 0, day = 0, ret = 0;
            int jyobunrec = 0, jyobuncode = 0, jyobunncode = 0;

            // The 16300 record in the current claim supplies the SHOCHI_ID3/SHOCHI_NCODE pair that
            // earlier records must match. Without it, the date of loc itself becomes the
            // candidate, with 1900 added to the stored year (118 gives 2018).
            jyobunrec = SBL_SEARCH_1_BY_LC(REC(), 16300, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            if (jyobunrec != -1)
            {
                jyobuncode = hoken[jyobunrec].SHOCHI_ID3();
                jyobunncode = hoken[jyobunrec].SHOCHI_NCODE();
            }
            else
            {
                if (year == 0 && month == 0 && day == 0)
                {
                    year = hoken[loc].year + 1900;
                    month = hoken[loc].month;
                    day = hoken[loc].day;
                }
            }

            // Looks back from loc for earlier 16300 records into medlocs, which has 20 slots. A -1
            // slot ends the hits, and the loop below stops there.
            ret = SBL_SEARCH_BY_LC(loc, 16300, 2, -12, 80, 0, 96, 0, 0, 0, 0, 0, ref medlocs);

            // Runs only with both earlier hits and a current 16300 record. Example: medlocs holds
            // 40, 25, -1, and only 25 has the same code pair plus a 5374 record, so GetDate on
            // that 5374 record gives the date. If neither does, the fallback below uses record 40.
            if (ret > 0 && jyobunrec != -1)
            {
                foreach (int medloc in medlocs)
                {
                    if (medloc == -1) break;
                    System.Array tmp, medloc2;
                    tmp = new int[5]; medloc2 = new int[5];
                    int ret2 = SBL_SEARCH_BY_CODE(medloc, jyobuncode, jyobunncode, -1, 7, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref medloc2);
                    medloc2 = null;

                    if (ret2 > 0) // 特定かつ特定日の医科
                    {
                        int ret3 = SBL_SEARCH_BY_LC(medloc, 5374, 7, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref tmp);
                        if (ret3 > 0)
                        {
                            int nBtn = 0;
                            ((SailBoatLib.IMCINF07)(SBLBase.HokenDefined.HC07)).GetDate(PHALGO_STRUCT(), (int)tmp.GetValue(0), out year, out month, out day, out nBtn);
                            tmp = null;
                            break;
                        }
                        else
                        {
                            tmp = null;
                        }
                    }
                }
                // With no matching 5374 date, the first hit in medlocs gives the date instead,
                // again adding 1900 to the year.
                if (year == 0 && month == 0 && day == 0)
                {
                    int h = (int)(medlocs.GetValue(0));
                    year = hoken[h].year + 1900;
                    month = hoken[h].month;
                    day = hoken[h].day;
                }
            }
            medlocs = null;

            // year != 0 rules out the all-zero case. A found date equal to the one read from the
            // existing numeric comment needs no prompt and counts as already set.
            if (year != 0 && year == orgyear && month == orgmonth && day == orgday)
            {
                return true;
            }

            // Only a complete date is offered. A nonzero CHECK_USER return is taken as consent:
            // id_10 and id_10_seikyu are flagged, and SetDate writes the date to loc with final
            // argument 1.
            if (year != 0 && month != 0 && day != 0)
            {
                ret = CHECK_USER((SBLBase.HokenDefined.GS.SBL_NUM_MESSAGEBOX ? "SBLogic:1007:01 " : "") +
                    "特定薬剤治療管理料の開始日として " + year + "年" + month + "月" + day + "日が見つかりました。この日");

                if (ret != 0)
                {
                    hoken[loc].id_10 = 1;
                    hoken[loc].id_10_seikyu = 1;
                    ((SailBoatLib.IMCINF07)(SBLBase.HokenDefined.HC07)).SetDate(PHALGO_STRUCT(), loc, year, month, day, 1);
                    return true;
                }

            }

            return false;
        }


        /// <summary>
        /// 感染対策加算1案内において共通の加算が複数され算定されていないかを判定する
        /// trueの場合はすべてOK
        /// </summary>
        private bool CheckSameTargetMedGroup(uint logic, uint medgrouplc)
        {
            // Counts distinct records found under logic across the medgrouplc records of the
            // current claim. del holds record numbers already counted, so two group records that
            // lead to the same logic record count once. Example: both lead to record 12, so count
            // is 1; group 16306 passes and group 16302 fails.
            if (!HO_FLAG()) return false;

            System.Collections.Generic.List<int> del = new System.Collections.Generic.List<int>();

            int count = 0;
            // The group search runs only if medgrouplc exists in the current claim. Otherwise
            // count stays 0 and the result is true.
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(REC(), medgrouplc, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            if (HO_FLAG())
            {
                System.Array medlocs = new int[20];
                int ret = SBL_SEARCH_BY_LC(REC(), medgrouplc, 2, 0, 80, 0, 208, 0, 0, 0, 0, 0, ref medlocs);
                if (ret > 0)
                {
                    foreach (int medloc in medlocs)
                    {
                        // Unlike SearchAndSetKaishibi, a 0 or negative slot ends this scan.
                        if (medloc <= 0) break;

                        System.Array tmp = new int[10];
                        int tmpret = SBL_SEARCH_BY_LC(medloc, logic, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref tmp);
                        if (tmpret > 0)
                        {
                            if (!del.Contains((int)tmp.GetValue(0)))
                            {
                                count++;
                                del.Add((int)tmp.GetValue(0));
                            }
                        }
                        tmp = null;
                    }
                }

                // For groups 16301 and 16306, any 1008 record in the claim makes the check fail at
                // once, whatever the count.
                if(medgrouplc == 16301 || medgrouplc == 16306)
                {
                    System.Array medlocs2 = new int[20];
                    int ret2 = SBL_SEARCH_BY_LC(REC(), 1008, 2, 0, 80, 0, 208, 0, 0, 0, 0, 0, ref medlocs2);
                    medlocs2 = null;
                    if (ret2 > 0)
                    {
                        return false;
                    }
                }
                medlocs = null;
            }
            HOKEN_END_IF();
            del = null;

            // Group 16306 tolerates at most one counted record; every other group tolerates none.
            if (medgrouplc == 16306)
            {
                if (count > 1)
                    return false;
                else
                    return true;

            }
            else
            {
                if (count == 0)
                    return true;
                else
                    return false;
            }

        }

        protected override void CalcHP_Core()
        {
            // A start-date numeric comment is added only when three things hold: the record is not
            // already coded TOKUTEIYAKU with SHOCHI_NCODE 1, no 6147 record exists, and id_hogai
            // is 0.
            if (HokenDefined.Hoken7Mode)
            {
                HOKEN_IF((hoken[rec].SHOCHI_ID3() != HokenDefined.TOKUTEIYAKU ||
                    hoken[rec].SHOCHI_NCODE() != 1) &&
                    HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 6147, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) == true &&
                    hoken[rec].id_hogai == 0);

                int suuji = SBL_SEARCH_1_BY_CODE(rec, HokenDefined.ID_SUUJI_SHUSHOKU, 0, -1, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
                System.Array suujilist = new int[5];
                int ssYear = 0, ssMonth = 0, ssDay = 0, ssStatus = 0;
                // If an existing numeric comment has status bit 1 set, it is treated as absent
                // (suuji = -1), so a new one is still added. For example, status 3 clears it and
                // status 2 keeps it. Its date stays in ssYear/ssMonth/ssDay for
                // SearchAndSetKaishibi to compare.
                if (HO_FLAG() == true)
                {
                    int retsuuji = SBL_SEARCH_BY_CODE(rec, HokenDefined.ID_SUUJI_SHUSHOKU, 0, -1, 7, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref suujilist);
                    if (retsuuji > 0)
                    {
                        ((SailBoatLib.IMCINF07)(SBLBase.HokenDefined.HC07)).GetDate(PHALGO_STRUCT(), (int)suujilist.GetValue(0), out ssYear, out ssMonth, out ssDay, out ssStatus);
                        if ((ssStatus & 1) == 1)
                        {
                            suuji = -1;
                        }
                    }
                    suujilist = null;
                }

                int kasan1 = SBL_SEARCH_1_BY_LC(rec, 16841, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                // The two HOKEN_END_IF calls below close this condition and the one opened above,
                // innermost first.
                HOKEN_IF(HOKEN_NOT_EXIST(suuji) == true && HOKEN_NOT_EXIST(kasan1) == true);
                if (HO_FLAG() == true)
                {
                    int setloc = 0;
                    // After KASAN_AND_SETLOC_LOGIC fills setloc, rec is re-read from REC() before
                    // the new record is marked make_de_tukurareta.
                    KASAN_AND_SETLOC_LOGIC(HokenDefined.ID_SUUJI_SHUSHOKU, 0, 0, ref setloc, 992);
                    if (HO_FLAG() == true)
                    {
                        rec = REC();
                        hoken[setloc].status.make_de_tukurareta = 1;
                    }
                    // When no start date is stored from history, the new record gets a numeric
                    // comment in TANNI_JIKOKU units instead.
                    if (!SearchAndSetKaishibi(setloc, ssYear, ssMonth, ssDay))
                    {
                        SET_SUUJI_SHUSHOKU(setloc, HokenDefined.TANNI_JIKOKU, "特定薬剤治療管理料開始日");
                    }
                }
                HOKEN_END_IF();
                HOKEN_END_IF();
            }

            // kensasan is ignored (set to NOT_EXIST) for records already coded TOKUTEIYAKU with
            // SHOCHI_NCODE 1 or 3, the two values this method itself assigns below.
            int kensasan = SBL_SEARCH_1_BY_CODE(rec, HokenDefined.ID_SUUJI_SHUSHOKU, 0, -1, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            HOKEN_IF(hoken[rec].SHOCHI_ID3() == HokenDefined.TOKUTEIYAKU &&
                (hoken[rec].SHOCHI_NCODE() == 1 || hoken[rec].SHOCHI_NCODE() == 3));
                SET_NUM(ref kensasan, HokenDefined.NOT_EXIST);
            HOKEN_END_IF();


            // jyobunM1 repeats the 5849 lookup and differs only in its two trailing arguments (2,
            // 2).
            int jyobun = SBL_SEARCH_1_BY_LC(rec, 5849, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            int jyobunM1 = SBL_SEARCH_1_BY_LC(rec, 5849, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 2, 2);
            int jyobunibidokata = SBL_SEARCH_1_BY_LC(rec, 4880, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);



            // 算定対象の判定
            int[] agekis = new int[3];

            // Before H12_START_DATE, the 4880 record is ignored.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H12_START_DATE));
            SET_NUM(ref jyobunibidokata, HokenDefined.NOT_EXIST);
            HOKEN_END_IF();

            int sanshutsu = 0;

            // Because && binds tighter than ||, the half-point branch is taken in two cases.
            // Either the three-month check on kensasan returns 0 and neither jyobunM1 nor
            // jyobunibidokata exists, or jyobun exists with MASTER_TEN 0. The check also fills
            // agekis, which the else branch reads.
            HOKEN_IF(CHECK_KIKANNAI_GETKIKAN(HokenDefined.R_CAL_3M, kensasan, ref agekis) == 0 &&
                HOKEN_NOT_EXIST(jyobunM1) == true &&
                HOKEN_NOT_EXIST(jyobunibidokata) == true ||
                (HOKEN_EXIST(jyobun) && hoken[jyobun].MASTER_TEN() == 0));

            // Halves the master points as a double: 470 gives 235.0, and 471 gives 235.5 before
            // R4SHA5NYU.
            SET_NUM(ref sanshutsu, R4SHA5NYU(hoken[rec].MASTER_TEN() / 2d));

            // SHOCHI_NCODE 0 becomes 1 and any other value becomes 3, the two codes the kensasan
            // check above treats as already coded.
            HOKEN_IF(hoken[rec].SHOCHI_NCODE() == 0);
            SETDENCD_CODE(rec, HokenDefined.TOKUTEIYAKU, 1);
            HOKEN_ELSE();
            SETDENCD_CODE(rec, HokenDefined.TOKUTEIYAKU, 3);
            HOKEN_END_IF();

            HOKEN_ELSE();

            // Full points. The numeric comment is also charged under its own logic when agekis[2]
            // is nonzero and no jyobunM1 exists.
            SET_NUM(ref sanshutsu, hoken[rec].MASTER_TEN());

            HOKEN_IF(HOKEN_EXIST(kensasan) == true && agekis[2] != 0 && HOKEN_NOT_EXIST(jyobunM1) == true);

            SBL_SANTEI(kensasan, rec, (uint)HOK_LOGIC(kensasan, 0));

            HOKEN_END_IF();

            HOKEN_END_IF();

            // is3ji stays 1 unless a 5849 record (trailing arguments 1, 1) has MASTER_TEN 1. Then,
            // within H12_START_DATE to KEISAN_END_DATE, is3ji becomes 2; before that range the
            // points double (235 becomes 470).
            int is3ji = 0;
            SET_NUM(ref is3ji, 1);
            int race = SBL_SEARCH_1_BY_LC(rec, 5849, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 1, 1);
            HOKEN_IF(HOKEN_EXIST(race) && hoken[race].MASTER_TEN() == 1);

            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H12_START_DATE, HokenDefined.KEISAN_END_DATE));
            SET_NUM(ref is3ji, 2);
            HOKEN_ELSE();
            SET_NUM(ref sanshutsu, sanshutsu * 2);
            HOKEN_END_IF();

            HOKEN_END_IF();


            // When is3ji is 2, two or more records under this logic in the claim void it. A single
            // one is charged with sanshutsu.
            if (is3ji == 2)
            {
                System.Array medlocs3ji = new int[5];
                int ret = SBL_SEARCH_BY_LC(rec, logic, 2, 0, 80, 0, 208, 0, 0, 0, 0, 0, ref medlocs3ji);
                if (ret >= 2)
                {
                    SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
                }
                else
                {
                    SBL_SANTEI(rec, rec, logic, sanshutsu);
                }
            }
            else
            {
                // Otherwise the charge goes through the R_CAL_1M check, with is3ji and sanshutsu
                // passed along.
                SANTEI_CK_WITH_KUSURI(HokenDefined.R_CAL_1M, is3ji, new uint[] { logic, 0 }, sanshutsu);
            }

            // Groups 16301 to 16314 are checked one by one, then 16316. Any failing group marks
            // the logic HO_HYOUKA | HO_MUKOU, so one failure is enough.
            for (uint i = 1; i <= 14; i++)
            {
                if (CheckSameTargetMedGroup(logic, 16300 + i) == false)
                {
                    SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_HYOUKA | HokenDefined.HO_MUKOU);
                }
            }
            if (CheckSameTargetMedGroup(logic, (16316)) == false)
            {
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_HYOUKA | HokenDefined.HO_MUKOU);
            }

        }
    }
}
