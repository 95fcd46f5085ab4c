/*
 * Adds a time-based surcharge line for a record under logic 4111. In 7 mode it also routes the
 * record to logic 18595 under a 1001 parent. CalcHP_Core first runs an after-hours, holiday and
 * late-night chain. The HOKEN_IF-family calls are plain statements forming nested branches, and
 * HO_FLAG() guards the steps meant only for a taken branch. KASAN_AND_SETLOC adds the line and
 * returns its position in hos_rec, and SETDENCD_LOC and SET_HOKEN_SEQ stamp numbers on it.
 * Afterwards, independently of that chain, a record with id_sum set and no id_hogai is redirected.
 * The target is a 1001 record found with R_SAME_SHINRYOUKA, or a newly inserted parent placed
 * using GetNextOyaIndex, which finds the end of the record's id_4 group. On both paths DeferCall
 * is then issued with 14997.
 */
using SailBoatLib;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    // 医科 画面モード HK_S202304改正対応
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4111HP_JALTAZO202304 : SBLBaseHP_JALTAZO202304, ISBLogicHP
    {
        /// <summary>
        /// The only logic code here; GetLogicsHP parses it through ParseMyLogic on each call.
        /// </summary>
        private string[] MyLogic = { "0-4111" };
        /// <summary>
        /// Empty, so ReadPast returns the same zero-length array every time.
        /// </summary>
        private string[] MyReadPast = { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL4111HP_JALTAZO202304()
            : base()
        {
        }
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(this.MyLogic);
        }

        public override string[] ReadPast()
        {
            return this.MyReadPast;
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
            return this.MySBPhase;
        }

        public override void CalcHP(
            int AlgoHandle,
            int AlgoRec,
            int Algologic,
            int Algo_Hoken_if_buf)
        {
            base.CalcHP(
                AlgoHandle,
                AlgoRec,
                Algologic,
                Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            // JikangaiShinryouFlag is filled by the out parameter; hos_rec starts at 0 and is set
            // only by KASAN_AND_SETLOC. The chain below is entered when the 4109 status is not
            // HO_YUKOU, or the masked 4109 result differs from HO_MUKOU, or a 1001 record exists
            // while SBL_DOUJITSU_SHOUNI_JIKANGAI is not 1.
            int pos = 0, hos_rec = 0, JikangaiShinryouFlag = 0;

            // 保険優先ベース
            cm_GetShounikaJikanKubun(rec, logic, out JikangaiShinryouFlag);
            // 再診料
            int koupos = SBL_SEARCH_1_BY_LC(rec, 5907, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 61, 61);
            // 外来診療料
            int gaipos = SBL_SEARCH_1_BY_LC(rec, 6003, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            // 国保の無効レコードでは行わない
            if (CK_HOKEN_REC_STATUS_WOLOGIC(rec, 4109) != HokenDefined.HO_YUKOU ||
                // 当月初診がある場合
                ((HO_FLAG() ?
                HokenDefined.SBLF.MI_SBL_GET_RONRI_KEKKA(PHALGO_STRUCT(), rec, 4109) : 0)
                & (uint)HokenDefined.HO_YUMU_MA) != (uint)HokenDefined.HO_MUKOU
                ||
                (!HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 1001, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)) &&
                HokenDefined.GS.SBL_DOUJITSU_SHOUNI_JIKANGAI != 1))
            {
                // 時間外で、初診料または他科再診料算定時   
                HOKEN_IF(hoken[rec].IS_JIKANGAI() || JikangaiShinryouFlag == HokenDefined.JIKANGAI ||
                        (HOKEN_EXIST(koupos) && HOKEN_EXIST(gaipos)));
                //  （再診）診科別が標榜でない時は、加算は加算しない
                pos = SBL_SEARCH_1_BY_LC(rec, 5907, 5, 0, 0, 0, 0,
                    HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 3, 3);
                // 外来管理加算
                HOKEN_IF(HOKEN_EXIST
                        (SBL_SEARCH_1_BY_LC(rec, 6003, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) &&
                        // （再診）診科別が標榜でない時は、加算は加算しない
                        (!HOKEN_EXIST(pos) ||
                        !(hoken[pos].MASTER_TEN() == 3)));
                // 外来管理以外
                if (HO_FLAG())
                {
                    // Runs when the after-hours test holds and a 6003 record exists without a 5907
                    // record whose MASTER_TEN is 3; GETTEN_CODE gets 2 and TEN_SAI_TIME2().
                    KASAN_AND_SETLOC(
                        HokenDefined.CM_KASAN,
                        HokenDefined.CM_SAI_TIME,
                        GETTEN_CODE(
                            HokenDefined.CM_KASAN,
                            HokenDefined.CM_SAI_TIME,
                            2,
                            HokenDefined.TEN_SAI_TIME2()),
                        ref hos_rec);
                    if (HO_FLAG())
                    {
                        // Refreshes rec from REC(), which the later hoken[rec] tests and the
                        // 7-mode block both read.
                        rec = REC();
                    }
                    // Clinics keep 7 and get no sequence call; hospitals are overwritten to 9 and
                    // get sequence 9.
                    SETDENCD_LOC(hos_rec, 7);
                    // 病院はこの設定
                    HOKEN_IF(HokenDefined.BYOUIN_OR_SHINRYOU == HokenDefined.HALGO_BYOUIN);
                    SETDENCD_LOC(hos_rec, 9);
                    SET_HOKEN_SEQ(hos_rec, 9);
                    HOKEN_END_IF();
                }
                // 外来管理時
                HOKEN_ELSE();
                // HOKEN_ELSE side: there is no 6003 record, or a 5907 record with MASTER_TEN 3
                // exists; the line is added with 1 and TEN_SAI_TIME().
                if (HO_FLAG())
                {
                    // 定点医療機関以外
                    KASAN_AND_SETLOC(
                        HokenDefined.CM_KASAN,
                        HokenDefined.CM_SAI_TIME,
                        GETTEN_CODE(
                            HokenDefined.CM_KASAN,
                            HokenDefined.CM_SAI_TIME,
                            1,
                            HokenDefined.TEN_SAI_TIME()),
                        ref hos_rec);       // 加算
                    if (HO_FLAG())
                    {
                        rec = REC();
                    }
                    // Starts at 3 and is changed only through SET_NUM. Hospital with JIKANGAI
                    // gives 45, other hospital cases give 5, clinic with JIKANGAI gives 44, and
                    // other clinic cases give 3; for example, a hospital without JIKANGAI ends at
                    // 5.
                    int denpyouNo = 3;
                    HOKEN_IF(HokenDefined.BYOUIN_OR_SHINRYOU == HokenDefined.HALGO_BYOUIN);
                    HOKEN_IF(JikangaiShinryouFlag == HokenDefined.JIKANGAI);
                    SET_NUM(ref denpyouNo, 45);
                    HOKEN_ELSE();
                    SET_NUM(ref denpyouNo, 5);
                    HOKEN_END_IF();
                    HOKEN_ELSE();
                    HOKEN_IF(JikangaiShinryouFlag == HokenDefined.JIKANGAI);
                    SET_NUM(ref denpyouNo, 44);
                    HOKEN_ELSE();
                    SET_NUM(ref denpyouNo, 3);
                    HOKEN_END_IF();
                    HOKEN_END_IF();
                    // The same denpyouNo goes to both the location number and the sequence.
                    SETDENCD_LOC(hos_rec, denpyouNo);
                    SET_HOKEN_SEQ(hos_rec, denpyouNo);
                }
                HOKEN_END_IF();
                // 入力時間外　かつ　保険者番号算定年月日　＜　平成30年4月1日
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H1804_START_DATE));
                // Needs an added line and a derived flag of JIKANGAI, and only applies for
                // calculation dates that CHECK_KEISAN_HANNI places between 0 and H1804_START_DATE.
                HOKEN_IF(HOKEN_EXIST(hos_rec) && JikangaiShinryouFlag == HokenDefined.JIKANGAI);
                SETDENCD_LOC(hos_rec, 16);
                SET_NUM_HOKEN(hos_rec, 47, 16);
                HOKEN_END_IF();
                HOKEN_END_IF();
                // 休日
                HOKEN_ELSE_IF(hoken[rec].IS_KYUJITU() || JikangaiShinryouFlag == HokenDefined.KYUJITU);
                // Holiday branch: after-hours failed and the record is marked holiday or the flag
                // is KYUJITU.
                KASAN_AND_SETLOC(
                    HokenDefined.CM_KASAN,
                    HokenDefined.CM_SAI_KYU,
                    GETTEN_CODE(
                        HokenDefined.CM_KASAN,
                        HokenDefined.CM_SAI_KYU,
                        0,
                        HokenDefined.TEN_SAI_KYU()),
                    ref hos_rec);
                if (HO_FLAG())
                {
                    rec = REC();
                }
                // Clinics get 3; hospitals overwrite it with 5 and set the sequence to 5.
                SETDENCD_LOC(hos_rec, 3);
                HOKEN_IF(HokenDefined.BYOUIN_OR_SHINRYOU == HokenDefined.HALGO_BYOUIN);
                SETDENCD_LOC(hos_rec, 5);
                SET_HOKEN_SEQ(hos_rec, 5);
                HOKEN_END_IF();
                // 入力時間外　かつ　保険者番号算定年月日　＜　平成30年4月1日
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H1804_START_DATE));
                HOKEN_IF(HOKEN_EXIST(hos_rec) && JikangaiShinryouFlag == HokenDefined.KYUJITU);
                SETDENCD_LOC(hos_rec, 16);
                SET_NUM_HOKEN(hos_rec, 47, 16);
                HOKEN_END_IF();
                HOKEN_END_IF();
                // 深夜
                HOKEN_ELSE_IF(hoken[rec].IS_SHINYA() || JikangaiShinryouFlag == HokenDefined.SHINYA);
                // Late-night branch, reached only when neither earlier test matched; the amount
                // comes from TEN_SHOUNIKA_SAI_SIN().
                KASAN_AND_SETLOC(
                    HokenDefined.CM_KASAN,
                    HokenDefined.CM_SAI_SIN,
                    GETTEN_CODE(
                        HokenDefined.CM_KASAN,
                        HokenDefined.CM_SAI_SIN,
                        0,
                        HokenDefined.TEN_SHOUNIKA_SAI_SIN()),
                    ref hos_rec);
                if (HO_FLAG())
                {
                    rec = REC();
                }
                SETDENCD_LOC(hos_rec, 3);
                HOKEN_IF(HokenDefined.BYOUIN_OR_SHINRYOU == HokenDefined.HALGO_BYOUIN);
                SETDENCD_LOC(hos_rec, 5);
                SET_HOKEN_SEQ(hos_rec, 5);
                HOKEN_END_IF();
                // 入力時間外　かつ　保険者番号算定年月日　＜　平成30年4月1日
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H1804_START_DATE));
                HOKEN_IF(HOKEN_EXIST(hos_rec) && JikangaiShinryouFlag == HokenDefined.SHINYA);
                SETDENCD_LOC(hos_rec, 16);
                SET_NUM_HOKEN(hos_rec, 47, 16);
                HOKEN_END_IF();
                HOKEN_END_IF();
                // Closes the outermost chain; the 7-mode block below runs whether or not that
                // chain was entered.
                HOKEN_END_IF();
            }
            // 7モードで、id_sum があり id_hogai がない場合
            if (HokenDefined.Hoken7Mode && hoken[rec].id_sum > 0 && hoken[rec].id_hogai == 0)
            {
                // Searches for a 1001 record, passing R_SAME_SHINRYOUKA combined with
                // R_MUKOU_MUSHI_REC as its flags.
                int pos2 = SBL_SEARCH_1_BY_LC(rec, 1001, 5, 0, 0, 0, 0,
                    HokenDefined.R_SAME_SHINRYOUKA | HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
                // With no such record, a parent is inserted first, then the record is redirected
                // to it and the method returns.
                if (HOKEN_NOT_EXIST(pos2))
                {
                    // OyaNum starts as the first index past the id_4 group that contains rec. Both
                    // OyaNum and rec go to the insert by ref, so the insert can change either.
                    int OyaNum = GetNextOyaIndex(rec);
                    // Hospitals pass 1026 and other sites pass 1 in this position; every other
                    // argument to the insert is the same.
                    if (HokenDefined.BYOUIN_OR_SHINRYOU == HokenDefined.HALGO_BYOUIN)
                    {
                        HokenDefined.SBLF.MI_SBL_INSERT_NOREDO(PHALGO_STRUCT(), ref rec,
                            logic, ref OyaNum, 2, 1026, 0, 0, 0);
                    }
                    else
                    {
                        HokenDefined.SBLF.MI_SBL_INSERT_NOREDO(PHALGO_STRUCT(), ref rec,
                            logic, ref OyaNum, 2, 1, 0, 0, 0);
                    }
                    // Uses OyaNum as left by the insert. The return skips the lines below, so the
                    // 18595 redirect and the 14997 DeferCall happen once on either path.
                    RedirectLogicHP(PHALGO_STRUCT(), OyaNum, (int)logic, 18595);
                    HokenDefined.HC07.DeferCall(PHALGO_STRUCT(), (int)logic, 14997, 1);
                    return;
                }
                // An existing 1001 record is used directly as the redirect target, with the same
                // logic numbers.
                RedirectLogicHP(PHALGO_STRUCT(), pos2, (int)logic, 18595);
                HokenDefined.HC07.DeferCall(PHALGO_STRUCT(), (int)logic, 14997, 1);
            }
        }

        /// <summary>
        /// Walks forward from rec while id_4 equals hoken[rec].id_4, and returns the first index
        /// that differs, or the range end. Example: rec is 10, records 10 to 12 share id_4, and 13
        /// differs, so it returns 13. If rec is at or past the range end, rec itself is returned.
        /// </summary>
        private int GetNextOyaIndex(int rec)
        {
            int idx;
            // MI_SBL_GET_RANGE is called again on every iteration, so the upper bound is read
            // fresh each time.
            for (idx = rec; idx < HokenDefined.SBLF.MI_SBL_GET_RANGE(PHALGO_STRUCT()); idx++)
            {
                // hoken[rec] always matches itself, so when rec is inside the range the result is
                // at least rec + 1.
                if (hoken[idx].id_4 != hoken[rec].id_4)
                {
                    break;
                }
            }
            return idx;
        }
    }
}
