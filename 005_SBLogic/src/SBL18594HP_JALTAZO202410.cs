/*
 * Adds fee records to a receipt's record list for this logic. CalcHP_Core starts from the current
 * record and returns early on mode, status and ID3 checks. It then picks an NCode from id3NcodeTbl
 * by the record's ID3 and a column index, and inserts it after the current record with
 * MI_SBL_INSERT_NOREDO. Each column is gated by a setting flag and by IsSanteiKanou or
 * IsSanteiKanouHatsunetsu, which scan every ID3 row of that table, so a code already present under
 * any ID3 is not added again. Inserted records may get a logic tag and a SBL_SANTEI call when a
 * follow-up search on them hits.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
    public class SBL18594HP_JALTAZO202410 : SBLBaseHP_JALTAZO202406, ISBLogicHP
    {
        /// <summary>
        /// Logic spec that GetLogicsHP passes to ParseMyLogic; it is stored as a string and
        /// converted on each call.
        /// </summary>
        private string[] MyLogic = { "0-18594" };
        /// <summary>
        /// Past-read spec that ReadPast returns as is; this class does not parse its fields.
        /// </summary>
        private String[] MyReadPast = { "18594,月,0,1,18594,0,0,0,1" };
        private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        /// <summary>
        /// Maps an ID3 to its row of NCodes. A column index is used for the same kind of insert in
        /// every row, and 0 marks a column that the row lacks. Key 28 is not stored; CalcHP_Core
        /// looks it up as 35. The constructor fills the table and it is only read afterwards.
        /// </summary>
        private Dictionary<int, int[]> id3NcodeTbl = new Dictionary<int, int[]>();

        public SBL18594HP_JALTAZO202410()
        {
            // ここで独自の初期化を行うことが出来る。

            // ID3:NCodeテーブルを登録する。
            // 1 医療保険入院,
            // 2 医療保険入院外,
            // 35 後期高齢者医療 (35, 28)
            // 55 心身

            // ID3をキーに、NCodeを配列で格納する。
            //      [0]       ;[1]       ;[2]       ;[3]       ;[4]
            // 1     [2014]    ;[2015]    ;[2016]    ;[2024]    ;[2025]    ;[2026]    ;[2036]    ;[2037]    医療保険入院
            // 2     [1049]    ;[1045]    ;[1046]    ;[1074]    ;[1075]    ;          ;          ;               医療保険入院外
            // 4     [20272]    ;[20273]    ;[20274]    ;[20370]    ;[20373]    ;[20371]    ;[20376]    ;[20377]
            // 35/28 [6012]    ;[6013]    ;[6014]    ;[1387]    ;[1388]    ;[1369]    ;[1359]    ;[1368]    後期高齢者医療
            // 55    [1672]    ;[1673]    ;[1674]    ;[1692]    ;[1693]    ;[1694]    ;[1694]    ;[1694]    心身

            id3NcodeTbl.Add(1, new int[] { 2014, 2015, 2016, 2024, 2025, 2026, 2036, 2037 });
            // Row 2 has six entries and column 5 is 0, so the length and nonzero checks keep it
            // out of column 5; reading index 6 or 7 of this row would be out of range.
            id3NcodeTbl.Add(2, new int[] { 1049, 1045, 1046, 1074, 1075, 0 });
            id3NcodeTbl.Add(4, new int[] { 20272, 20273, 20274, 20370, 20373, 20371, 20376, 20377 });
            id3NcodeTbl.Add(35, new int[] { 6012, 6013, 6014, 1387, 1388, 1369, 1359, 1368 });
            // Columns 5 to 7 of row 55 are all 1694, so whichever DX column is chosen for ID3 55
            // inserts the same code.
            id3NcodeTbl.Add(55, new int[] { 1672, 1673, 1674, 1692, 1693, 1694, 1694, 1694 });
        }

        public override short SBPhase()
        {
            return MySBPhase;
        }

        /// <summary>
        /// HP用ロジック配列を返す
        /// </summary>
        /// <returns></returns>
        public override UInt32[] GetLogicsHP()
        {
            return base.ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 過去ロジック配列を返す
        /// </summary>
        /// <returns></returns>
        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        public override long STARTDATE()
        {
            return SBLBaseHP_JALTAZO202406.STARTDATE_202410;
        }


        protected override void CalcHP_Core()
        {
            // rec is passed by ref to every insert, so after an insert it holds whatever
            // MI_SBL_INSERT_NOREDO leaves in it.
            int rec = REC();
            uint barrec = GetChildLogic(); //barrecはrecのレセプトの最初のレコードの番号
            // -1 only until a branch sets it; every branch that inserts assigns reckey before its
            // first insert.
            int reckey = -1;

            if (!HokenDefined.Hoken7Mode)
            {
                //手帳モードでない場合は終了
                return;
            }
            // A mode value of 0 ends the pass before any search is made.
            byte textflg = (byte)GET_NUM_hoken_mode(0);
            if (textflg == 0)
            {
                // 点数表が以前の場合は処理を行わない。
                return;
            }
            // A nonzero id_hogai on the current record ends the pass with no inserts.
            if (hoken[rec].id_hogai != 0)
            {
                return;
            }
            //死亡：休止や死亡の場合は処理を行わない
            Int32 code8086888Rec = SBL_SEARCH_1_BY_LC(rec, 4112, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            if ((CK_HOKEN_REC_STATUS(rec) & HokenDefined.HO_MUKOU) != 0
                || (HOKEN_EXIST(code8086888Rec) && (SHOCHI_ID3(rec) == 1 || SHOCHI_ID3(rec) == 2)))
            {
                return;
            }

            int id3 = SHOCHI_ID3(rec);
            // ct_ID3 keeps the unmapped ID3 because the DX branch later has to tell 28 apart from
            // 35.
            int ct_ID3 = id3;
            //28は35として扱う
            if (id3 == 28) id3 = 35;

            //NCodeの取得
            int[] ncodes;
            // An ID3 with no row ends the pass here, so every later ContainsKey(id3) check is true
            // once this line is passed.
            if (!id3NcodeTbl.TryGetValue(id3, out ncodes)) return;

            // A 1000 hit clears bool3025, so the 3025 result counts only when 1000 is absent; a
            // true bool3025 blocks only the column 4 and column 3 inserts below.
            bool bool1000 = HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 1000, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0));
            //他医療保険登録有無
            bool bool3025 = HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 3025, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0));
            if (bool1000) bool3025 = false;

            // OYA_ID3()の入院レコードが自動付加した「外来環算定加算」が存在している場合は行わない。
            if (SBL_JIDOU_GAIRAIKANSEN == 1 && id3NcodeTbl.ContainsKey(id3) && HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 5924, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
            {
                // Column 0 goes right after rec. If column 0 cannot be added, reckey falls back to
                // rec, so the reckey++ for columns 1 and 2 still starts at rec + 1. Example:
                // columns 0 and 1 both allowed gives rec + 1 and then one past it; column 0
                // blocked with column 1 allowed gives rec + 1 for column 1.
                reckey = rec + 1;
                if (IsSanteiKanou(0))
                {
                    ((ISBLFunction)HokenDefined.SBLF).MI_SBL_INSERT_NOREDO(PHALGO_STRUCT(), ref rec, barrec, ref reckey,
                        OYA_ID3(rec), OYA_NCODE(rec),
                        id3, ncodes[0],
                        0);
                    // Tags the new record with logic 6495; columns 1 and 2 are tagged with 6496
                    // and 6497 in the same way.
                    ADD_LOGIC_TO_HOKEN_STRUCT(reckey, 6495);     // ロジック追加
                }
                else
                {
                    reckey = rec;
                }

                if (SBL_JIDOU_RENKEIKYOUKA == 1 && id3NcodeTbl.ContainsKey(id3) && IsSanteiKanou(1))
                {
                    reckey++;
                    ((ISBLFunction)HokenDefined.SBLF).MI_SBL_INSERT_NOREDO(PHALGO_STRUCT(), ref rec, barrec, ref reckey,
                        OYA_ID3(rec), OYA_NCODE(rec),
                        id3, ncodes[1],
                        0);
                    ADD_LOGIC_TO_HOKEN_STRUCT(reckey, 6496);     // ロジック追加
                    // The 5999 search runs on the new record, not on rec, so SBL_SANTEI touches
                    // only what was just inserted.
                    if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(reckey, 5999, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
                    {
                        SBL_SANTEI(reckey, reckey, 5999, MASTER_TEN(reckey), 1);
                    }
                }

                if (SBL_JIDOU_SURVEYRANCE == 1 && id3NcodeTbl.ContainsKey(id3) && IsSanteiKanou(2))
                {
                    reckey++;
                    ((ISBLFunction)HokenDefined.SBLF).MI_SBL_INSERT_NOREDO(PHALGO_STRUCT(), ref rec, barrec, ref reckey,
                        OYA_ID3(rec), OYA_NCODE(rec),
                        id3, ncodes[2],
                        0);
                    ADD_LOGIC_TO_HOKEN_STRUCT(reckey, 6497);     // ロジック追加
                    if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(reckey, 5999, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
                    {
                        SBL_SANTEI(reckey, reckey, 5999, MASTER_TEN(reckey), 1);
                    }
                }
            }


            // Column 4 needs a 6508 hit on rec, a false bool3025, no column 4 code under any ID3,
            // and a nonzero entry. It restarts at rec + 1 and adds no logic tag.
            if (GS202406.SBL_JIDOU_KOUKIN == 1 && id3NcodeTbl.ContainsKey(id3) && !bool3025 && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6508, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) && IsSanteiKanou(4) && ncodes.GetLength(0) > 4 && ncodes[4] != 0)
            {
                reckey = rec + 1;
                ((ISBLFunction)HokenDefined.SBLF).MI_SBL_INSERT_NOREDO(PHALGO_STRUCT(), ref rec, barrec, ref reckey,
                    OYA_ID3(rec), OYA_NCODE(rec),
                    id3, ncodes[4],
                    0);
                if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(reckey, 5783, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
                {
                    SBL_SANTEI(reckey, reckey, 5783, MASTER_TEN(reckey), 1);
                }
            }

            // Column 3 uses IsSanteiKanouHatsunetsu instead of IsSanteiKanou and also needs a
            // nonzero CHECK_USER for a fixed name. Hoken7Mode is already true at this point,
            // because the pass returned earlier otherwise.
            if (GS202406.SBL_JIDOU_HATSUNETSU == 1 && id3NcodeTbl.ContainsKey(id3) && !bool3025 && HokenDefined.Hoken7Mode && IsSanteiKanouHatsunetsu(3) && ncodes.GetLength(0) > 3 && ncodes[3] != 0 && CHECK_USER("発熱患者等対応加算") != 0)
            {
                reckey = rec + 1;
                ((ISBLFunction)HokenDefined.SBLF).MI_SBL_INSERT_NOREDO(PHALGO_STRUCT(), ref rec, barrec, ref reckey,
                    OYA_ID3(rec), OYA_NCODE(rec),
                    id3, ncodes[3],
                    0);
                if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(reckey, 5783, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
                {
                    SBL_SANTEI(reckey, reckey, 5783, MASTER_TEN(reckey), 1);
                }
            }

            // These three searches run once, before the DX branch. recKanriHinDX matters only for
            // ID3 35 and 55; the other two gate every DX insert.
            Int32 recKanriHinDX = SBL_SEARCH_1_BY_LC(rec, LogicPair.GetLogic(2226, 14956), 2, 0, 80, 0, 96, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            Int32 recPetHoumon = SBL_SEARCH_1_BY_LC(rec, 16794, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            Int32 rec1001 = SBL_SEARCH_1_BY_LC(rec, 1001, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            // ID3 1 and 4 need only the main DX flag and no 5924 hit. ID3 35 and 55 also need
            // their own flag and no recKanriHinDX hit. ID3 2 never enters this branch.
            if (GS202406.SBL_JIDOU_IRYO_DX == 1
                && ((id3 == 1 || id3 == 4) && HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 5924, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) ||
                    (GS202406.SBL_JIDOU_IRYO_DX_ZAITAKU == 1 && id3 == 35 && HOKEN_NOT_EXIST(recKanriHinDX)) ||
                    (GS202406.SBL_JIDOU_IRYO_DX_SEISHIN == 1 && id3 == 55 && HOKEN_NOT_EXIST(recKanriHinDX))))
            {
                if (id3NcodeTbl.ContainsKey(id3) && IsSanteiKanouDX(rec) && HOKEN_NOT_EXIST(recPetHoumon) && HOKEN_NOT_EXIST(rec1001))
                {
                    reckey = rec + 1;
                    // One of columns 5 to 7 is chosen below, and nothing is inserted if a code
                    // from any of the three already exists under any ID3.
                    if (IsSanteiKanou(5) && IsSanteiKanou(6) && IsSanteiKanou(7) && ncodes.GetLength(0) > 5 && ncodes[5] != 0)
                    {
                        int ncode6 = ncodes[5];
                        // For ID3 1 and 4 the column follows the logic found on rec: 6555 gives
                        // column 6, otherwise 6556 gives 7, otherwise column 5 stays. Example: ID3
                        // 1 with only 6556 gives ncodes[7] = 2037.
                        if (id3 == 1 || id3 == 4)
                        {
                            if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6555, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
                            {
                                ncode6 = ncodes[6];
                            }
                            else if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6556, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
                            {
                                ncode6 = ncodes[7];
                            }
                        }
                        else
                        {
                            // For ID3 35 and 55, a 1877 hit picks column 6. An original ID3 of 28
                            // then picks column 7, whether or not 1877 was found. Example: ID3 28,
                            // mapped to 35, gives ncodes[7] = 1368.
                            if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 1877, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
                            {
                                ncode6 = ncodes[6];
                            }
                            if (ct_ID3 == 28)
                            {
                                ncode6 = ncodes[7];
                            }
                        }

                        // CHECK_USER is applied to the name looked up for the chosen code; ID3 1
                        // skips that check and always inserts.
                        string kamoku = GetKUName(id3, ncode6);

                        if (id3 == 1 || CHECK_USER(kamoku) != 0)
                        {
                            ((ISBLFunction)HokenDefined.SBLF).MI_SBL_INSERT_NOREDO(PHALGO_STRUCT(), ref rec, barrec, ref reckey,
                                OYA_ID3(rec), OYA_NCODE(rec),
                                id3, ncode6,
                                0);
                            // 6507 is also one of the logic codes that IsSanteiKanouDX looks for
                            // on rec.
                            ADD_LOGIC_TO_HOKEN_STRUCT(reckey, 6507);     // ロジック追加
                            if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(reckey, 5783, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
                            {
                                SBL_SANTEI(reckey, reckey, 5783, MASTER_TEN(reckey), 1);
                            }
                            if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(reckey, 5999, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
                            {
                                SBL_SANTEI(reckey, reckey, 5999, MASTER_TEN(reckey), 1);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns false as soon as the search from the inherited rec finds the nonzero code in
        /// column subno of any ID3 row; rows that are too short or hold 0 there are skipped. True
        /// means no row's code was found. Example: IsSanteiKanou(5) ignores row 2 because its entry
        /// is 0.
        /// </summary>
        private bool IsSanteiKanou(int subno)
        {
            foreach (int key in id3NcodeTbl.Keys)
            {
                int[] ncodes = id3NcodeTbl[key];

                if (ncodes.GetLength(0) > subno && ncodes[subno] != 0)
                {
                    //該当NcodeがあったらFalseを返す
                    Int32 hitrec = SBL_SEARCH_1_BY_CODE(rec,
                        key, ncodes[subno], 0, 2, 0, 80, 0, 96, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
                    if (HOKEN_EXIST(hitrec)) return false;
                }
            }

            //1つでも該当Ncodeがなければ、trueを返す
            return true;
        }


        /// <summary>
        /// True when rec carries 6507, or, for ID3 1 and 4, any of 6507, 6555 and 6556. The switch
        /// reads the record's own ID3, so 28 goes to the default case.
        /// </summary>
        private bool IsSanteiKanouDX(int rec)
        {
            switch (SHOCHI_ID3(rec))
            {
                case 1:
                case 4:
                    if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC_ARRAY(rec, new uint[] { 6507, 6555, 6556, 0 }, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
                        return true;
                    break;

                default:
                    if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6507, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
                        return true;
                    break;
            }
            return false;
        }

        /// <summary>
        /// Works like IsSanteiKanou, but a found record blocks only if its parent record from
        /// OYA_REC lacks the HO_MUKOU bit; hits whose parent has that bit are passed over.
        /// </summary>
        private bool IsSanteiKanouHatsunetsu(int subno)
        {
            //発熱外来は親レセプトの保険請求の状態を見る
            //速報中はfalse
            foreach (int key in id3NcodeTbl.Keys)
            {
                int[] ncodes = id3NcodeTbl[key];

                if (ncodes.GetLength(0) > subno && ncodes[subno] != 0)
                {
                    //該当NcodeがあったらFalseを返す
                    Array recs = new int[5];
                    var cnt = SBL_SEARCH_BY_CODE(rec,
                        key, ncodes[subno], 0, 2, 0, 80, 0, 96, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0, ref recs);
                    // Only the first cnt entries of recs are read.
                    for (int i = 0; i < cnt; i++)
                    {
                        Int32 tmprec = (int)recs.GetValue(i);
                        if (HOKEN_EXIST(tmprec))
                        {
                            Int32 oyarec = OYA_REC(tmprec);
                            if ((CK_HOKEN_REC_STATUS(oyarec) & HokenDefined.HO_MUKOU) == 0)
                            {
                                return false;
                            }
                        }
                    }
                }
            }
            //1つでも該当Ncodeがなければ、trueを返す
            return true;
        }
    }
}
