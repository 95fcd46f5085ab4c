/*
 * Extends SBLBaseHP_JALTAZO202404 with logic that works over the indexed hoken record array. It
 * finds or inserts add-on and comment records, derives point and amount values, and runs the
 * SENTEIRYOUYOU flow over eligible parent records. ProcessSenteiRyoyou does in one loop roughly
 * what ProcessSenteiRyoyou_AddComment and ProcessSenteiRyoyou_Decide do separately: walk every
 * record in range, filter by parent ID3, then either insert a comment after the parent or rewrite
 * SEQ3 and id_14. The DKMY counting methods build one item list per visit and upsert it by cvisit
 * into the static ippanmeiInfo202404 list, which GetIppanmeiInfo202404 reads back. GS202406 and
 * that list are shared by every instance, while bNoSBDecimal belongs to each instance.
 */
using SailBoatLib;
using SBLogic;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using static SBLBase.HokenDefined;

namespace SBLBase
{
    public abstract partial class SBLBaseHP_JALTAZO202406 : SBLBaseHP_JALTAZO202404
    {
        protected const long STARTDATE_202406 = 20240601;
        protected const long STARTDATE_202410 = 20241001;
        protected const long STARTDATE_202412 = 20241201;
        protected const long STARTDATE_202504 = 20250401;
        protected const long STARTDATE_202508 = 20250801;

        /// <summary>
        /// Per-instance latch. GETTEN_CODE_DECIMAL sets it the first time parsing the text point
        /// value throws. From then on this instance goes straight to the float-based MI_GETTEN_CODE
        /// path and never tries the text path again.
        /// </summary>
        private bool bNoSBDecimal = false;

        public override long STARTDATE() { return STARTDATE_202406; }

        public static readonly sbyte PHASE_BEFORE5 = -5;
        /// <summary>
        /// Phase -5 is packed together with PRIORITY_NORMAL through PackPhase into one short value.
        /// </summary>
        public static readonly short SBPHASE_BEFORE5 = PackPhase(PHASE_BEFORE5, PRIORITY_NORMAL);

        protected readonly int SICK_WO_8213 = 16384;

        /// <summary>
        /// Shared by every instance. The first constructor call that finds it null creates it and
        /// fills it through ReadDrsIni. The SENTEI passes read SBL_SENTEI_ENABLE_CHUSHA and
        /// SBL_SHOW_SENTEI_DIALOG from it.
        /// </summary>
        protected static GlobalSettings202406 GS202406 = null;

        public static readonly int TOTAL_JIHI_SENTEIRYOUYOU = 30133;

        /// <summary>
        /// Comment ncodes that FormSenteiSentakuComment offers and that IsSenteiSentakuComment
        /// matches. MakeSenteiSentakuCommentNames builds a name array in the same order, so
        /// names[i] belongs to element i.
        /// </summary>
        private static int[] SENTEI_SENTAKU_COMMENT_NCODES = new int[] { 3850, 3851, 3852, 3853, 3854, 3860 };
        /// <summary>
        /// Parallel to SENTEI_AUTO_COMMENT_NCODES. When HasIryoujyouHitsuyouLogic finds the logic
        /// at index i on a record, the ncode at index i is the one inserted; for example, 16466
        /// pairs with 3852. Both arrays must keep the same length and order.
        /// </summary>
        private static uint[] SENTEI_AUTO_COMMENT_LOGICS = new uint[] { 16465, 16466, 16467, 16468 };
        private static int[] SENTEI_AUTO_COMMENT_NCODES = new int[] { 3850, 3852, 3853, 3854 };

        /// <summary>
        /// Static, so every instance sees the same list. AddIppanmeiInfo202404 replaces an entry
        /// with the same cvisit instead of adding a second one, and GetIppanmeiInfo202404 looks
        /// entries up by a record's comeh_no.
        /// </summary>
        public static List<IppanmeiInfo202404> ippanmeiInfo202404 = new List<IppanmeiInfo202404>();

        public SBLBaseHP_JALTAZO202406()
        {
            // Only the first instance constructed creates GS202406 and runs ReadDrsIni; later
            // instances reuse the same settings object.
            if (GS202406 == null)
            {
                GS202406 = new GlobalSettings202406();
                GS202406.ReadDrsIni();
            }
        }

        /// <summary>
        /// Combines a group code and an action code through LogicPair and returns the combined
        /// LogicNum cast to int.
        /// </summary>
        public int MakeGroupLC(int groupLC, int actionLC)
        {
            LogicPair lp = new LogicPair((uint)groupLC, (uint)actionLC);
            return (int)lp.LogicNum;
        }

        /// <summary>
        /// 加算用ロジック検索・ロジック／レセへの記録
        /// </summary>
        public void SBL_KASAN_EX_AND_SETLOC(int id3, int ncode, ref int rec, ref int loc)
        {
            // Looks for an existing record with this id3 and ncode, passing R_MUKOU_MUSHI_REC as a
            // search option. On a hit that record becomes the target; otherwise a new record is
            // inserted after rec.
            int rt = SBL_SEARCH_1_BY_CODE(rec, id3, ncode, -1, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            if (HOKEN_EXIST(rt))
            {
                loc = rt;
                // ACTION_LC_KASAN is added only when the found record does not already carry it,
                // so repeated calls leave a single copy of the logic.
                if (HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(loc, HokenDefined.ACTION_LC_KASAN, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
                {
                    ADD_LOGIC_TO_HOKEN_STRUCT(rt, HokenDefined.ACTION_LC_KASAN);
                }
            }
            else
            {
                // The new record goes right after rec. InsertKo2 takes both rec and loc by ref, so
                // the logic and org_id_4 below are written at loc as the insert left it.
                loc = rec + 1;
                HC07.InsertKo2(PHALGO_STRUCT(), ref rec, ref loc, HokenDefined.KYOUSEI_START, id3, ncode, 0);
                ADD_LOGIC_TO_HOKEN_STRUCT(loc, HokenDefined.ACTION_LC_KASAN);
                // The inserted record's org_id_4 is taken from its own id_4 as it stands after the
                // insert.
                hoken[loc].org_id_4 = hoken[loc].id_4;
            }
        }

        public void SET_SUUJI_SHUSHOKU(int LOC, int KIND, string STR)
        {
            if (HO_FLAG() == false)
                return;

            int hHandle = PHALGO_STRUCT();
            int rec = REC();
            int retho = RET_HO_FLAG();
            int sentakuCommentLoc = 0;
            int sentakuCommentNcode = 0;
            // Inside the date window ending at KEISAN_END_DATE, an existing comment found by
            // HasKaishibiSentakuCommentInShohou takes the place of the numeric modifier. The
            // comment is replaced, and the method returns before MI_SET_SUUJI_SHUSHOKU runs.
            if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 20201001, KEISAN_END_DATE))
            {
                // As out parameters, sentakuCommentLoc and sentakuCommentNcode are always assigned
                // by HasKaishibiSentakuCommentInShohou, even when the following search fails.
                // Those values are reused after MI_SET_SUUJI_SHUSHOKU below.
                if (HasKaishibiSentakuCommentInShohou(LOC, out sentakuCommentLoc, out sentakuCommentNcode) && HOKEN_EXIST(SearchSentakuCommentInShohou(LOC, sentakuCommentLoc, sentakuCommentNcode)))
                {
                    ReplaceKaishibiToSentakuComment(LOC, (uint)LOGIC(), sentakuCommentLoc, sentakuCommentNcode);
                    return;
                }
            }
            HC04.MI_SET_SUUJI_SHUSHOKU(hHandle, rec, retho, LOC, KIND, STR);

            // The modifier has been set by now. If SBL_REPLACE_KAISHIBI_TO_SENTAKUCOMMENT is 1 and
            // the earlier lookup gave a non-zero location, the comment is replaced as well.
            // Outside the date window sentakuCommentLoc stays 0, so this step is skipped there.
            if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 20201001, KEISAN_END_DATE))
            {
                if (GS.SBL_REPLACE_KAISHIBI_TO_SENTAKUCOMMENT == 1)
                {
                    if (sentakuCommentLoc != 0)
                    {
                        ReplaceKaishibiToSentakuComment(LOC, (uint)LOGIC(), sentakuCommentLoc, sentakuCommentNcode);
                    }
                }
            }
        }

