/*
 * Adds a time-based surcharge line for a record under logic 4111, picking after-hours, holiday or
 * late-night from the record's own marks and from the category that cm_GetShounikaJikanKubun
 * derives. The branches are built from HOKEN_IF, HOKEN_ELSE_IF, HOKEN_ELSE and HOKEN_END_IF calls.
 * These are plain statements rather than C# flow, so every line between them executes, and the
 * result depends on matched IF and END_IF pairs; plain ifs on HO_FLAG() guard the steps that
 * belong only to a taken branch. Each branch adds its line through KASAN_AND_SETLOC, receives the
 * new position through hos_rec, and stamps numbers on it with SETDENCD_LOC and SET_HOKEN_SEQ. On
 * the HOKEN_ELSE side of the 6003 test, the number also depends on whether the derived category is
 * JIKANGAI.
 */
using SailBoatLib;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    // JALTAZO1804対応

    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4111HP_JALTAZO201804 : SBLBaseHP_JALTAZO201804, ISBLogicHP
    {
        /// <summary>
        /// The only logic code of this class; GetLogicsHP passes it to ParseMyLogic each time it is
        /// called.
        /// </summary>
        private string[] MyLogic = { "0-4111" };
        /// <summary>
        /// Empty, so ReadPast always hands back the same zero-length array.
        /// </summary>
        private string[] MyReadPast = { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL4111HP_JALTAZO201804()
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
            // JikangaiShinryouFlag comes from the out parameter and selects among JIKANGAI,
            // KYUJITU and SHINYA; hos_rec starts at 0 and changes only through KASAN_AND_SETLOC.
            // The chain below is entered if any of three tests holds: the 4109 status is not
            // HO_YUKOU; the 4109 result masked with HO_YUMU_MA differs from HO_MUKOU (0 is used
            // while HO_FLAG() is false); or a 1001 record exists and SBL_DOUJITSU_SHOUNI_JIKANGAI
            // is not 1.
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
                    // Runs when the after-hours test holds (own mark, JIKANGAI flag, or both 5907
                    // and 6003 records found) and a 6003 record exists without a 5907 record whose
                    // MASTER_TEN is 3. GETTEN_CODE gets 2 and TEN_SAI_TIME2().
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
                        // Refreshes rec from REC() after the add, so the holiday and late-night
                        // tests below read hoken at that position.
                        rec = REC();
                    }
                    // Clinics end with 7 and no sequence call; hospitals are overwritten with 9
                    // and also get sequence 9.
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
                // exists. The same CM_SAI_TIME line is added, with 1 and TEN_SAI_TIME().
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
                    // denpyouNo starts at 3 and is otherwise changed only through SET_NUM.
                    // Hospital with JIKANGAI gives 45, other hospital cases give 5, clinic with
                    // JIKANGAI gives 44, and other clinic cases give 3. For example, a clinic
                    // whose derived flag is JIKANGAI gets 44 as both its number and its sequence.
                    int denpyouNo = 3;
                    HOKEN_IF(HokenDefined.BYOUIN_OR_SHINRYOU == HokenDefined.HALGO_BYOUIN);
                    HOKEN_IF(JikangaiShinryouFlag == HokenDefined.JIKANGAI);
                    // Every SET_NUM line runs as a C# statement; the surrounding branch calls
                    // decide which of 45, 5, 44 or 3 takes effect.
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
                    // The number and the sequence both take denpyouNo, for clinics as well as
                    // hospitals.
                    SETDENCD_LOC(hos_rec, denpyouNo);
                    SET_HOKEN_SEQ(hos_rec, denpyouNo);
                }
                // Closes the 6003 test, so the date-gated block below covers whichever after-hours
                // line was added.
                HOKEN_END_IF();
                // 入力時間外　かつ　保険者番号算定年月日　＜　平成30年4月1日
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H1804_START_DATE));
                // Needs an added line and a derived flag of exactly JIKANGAI. The enclosing test
                // keeps this to calculation dates that CHECK_KEISAN_HANNI places between 0 and
                // H1804_START_DATE.
                HOKEN_IF(HOKEN_EXIST(hos_rec) && JikangaiShinryouFlag == HokenDefined.JIKANGAI);
                SETDENCD_LOC(hos_rec, 16);
                SET_NUM_HOKEN(hos_rec, 47, 16);
                HOKEN_END_IF();
                HOKEN_END_IF();
                // 休日
                HOKEN_ELSE_IF(hoken[rec].IS_KYUJITU() || JikangaiShinryouFlag == HokenDefined.KYUJITU);
                // Holiday branch, taken only when after-hours failed and the record is marked
                // holiday or the flag is KYUJITU. It uses CM_SAI_KYU with 0 and TEN_SAI_KYU().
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
                // Same date-gated stamping of 16, and of 47 with 16, keyed on SHINYA.
                HOKEN_IF(HOKEN_EXIST(hos_rec) && JikangaiShinryouFlag == HokenDefined.SHINYA);
                SETDENCD_LOC(hos_rec, 16);
                SET_NUM_HOKEN(hos_rec, 47, 16);
                HOKEN_END_IF();
                HOKEN_END_IF();
                // Closes the outermost surcharge chain.
                HOKEN_END_IF();
            }
        }
    }
}
