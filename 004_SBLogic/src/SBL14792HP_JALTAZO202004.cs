/*
 * Works out logic 14792 for the current record in three stages that all read the inherited rec,
 * logic and hoken state. A HOKEN_IF on IS_GAIRAI and CheckPatientAge brackets an SBL_SANTEI_CK
 * call, with SBL_JYOUTAI_KETUSTEI given HO_MUKOU in its HOKEN_ELSE part. A record with a positive
 * id_sum and one of its triggers then goes through HC07.InsertOya at the index from
 * GetNextOyaIndex, and oya_rec is tagged with logic 18456. Under Hoken7Mode, ShowKoukinPopup and
 * SHOCHI_NCODE then decide whether SBL_KASAN_AND_SETLOC runs for 20211.
 */
using SBLBase;
using SBLogic;
using System.Runtime.InteropServices;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL14792HP_JALTAZO202004 : SBLBase.SBLBaseHP_JALTAZO202004, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-14792" };
        private string[] MyReadPast = new string[] { "14792,月,0,1,14792,0,0,0,1" };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        private readonly int NCODE_KINOUKYOUKA_KASAN = 350;

        public override uint[] GetLogicsHP()
        {
            return base.ParseMyLogic(MyLogic);
        }

        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        public override void Init(object[] oVT)
        {
            base.Init(oVT);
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
            // 14792 小児かかりつけ診療料
            // START
            int eh = SBL_SEARCH_1_BY_LC(rec, logic, 2, 0, 80, 0, 96,
                                        0, 0, 0, 0, 0);

            // These are ordinary calls, so in C# both the SBL_SANTEI_CK and the
            // SBL_JYOUTAI_KETUSTEI line execute; HOKEN_IF, HOKEN_ELSE and HOKEN_END_IF must stay
            // in this order and in one block.
            HOKEN_IF(IS_GAIRAI(rec) && CheckPatientAge());
            SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, MASTER_TEN(rec));
            
            HOKEN_ELSE();
            SBL_JYOUTAI_KETUSTEI(rec, logic, (int)HokenDefined.HO_MUKOU);
            
            HOKEN_END_IF();

            // Needs a positive id_sum plus any one of the three IS_ checks or a 6426 hit; e.g.
            // id_sum 1 with only IS_KYUJITU true enters, while id_sum 0 never does.
            if (hoken[rec].id_sum > 0)
            {
                if (IS_JIKANGAI(rec) ||
                    IS_KYUJITU(rec) ||
                    IS_SHINYA(rec) ||
                    HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6426, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0))
                    )
                {

                    // Taken before InsertOya runs, so it is the first index past rec's run of
                    // equal id_4; InsertOya gets both indexes by ref and may change either.
                    int oya_rec = GetNextOyaIndex(rec);

                    bool modifier = false;
                    // 20188 or 20190 leads to the 1000 search and InsertOya with 1, 0; any other
                    // SHOCHI_NCODE leads to the 1001 search and InsertOya with 2 and then 1016
                    // when BYOUIN_OR_SHINRYOU equals HALGO_BYOUIN, else 1.
                    if (SHOCHI_NCODE(rec) == 20188 || SHOCHI_NCODE(rec) == 20190)
                    {
                        if (HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 1000, 5, 0, 0, 0, 0,
                                                               HokenDefined.R_SAME_SHINRYOUKA | HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
                        {
                            HokenDefined.HC07.InsertOya(PHALGO_STRUCT(), ref rec, ref oya_rec, logic, 1, 0, 0);
                            modifier = true;
                        }
                    }
                    else
                    {
                        if (HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 1001, 5, 0, 0, 0, 0,
                                                               HokenDefined.R_SAME_SHINRYOUKA | HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
                        {
                            if (HokenDefined.BYOUIN_OR_SHINRYOU == HokenDefined.HALGO_BYOUIN)
                            {
                                HokenDefined.HC07.InsertOya(PHALGO_STRUCT(), ref rec, ref oya_rec, logic, 2, 1016, 0);
                            }
                            else
                            {
                                HokenDefined.HC07.InsertOya(PHALGO_STRUCT(), ref rec, ref oya_rec, logic, 2, 1, 0);
                            }

                            modifier = true;
                        }
                    }

                    // Set only after an InsertOya call, so a 1000 or 1001 hit leaves oya_rec
                    // untagged; the writes below use the index InsertOya wrote back.
                    if (modifier)
                    {
                        ADD_LOGIC_TO_HOKEN_STRUCT(oya_rec, 18456);
                        hoken[oya_rec].status.query_make = 0x01;
                        hoken[oya_rec].shinryouka = hoken[rec].shinryouka;  // 診療科をセット
                    }
                }
            }

            int rec_kinoukyouka = -1;
            if (HokenDefined.Hoken7Mode == true)
            {
                eh = SBL_SEARCH_1_BY_LC(rec, 14061, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);

                // Closed at the end of the Hoken7Mode block; the CHECK_USER pair opens and closes
                // inside the SHOCHI_NCODE test, so each pair runs or is skipped whole.
                HOKEN_IF(HOKEN_NOT_EXIST(eh));

                if (ShowKoukinPopup())
                {
                    if (SHOCHI_NCODE(rec) == 20188 || SHOCHI_NCODE(rec) == 20190)
                    {
                        HOKEN_IF(CHECK_USER("小児抗菌薬適正使用支援加算"));
                        SBL_KASAN_AND_SETLOC(4, 20211, GETTEN_CODE(4,
                            20211, 0, 0),
                            ref rec_kinoukyouka, ref rec);

                        // When HO_FLAG holds and this 14061 search finds a hit, the record at
                        // rec_kinoukyouka, the index SBL_KASAN_AND_SETLOC wrote by ref, gets
                        // id_sum 0.
                        if (HO_FLAG())
                        {
                            eh = SBL_SEARCH_1_BY_LC(rec, 14061, 2, 0, 80, 0, 208, 0, 0, 0, 0, 0);
                            if (HOKEN_EXIST(eh))
                            {
                                hoken[rec_kinoukyouka].id_sum = 0;
                            }
                        }
                        HOKEN_END_IF();
                    }
                }

                HOKEN_END_IF();
            }
        }

        /// <summary>
        /// Returns true when SBL_POPUP_SHOUNIKOUKIN is 1, or when it is 2 and GET_NUM_hoken_mode(0)
        /// converted to byte is nonzero; any other setting, e.g. 0 or 3, gives false.
        /// </summary>
        private bool ShowKoukinPopup()
        {
            if (SBLBase.SBLBaseHP_JALTAZO201804.GS201804.SBL_POPUP_SHOUNIKOUKIN == 1)
            {
                return true;
            }
            else if (SBLBase.SBLBaseHP_JALTAZO201804.GS201804.SBL_POPUP_SHOUNIKOUKIN == 2)
            {
                if ((byte)GET_NUM_hoken_mode(0) != 0)
                {
                    return true;
                }
            }

            return false;
        }

        // 7歳未満に適用される
        private bool CheckPatientAge()
        {
            // The limit is 6 unless a 19072 hit raises it to 7; e.g. NENREI 5 passes either way, 6
            // only with the hit, and 7 only with the hit and a month below 4.
            int age_limit = 6; // 6歳未満
            if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 19072, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
            {
                age_limit = 7; // 7歳未満

                if (NENREI(rec) < age_limit)
                {
                    return true;
                }
                else if (NENREI(rec) == age_limit)
                {
                    if (hoken[rec].month < 4)
                    {
                        return true;
                    }
                }
            }
            else if (NENREI(rec) < age_limit)
            {
                return true;
            }

            return false;
        }

        // 該当の病院レセより次の親レセのindex
        private int GetNextOyaIndex(int rec)
        {
            // Scans from rec, which always matches itself, to the first index with a different
            // id_4; e.g. rec 3 with records 3 to 5 sharing id_4 returns 6. With no change before
            // the MI_SBL_GET_RANGE bound, the bound is returned.
            int oya_index = rec;
            for (; oya_index < HokenDefined.SBLF.MI_SBL_GET_RANGE(PHALGO_STRUCT()); oya_index++)
            {
                if (hoken[oya_index].id_4 != hoken[rec].id_4)
                {
                    break;
                }
            }

            return oya_index;
        }
    }
}
