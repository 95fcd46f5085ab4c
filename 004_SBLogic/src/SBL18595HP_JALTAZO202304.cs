/*
 * Adds a medical-information system surcharge record under logic 18595 in 7-digit mode. It first
 * gates on the mode, other insurance, LC 6500, the JIDOU setting or service codes 19165/19166, the
 * absence of 5924, 16369 and 1024, and IsSanteiKanou. It then inserts 2021 or 2022 for SHOCHI_ID3
 * 1, or 1054 or 1055 for SHOCHI_ID3 2 within a date range, through MI_SBL_INSERT_NOREDO, and tags
 * the inserted record with logic 6498. Service codes choose the code directly; otherwise the user
 * is asked.
 */
using SailBoatLib;
using SBLBase;
using System.Collections.Generic;

namespace SBLogic
{
    public class SBL18595HP_JALTAZO202304 : SBLBaseHP_JALTAZO202304
        , ISBLogicHP
    {
        string[] MyLogic = { "0-18595" };

        string[] MyReadPast = { "18595,月,0,1,18595,0,0,0,1", "18595,月,0,1,1024,0,0,0,1" };

        /// <summary>
        /// 処理フェーズ
        /// </summary>
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        /// <summary>
        /// Maps an ID3 value to the N codes that IsSanteiKanou searches for; it is filled in the
        /// constructor and not changed afterwards.
        /// </summary>
        Dictionary<int, int[]> id3NcodeTbl = new Dictionary<int, int[]>();

        public SBL18595HP_JALTAZO202304()
            : base()
        {

            // Keys 1 and 2 hold exactly the codes CalcHP_Core can insert for SHOCHI_ID3 1 and 2,
            // so an existing inserted record blocks a second insert. Key 4 also blocks insertion.
            id3NcodeTbl.Add(1, new int[] { 2021, 2022 });
            id3NcodeTbl.Add(4, new int[] { 20349, 20350, 20351 });
            id3NcodeTbl.Add(2, new int[] { 1054, 1055 });
        }

        /// <summary>
        /// 算定処理実施対象フェーズ
        /// </summary>
        public override short SBPhase()
        {
            return MySBPhase;
        }

        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        protected override void CalcHP_Core()
        {
            int rec1 = REC();
            uint logic1 = GetChildLogic();

            int scanrec = -1;

            // Both lookups run before the mode checks below, so they are performed even when the
            // method returns early.
            bool Lg16369 = HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec1, 16369, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0));
            bool Lg1024exist = HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec1, 1024, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0));

            if (!HokenDefined.Hoken7Mode) return;        //7桁化モード以外、該当処理を抜ける。

            // The byte cast keeps only the low 8 bits of GET_NUM_hoken_mode(0), so a value such as
            // 256 also counts as 0 and ends the method.
            byte yakan = (byte)GET_NUM_hoken_mode(0);

            if (yakan == 0)
            {
                return;
            }

            ////他保険は修正チェック実施しない。
            if (hoken[rec1].id_hogai != 0) return;

            bool RiServicecode = HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec1, 19165, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0));
            bool IshiServicecode = HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec1, 19166, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0));

            // When both service codes are found, RiServicecode is cleared so IshiServicecode takes
            // precedence; for ID3 1 that means 2021 rather than 2022.
            if (IshiServicecode) if (RiServicecode) RiServicecode = false;

            if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec1, 6500, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
            {
                // SBL_JIDOU_IRYOJYOHO only has to be above 0 here, but the prompt path for ID3 2
                // below needs exactly 1. A value of 2 with no service code therefore passes this
                // test yet inserts nothing for ID3 2.
                if (GS202204.SBL_JIDOU_IRYOJYOHO > 0 || RiServicecode || IshiServicecode)
                {
                    if (HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec1, 5924, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
                    {
                        if (IsSanteiKanou() && !Lg16369 && !Lg1024exist)
                        {
                            // scanrec starts just after rec1 and is passed by ref to
                            // MI_SBL_INSERT_NOREDO. ADD_LOGIC_TO_HOKEN_STRUCT then uses whatever
                            // index the call leaves in it.
                            scanrec = rec1 + 1;
                            if (SHOCHI_ID3(rec1) == 1)
                            {
                                if (RiServicecode || IshiServicecode)
                                {
                                    if (RiServicecode)
                                    {
                                        ((ISBLFunction)HokenDefined.SBLF).MI_SBL_INSERT_NOREDO(PHALGO_STRUCT(), ref rec1, logic1, ref scanrec, OYA_ID3(rec1), OYA_NCODE(rec1), 1, 2022, 0);
                                        ADD_LOGIC_TO_HOKEN_STRUCT(scanrec, 6498);
                                    }
                                    else
                                    {
                                        ((ISBLFunction)HokenDefined.SBLF).MI_SBL_INSERT_NOREDO(PHALGO_STRUCT(), ref rec1, logic1, ref scanrec, OYA_ID3(rec1), OYA_NCODE(rec1), 1, 2021, 0);
                                        ADD_LOGIC_TO_HOKEN_STRUCT(scanrec, 6498);
                                    }
                                }
                                else
                                {
                                    int[] codeTbl = { 2021, 2022 };
                                    int[] levelTbl = { 1, 1 };
                                    int[] idxTbl;
                                    int idxSel;
                                    int[] selTbl = new int[2];

                                    // idxTbl refers to the same array as codeTbl, and levelTbl and
                                    // selTbl each have one slot per entry of that array.
                                    idxTbl = codeTbl;

                                    // CheckUserListBox returns an index into codeTbl, or -1, which
                                    // the prompt text ties to Cancel. For example, 1 inserts 2022
                                    // and -1 inserts nothing.
                                    idxSel = CheckUserListBox(levelTbl, idxTbl, selTbl
                                                        , "医療情報・システム基盤整備体制充実加算"
                                                        , "医療情報・システム基盤整備体制充実加算を算定しますか？算定する場合は下記の中から選んで「OK」を押してください。いずれも算定しない場合は「キャンセル」を押してください。"
                                                        , 0
                                                        );


                                    //一覧からユーザが選択

                                    if (idxSel != -1)
                                    {
                                        ((ISBLFunction)HokenDefined.SBLF).MI_SBL_INSERT_NOREDO(PHALGO_STRUCT(), ref rec1, logic1, ref scanrec, OYA_ID3(rec1), OYA_NCODE(rec1), 1, codeTbl[idxSel], 0);
                                        ADD_LOGIC_TO_HOKEN_STRUCT(scanrec, 6498);
                                    }
                                }
                            }
                            else if (SHOCHI_ID3(rec1) == 2 && CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), STARTDATE_202304, STARTDATE_202401))
                            {
                                if (RiServicecode || IshiServicecode)
                                {

                                    // Only IshiServicecode inserts in this branch, so
                                    // RiServicecode alone leaves the record unchanged. N code 1016
                                    // selects 1055, and any other N code selects 1054.
                                    if (IshiServicecode)
                                    {
                                        if (SHOCHI_NCODE(rec1) == 1016)
                                        {
                                            ((ISBLFunction)HokenDefined.SBLF).MI_SBL_INSERT_NOREDO(PHALGO_STRUCT(), ref rec1, logic1, ref scanrec, OYA_ID3(rec1), OYA_NCODE(rec1), 2, 1055, 0);
                                            ADD_LOGIC_TO_HOKEN_STRUCT(scanrec, 6498);
                                        }
                                        else
                                        {
                                            ((ISBLFunction)HokenDefined.SBLF).MI_SBL_INSERT_NOREDO(PHALGO_STRUCT(), ref rec1, logic1, ref scanrec, OYA_ID3(rec1), OYA_NCODE(rec1), 2, 1054, 0);
                                            ADD_LOGIC_TO_HOKEN_STRUCT(scanrec, 6498);
                                        }
                                    }

                                }
                                else
                                {
                                    // Without service codes, a CHECK_USER confirmation must return
                                    // nonzero before 1055 or 1054 is inserted, chosen by the same
                                    // 1016 rule.
                                    if (!RiServicecode && GS202204.SBL_JIDOU_IRYOJYOHO == 1)
                                    {
                                        if (SHOCHI_NCODE(rec1) == 1016)
                                        {
                                            if (CHECK_USER("医療情報・システム基盤整備体制充実加算3") != 0)
                                            {
                                                ((ISBLFunction)HokenDefined.SBLF).MI_SBL_INSERT_NOREDO(PHALGO_STRUCT(), ref rec1, logic1, ref scanrec, OYA_ID3(rec1), OYA_NCODE(rec1), 2, 1055, 0);
                                                ADD_LOGIC_TO_HOKEN_STRUCT(scanrec, 6498);
                                            }
                                        }
                                        else
                                        {
                                            if (CHECK_USER("医療情報・システム基盤整備体制充実加算3") != 0)
                                            {
                                                ((ISBLFunction)HokenDefined.SBLF).MI_SBL_INSERT_NOREDO(PHALGO_STRUCT(), ref rec1, logic1, ref scanrec, OYA_ID3(rec1), OYA_NCODE(rec1), 2, 1054, 0);
                                                ADD_LOGIC_TO_HOKEN_STRUCT(scanrec, 6498);
                                            }
                                        }

                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns false on the first ID3 and N code pair that SBL_SEARCH_1_BY_CODE finds from the
        /// rec field. Dictionary order changes only how many searches run, not the result.
        /// </summary>
        private bool IsSanteiKanou()
        {
            int[] cds;
            foreach (int id3 in id3NcodeTbl.Keys)
            {
                cds = id3NcodeTbl[id3];

                foreach (int ncode in cds)
                {
                    if (HOKEN_EXIST(SBL_SEARCH_1_BY_CODE(rec, id3, ncode, 0, 2, 0, 80, 0, 96, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
                    {
                        return false;
                    }
                }
            }
            return true;
        }
    }
}
