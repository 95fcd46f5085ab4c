using System;
using SBLBase;
using SBLogic;
using SailBoatLib;
using System.Collections.Generic;

namespace SBLogic
{
    /// <summary>
    /// Adds home-visit surcharge items under the current record; each surcharge is skipped if any
    /// table code for that slot was already billed this month.
    /// </summary>
    public class SBL18594HP_JALTAZO202406 : SBLBaseHP_JALTAZO202406, ISBLogicHP
    {
        private string[] MyLogic = { "0-18594" };
        private string[] MyReadPast = { "18594,月,0,1,18594,0,0,0,1" };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        private Dictionary<int, int[]> id3NcodeTbl = new Dictionary<int, int[]>();

        public SBL18594HP_JALTAZO202406() : base()
        {
            // Each row maps an id3 to its ncodes by slot: 0 basic, 1 coordination, 2 surveillance,
            // 3 fever-patient, 4 outpatient-support, 5 medical-DX, then DX alternates at 6 and 7.
            // A 0 means the slot has no item for that id3.
            this.id3NcodeTbl.Add(1, new int[] { 2014, 2015, 2016, 2024, 2025, 2026 });
            this.id3NcodeTbl.Add(2, new int[] { 1049, 1045, 1046, 1074, 1075, 0 });
            this.id3NcodeTbl.Add(4, new int[] { 20272, 20273, 20274, 20370, 20373, 20371 });
            // Only id3 35 has slots 6 and 7, so the DX alternates apply only to 35 and to 28,
            // which is mapped onto 35.
            this.id3NcodeTbl.Add(35, new int[] { 6012, 6013, 6014, 1387, 1388, 1369, 1359, 1368 });
            this.id3NcodeTbl.Add(55, new int[] { 1672, 1673, 1674, 1692, 1693, 1694 });
        }

        public override short SBPhase()
        {
            return this.MySBPhase;
        }

        public override uint[] GetLogicsHP()
        {
            return base.ParseMyLogic(this.MyLogic);
        }

        public override string[] ReadPast()
        {
            return this.MyReadPast;
        }

        protected override void CalcHP_Core()
        {
            // index1 is the parent record; index2 tracks where the next inserted child goes.
            int index1 = REC();
            uint childLogic = GetChildLogic();
            int index2 = -1;
            if (!HokenDefined.Hoken7Mode) return;
            byte hokenMode = (byte)GET_NUM_hoken_mode(0);
            if (hokenMode == 0) return;
            if (hoken[index1].id_hogai != 0) return;
            int index3 = SBL_SEARCH_1_BY_LC(index1, 4112U, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            // Stops on a voided record, and also for id3 1 and 2 when the item searched under
            // logic 4112 exists.
            if ((CK_HOKEN_REC_STATUS(index1) & HokenDefined.HO_MUKOU) != 0 || HOKEN_EXIST(index3) && (SHOCHI_ID3(index1) == 1 || SHOCHI_ID3(index1) == 2)) return;

            int objId3 = SHOCHI_ID3(index1);
            int idOfSeikatsumonkan = objId3;
            // 28 is billed with the 35 codes; the original id3 is kept in idOfSeikatsumonkan so
            // the DX step can pick slot 7.
            if (objId3 == 28)
                objId3 = 35;

            // The indexer throws KeyNotFoundException for an id3 with no row, before any of the
            // later ContainsKey checks run.
            int[] kaisuus = id3NcodeTbl[objId3];
            bool seikatsumonkan = HOKEN_EXIST(SBL_SEARCH_1_BY_LC(index1, 1000U, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0));
            bool sankokuYunyuu = HOKEN_EXIST(SBL_SEARCH_1_BY_LC(index1, 3025U, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0));
            // When both items are found, only seikatsumonkan counts, so outpatient-support and
            // fever-patient stay allowed.
            if (seikatsumonkan) sankokuYunyuu = false;

            if (SBL_JIDOU_GAIRAIKANSEN == 1 
                && id3NcodeTbl.ContainsKey(objId3) && HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(index1, 5924U, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
            {
                // Basic, coordination and surveillance go in one after another: each later insert
                // increments index2 past the one before; without the basic item the next goes
                // right after the parent.
                index2 = index1 + 1;
                if(IsSanteiKanou(0))
                {
                    HokenDefined.SBLF.MI_SBL_INSERT_NOREDO(PHALGO_STRUCT(), ref index1, childLogic, ref index2, OYA_ID3(index1), OYA_NCODE(index1), objId3, kaisuus[0], 0);
                    ADD_LOGIC_TO_HOKEN_STRUCT(index2, 6495);
                }
                else
                {
                    index2 = index1;
                }

                if (SBL_JIDOU_RENKEIKYOUKA == 1 
                    && id3NcodeTbl.ContainsKey(objId3) && IsSanteiKanou(1))
                {
                    index2++;
                    HokenDefined.SBLF.MI_SBL_INSERT_NOREDO(PHALGO_STRUCT(), ref index1, childLogic, ref index2, OYA_ID3(index1), OYA_NCODE(index1), objId3, kaisuus[1], 0);
                    ADD_LOGIC_TO_HOKEN_STRUCT(index2, 6496);
                    // The 5999 add-on is recomputed on the new item using its master points.
                    if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(index2, 5999U, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0))) SBL_SANTEI(index2, index2, 5999U, MASTER_TEN(index2), 1);
                }

                if (SBL_JIDOU_SURVEYRANCE == 1 
                    && id3NcodeTbl.ContainsKey(objId3) && IsSanteiKanou(2))
                {
                    index2++;
                    HokenDefined.SBLF.MI_SBL_INSERT_NOREDO(PHALGO_STRUCT(), ref index1, childLogic, ref index2, OYA_ID3(index1), OYA_NCODE(index1), objId3, kaisuus[2], 0);
                    ADD_LOGIC_TO_HOKEN_STRUCT(index2, 6497);
                    if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(index2, 5999U, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0))) SBL_SANTEI(index2, index2, 5999U, MASTER_TEN(index2), 1);
                }
            }

