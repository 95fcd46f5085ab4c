/*
 * Adds fee records to a receipt's record list for this logic. CalcHP_Core returns early on mode,
 * status and ID3 checks, then takes the NCode row for the record's ID3 from id3NcodeTbl. For each
 * enabled column it inserts that code after the current record with MI_SBL_INSERT_NOREDO, unless
 * IsSanteiKanou or IsSanteiKanouHatsunetsu finds it already present under any ID3 in the table.
 * For the DX inserts, the logic codes on the current record choose one of columns 5 to 10.
 * Inserted records may get a logic tag and a SBL_SANTEI call when a follow-up search on them hits.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
    public class SBL18594HP_JALTAZO202504 : SBLBaseHP_JALTAZO202406, ISBLogicHP
    {
        /// <summary>
        /// Logic spec that GetLogicsHP converts with ParseMyLogic on each call.
        /// </summary>
        private string[] MyLogic = { "0-18594" };
        /// <summary>
        /// Past-read spec that ReadPast returns unchanged.
        /// </summary>
        private String[] MyReadPast = { "18594,月,0,1,18594,0,0,0,1" };
        private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        /// <summary>
        /// Maps an ID3 to an array of NCodes indexed by column, where 0 means the row has no code
        /// for that column. Rows 1, 4, 35 and 55 have eleven columns, so indexes 0 to 10 are valid
        /// for them. Key 28 is not stored; CalcHP_Core looks it up as 35.
        /// </summary>
        private Dictionary<int, int[]> id3NcodeTbl = new Dictionary<int, int[]>();

        public SBL18594HP_JALTAZO202504()
        {
            // ここで独自の初期化を行うことが出来る。

            // ID3:NCodeテーブルを登録する。
            // 1 医療保険入院,
            // 2 医療保険入院外,
            // 35 後期高齢者医療 (35, 28)
            // 55 心身

            // ID3をキーに、NCodeを配列で格納する。
            //      [0]       ;[1]       ;[2]       ;[3]       ;[4]
            // 1     [2014]    ;[2015]    ;[2016]    ;[2024]    ;[2025]    ;[2026]    ;[2036]    ;[2037]    ;[2038]    ;[2039]    ;[2040]    医療保険入院
            // 2     [1049]    ;[1045]    ;[1046]    ;[1074]    ;[1075]    ;          ;          ;          ;          ;          ;          医療保険入院外
            // 4     [20272]    ;[20273]    ;[20274]    ;[20370]    ;[20373]    ;[20371]    ;[20376]    ;[20377] ;[20378] ;[20379] ;[20380]
            // 35/28 [6012]    ;[6013]    ;[6014]    ;[1387]    ;[1388]    ;[1369]    ;[1359]    ;[1368]    ;[1369] ;[1401] ;[1402]  後期高齢者医療
            // 55    [1672]    ;[1673]    ;[1674]    ;[1692]    ;[1693]    ;[1694]    ;[1694]    ;[1694]    ;[1694] ;[1694] ;[1694]  心身

            id3NcodeTbl.Add(1, new int[] { 2014, 2015, 2016, 2024, 2025, 2026, 2036, 2037, 2038, 2039, 2040 });
            // Row 2 has six entries with 0 in column 5, so the length and nonzero checks block it
            // from every DX column.
            id3NcodeTbl.Add(2, new int[] { 1049, 1045, 1046, 1074, 1075, 0 });
            id3NcodeTbl.Add(4, new int[] { 20272, 20273, 20274, 20370, 20373, 20371, 20376, 20377, 20378, 20379, 20380 });
            id3NcodeTbl.Add(35, new int[] { 6012, 6013, 6014, 1387, 1388, 1369, 1359, 1368, 1369, 1401, 1402 });
            // Columns 5 to 10 of row 55 all hold 1694, so any DX column choice for ID3 55 inserts
            // 1694.
            id3NcodeTbl.Add(55, new int[] { 1672, 1673, 1674, 1692, 1693, 1694, 1694, 1694, 1694, 1694, 1694 });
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
            return SBLBaseHP_JALTAZO202406.STARTDATE_202504;
        }


        protected override void CalcHP_Core()
        {
            // rec goes by ref into each insert, so its value after an insert is whatever
            // MI_SBL_INSERT_NOREDO leaves there.
            int rec = REC();
            uint barrec = GetChildLogic(); //barrecはrecのレセプトの最初のレコードの番号
            // Stays -1 only until a branch assigns it; every insert is preceded by an assignment.
            int reckey = -1;

            if (!HokenDefined.Hoken7Mode)
            {
                //手帳モードでない場合は終了
                return;
            }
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
            // HO_MUKOU on rec stops the pass for any ID3, while a 4112 hit stops it only for ID3 1
            // or 2.
            if ((CK_HOKEN_REC_STATUS(rec) & HokenDefined.HO_MUKOU) != 0
                || (HOKEN_EXIST(code8086888Rec) && (SHOCHI_ID3(rec) == 1 || SHOCHI_ID3(rec) == 2)))
            {
                return;
            }

            int id3 = SHOCHI_ID3(rec);
            // ct_ID3 keeps the unmapped value so the DX column choice can still tell 28 apart from
            // 35.
            int ct_ID3 = id3;
            //28は35として扱う
            if (id3 == 28) id3 = 35;

            //NCodeの取得
            int[] ncodes;
            // An ID3 without a row ends the pass here, which makes every later ContainsKey(id3)
            // test true.
            if (!id3NcodeTbl.TryGetValue(id3, out ncodes)) return;

            // When 1000 is found, bool3025 is forced false. Only the column 4 and column 3 inserts
            // look at bool3025.
            bool bool1000 = HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 1000, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0));
            //他医療保険登録有無
            bool bool3025 = HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 3025, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0));
            if (bool1000) bool3025 = false;

            // OYA_ID3()の入院レコードが自動付加した「外来環算定加算」が存在している場合は行わない。
            if (SBL_JIDOU_GAIRAIKANSEN == 1 && id3NcodeTbl.ContainsKey(id3) && HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 5924, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
            {
                // If column 0 cannot be added, reckey drops back to rec, so the reckey++ before
                // columns 1 and 2 begins at rec + 1 either way. Example: columns 0, 1 and 2 all
                // allowed gives rec + 1 and then the next two positions.
                reckey = rec + 1;
                if (IsSanteiKanou(0))
                {
                    ((ISBLFunction)HokenDefined.SBLF).MI_SBL_INSERT_NOREDO(PHALGO_STRUCT(), ref rec, barrec, ref reckey,
                        OYA_ID3(rec), OYA_NCODE(rec),
                        id3, ncodes[0],
                        0);
                    // The column 0 record gets logic 6495; the column 1 and 2 records get 6496 and
                    // 6497.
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
                    // Searched on reckey, so SBL_SANTEI applies only to the record just inserted.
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
            // and a nonzero entry; it restarts at rec + 1 and adds no logic tag.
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

            // Column 3 relies on IsSanteiKanouHatsunetsu and a nonzero CHECK_USER for a fixed
            // name; the Hoken7Mode test always passes here because of the early return.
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

            // Searched once, before the DX branch; recKanriHinDX gates only ID3 35 and 55, while
            // recPetHoumon and rec1001 gate every DX insert.
            Int32 recKanriHinDX = SBL_SEARCH_1_BY_LC(rec, LogicPair.GetLogic(2226, 14956), 2, 0, 80, 0, 96, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            Int32 recPetHoumon = SBL_SEARCH_1_BY_LC(rec, 16794, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            Int32 rec1001 = SBL_SEARCH_1_BY_LC(rec, 1001, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            // ID3 1 and 4 need the main DX flag and no 5924 hit; ID3 35 and 55 also need their own
            // flag and no recKanriHinDX hit. ID3 2 is never let in.
            if (GS202406.SBL_JIDOU_IRYO_DX == 1
                && ((id3 == 1 || id3 == 4) && HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 5924, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) ||
                    (GS202406.SBL_JIDOU_IRYO_DX_ZAITAKU == 1 && id3 == 35 && HOKEN_NOT_EXIST(recKanriHinDX)) ||
                    (GS202406.SBL_JIDOU_IRYO_DX_SEISHIN == 1 && id3 == 55 && HOKEN_NOT_EXIST(recKanriHinDX))))
            {
                if (id3NcodeTbl.ContainsKey(id3) && IsSanteiKanouDX(rec) && HOKEN_NOT_EXIST(recPetHoumon) && HOKEN_NOT_EXIST(rec1001))
                {
                    reckey = rec + 1;

                    // Nothing is inserted if a code from any of columns 5 to 10 already exists
                    // under any ID3, whichever column would be chosen below.
                    if (IsSanteiKanou(5) && IsSanteiKanou(6) && IsSanteiKanou(7) && 
                        IsSanteiKanou(8) && IsSanteiKanou(9) && IsSanteiKanou(10) && 
                        ncodes.GetLength(0) > 5 && ncodes[5] != 0)
                    {
                        int ncode6 = ncodes[5];
                        if (id3 == 1 || id3 == 4)
                        {
                            // Starts at 10 and takes the first logic found on rec in the order
                            // 6555, 6556, 6507, 6557, 6558, 6559, giving columns 6, 7, 5, 8, 9 and
                            // 10. Example: ID3 4 with both 6507 and 6558 gives column 5, ncodes[5]
                            // = 20371, because 6507 is tested first.
                            int tmpidx = 10;

                            if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6555, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
                            {
                                tmpidx = 6;
                            }
                            else if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6556, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
                            {
                                tmpidx = 7;
                            }
                            else if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6507, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
                            {
                                tmpidx = 5;
                            }
                            else if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6557, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
                            {
                                tmpidx = 8;
                            }
                            else if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6558, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
                            {
                                tmpidx = 9;
                            }
                            else if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6559, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
                            {
                                tmpidx = 10;
                            }
                            ncode6 = ncodes[tmpidx];
                        }
                        else
                        {
                            // Starts at 5, moves to 8 when any of 6557, 6558 and 6559 is on rec,
                            // then adds 1 for a 1877 hit, or else 2 for an original ID3 of 28.
                            // Examples for ID3 35: none of these gives 1369; 1877 alone gives
                            // 1359; 6557 with ID3 28 gives 5 + 3 + 2 = 10, ncodes[10] = 1402. The
                            // highest result, 10, fits the eleven-entry rows.
                            int tmpidx = 5;
                            if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC_ARRAY(rec, new uint[] { 6557, 6558, 6559, 0 }, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
                            {
                                tmpidx += 3;
                            }
                            if(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 1877, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
                            {
                                tmpidx++;
                            }else if(ct_ID3 == 28)
                            {
                                tmpidx += 2;
                            }
                            ncode6 = ncodes[tmpidx];
                        }

                        // CHECK_USER is applied to the name looked up for the chosen code; ID3 1
                        // skips that check.
                        string kamoku = GetKUName(id3, ncode6);

                        if (id3 == 1 || CHECK_USER(kamoku) != 0)
                        {
                            ((ISBLFunction)HokenDefined.SBLF).MI_SBL_INSERT_NOREDO(PHALGO_STRUCT(), ref rec, barrec, ref reckey,
                                OYA_ID3(rec), OYA_NCODE(rec),
                                id3, ncode6,
                                0);
                            // 6507 is also one of the logic codes that IsSanteiKanouDX searches
                            // for on rec.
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
        /// Returns false on the first ID3 row whose nonzero code in column subno the search from
        /// the inherited rec finds; short rows and 0 entries are skipped. Example: IsSanteiKanou(8)
        /// skips row 2, which has only six entries.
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
        /// True when rec carries any of the six logic codes, whatever its ID3.
        /// </summary>
        private bool IsSanteiKanouDX(int rec)
        {
            if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC_ARRAY(rec, new uint[] { 6507, 6555, 6556, 6557, 6558, 6559, 0 }, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
                return true;
            return false;
        }

        /// <summary>
        /// A found record blocks only if its parent record from OYA_REC lacks HO_MUKOU; hits under
        /// a parent with that bit are passed over.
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
                    // Reads only the first cnt entries that the search put in recs.
                    for (int i = 0; i < cnt; i++)
                    {
                        Int32 tmprec = (int)recs.GetValue(i);
                        if (HOKEN_EXIST(tmprec))
                        {
                            Int32 oyarec = OYA_REC(tmprec);
                            if((CK_HOKEN_REC_STATUS(oyarec) & HokenDefined.HO_MUKOU) == 0)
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