        public bool GetDateTimeFromSentakuComment(int loc, ref DateTime dt)
        {
            try
            {
                // Expects angle-bracketed numbers. Splitting on '<' must give at least four
                // pieces, and pieces 1 to 3 are each read up to their '>' as year, month and day.
                // For example, "a<12>b<3>c<9>" gives year 12, month 3, day 9.
                string cmt = hoken[loc].id_6_c_str;
                string[] blocks = cmt.Split(new char[] { '<' });
                if (blocks.GetLength(0) >= 4)
                {
                    // A piece without '>' makes IndexOf return -1, so Substring throws and the
                    // catch returns false.
                    string yy = blocks[1].Substring(0, blocks[1].IndexOf(">"));
                    string mm = blocks[2].Substring(0, blocks[2].IndexOf(">"));
                    string dd = blocks[3].Substring(0, blocks[3].IndexOf(">"));
                    int y, m, d;
                    // TryParse results are not checked, so non-numeric text leaves 0. The DateTime
                    // constructor then throws on a 0 year, month or day, and the catch turns that
                    // into false with dt unchanged.
                    int.TryParse(yy, out y);
                    int.TryParse(mm, out m);
                    int.TryParse(dd, out d);
                    dt = new DateTime(y, m, d);
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
            return true;
        }



        /// <summary>
        /// 対人に３ヶ月以内の服薬提供の記録があるかチェックする
        /// </summary>
        /// <param name="rec">対象診療行為位置</param>
        /// <returns>true</returns>
        public bool Taimen3Month(int rec)
        {
            // Receives the locations found by the array search through ref; kensaCount says how
            // many entries are valid.
            Array rec2 = new int[5];
            int ctTaimen = rec;
            // The logic list ends with 0, the same terminator convention MAKE_TOTAL_MARUME relies
            // on when it stops at the first 0.
            uint[] logic = new uint[]
            {
                HokenDefined.ACTION_LC_KENSA_KETSUEKI, 	//対人検査判断基準
                HokenDefined.ACTION_LC_KENSA_KETSUEKI + 1, //対人検査判断基準２
                0
            };
            /*検索*/
            int kensaCount = SBL_SEARCH_BY_LC_ARRAY(ctTaimen, logic, 2, -3, 0, 0, 176, 0, 0, 0, 0, 0, ref rec2);
            // Returns true as soon as one found record lacks ACTION_LC_KENSA_KETSUEKI_END. It
            // returns false when every found record has that logic or when the search finds
            // nothing.
            for (int j = 0; j < kensaCount; j++)
            {
                int kensaRec = (int)rec2.GetValue(j);
                if (HOKEN_NOT_EXIST(base.SBL_SEARCH_1_BY_LC(kensaRec, HokenDefined.ACTION_LC_KENSA_KETSUEKI_END, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
                {
                    //3か月を超えている
                    return true;
                }
            }
            return false;
        }

        public decimal CalcSenteiRyouyouSagaku(int rec)
        {
            // The difference is 0 for records with hdl_shouhizei set, or whose status carries the
            // HO_MUKOU bit.
            if (hoken[rec].status.hdl_shouhizei == 1)
            {
                return 0;
            }

            if ((CK_HOKEN_REC_STATUS(rec) & HO_MUKOU) != 0)
            {
                return 0;
            }

            // Both amounts come from CalcDecimal on the same record and differ only in seq: 0 for
            // the regular value and SEQ_SENTEIRYOUYOU for the other. The result is the regular
            // amount minus the SEQ_SENTEIRYOUYOU amount and can be negative.
            decimal TenJikan = CalcDecimal(rec, 0);
            decimal TenSenteiPrice = CalcDecimal(rec, HokenDefined.SEQ_SENTEIRYOUYOU);

            decimal sa = TenJikan - TenSenteiPrice;
            return sa;
        }

        public decimal CalcDecimal(int rec, byte seq)
        {
            // The last argument is the fallback per-unit value for the lookup: id_14 divided by
            // id_11 and multiplied by 10, or 0 when id_11 is 0, which avoids dividing by zero. For
            // example, id_14 300 and id_11 3 give 1000.
            decimal ten = GETTEN_CODE_DECIMAL(
                    PHALGO_STRUCT(),
                    rec,
                    RET_HO_FLAG(),
                    hoken[rec].SHOCHI_ID3(),
                    (uint)hoken[rec].SHOCHI_NCODE(),
                    seq,
                    (hoken[rec].id_11 == 0) ? 0 : (decimal)(hoken[rec].id_14 / hoken[rec].id_11 * 10.0f)
                    );
            decimal ret;
            // A negative lookup result falls back to the stored id_14 rounded by CovDouble3.
            // Otherwise the value is divided by 10 and multiplied by id_11; for example, 1000 with
            // id_11 3 gives 100 * 3 = 300.
            if (ten < 0)
            {
                ret = (decimal)CovDouble3(hoken[rec].id_14);
            }
            else
            {
                ret = (ten / 10) * (decimal)CovDecimal((double)hoken[rec].id_11);
            }
            return ret;
        }

        public string GETTEN_CODE_STR(int AlgoHandle, int AlgoRec, int Algo_ret_ho_flag, byte ucID3, uint uiNCode, byte ucSeq, decimal fDefaultTen)
        {
            return HC02.MI_GETTEN_CODE_TEXT(AlgoHandle, AlgoRec, Algo_ret_ho_flag, ucID3, uiNCode, ucSeq, (float)fDefaultTen);
        }

        public decimal GETTEN_CODE_DECIMAL(int AlgoHandle, int AlgoRec, int Algo_ret_ho_flag, byte ucID3, uint uiNCode, byte ucSeq, decimal fDefaultTen)
        {
            // Once the text route has failed on this instance, every later call returns the float
            // result converted by CovDecimal.
            if (bNoSBDecimal)
            {
                return CovDecimal((double)HC02.MI_GETTEN_CODE(AlgoHandle, AlgoRec, Algo_ret_ho_flag, ucID3, uiNCode, ucSeq, (float)fDefaultTen));
            }

            try
            {
                // decimal.Parse uses the current culture. Any exception from the text route (bad
                // format, null or overflow) sets bNoSBDecimal and recomputes through the float
                // route, so one failure turns the text route off for the rest of this instance's
                // life.
                string strTen = GETTEN_CODE_STR(AlgoHandle, AlgoRec, Algo_ret_ho_flag, ucID3, uiNCode, ucSeq, fDefaultTen);
                return decimal.Parse(strTen);
            }
            catch
            {
                bNoSBDecimal = true;
                return CovDecimal((double)HC02.MI_GETTEN_CODE(AlgoHandle, AlgoRec, Algo_ret_ho_flag, ucID3, uiNCode, ucSeq, (float)fDefaultTen));
            }
        }

        public bool IsSenteiRyouyouTaisho(int rec)
        {
            // A record qualifies only when it carries ACTION_LC_SENTEIRYOUYOU and one of the
            // comment records directly after it carries ACTION_LC_SENTEIRYOUYOU_375COMMENT.
            if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, HokenDefined.ACTION_LC_SENTEIRYOUYOU, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
            {
                // Scans forward from rec + 1 and stops at the first record whose SHOCHI_ID3 is
                // neither ID3_COMMENT nor ID3_COMMENT2. Only the unbroken run of comments right
                // after rec counts.
                for (int i = rec + 1; i < SBLF.MI_SBL_GET_RANGE(PHALGO_STRUCT()); i++)
                {
                    if (SHOCHI_ID3(i) != HokenDefined.ID3_COMMENT &&
                        SHOCHI_ID3(i) != HokenDefined.ID3_COMMENT2)
                        break;
                    if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(i, HokenDefined.ACTION_LC_SENTEIRYOUYOU_375COMMENT, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
                        return true;
                }
            }

            return false;
        }

        protected bool IsSenteiSentakuComment(int rec)
        {
            // A record matches when it is an ID3_COMMENT whose ncode is in
            // SENTEI_SENTAKU_COMMENT_NCODES, or when it carries
            // ACTION_LC_SENTEIRYOUYOU_375COMMENT. The second test does not depend on the ncode, so
            // it settles the result on the first pass through the loop.
            foreach (int ncode in SENTEI_SENTAKU_COMMENT_NCODES)
            {
                if (SHOCHI_ID3(rec) == HokenDefined.ID3_COMMENT && (SHOCHI_NCODE(rec) == ncode))
                    return true;
                else if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, HokenDefined.ACTION_LC_SENTEIRYOUYOU_375COMMENT, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
                    return true;
            }

            return false;
        }

        protected int SenteiNextLoc(int rec)
        {
            // Returns rec + 1, except that one ID3_COMMENT2 record there that
            // IsSenteiSentakuComment does not match is skipped, giving rec + 2. Only one such
            // record is skipped, and the result can equal the range end, which callers check.
            int loc = rec + 1;
            if (loc < SBLF.MI_SBL_GET_RANGE(PHALGO_STRUCT()) && SHOCHI_ID3(loc) == HokenDefined.ID3_COMMENT2)
            {
                if (!IsSenteiSentakuComment(loc))
                {
                    loc++;
                }
            }
            return loc;
        }

        protected bool HasSenteiSentakuComment(int rec)
        {
            // Looks only at the single location SenteiNextLoc picks, not at a whole run of
            // comments.
            int loc = SenteiNextLoc(rec);
            if (loc < SBLF.MI_SBL_GET_RANGE(PHALGO_STRUCT()))
            {
                if (IsSenteiSentakuComment(loc))
                    return true;
            }

            return false;
        }

        protected bool Has375Comment(int rec)
        {
            // Uses the same lookup position as HasSenteiSentakuComment but tests only for
            // ACTION_LC_SENTEIRYOUYOU_375COMMENT.
            int loc = SenteiNextLoc(rec);
            if (loc < SBLF.MI_SBL_GET_RANGE(PHALGO_STRUCT()))
            {
                if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(loc, HokenDefined.ACTION_LC_SENTEIRYOUYOU_375COMMENT, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
                    return true;
            }
            return false;
        }

        protected string[] MakeSenteiSentakuCommentNames()
        {
            // Names line up with SENTEI_SENTAKU_COMMENT_NCODES by index. When GetKUName returns
            // null or empty, the text is ID3_COMMENT and the ncode joined by a colon.
            string[] names = new string[SENTEI_SENTAKU_COMMENT_NCODES.Length];
            for (int i = 0; i < SENTEI_SENTAKU_COMMENT_NCODES.Length; i++)
            {
                names[i] = GetKUName(HokenDefined.ID3_COMMENT, SENTEI_SENTAKU_COMMENT_NCODES[i]);
                if (string.IsNullOrEmpty(names[i]))
                {
                    names[i] = string.Format("{0}:{1}", HokenDefined.ID3_COMMENT, SENTEI_SENTAKU_COMMENT_NCODES[i]);
                }
            }
            return names;
        }
        protected bool HasIryoujyouHitsuyouLogic(int rec, out int ncode)
        {
            ncode = 0;
            // Array order decides: the first logic found wins, and ncode is taken from the same
            // index of SENTEI_AUTO_COMMENT_NCODES. ncode stays 0 when nothing is found.
            for (int i = 0; i < SENTEI_AUTO_COMMENT_LOGICS.Length; i++)
            {
                if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, SENTEI_AUTO_COMMENT_LOGICS[i], 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
                {
                    ncode = SENTEI_AUTO_COMMENT_NCODES[i];
                    return true;
                }
            }
            return false;
        }

        public void ProcessSenteiRyoyou_AddComment()
        {
            // Default mode inserts comments rather than only tagging records with logic 16469.
            ProcessSenteiRyoyou_AddComment(false);
        }

        public void ProcessSenteiRyoyou_AddComment(bool set16469Only)
        {
            for (int i = 0; i < SBLF.MI_SBL_GET_RANGE(PHALGO_STRUCT()); i++)
            {
                // Inpatient records and records with id_hogai 1 are skipped. MI_SBL_GET_RANGE is
                // called on every pass rather than once.
                if (IS_NYUIN(i) || hoken[i].id_hogai == 1)
                {
                    continue;
                }

                // Keeps only records whose parent ID3 is one of these: between NAIHUKUMIN and
                // GAIYOUMAX; KOFU_SHOHYO, SONOTAZAITAKU or KOYO_HOKEN; or between CHUSHAMIN and
                // CHUSHAMAX when SBL_SENTEI_ENABLE_CHUSHA is 1. ProcessSenteiRyoyou_Decide and
                // ProcessSenteiRyoyou use the same test in positive form.
                if (!(HokenDefined.NAIHUKUMIN <= hoken[i].OYA_ID3() && hoken[i].OYA_ID3() <= HokenDefined.GAIYOUMAX) &&
                    !(hoken[i].OYA_ID3() == HokenDefined.KOFU_SHOHYO || hoken[i].OYA_ID3() == HokenDefined.SONOTAZAITAKU ||
                    hoken[i].OYA_ID3() == HokenDefined.KOYO_HOKEN ||
                    (GS202406.SBL_SENTEI_ENABLE_CHUSHA == 1 && HokenDefined.CHUSHAMIN <= hoken[i].OYA_ID3() && hoken[i].OYA_ID3() <= HokenDefined.CHUSHAMAX)))
                {
                    continue;
                }

                int nCode;
                // First case: one of SENTEI_AUTO_COMMENT_LOGICS is present, daitaika is 0,
                // IsIppanmei is false, and HasSenteiSentakuComment finds nothing after the record.
                // The ncode paired with the found logic is inserted as a comment without asking
                // the user.
                if (HasIryoujyouHitsuyouLogic(i, out nCode) && hoken[i].status.daitaika == 0 && !IsIppanmei(i)
                    && (!HasSenteiSentakuComment(i)))
                {
                    // With set16469Only the record only gets logic 16469, and nothing is inserted.
                    if (set16469Only)
                    {
                        ADD_LOGIC_TO_HOKEN_STRUCT(i, 16469);
                        continue;
                    }
                    byte hokenMode = (byte)(GET_NUM_hoken_mode(0));
                    // No insert happens when Hoken7Mode is set and GET_NUM_hoken_mode(0) returns
                    // 0.
                    if (!(HokenDefined.Hoken7Mode && hokenMode == 0))
                    {
                        int loc = i + 1;
                        // id_4 and id_1 are read from the parent before the insert, because i goes
                        // to MI_SBL_INSERT_NOREDO by ref and the array is changed. The inserted
                        // record at loc then gets them as org_id_4 and id_1.
                        byte id_4 = hoken[i].id_4;
                        byte id_1 = hoken[i].id_1;
                        SBLF.MI_SBL_INSERT_NOREDO(PHALGO_STRUCT(), ref i, HokenDefined.INSERT_OPT_NO_SEQ + HokenDefined.INSERT_OPT_NO2E, ref loc, OYA_ID3(i), OYA_NCODE(i), HokenDefined.ID3_COMMENT, nCode, 0);
                        HC07.FI_SET_NUM_HOKEN_STATUS(PHALGO_STRUCT(), 1, loc, (int)((uint)Hoken_Status.HOKEN_IY_STATUSf + (uint)HokenStatusIYS.EI_TEKIYOUJIKO_SAKUJO_FLAG), 1);
                        if (Hoken7Mode)
                        {
                            hoken[loc].status.make_de_tukurareta = 0;
                            hoken[loc].status.query_make = 1;
                            hoken[loc].status.tensuu_ga_keisansareta = 1;
                        }
                        hoken[loc].org_id_4 = id_4;
                        hoken[loc].id_1 = id_1;
                    }
                }
                else if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(i, HokenDefined.ACTION_LC_SENTEIRYOUYOU, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) && hoken[i].status.daitaika == 0 && !IsIppanmei(i))
                {
                    if (set16469Only)
                    {
                        ADD_LOGIC_TO_HOKEN_STRUCT(i, 16469);
                        continue;
                    }
                    if (!HasSenteiSentakuComment(i))
                    {
                        byte hokenMode = (byte)(GET_NUM_hoken_mode(0));
                        // Here the comment is only ever chosen by the user. The dialog appears
                        // when Hoken7Mode is set, GET_NUM_hoken_mode(0) is non-zero and
                        // SBL_SHOW_SENTEI_DIALOG is 1; otherwise the record is left without a
                        // comment.
                        if (HokenDefined.Hoken7Mode && hokenMode != 0 && GS202406.SBL_SHOW_SENTEI_DIALOG == 1)
                        {
                            FormSenteiSentakuComment form = new FormSenteiSentakuComment(GetKUName(SHOCHI_ID3(i), SHOCHI_NCODE(i)), SENTEI_SENTAKU_COMMENT_NCODES, MakeSenteiSentakuCommentNames());
                            form.ShowDialog();
                            // A CommentNcode of 0 from the dialog leaves the record without an
                            // inserted comment.
                            if (form.CommentNcode != 0)
                            {
                                int loc = i + 1;
                                byte id_4 = hoken[i].id_4;
                                byte id_1 = hoken[i].id_1;
                                SBLF.MI_SBL_INSERT_NOREDO(PHALGO_STRUCT(), ref i, HokenDefined.INSERT_OPT_NO_SEQ + HokenDefined.INSERT_OPT_NO2E, ref loc, OYA_ID3(i), OYA_NCODE(i), HokenDefined.ID3_COMMENT, form.CommentNcode, 0);
                                HC07.FI_SET_NUM_HOKEN_STATUS(PHALGO_STRUCT(), 1, loc, (int)((uint)Hoken_Status.HOKEN_IY_STATUSf + (uint)HokenStatusIYS.EI_TEKIYOUJIKO_SAKUJO_FLAG), 1);
                                // Unlike in the automatic insert, these status fields are set
                                // without a separate Hoken7Mode check, since the enclosing test
                                // already requires it.
                                hoken[loc].status.make_de_tukurareta = 0;
                                hoken[loc].status.query_make = 1;
                                hoken[loc].status.tensuu_ga_keisansareta = 1;
                                hoken[loc].org_id_4 = id_4;
                                hoken[loc].id_1 = id_1;
                            }
                        }
                    }
                }
                else if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(i, HokenDefined.ACTION_LC_SENTEIRYOUYOU, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
                {
                    if (Has375Comment(i))
                    {
                        if (set16469Only)
                        {
                            ADD_LOGIC_TO_HOKEN_STRUCT(i, 16469);
                            continue;
                        }
                    }
                }
            }
        }

        public void ProcessSenteiRyoyou_Decide()
        {
            // For eligible parents, switches SEQ3 to SEQ_SENTEIRYOUYOU and rewrites id_14 when
            // IsSenteiRyouyouTaisho holds. Afterwards it tags parent records that carry logic 5954
            // and have ten_ga_kingaku set.
            for (int i = 0; i < SBLF.MI_SBL_GET_RANGE(PHALGO_STRUCT()); i++)
            {
                if (IS_NYUIN(i) || hoken[i].id_hogai == 1)
                {
                    continue;
                }

                if (HokenDefined.NAIHUKUMIN <= hoken[i].OYA_ID3() && hoken[i].OYA_ID3() <= HokenDefined.GAIYOUMAX ||
                    hoken[i].OYA_ID3() == HokenDefined.KOFU_SHOHYO || hoken[i].OYA_ID3() == HokenDefined.SONOTAZAITAKU ||
                    hoken[i].OYA_ID3() == HokenDefined.KOYO_HOKEN ||
                    (GS202406.SBL_SENTEI_ENABLE_CHUSHA == 1 && HokenDefined.CHUSHAMIN <= hoken[i].OYA_ID3() && hoken[i].OYA_ID3() <= HokenDefined.CHUSHAMAX))
                {
                    // With ACTION_LC_TOUYAKUJIHI present only SEQ3 changes, and not at all in
                    // Hoken7Mode or when IsSenteiRyouyouTaisho is false. Both continue statements
                    // also skip the logic-5954 check at the bottom of the loop.
                    if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(i, HokenDefined.ACTION_LC_TOUYAKUJIHI, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
                    {
                        if (Hoken7Mode || !IsSenteiRyouyouTaisho(i))
                        {
                            continue;
                        }

                        SET_HOKEN_SEQ3(i, HokenDefined.SEQ_SENTEIRYOUYOU);
                        continue;
                    }
                    else
                    {
                        if (IsSenteiRyouyouTaisho(i))
                        {
                            // Without ACTION_LC_TOUYAKUJIHI, the SEQ_SENTEIRYOUYOU value from
                            // GETTEN_LOC becomes the amount: id_14 = value * id_11 / 10, rounded
                            // by CovDouble3. For example, 1200 with id_11 2 gives 240. A zero
                            // value leaves the record untouched.
                            double kingaku = CovDouble3(GETTEN_LOC(i, HokenDefined.SEQ_SENTEIRYOUYOU, 0.0f));
                            if (kingaku != 0)
                            {
                                hoken[i].id_14 = (float)CovDouble3(kingaku * hoken[i].id_11 / 10.0);
                                SET_HOKEN_SEQ3(i, HokenDefined.SEQ_SENTEIRYOUYOU);
                                ADD_LOGIC_TO_HOKEN_STRUCT(i, HokenDefined.ACTION_SENTEIRYOUYOU_END);
                            }
                        }
                    }
                }
                // Runs independently of the branch above: a record that is its own parent, has
                // ten_ga_kingaku 1 and carries logic 5954 gets ACTION_SENTEIRYOUYOU_END and
                // ACTION_CHECK_MESSAGE_GAIRAI_TAISHOJOUHOU.
                if (hoken[i].OYA_REC() == i && hoken[i].status.ten_ga_kingaku == 1 && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(i, 5954, 6, 0, 0, 0, 0, R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
                {
                    ADD_LOGIC_TO_HOKEN_STRUCT(i, HokenDefined.ACTION_SENTEIRYOUYOU_END);
                    // 外来
                    ADD_LOGIC_TO_HOKEN_STRUCT(i, HokenDefined.ACTION_CHECK_MESSAGE_GAIRAI_TAISHOJOUHOU);
                }
            }
        }

        private int GetKusuriProp(int rec, int id)
        {
            // Passes the current handle to HC07.GetKusuriProp. Exceptions are left to callers, and
            // IsIppanmei, GET_KU_MAKER and the ID3NCODESEQ variant catch them.
            return HC07.GetKusuriProp(PHALGO_STRUCT(), rec, id);
        }

        private int GetKusuriPropId3NcodeSeq(int id3, int ncode, int seq, int id)
        {
            return HC07.GetKusuriPropId3NcodeSeq(PHALGO_STRUCT(), id3, ncode, seq, id);
        }

        public bool IsIppanmei(int rec)
        {
            try
            {
                // Property 1 equal to 30 makes IsIppanmei true. Only when the property lookup
                // throws does seq == 51 decide instead.
                int prop = GetKusuriProp(rec, 1);
                if (prop == 30)
                    return true;
            }
            catch
            {
                byte seq = hoken[rec].seq;
                if (seq == 51) // 一般名
                    return true;
            }

            return false;
        }

        public int GET_KU_MAKER(int rec)
        {
            try
            {
                // Returns property 1 as it is, or 0 when the lookup throws. IsIppanmei compares
                // this same property with 30.
                int prop = GetKusuriProp(rec, 1);
                return prop;
            }
            catch
            {
            }

            return 0;
        }

        public int GET_KU_MAKER_ID3NCODESEQ(int id3, int ncode, int seq)
        {

            try
            {
                // Same as GET_KU_MAKER but keyed by id3, ncode and seq instead of a record index.
                // It is used for the replacement medicine found by FindDKMYKusuri.
                int prop = GetKusuriPropId3NcodeSeq(id3, ncode, seq, 1);
                return prop;
            }
            catch
            {
            }

            return 0;
        }

        /// <summary>
        /// Single pass over the records. For each eligible parent it tags logic 16469 and inserts
        /// comments as ProcessSenteiRyoyou_AddComment does. Unless the 375-comment case continues
        /// early, it then applies the SEQ3 and id_14 changes of ProcessSenteiRyoyou_Decide to the
        /// same index.
        /// </summary>
        public void ProcessSenteiRyoyou()
        {
            for (int i = 0; i < SBLF.MI_SBL_GET_RANGE(PHALGO_STRUCT()); i++)
            {
                if (IS_NYUIN(i) || hoken[i].id_hogai == 1)
                {
                    continue;
                }

                if (HokenDefined.NAIHUKUMIN <= hoken[i].OYA_ID3() && hoken[i].OYA_ID3() <= HokenDefined.GAIYOUMAX ||
                    hoken[i].OYA_ID3() == HokenDefined.KOFU_SHOHYO || hoken[i].OYA_ID3() == HokenDefined.SONOTAZAITAKU ||
                    hoken[i].OYA_ID3() == HokenDefined.KOYO_HOKEN ||
                    (GS202406.SBL_SENTEI_ENABLE_CHUSHA == 1 && HokenDefined.CHUSHAMIN <= hoken[i].OYA_ID3() && hoken[i].OYA_ID3() <= HokenDefined.CHUSHAMAX))
                {
                    int nCode;
                    // Unlike ProcessSenteiRyoyou_AddComment, neither of the first two cases tests
                    // IsIppanmei. Logic 16469 is added before any insert rather than in place of
                    // it.
                    if (HasIryoujyouHitsuyouLogic(i, out nCode) && hoken[i].status.daitaika == 0 && !HasSenteiSentakuComment(i))
                    {
                        ADD_LOGIC_TO_HOKEN_STRUCT(i, 16469);
                        byte hokenMode = (byte)(GET_NUM_hoken_mode(0));
                        if (!(HokenDefined.Hoken7Mode && hokenMode == 0))
                        {
                            int loc = i + 1;
                            byte id_4 = hoken[i].id_4;
                            byte id_1 = hoken[i].id_1;
                            SBLF.MI_SBL_INSERT_NOREDO(PHALGO_STRUCT(), ref i, HokenDefined.INSERT_OPT_NO_SEQ + HokenDefined.INSERT_OPT_NO2E, ref loc, OYA_ID3(i), OYA_NCODE(i), HokenDefined.ID3_COMMENT, nCode, 0);
                            HC07.FI_SET_NUM_HOKEN_STATUS(PHALGO_STRUCT(), 1, loc, (int)((uint)Hoken_Status.HOKEN_IY_STATUSf + (uint)HokenStatusIYS.EI_TEKIYOUJIKO_SAKUJO_FLAG), 1);
                            if (Hoken7Mode)
                            {
                                hoken[loc].status.make_de_tukurareta = 0;
                                hoken[loc].status.query_make = 1;
                                hoken[loc].status.tensuu_ga_keisansareta = 1;
                            }
                            hoken[loc].org_id_4 = id_4;
                            hoken[loc].id_1 = id_1;
                        }
                    }
                    else if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(i, HokenDefined.ACTION_LC_SENTEIRYOUYOU, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) && hoken[i].status.daitaika == 0)
                    {
                        ADD_LOGIC_TO_HOKEN_STRUCT(i, 16469);  // 温存

                        if (!HasSenteiSentakuComment(i))
                        {
                            byte hokenMode = (byte)(GET_NUM_hoken_mode(0));
                            if (HokenDefined.Hoken7Mode && hokenMode != 0 && GS202406.SBL_SHOW_SENTEI_DIALOG == 1)
                            {
                                FormSenteiSentakuComment form = new FormSenteiSentakuComment(GetKUName(SHOCHI_ID3(i), SHOCHI_NCODE(i)), SENTEI_SENTAKU_COMMENT_NCODES, MakeSenteiSentakuCommentNames());
                                form.ShowDialog();
                                if (form.CommentNcode != 0)
                                {
                                    int loc = i + 1;
                                    byte id_4 = hoken[i].id_4;
                                    byte id_1 = hoken[i].id_1;
                                    SBLF.MI_SBL_INSERT_NOREDO(PHALGO_STRUCT(), ref i, HokenDefined.INSERT_OPT_NO_SEQ + HokenDefined.INSERT_OPT_NO2E, ref loc, OYA_ID3(i), OYA_NCODE(i), HokenDefined.ID3_COMMENT, form.CommentNcode, 0);
                                    HC07.FI_SET_NUM_HOKEN_STATUS(PHALGO_STRUCT(), 1, loc, (int)((uint)Hoken_Status.HOKEN_IY_STATUSf + (uint)HokenStatusIYS.EI_TEKIYOUJIKO_SAKUJO_FLAG), 1);
                                    hoken[loc].status.make_de_tukurareta = 0;
                                    hoken[loc].status.query_make = 1;
                                    hoken[loc].status.tensuu_ga_keisansareta = 1;
                                    hoken[loc].org_id_4 = id_4;
                                    hoken[loc].id_1 = id_1;
                                }
                            }
                        }
                    }
                    else if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(i, HokenDefined.ACTION_LC_SENTEIRYOUYOU, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
                    {
                        if (Has375Comment(i))
                        {
                            ADD_LOGIC_TO_HOKEN_STRUCT(i, 16469);  // 温存
                            continue;
                        }
                    }
                    // Reached for every eligible record except the one that continued above. i was
                    // passed by ref to the insert, so these checks use i as the insert left it.
                    if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(i, HokenDefined.ACTION_LC_TOUYAKUJIHI, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
                    {
                        if (Hoken7Mode || !IsSenteiRyouyouTaisho(i))
                        {
                            continue;
                        }

                        SET_HOKEN_SEQ3(i, HokenDefined.SEQ_SENTEIRYOUYOU);
                        continue;
                    }
                    else
                    {
                        if (IsSenteiRyouyouTaisho(i))
                        {
                            double kingaku = CovDouble3(GETTEN_LOC(i, HokenDefined.SEQ_SENTEIRYOUYOU, 0.0f));
                            if (kingaku != 0)
                            {
                                hoken[i].id_14 = (float)CovDouble3(kingaku * hoken[i].id_11 / 10.0);
                                SET_HOKEN_SEQ3(i, HokenDefined.SEQ_SENTEIRYOUYOU);
                                //外来
                                ADD_LOGIC_TO_HOKEN_STRUCT(i, HokenDefined.ACTION_SENTEIRYOUYOU_END);
                            }
                        }
                    }
                }
                if (hoken[i].OYA_REC() == i && hoken[i].status.ten_ga_kingaku == 1 && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(i, 5954, 6, 0, 0, 0, 0, R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
                {
                    ADD_LOGIC_TO_HOKEN_STRUCT(i, HokenDefined.ACTION_SENTEIRYOUYOU_END);
                    // 外来
                    ADD_LOGIC_TO_HOKEN_STRUCT(i, HokenDefined.ACTION_CHECK_MESSAGE_GAIRAI_TAISHOJOUHOU);
                }
            }
        }

        public void COUNT_SUM_LC_YAKUZAI2(int iHani, uint[] iLogic, uint[] iReigaiLogic, int iFlag, out int iCount, out float fSum, int bSanzaiKongou, uint[] iTanni, uint[] iReigaiLogic2, uint[] iReigaiLogic3, out int iCount2, double fKijyunten, uint[] iPokaId3, uint[] iPokaNode)
        {
            // Supplies the current handle, REC() and RET_HO_FLAG(), and narrows bSanzaiKongou to
            // byte and fKijyunten to float for the MI_ call.
            HC01.MI_COUNT_SUM_LC_YAKUZAI2(PHALGO_STRUCT(), REC(), RET_HO_FLAG(), iHani, iLogic, iReigaiLogic, iFlag, out iCount, out fSum, (byte)bSanzaiKongou, iTanni, iReigaiLogic2, iReigaiLogic3, out iCount2, (float)fKijyunten, iPokaId3, iPokaNode);
        }

        public int cm_NiruiKansenshouKanjaRyouyou_Kasan_new(int rec, uint logic, bool ho_flag)
        {
            // Returns 0 in every case. The only effect is SANTEI_LOC on each record found carrying
            // ACTION_LC_NIRUI_KANSEN_START, using that record's MASTER_TEN.
            if (!ho_flag)
                return 0;

            int loc = 0;        /* 位置 */
            uint baselogic = HokenDefined.ACTION_LC_NIRUI_KANSEN_START;

            Array loc_array = new int[5];
            int count = SBL_SEARCH_BY_LC(rec, baselogic, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref loc_array);
            for (int j = 0; j < count; j++)
            {
                loc = (int)loc_array.GetValue(j);
                SANTEI_LOC((int)baselogic, loc, MASTER_TEN(loc), 1);
            }

            return 0;
        }

        private bool ExistKensaMarumeComment(int rec, uint[] LOGIC)
        {
            int i, j;
            // True when any record found for LOGIC over SearchPeriod.FROM_5_BEFORE passes
            // KENSA_MARUME2.
            Array kasan_loc = new int[50];
            int kasan_count = SBL_SEARCH_BY_LC_ARRAY(rec, LOGIC, (int)SearchPeriod.FROM_5_BEFORE, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref kasan_loc);
            for (j = 0; j < kasan_count; j++)
            {
                i = (int)kasan_loc.GetValue(j);
                if (KENSA_MARUME2(i))
                {
                    return true;
                }
            }

            return false;
        }

        public int MAKE_TOTAL_MARUME(int HANI, uint[] LOGIC, int ID9, int ID6, int COUNT, double TEN)
        {
            int iPHALGO_STRUCT = PHALGO_STRUCT();
            int iREC = REC();
            int iMyReHoFlag = RET_HO_FLAG();
            CHokenPtr hoken = new CHokenPtr();
            // When no such record exists, the plain MAKE_TOTAL over HANI is returned and nothing
            // below runs.
            if (!ExistKensaMarumeComment(iREC, LOGIC))
            {
                return MAKE_TOTAL(HANI, LOGIC, ID9, ID6, COUNT, TEN);
            }

            // When KENSA_MARUME is on, any CM_KASAN record with LOGIC[0] for which IS_SAME_SHOHOU
            // with REC() is false aborts with -1 before a total is made. LOGIC must therefore hold
            // at least one element.
            if (HokenDefined.KENSA_MARUME && !KENSA_MARUME2(rec))
            {
                Array kasan_loc = new int[50];
                int kasan_cnt = SBL_SEARCH_BY_CODE_AND_LC(iREC, HokenDefined.CM_KASAN, -1, -1, LOGIC[0], 5, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref kasan_loc);
                for (int i = 0; i < kasan_cnt; i++)
                {
                    int kasan_rec = (int)kasan_loc.GetValue(i);
                    if (!IS_SAME_SHOHOU(iREC, kasan_rec))
                        return -1;
                }
            }

            // Past this point the total is always limited to R_1SHOHOU, whatever HANI was passed.
            int retho = MAKE_TOTAL(HokenDefined.R_1SHOHOU, LOGIC, ID9, ID6, COUNT, TEN);

            // If the current record itself passes KENSA_MARUME2, the total is returned without
            // touching other records.
            if (KENSA_MARUME2(iREC))
            {
                return retho;
            }

            Array loc_array = new int[50];
            int count = SBL_SEARCH_BY_LC_ARRAY(iREC, LOGIC, (int)SearchPeriod.FROM_5_BEFORE, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref loc_array);
            // Each matching record outside the current IS_SAME_SHOHOU group that fails
            // KENSA_MARUME2 is marked for every LOGIC entry it carries. It gets an HO_HYOUKA
            // result and total_no_taishou 1, and LOGIC is read only up to its first 0.
            for (int j = 0; j < count; j++)
            {
                int i = (int)loc_array.GetValue(j);
                if (!IS_SAME_SHOHOU(iREC, i))
                    if (KENSA_MARUME2(i) == false)
                    {
                        for (int k = 0; k < LOGIC.GetLength(0); k++)
                        {
                            uint logic = (uint)LOGIC.GetValue(k);
                            if (logic == 0)
                                break;
                            if (SBL_SEARCH_1_BY_LC(i, logic, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0) != -1)
                            {
                                /*不算定理由にセットするだけで算定状態は変更しない。*/
                                HC07.MI_SETRONRIKEKKA(iPHALGO_STRUCT, iREC, iMyReHoFlag, i, (int)logic, HokenDefined.HO_HYOUKA);
                                hoken[i].status.total_no_taishou = 1;
                            }
                        }
                    }
            }

            return retho;
        }

        public void AddIppanmeiInfo202404(IppanmeiInfo202404 info)
        {
            // Linear search by cvisit. An existing entry is overwritten by info, so each cvisit
            // appears once however often its visit is counted again.
            for (int i = 0; i < ippanmeiInfo202404.Count; i++)
            {
                if (ippanmeiInfo202404[i].cvisit == info.cvisit)
                {
                    ippanmeiInfo202404[i] = info;
                    return;
                }
            }

            ippanmeiInfo202404.Add(info);
        }

        public IppanmeiInfo202404 GetIppanmeiInfo202404(int rec)
        {
            CHokenPtr hoken = new CHokenPtr();
            for (int i = 0; i < ippanmeiInfo202404.Count; i++)
            {
                // Matches cvisit against the record's comeh_no. It returns null when that visit
                // has no entry yet, so callers must handle null.
                if (ippanmeiInfo202404[i].cvisit == hoken[rec].comeh_no)
                {
                    return ippanmeiInfo202404[i];
                }
            }

            return null;
        }

        protected int SBL_COUNT_YAKUZAI_DKMY_KOUHATSU(int rec, uint oya_logic, uint[] logic, int period_unit, int start, int start_edge, int end, int end_edge, int option, out int ctIppanmei)
        {
            short kcode_group_iyotsu;
            short dkmyId3 = 0, dkmySeq = 0;
            int dkmyNcode = 0;
            CHokenPtr hoken = new CHokenPtr();
            int count_kouhatsu = 0;
            Array loc = new int[20];
            ctIppanmei = 0;
            bool onlyGenRec = false;
            // Removes COUNT_YAKUZAI_DKMY_OPTION_ONLYGENREC, R_SAME_DOCTOR and R_SAME_SHINRYOUKA
            // from option before it reaches SBL_SEARCH_BY_LC_ARRAY. These three are applied per
            // record in the loop instead.
            if ((option & COUNT_YAKUZAI_DKMY_OPTION_ONLYGENREC) != 0)
            {
                onlyGenRec = true;
                option &= ~COUNT_YAKUZAI_DKMY_OPTION_ONLYGENREC;
            }

            uint doctor = hoken[rec].doctor;
            byte shinryouka = hoken[rec].shinryouka;

            bool sameDoc = false;
            if ((option & HokenDefined.R_SAME_DOCTOR) != 0)
            {
                sameDoc = true;
                option &= ~HokenDefined.R_SAME_DOCTOR;
            }

            bool sameShin = false;
            if ((option & HokenDefined.R_SAME_SHINRYOUKA) != 0)
            {
                sameShin = true;
                option &= ~HokenDefined.R_SAME_SHINRYOUKA;
            }

            // Stored as zoroYukouRec. Its DKMY_HAIWAKUCHIN_T8_ALLPRODUCT bit chooses which
            // counting rule applies below.
            short genreZoroYukou = GetKuZoro(0, 0, 0);

            // One info object per call, keyed by rec's comeh_no. It is upserted into the shared
            // list as items are added, so the list keeps pointing at this same object.
            var curInfo = new IppanmeiInfo202404(HC01.MI_GET_KEISAN_DATE(PHALGO_STRUCT(), REC()));
            curInfo.cvisit = hoken[rec].comeh_no;
            curInfo.zoroYukouRec = genreZoroYukou;

            int keisanDate = HC01.MI_GET_KEISAN_DATE(PHALGO_STRUCT(), REC());
            int ctKouhatsu = SBL_SEARCH_BY_LC_ARRAY(rec, logic, period_unit, start, start_edge, end, end_edge, option, 0, 0, 0, 0, ref loc);
            List<uint> ZoroCtGLCSameSanso = new List<uint>();
            for (int i = 0; i < ctKouhatsu; i++)
            {
                int j = (int)loc.GetValue(i);
                // 処方か投与の診療行為がないレセは除く（注射と材料のみとか）
                if (SBL_SEARCH_1_BY_LC(j, oya_logic, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0) != -1)
                {
                    var item = new IppanmeiItem202404();

                    // With both filters set, a record is skipped only when both its doctor and its
                    // shinryouka differ from rec's. With one filter set, only that field is
                    // compared.
                    if (sameDoc)
                    {
                        if (sameShin)
                        {
                            if (hoken[j].doctor != doctor && hoken[j].shinryouka != shinryouka)
                            {
                                continue;
                            }
                        }
                        else
                        {
                            if (hoken[j].doctor != doctor)
                            {
                                continue;
                            }
                        }
                    }
                    else
                    {
                        if (sameShin && (hoken[j].shinryouka != shinryouka))
                        {
                            continue;
                        }
                    }

                    // Records with a seq other than DKMY_DEFAULT_SEQ are listed with isIppanmei
                    // false and never counted. With onlyGenRec this holds even when daitaika is
                    // set.
                    if (onlyGenRec && hoken[j].seq != DKMY_DEFAULT_SEQ)
                    {
                        if (keisanDate >= HokenDefined.H2804_START_DATE)
                        {
                            kcode_group_iyotsu = GetKuZoro(hoken[j].SHOCHI_ID3(), hoken[j].SHOCHI_NCODE(), hoken[j].SHOCHI_SEQ());
                            item.isIppanmei = false;
                            item.zoro = kcode_group_iyotsu;
                            item.kuName = HC07.GetKU_NAME(PHALGO_STRUCT(), j);
                            item.YJCode = HC07.GetKuKcode(hoken[j].SHOCHI_ID3(), hoken[j].SHOCHI_NCODE(), (int)hoken[j].SHOCHI_SEQ()).Trim();
                            item.ku_maker = GET_KU_MAKER(j);
                            if (item.YJCode.Length > 12) { item.YJCode = item.YJCode.Substring(0, 12); }  // idx:11まで
                            curInfo.list.Add(item);
                            // AddIppanmeiInfo202404 runs for each item here. Because it replaces
                            // by cvisit, curInfo stays the single entry for this visit.
                            AddIppanmeiInfo202404(curInfo);
                        }
                    }
                    else if (hoken[j].status.daitaika == 0 && hoken[j].seq != DKMY_DEFAULT_SEQ)
                    {
                        if (keisanDate >= HokenDefined.H2804_START_DATE)
                        {
                            kcode_group_iyotsu = GetKuZoro(hoken[j].SHOCHI_ID3(), hoken[j].SHOCHI_NCODE(), hoken[j].SHOCHI_SEQ());
                            item.isIppanmei = false;
                            item.zoro = kcode_group_iyotsu;
                            item.kuName = HC07.GetKU_NAME(PHALGO_STRUCT(), j);
                            item.YJCode = HC07.GetKuKcode(hoken[j].SHOCHI_ID3(), hoken[j].SHOCHI_NCODE(), (int)hoken[j].SHOCHI_SEQ()).Trim();
                            if (item.YJCode.Length > 12) { item.YJCode = item.YJCode.Substring(0, 12); } // idx:11まで
                            item.ku_maker = GET_KU_MAKER(j);
                            curInfo.list.Add(item);
                            AddIppanmeiInfo202404(curInfo);
                        }
                    }
                    else
                    {
                        // Remaining records: seq is DKMY_DEFAULT_SEQ, or daitaika is set without
                        // onlyGenRec. Only these can raise count_kouhatsu or the distinct count.
                        item.loc = j;
                        // With CalcExpiredIppanmei 1 and the default seq, the record's own codes
                        // are used. Otherwise FindDKMYKusuri supplies replacement codes, and if it
                        // finds none the record is listed with isIppanmei false and not counted.
                        if (GS.CalcExpiredIppanmei == 1 && hoken[j].seq == DKMY_DEFAULT_SEQ)
                        {
                            kcode_group_iyotsu = GetKuZoro(hoken[j].SHOCHI_ID3(), hoken[j].SHOCHI_NCODE(), hoken[j].SHOCHI_SEQ());
                            // Counted when the ALLPRODUCT bit of genreZoroYukou is clear and the
                            // zoro equals DKMY_HAIWAKUCHIN_T8_NOMANUFACTURER. It is also counted
                            // when that bit is set and CheckZoro accepts the zoro.
                            if (((genreZoroYukou & HokenDefined.DKMY_HAIWAKUCHIN_T8_ALLPRODUCT) == 0 && kcode_group_iyotsu == HokenDefined.DKMY_HAIWAKUCHIN_T8_NOMANUFACTURER) ||
                                ((genreZoroYukou & HokenDefined.DKMY_HAIWAKUCHIN_T8_ALLPRODUCT) != 0 && CheckZoro(kcode_group_iyotsu)))
                            {
                                ++count_kouhatsu;
                            }

                            // The distinct key is id3 shifted left by 16 plus ncode; for example,
                            // id3 2 and ncode 100 give 131172. Only keys whose zoro passes
                            // CheckZoro are kept, so the same medicine seen twice adds one to
                            // ctIppanmei.
                            uint hasuList = (uint)(hoken[j].SHOCHI_ID3() << 16) + (uint)hoken[j].SHOCHI_NCODE();
                            if (CheckZoro(kcode_group_iyotsu) && !ZoroCtGLCSameSanso.Contains(hasuList))
                            {
                                ZoroCtGLCSameSanso.Add(hasuList);
                            }

                            item.isIppanmei = true;
                            item.zoro = kcode_group_iyotsu;
                            item.kuName = HC07.GetKU_NAME(PHALGO_STRUCT(), j);
                            item.YJCode = HC07.GetKuKcode(hoken[j].SHOCHI_ID3(), hoken[j].SHOCHI_NCODE(), (int)hoken[j].SHOCHI_SEQ()).Trim();
                            if (item.YJCode.Length > 12) { item.YJCode = item.YJCode.Substring(0, 12); }  // idx:11まで
                            item.ku_maker = GET_KU_MAKER(j);
                        }
                        else if (HC07.FindDKMYKusuri(hoken[j].SHOCHI_ID3(), hoken[j].SHOCHI_NCODE(), ref dkmyId3, ref dkmyNcode, ref dkmySeq) == 1)
                        {
                            kcode_group_iyotsu = GetKuZoro(dkmyId3, dkmyNcode, dkmySeq);
                            if (((genreZoroYukou & HokenDefined.DKMY_HAIWAKUCHIN_T8_ALLPRODUCT) == 0 && kcode_group_iyotsu == HokenDefined.DKMY_HAIWAKUCHIN_T8_NOMANUFACTURER) ||
                                ((genreZoroYukou & HokenDefined.DKMY_HAIWAKUCHIN_T8_ALLPRODUCT) != 0 && CheckZoro(kcode_group_iyotsu)))
                            {
                                ++count_kouhatsu;
                            }

                            uint hasuList = (uint)((dkmyId3 << 16) + dkmyNcode);
                            if (CheckZoro(kcode_group_iyotsu) && !ZoroCtGLCSameSanso.Contains(hasuList))
                            {
                                ZoroCtGLCSameSanso.Add(hasuList);
                            }

                            item.isIppanmei = true;
                            item.zoro = kcode_group_iyotsu;
                            item.kuName = HC07.GetKUName2(dkmyId3, dkmyNcode, (int)dkmySeq);
                            item.YJCode = HC07.GetKuKcode(dkmyId3, dkmyNcode, (int)dkmySeq).Trim();
                            item.ku_maker = GET_KU_MAKER_ID3NCODESEQ(dkmyId3, dkmyNcode, dkmySeq);
                        }
                        else
                        {
                            kcode_group_iyotsu = GetKuZoro(hoken[j].SHOCHI_ID3(), hoken[j].SHOCHI_NCODE(), hoken[j].SHOCHI_SEQ());
                            item.isIppanmei = false;
                            item.zoro = kcode_group_iyotsu;
                            item.kuName = HC07.GetKU_NAME(PHALGO_STRUCT(), j);
                            item.YJCode = HC07.GetKuKcode(hoken[j].SHOCHI_ID3(), hoken[j].SHOCHI_NCODE(), (int)hoken[j].SHOCHI_SEQ()).Trim();
                            if (item.YJCode.Length > 12) { item.YJCode = item.YJCode.Substring(0, 12); }  // idx:11まで
                            item.ku_maker = GET_KU_MAKER(j);
                        }

                        // Items from this branch join curInfo only when the calculation date is on
                        // or after H2804_START_DATE; the upsert below stores them.
                        if (keisanDate >= HokenDefined.H2804_START_DATE)
                        {
                            curInfo.list.Add(item);
                        }
                    }
                }
            }

            //情報提供
            if (keisanDate >= HokenDefined.H2804_START_DATE)
            {
                AddIppanmeiInfo202404(curInfo);
            }

            // count_kouhatsu counts every qualifying record, repeats included, while ctIppanmei
            // counts distinct keys.
            ctIppanmei = ZoroCtGLCSameSanso.Count;
            return count_kouhatsu;
        }

        /// <summary>
        /// Same flow as SBL_COUNT_YAKUZAI_DKMY_KOUHATSU, except that the distinct key is the
        /// YJ7_GROUPSTR string built from the YJ code and parent ncode instead of id3 and ncode.
        /// This version does not set item.loc.
        /// </summary>
        protected int SBL_COUNT_YAKUZAI_DKMY_KOUHATSU_YJ7(int rec, uint oya_logic, uint[] logic, int period_unit, int start, int start_edge, int end, int end_edge, int option, out int ctIppanmei)
        {
            short kcode_group_iyotsu;
            short dkmyId3 = 0, dkmySeq = 0;
            int dkmyNcode = 0;
            CHokenPtr hoken = new CHokenPtr();
            int count_kouhatsu = 0;
            Array loc = new int[20];
            ctIppanmei = 0;
            bool onlyGenRec = false;
            if ((option & COUNT_YAKUZAI_DKMY_OPTION_ONLYGENREC) != 0)
            {
                onlyGenRec = true;
                option &= ~COUNT_YAKUZAI_DKMY_OPTION_ONLYGENREC;
            }

            uint doctor = hoken[rec].doctor;
            byte shinryouka = hoken[rec].shinryouka;

            bool sameDoc = false;
            if ((option & HokenDefined.R_SAME_DOCTOR) != 0)
            {
                sameDoc = true;
                option &= ~HokenDefined.R_SAME_DOCTOR;
            }

            bool sameShin = false;
            if ((option & HokenDefined.R_SAME_SHINRYOUKA) != 0)
            {
                sameShin = true;
                option &= ~HokenDefined.R_SAME_SHINRYOUKA;
            }

            short genreZoroYukou = GetKuZoro(0, 0, 0);

            var curInfo = new IppanmeiInfo202404(HC01.MI_GET_KEISAN_DATE(PHALGO_STRUCT(), REC()));
            curInfo.cvisit = hoken[rec].comeh_no;
            curInfo.zoroYukouRec = genreZoroYukou;

            int keisanDate = HC01.MI_GET_KEISAN_DATE(PHALGO_STRUCT(), REC());
            int ctKouhatsu = SBL_SEARCH_BY_LC_ARRAY(rec, logic, period_unit, start, start_edge, end, end_edge, option, 0, 0, 0, 0, ref loc);
            List<string> ZoroCtGLCSameSanso = new List<string>();
            for (int i = 0; i < ctKouhatsu; i++)
            {
                int j = (int)loc.GetValue(i);
                // 処方か投与の診療行為がないレセは除く（注射と材料のみとか）
                if (SBL_SEARCH_1_BY_LC(j, oya_logic, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0) != -1)
                {
                    var item = new IppanmeiItem202404();

                    if (sameDoc)
                    {
                        if (sameShin)
                        {
                            if (hoken[j].doctor != doctor && hoken[j].shinryouka != shinryouka)
                            {
                                continue;
                            }
                        }
                        else
                        {
                            if (hoken[j].doctor != doctor)
                            {
                                continue;
                            }
                        }
                    }
                    else
                    {
                        if (sameShin && (hoken[j].shinryouka != shinryouka))
                        {
                            continue;
                        }
                    }

                    if (onlyGenRec && hoken[j].seq != DKMY_DEFAULT_SEQ)
                    {
                        if (keisanDate >= HokenDefined.H2804_START_DATE)
                        {
                            kcode_group_iyotsu = GetKuZoro(hoken[j].SHOCHI_ID3(), hoken[j].SHOCHI_NCODE(), hoken[j].SHOCHI_SEQ());
                            item.isIppanmei = false;
                            item.zoro = kcode_group_iyotsu;
                            item.kuName = HC07.GetKU_NAME(PHALGO_STRUCT(), j);
                            item.YJCode = HC07.GetKuKcode(hoken[j].SHOCHI_ID3(), hoken[j].SHOCHI_NCODE(), (int)hoken[j].SHOCHI_SEQ()).Trim();
                            if (item.YJCode.Length > 12) { item.YJCode = item.YJCode.Substring(0, 12); }  // idx:11まで
                            item.ku_maker = GET_KU_MAKER(j);
                            curInfo.list.Add(item);
                            AddIppanmeiInfo202404(curInfo);
                        }
                    }
                    else if (hoken[j].status.daitaika == 0 && hoken[j].seq != DKMY_DEFAULT_SEQ)
                    {
                        if (keisanDate >= HokenDefined.H2804_START_DATE)
                        {
                            kcode_group_iyotsu = GetKuZoro(hoken[j].SHOCHI_ID3(), hoken[j].SHOCHI_NCODE(), hoken[j].SHOCHI_SEQ());
                            item.isIppanmei = false;
                            item.zoro = kcode_group_iyotsu;
                            item.kuName = HC07.GetKU_NAME(PHALGO_STRUCT(), j);
                            item.YJCode = HC07.GetKuKcode(hoken[j].SHOCHI_ID3(), hoken[j].SHOCHI_NCODE(), (int)hoken[j].SHOCHI_SEQ()).Trim();
                            if (item.YJCode.Length > 12) { item.YJCode = item.YJCode.Substring(0, 12); } // idx:11まで
                            item.ku_maker = GET_KU_MAKER(j);
                            curInfo.list.Add(item);
                            AddIppanmeiInfo202404(curInfo);
                        }
                    }
                    else
                    {
                        if (GS.CalcExpiredIppanmei == 1 && hoken[j].seq == DKMY_DEFAULT_SEQ)
                        {
                            kcode_group_iyotsu = GetKuZoro(hoken[j].SHOCHI_ID3(), hoken[j].SHOCHI_NCODE(), hoken[j].SHOCHI_SEQ());
                            if (((genreZoroYukou & HokenDefined.DKMY_HAIWAKUCHIN_T8_ALLPRODUCT) == 0 && kcode_group_iyotsu == HokenDefined.DKMY_HAIWAKUCHIN_T8_NOMANUFACTURER) ||
                                ((genreZoroYukou & HokenDefined.DKMY_HAIWAKUCHIN_T8_ALLPRODUCT) != 0 && CheckZoro(kcode_group_iyotsu)))
                            {
                                ++count_kouhatsu;
                            }

                            // The YJ code is read once and used for both the key and the item. The
                            // key is built from the code before the 12-character cut.
                            string YJCode = HC07.GetKuKcode(hoken[j].SHOCHI_ID3(), hoken[j].SHOCHI_NCODE(), (int)hoken[j].SHOCHI_SEQ()).Trim();
                            if (CheckZoro(kcode_group_iyotsu))
                            {
                                // Records that share their first seven YJ characters and have
                                // equal folded parent ncodes add one to ctIppanmei.
                                string hasuList = YJ7_GROUPSTR(YJCode, j);
                                if (!ZoroCtGLCSameSanso.Contains(hasuList))
                                {
                                    ZoroCtGLCSameSanso.Add(hasuList);
                                }
                            }

                            item.isIppanmei = true;
                            item.zoro = kcode_group_iyotsu;
                            item.kuName = HC07.GetKU_NAME(PHALGO_STRUCT(), j);
                            item.YJCode = YJCode;
                            if (item.YJCode.Length > 12) { item.YJCode = item.YJCode.Substring(0, 12); }  // idx:11まで
                            item.ku_maker = GET_KU_MAKER(j);
                        }
                        else if (HC07.FindDKMYKusuri(hoken[j].SHOCHI_ID3(), hoken[j].SHOCHI_NCODE(), ref dkmyId3, ref dkmyNcode, ref dkmySeq) == 1)
                        {
                            kcode_group_iyotsu = GetKuZoro(dkmyId3, dkmyNcode, dkmySeq);
                            if (((genreZoroYukou & HokenDefined.DKMY_HAIWAKUCHIN_T8_ALLPRODUCT) == 0 && kcode_group_iyotsu == HokenDefined.DKMY_HAIWAKUCHIN_T8_NOMANUFACTURER) ||
                                ((genreZoroYukou & HokenDefined.DKMY_HAIWAKUCHIN_T8_ALLPRODUCT) != 0 && CheckZoro(kcode_group_iyotsu)))
                            {
                                ++count_kouhatsu;
                            }

                            string YJCode = HC07.GetKuKcode(dkmyId3, dkmyNcode, (int)dkmySeq).Trim();
                            if (CheckZoro(kcode_group_iyotsu))
                            {
                                string hasuList = YJ7_GROUPSTR(YJCode, j);
                                if (!ZoroCtGLCSameSanso.Contains(hasuList))
                                {
                                    ZoroCtGLCSameSanso.Add(hasuList);
                                }
                            }

                            item.isIppanmei = true;
                            item.zoro = kcode_group_iyotsu;
                            item.kuName = HC07.GetKUName2(dkmyId3, dkmyNcode, (int)dkmySeq);
                            item.YJCode = YJCode;
                            item.ku_maker = GET_KU_MAKER_ID3NCODESEQ(dkmyId3, dkmyNcode, dkmySeq);
                        }
                        else
                        {
                            kcode_group_iyotsu = GetKuZoro(hoken[j].SHOCHI_ID3(), hoken[j].SHOCHI_NCODE(), hoken[j].SHOCHI_SEQ());
                            item.isIppanmei = false;
                            item.zoro = kcode_group_iyotsu;
                            item.kuName = HC07.GetKU_NAME(PHALGO_STRUCT(), j);
                            item.YJCode = HC07.GetKuKcode(hoken[j].SHOCHI_ID3(), hoken[j].SHOCHI_NCODE(), (int)hoken[j].SHOCHI_SEQ()).Trim();
                            if (item.YJCode.Length > 12) { item.YJCode = item.YJCode.Substring(0, 12); }  // idx:11まで
                            item.ku_maker = GET_KU_MAKER(j);
                        }

                        if (keisanDate >= HokenDefined.H2804_START_DATE)
                        {
                            curInfo.list.Add(item);
                        }
                    }
                }
            }

            //情報提供
            if (keisanDate >= HokenDefined.H2804_START_DATE)
            {
                AddIppanmeiInfo202404(curInfo);
            }

            ctIppanmei = ZoroCtGLCSameSanso.Count;
            return count_kouhatsu;
        }

        public bool CheckZoro(int zoro)
        {
            // The ALLPRODUCT bit alone is enough. The BIOLOGICALS2019 bit counts only when the
            // current calculation date is on or after H2904_START_DATE.
            if (((zoro & HokenDefined.DKMY_HAIWAKUCHIN_T8_ALLPRODUCT) != 0))
            {
                return true;
            }

            int keisanDate = HC01.MI_GET_KEISAN_DATE(PHALGO_STRUCT(), REC());
            if (keisanDate >= HokenDefined.H2904_START_DATE)
            {
                if ((zoro & HokenDefined.DKMY_HAIWAKUCHIN_T8_BIOLOGICALS2019) != 0)
                {
                    return true;
                }
            }
            return false;
        }

        public string YJ7_GROUPSTR(string YJCode, int loc)
        {
            // The key is the first seven characters of YJCode (all of them if it is shorter), an
            // underscore and the parent ncode, with ncode 2 folded into 0. For example,
            // "1234567890AB" with parent ncode 2 gives "1234567_0", and with 5 gives "1234567_5".
            int hashuu = GET_OYA_NCODE(loc);
            if (hashuu == 2)
            {
                hashuu = 0;
            }
            string hasuList = YJCode.Substring(0, Math.Min(7, YJCode.Length)) + "_" + hashuu.ToString();
            return hasuList;
        }

        public bool IsKyouseiSanteiTaisho(int rec)
        {
            // Three independent tests. The first checks the next record, when it lies in range,
            // for ACTION_LC_TOUYAKU_TAISHO. The second requires rec to be its own parent and carry
            // ACTION_YAKUZAI_GENZAN_KYOUSEISANTEIRYOU_TAISHO. The third requires rec to carry
            // ACTION_YAKUZAI_GENZAN_KYOUSEI_JOUGEH.
            if (rec + 1 < SBLF.MI_SBL_GET_RANGE(PHALGO_STRUCT()) && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec + 1, HokenDefined.ACTION_LC_TOUYAKU_TAISHO, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
                return true;
            if (OYA_REC(rec) == rec && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, HokenDefined.ACTION_YAKUZAI_GENZAN_KYOUSEISANTEIRYOU_TAISHO, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
                return true;
            if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, HokenDefined.ACTION_YAKUZAI_GENZAN_KYOUSEI_JOUGEH, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
                return true;
            return false;
        }

        /// <summary>
        /// Maps one id3 and ncode pair to a target pair and serves as an element of
        /// Id3NcodeConvTable.
        /// </summary>
        public class Id3NcodeConvElem
        {
            public int id3;
            public int ncode;
            public int id3To;
            public int ncodeTo;

            public Id3NcodeConvElem(int id3, int ncode, int id3To, int ncodeTo)
            {
                this.id3 = id3;
                this.ncode = ncode;
                this.id3To = id3To;
                this.ncodeTo = ncodeTo;
            }
        }

        public class Id3NcodeConvTable : List<Id3NcodeConvElem>
        {
            /// <summary>
            /// Linear scan where the first matching element wins, so a duplicate source pair added
            /// later is never returned. When nothing matches, both outputs are 0 and the result is
            /// false.
            /// </summary>
            public bool Match(int id3, int ncode, out int id3To, out int ncodeTo)
            {
                id3To = 0;
                ncodeTo = 0;
                foreach (Id3NcodeConvElem elem in this)
                {
                    if (elem.id3 == id3 && elem.ncode == ncode)
                    {
                        id3To = elem.id3To;
                        ncodeTo = elem.ncodeTo;
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// ku_maker is filled from GET_KU_MAKER or GET_KU_MAKER_ID3NCODESEQ, and both give 0 when
        /// the property lookup throws.
        /// </summary>
        public class IppanmeiItem202404 : HokenDefined.IppanmeiItem
        {
            public int ku_maker;
        }

        /// <summary>
        /// Per-visit list of medicine items built by the DKMY counting methods. Each count property
        /// walks the list again on every read.
        /// </summary>
        public class IppanmeiInfo202404 : HokenDefined.IppanmeiInfo
        {
            public List<IppanmeiItem202404> list = new List<IppanmeiItem202404>();

            public IppanmeiInfo202404(int date) : base(date)
            {
            }

            public int IppanmeiCount
            {
                get
                {
                    int count = 0;
                    foreach (IppanmeiItem202404 item in list)
                    {
                        // 192 is 128 plus 64, so an item counts when either bit of zoro is set.
                        // For example, zoro 64 with isIppanmei true counts here and in
                        // IppanmeiTaishoCount and KouhatsuNashiCount, but not in
                        // Ippanmei2TaishoCount.
                        if ((item.zoro & 192) != 0 && item.isIppanmei)
                        {
                            count++;
                        }
                    }
                    return count;
                }
            }

            public int ShouhinmeiCount
            {
                get
                {
                    int count = 0;
                    foreach (IppanmeiItem202404 item in list)
                    {
                        // IppanmeiCount plus ShouhinmeiCount always equals IppanmeiTaishoCount,
                        // since the two split the same items by isIppanmei.
                        if ((item.zoro & 192) != 0 && !item.isIppanmei)
                        {
                            count++;
                        }
                    }
                    return count;
                }
            }

            public int IppanmeiTaishoCount
            {
                get
                {
                    int count = 0;
                    foreach (IppanmeiItem202404 item in list)
                    {
                        if ((item.zoro & 192) != 0)
                        {
                            count++;
                        }
                    }
                    return count;
                }
            }

            public int Ippanmei2TaishoCount
            {
                get
                {
                    int count = 0;
                    foreach (IppanmeiItem202404 item in list)
                    {
                        // Tests bit 128 only, and only for items with isIppanmei true.
                        if ((item.zoro & 128) != 0 && item.isIppanmei)
                        {
                            count++;
                        }
                    }
                    return count;
                }
            }

            public int KouhatsuNashiCount
            {
                get
                {
                    int count = 0;
                    foreach (IppanmeiItem202404 item in list)
                    {
                        // Tests bit 64 only, whatever isIppanmei is.
                        if ((item.zoro & 64) != 0)
                        {
                            count++;
                        }
                    }
                    return count;
                }
            }
        }
    }
}