            if (GS202406.SBL_JIDOU_KOUKIN == 1
                && id3NcodeTbl.ContainsKey(objId3)
                && !sankokuYunyuu
                && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(index1, 6508U, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0))
                && IsSanteiKanou(4)
                && kaisuus.GetLength(0) > 4 && kaisuus[4] != 0)
            {
                // Outpatient-support, fever-patient and DX each reset index2 to directly after the
                // parent rather than after the earlier inserts.
                index2 = index1 + 1;
                HokenDefined.SBLF.MI_SBL_INSERT_NOREDO(PHALGO_STRUCT(), ref index1, childLogic, ref index2, OYA_ID3(index1), OYA_NCODE(index1)
                                                                            , objId3, kaisuus[4], 0);

                if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(index2, 5783U, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0))) SBL_SANTEI(index2, index2, 5783U, MASTER_TEN(index2), 1);
            }

            //発熱患者等対応加算
            if (GS202406.SBL_JIDOU_HATSUNETSU == 1
                && id3NcodeTbl.ContainsKey(objId3)
                && !sankokuYunyuu
                && HokenDefined.Hoken7Mode
                && IsSanteiKanouHatsunetsu(3)
                && kaisuus.GetLength(0) > 3 && kaisuus[3] != 0
                && CHECK_USER("発熱患者等対応加算") != 0)
            {
                index2 = index1 + 1;
                HokenDefined.SBLF.MI_SBL_INSERT_NOREDO(PHALGO_STRUCT(), ref index1, childLogic, ref index2, OYA_ID3(index1), OYA_NCODE(index1)
                                                                            , objId3, kaisuus[3], 0);

                if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(index2, 5783U, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0))) SBL_SANTEI(index2, index2, 5783U, MASTER_TEN(index2), 1);
            }

            int subhoken = SBL_SEARCH_1_BY_LC(index1, LogicPair.GetLogic(2226U, 14956U), 2, 0, 80, 0, 96, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            int san3 = SBL_SEARCH_1_BY_LC(index1, 16794U, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            int san4 = SBL_SEARCH_1_BY_LC(index1, 1001U, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);

            if ((GS202406.SBL_JIDOU_IRYO_DX == 1
                && ((objId3 == 1 || objId3 == 4)
                    && HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(index1, 5924U, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0))))
                || (GS202406.SBL_JIDOU_IRYO_DX_ZAITAKU == 1
                    && objId3 == 35
                    && HOKEN_NOT_EXIST(subhoken))
                || (GS202406.SBL_JIDOU_IRYO_DX_SEISHIN == 1
                    && objId3 == 55
                    && HOKEN_NOT_EXIST(subhoken)))
            {
                if (id3NcodeTbl.ContainsKey(objId3)
                && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(index1, 6507U, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0))
                && HOKEN_NOT_EXIST(san3)
                && HOKEN_NOT_EXIST(san4))
                {
                    index2 = index1 + 1;
                    // DX is blocked if any of slots 5, 6 or 7 was already billed for any id3,
                    // because the alternates are different codes for the same surcharge.
                    if(IsSanteiKanou(5) && IsSanteiKanou(6) && IsSanteiKanou(7)
                        && kaisuus.GetLength(0) > 5 && kaisuus[5] != 0)
                    {
                        int kaisuu = kaisuus[5];
                        // Slot 6 replaces slot 5 when the 1877 item is present. For id3 28, slot 7
                        // overrides both.
                        if (kaisuus.GetLength(0) > 6
                            && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(index1,
                                                            1877U, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
                            kaisuu = kaisuus[6];
                        if (idOfSeikatsumonkan == 28)
                            kaisuu = kaisuus[7];

                        var kuname = GetKUName((int)objId3, kaisuu);
                        // For id3 1 the item is always added; for the others the user must confirm
                        // by item name.
                        if (objId3 == 1 || CHECK_USER(kuname) != 0)
                        {
                            HokenDefined.SBLF.MI_SBL_INSERT_NOREDO(PHALGO_STRUCT(), ref index1, childLogic, ref index2, OYA_ID3(index1), OYA_NCODE(index1), objId3, kaisuu, 0);
                            ADD_LOGIC_TO_HOKEN_STRUCT(index2, 6507);
                            if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(index2, 5783U, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0))) SBL_SANTEI(index2, index2, 5783U, MASTER_TEN(index2), 1);
                            if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(index2, 5999U, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0))) SBL_SANTEI(index2, index2, 5999U, MASTER_TEN(index2), 1);
                        }
                    }

                }
            }
        }

        /// <summary>
        /// subno is a slot in the table. Returns false when that slot's code for any id3 is already
        /// found this month; slots holding 0 are ignored.
        /// </summary>
        private bool IsSanteiKanou(int subno)
        {
            foreach (int id3 in this.id3NcodeTbl.Keys)
            {
                int[] kaisuus = this.id3NcodeTbl[id3];
                if (kaisuus.GetLength(0) > subno && kaisuus[subno] != 0
                    && HOKEN_EXIST(SBL_SEARCH_1_BY_CODE(this.rec, id3,
                                        kaisuus[subno], 0, 2, 0, 80, 0, 96, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
                    return false;//算定された場合、false
            }
            return true;
        }

        /// <summary>
        /// Unlike IsSanteiKanou, a match only blocks when its parent record is not voided, so
        /// fever-patient can be billed again after a voided claim.
        /// </summary>
        private bool IsSanteiKanouHatsunetsu(int subno)
        {
            foreach (int id3 in this.id3NcodeTbl.Keys)
            {
                int[] kaisuus = this.id3NcodeTbl[id3];
                if (kaisuus.GetLength(0) > subno && kaisuus[subno] != 0)
                {
                    // The buffer holds 5 entries; the code reads only as many as the returned
                    // count.
                    Array buffer = new int[5];
                    int num = SBL_SEARCH_BY_CODE(this.rec, id3, kaisuus[subno], 0, 2, 0, 80, 0, 96, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0, ref buffer);
                    for (int i = 0; i < num; i++)
                    {
                        int index = (int)buffer.GetValue(i);
                        if (this.HOKEN_EXIST(index))
                        {
                            int recind = this.OYA_REC(index);
                            if ((CK_HOKEN_REC_STATUS(recind) & HokenDefined.HO_MUKOU) == 0) return false;//算定された場合、false
                        }
                    }
                }
            }
            return true;
        }
    }
}
