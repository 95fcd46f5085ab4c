/*
 * Works out, for the record rec, the additions that logic 1510 places: a CM_SHOHOU addition, a
 * CM_SHOHOU_NYUYOUJI addition for ages under 3, a CM_CHOUKI addition, and one of three
 * CM_GAIRAI_KOUHATSU_TAISEI additions. The CM_SHOHOU point code and claim variant depend on the
 * calculation date, on a count from COUNT_SUM_LC_YAKUZAI and on which other items are found.
 * GetLogicsHP and ReadPast report the logic number and the past-reference entries. Init, ENDDATE
 * and CalcHP hand off to SBLBaseHP_JALTAZO202304, and the rules themselves sit in CalcHP_Core.
 * There, branching is written as HOKEN_IF/HOKEN_ELSE_IF/HOKEN_ELSE/HOKEN_END_IF calls rather than
 * C# statements, and the outermost pair splits the work on hoken[rec].IS_GAIRAI(). The locals ct
 * and e are reused for successive search results, and rec is re-read from REC() after each
 * addition step when HO_FLAG() holds.
 */
using System;

using SailBoatLib;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// アルゴリズムコード 1510（HP）
    /// </summary>
    public class SBL1510HP_JALTAZO202304 : SBLBaseHP_JALTAZO202304, ISBLogicHP
    {
        /// <summary>
        /// Used only by the 6438 branch of CalcHP_Core; the 6406 and 6407 branches use
        /// HokenDefined.CM_GAIRAI_KOUHATSU_TAISEI1 and 2 instead.
        /// </summary>
        const int CM_GAIRAI_KOUHATSU_TAISEI3 = 355;
        /// <summary>
        /// SBML上に表示されるアルゴリズムコードです。
        /// </summary>
        private string[] MyLogic = { "0-1510" };
        /// <summary>
        /// {作用する診療行為コード}
        /// </summary>
        private string[] MyReadPast =
        {
            "1510,月,0,1,1510,0,0,0,1",
            "1510,月,0,1,1948,0,0,0,1",
            "1510,月,0,1,1058,0,0,0,1",
            "1510,月,0,1,1814,0,0,0,1",
            "1510,月,0,1,4136,0,0,0,1",
            "1510,月,0,1,4070,0,0,0,1"
        };
        /// <summary>
        /// Assigned only here, so SBPhase always returns HokenDefined.SBPHASE_DEFAULT.
        /// </summary>
        private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SBL1510HP_JALTAZO202304()
        {

        }

        /// 保険者が行う処理
        /// <summary>
        /// 処理対象のロジックを指定します
        /// </summary>
		public override UInt32[] GetLogicsHP() { return (ParseMyLogic(MyLogic)); }

        /// 保険者が行う処理
        /// <summary>
        /// 過去参照を指定します
        /// </summary>
		public override string[] ReadPast() { return (MyReadPast); }

        /// 保険者が行う処理
        /// <summary>
        /// 初期化を行います
        /// </summary>
        public override void Init(object[] oVT)
        {
            // Nothing is set up beyond the base class; the fields of this class are fixed by their
            // initialisers.
            base.Init(oVT);
        }

        /// 保険者が行う処理
        /// <summary>
        /// 計算処理対象期間
        /// </summary>
        public override Int64 ENDDATE() { return base.ENDDATE(); }

        /// 保険者が行う処理
        /// <summary>
        /// 補正をするかどうか
        /// </summary>
        public override Int16 SBPhase() { return MySBPhase; }

        /// 保険者が行う処理
        /// <summary>
        /// HP算定処理を行います
        /// </summary>
        /// <param name="AlgoHandle">
        ///＜アルゴリズム共通＞アルゴリズム関数において利用されるデータが格納されているメモリハンドルが設定されます
        ///ＨＰ計算（ＪＳＯＮ出力）では使用できません
        /// </param>
        /// <param name="AlgoRec">
        ///＜アルゴリズム共通＞アルゴリズム対象のレコード番号が設定されます
        ///使用しないアルゴリズムでは、-1が設定されます。
        ///ＨＰ計算（ＪＳＯＮ出力）では使用できません
        /// </param>
        /// <param name="Algologic">
        ///＜アルゴリズム共通＞アルゴリズム対象のロジック番号が設定されます
        ///使用しないアルゴリズムでは、-1が設定されます。
        ///ＨＰ計算（ＪＳＯＮ出力）では使用できません
        /// </param>
        /// <param name="Algo_Hoken_if_buf">
        ///＜アルゴリズム個別＞アルゴリズムにて固有に使用する領域
        ///１回で保険しか算定しない保険者内処理の場合は、保険中の保険とHP中の保険で共有される領域
        ///80バイトが[WORK].dat内に確保されます
        /// </param>
        public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// HP算定処理を行います
        /// </summary>
        protected override void CalcHP_Core()
        {
            // i and l, like lc, lp, on and @or below, hold search results taken near the end for
            // the CM_GAIRAI_KOUHATSU_TAISEI gate.
            Int32 i, l;
            Int32 ct = 0;
            Int32 he = -1;
            // @as carries the point code chosen for the CM_SHOHOU addition, y is the threshold
            // compared with the count o, and x holds the logic result flags tested against
            // HO_HYOUKA.
            Int32 n, o, x = 0, y = 0, e, @as = 0, lc, lp, on, @or;
            float @by;
            // @do, dt and fa record which CM_SHOHOU point variant was chosen, so that the claim
            // variant set later matches it; @is notes that the addition step ran.
            Boolean @do = false, dt = false, fa = false, @is;
            UInt32 hd = 0;
            // @if becomes 1 only when SBL_CYOUZAIKIHON_KANRI_HOKEN_CHECK is 1 and CheckHokenChigai
            // is nonzero; in the other branch it then limits the 1948 search to R_SAME_HOKEN3.
            Int32 @if;
            Int32 @in;
            Int32 ft;

            // x gets the logic result only when HO_FLAG() holds; otherwise it is 0, so the
            // HO_HYOUKA test below sees that flag as clear.
            if (HO_FLAG())
            {
                SET_NUM(ref x, ((ISBLFunction)HokenDefined.SBLF).MI_SBL_GET_RONRI_KEKKA(PHALGO_STRUCT(), rec, logic));
            }
            else
            {
                SET_NUM(ref x, 0);
            }

            if ((HokenDefined.GS.SBL_CYOUZAIKIHON_KANRI_HOKEN_CHECK == 1) && CheckHokenChigai(rec) != 0)
            {
                @if = 1;
            }
            else
            {
                @if = 0;
            }

            // A 14046 entry blocks both the CM_SHOHOU_NYUYOUJI addition and the
            // CM_GAIRAI_KOUHATSU_TAISEI additions further down.
            @in = SBL_SEARCH_1_BY_LC(rec, 14046, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            // The HOKEN_ELSE near the end pairs with this call, so everything up to it applies
            // only when IS_GAIRAI holds. The braces after HOKEN_IF calls are plain C# blocks, and
            // the grouping comes only from the order of these calls.
            HOKEN_IF(hoken[rec].IS_GAIRAI());
            // Its HOKEN_ELSE, after the three-way choice, gives point code 1 with TEN_SHOHOU for
            // dates before H9_START_DATE.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H9_START_DATE, HokenDefined.KEISAN_END_DATE));
            {
                Int32 ckr = HokenDefined.R_1RAIIN;
                UInt32[] cks = { 134, 0 };
                UInt32[] ckt = { 5806, 990, 0 };
                Int32 cku = 32;
                Int32 ckv = HokenDefined.SANZAI_KONGOU;
                UInt32[] ckw = { 2, 4, 5, 0 };
                UInt32[] ckx = { 5809, 0 };
                UInt32[] cky = { 5836, 5837, 0 };
                double ckz = 20.5;
                UInt32[] @and = { (UInt32)HokenDefined.NAIYAKU, 0 };
                // Fills n, @by and o; only o is used below, as the count compared with y.
                COUNT_SUM_LC_YAKUZAI(ckr, cks, ckt, cku, out n, out @by, ckv, ckw, ckx, cky, out o, ckz, @and, null);
                // y is 7 from H12_START_DATE and 8 before it, so a count o of 7 meets the
                // threshold on a later date but not on an earlier one.
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H12_START_DATE, HokenDefined.KEISAN_END_DATE));/*12年改定*/
                SET_NUM(ref y, 7);
                HOKEN_ELSE();
                SET_NUM(ref y, 8);
                HOKEN_END_IF();
                ct = SBL_SEARCH_1_BY_LC(rec, 16708, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                // When no 16708 entry is found, ct falls back to a search for the
                // CHIIKIHOUKATU_SHINRYOU_KASAN code, so either one counts as present in the test
                // below.
                HOKEN_IF(HOKEN_NOT_EXIST(ct));
                {
                    SET_NUM(ref ct, SBL_SEARCH_1_BY_CODE(rec, HokenDefined.SAISHINMIN, HokenDefined.NCODE_CHIIKIHOUKATU_SHINRYOU_KASAN, -1, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0));
                }
                HOKEN_END_IF();
                e = SBL_SEARCH_1_BY_LC_SAME_DOCTOR(rec, 19128, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                // The first match is used. A count o at or above y, with a date before
                // H2604_START_DATE or no ct, gives code 4 with TEN_SHOHOU2. Otherwise a
                // same-doctor 19128 entry gives code 8 and sets fa. Otherwise the code is 5 with
                // TEN_SHOHOU.
                HOKEN_IF((o >= y) && ((CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H2604_START_DATE)) || HOKEN_NOT_EXIST(ct)));
                {
                    SET_NUM(ref @as, GETTEN_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_SHOHOU, 4, HokenDefined.TEN_SHOHOU2()));
                    SET_NUM(ref @do, true);
                }
                HOKEN_ELSE_IF(HOKEN_EXIST(e));
                {
                    SET_NUM(ref @as, GETTEN_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_SHOHOU, 8, HokenDefined.TEN_SHOHOU2()));
                    SET_NUM(ref @do, true);
                    SET_NUM(ref fa, true);
                }
                HOKEN_ELSE();
                {
                    SET_NUM(ref @as, GETTEN_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_SHOHOU, 5, HokenDefined.TEN_SHOHOU()));
                }
                HOKEN_END_IF();
                HOKEN_ELSE();
                {
                    SET_NUM(ref @as, GETTEN_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_SHOHOU, 1, HokenDefined.TEN_SHOHOU()));
                }
                HOKEN_END_IF();

                // From H2610_START_DATE, a true KouseishinyakuTazaiTouyo replaces any earlier
                // choice with code 6 and point 20, and sets dt, which later selects claim variant
                // 6.
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2610_START_DATE, HokenDefined.KEISAN_END_DATE));
                HOKEN_IF(KouseishinyakuTazaiTouyo(rec, (SearchPeriod)5, logic, KouseishinOption.None));
                SET_NUM(ref @as, GETTEN_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_SHOHOU, 6, 20));
                SET_NUM(ref dt, true);

                HOKEN_END_IF();
                HOKEN_ELSE_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.H2610_START_DATE));

                HOKEN_END_IF();
                // From H2704_START_DATE, @as is cut to 40 percent when 6349 is found and an entry
                // among the listed logics has TOUYAKU_DAYS of 30 or more; for example, 68 becomes
                // 27.2 before R4SHA5NYU.
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2704_START_DATE, HokenDefined.KEISAN_END_DATE));
                 {
                    ct = SBL_SEARCH_1_BY_LC_ARRAY(rec, new UInt32[] { 134, 135, 137, 139, 140, 144, 145, 0 }, 6
                        , 0, 0, 0, 0, 0, 0, 0, 0, 0);

                    HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6349, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)) 
                        && HOKEN_EXIST(ct) && 
                        ! (TOUYAKU_DAYS(ct) < 30));/*投薬日数で１ヶ月以上*/
                    {
                        SET_NUM(ref @as, R4SHA5NYU(@as * 0.40));
                    }
                    HOKEN_END_IF();
                }
                HOKEN_END_IF();
                // Runs last, so from H2604_START_DATE a record for which both IS_GAIRAI and
                // UGAI_ONLY hold ends with @as at 0, whatever was chosen above.
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE));
                HOKEN_IF(IS_GAIRAI(rec) && UGAI_ONLY(rec));
                SET_NUM(ref @as, 0);
                HOKEN_END_IF();
                HOKEN_END_IF();

            }

            // ct is reset to an existing CM_SHOHOU entry in the same department, and e to a 4112
            // entry searched with R_SAME_SHINRYOUKA and R_MUKOU_MUSHI_REC.
            ct = SBL_SEARCH_1_BY_CODE(rec, HokenDefined.CM_KASAN, HokenDefined.CM_SHOHOU, -1, 5, 0, 0, 0, 0, HokenDefined.R_SAME_SHINRYOUKA, 0, 0, 0, 0);
            e = SBL_SEARCH_1_BY_LC(rec, 4112, 5, 0, 0, 0, 0, HokenDefined.R_SAME_SHINRYOUKA | HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);

            @is = false;
            // Both halves must hold. First, HO_HYOUKA is clear in x, MI_SBL_IS_VALID is false, or
            // e exists. Second, there is no earlier CM_SHOHOU entry, or it has the same doctor, or
            // its id_sum is not above zero.
            HOKEN_IF((((x & HokenDefined.HO_HYOUKA) == 0) || !((ISBLFunction)HokenDefined.SBLF).MI_SBL_IS_VALID(PHALGO_STRUCT(), rec) || HOKEN_EXIST(e)) && (!HOKEN_EXIST(ct) || (hoken[rec].doctor == hoken[ct].doctor) || !(hoken[ct].id_sum > 0)));
            {
                // ct receives the location of the placed addition, and the claim-variant step
                // below writes to that location.
                KASAN_CK_AND_SETLOC(HokenDefined.R_1RAIIN | HokenDefined.R_SAME_DOCTOR | HokenDefined.R_SAME_SHINRYOUKA, 1, HokenDefined.CM_KASAN, HokenDefined.CM_SHOHOU, @as, ref ct);
                SET_NUM(ref @is, true);

                // rec is re-read after placing an addition, so the searches that follow start from
                // the record that REC() reports.
                if (HO_FLAG())
                {
                    rec = REC();
                }
            }
            HOKEN_END_IF();

            he = ct;
            // The claim variant follows the point choice: dt gives 6; from H9_START_DATE with @do
            // set, fa gives 8 and otherwise 4; every other case records 5.
            HOKEN_IF(@is);
            HOKEN_IF(dt);
            SET_HOKEN_SEQ3_GETDENCD(ct, 6);
            HOKEN_ELSE_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H9_START_DATE, HokenDefined.KEISAN_END_DATE) && @do);
            HOKEN_IF(fa);
            SET_HOKEN_SEQ3_GETDENCD(ct, 8);
            HOKEN_ELSE();
            SET_HOKEN_SEQ3_GETDENCD(ct, 4);
            HOKEN_END_IF();
            HOKEN_ELSE();
            SET_HOKEN_SEQ3_GETDENCD(ct, 5);
            HOKEN_END_IF();
            HOKEN_END_IF();

            // The CM_SHOHOU_NYUYOUJI addition needs a date from H8_START_DATE, neither 14046 nor
            // 14793 found, and NENREI below 3, so an age of 2 qualifies and 3 does not.
            ct = SBL_SEARCH_1_BY_LC(rec, 14793, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H8_START_DATE, HokenDefined.KEISAN_END_DATE));
            HOKEN_IF(HOKEN_NOT_EXIST(@in) && HOKEN_NOT_EXIST(ct));
            HOKEN_IF((hoken[rec].NENREI() < 3));
            KASAN_CK(HokenDefined.R_1RAIIN | HokenDefined.R_SAME_DOCTOR | HokenDefined.R_SAME_SHINRYOUKA | HokenDefined.R_GAIRAI_REC, 1, HokenDefined.CM_KASAN, HokenDefined.CM_SHOHOU_NYUYOUJI, GETTEN_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_SHOHOU_NYUYOUJI, 1, HokenDefined.TEN_SHOHOU_NYUYOUJI()));
            if (HO_FLAG())
            {
                rec = REC();
            }
            HOKEN_END_IF();
            HOKEN_END_IF();
            HOKEN_END_IF();


            {
                Int32 cln = HokenDefined.R_1RAIIN;
                UInt32[] ckl = { (UInt32)HokenDefined.NAIYAKU, (UInt32)HokenDefined.TONYAKU, (UInt32)HokenDefined.GAIYAKU, (UInt32)HokenDefined.CHUSHAYAKU, 0 };
                Int32 clo = HokenDefined.MA_YAKU | HokenDefined.KAKUSEIZAI | HokenDefined.DOKUYAKU | HokenDefined.KOU_SEISHIN;
                UInt32[] clp = { 5851, 0 };
                ct = LOCATE_KUSURI(cln, ckl, clo, clp);
                HOKEN_IF(HOKEN_EXIST(ct));
                HOKEN_END_IF();
            }

            // hd is the first code checked in the CM_CHOUKI gate: 4117 from H12_START_DATE, 1948
            // before it.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H12_START_DATE, HokenDefined.KEISAN_END_DATE));
            SET_NUM(ref hd, 4117);
            HOKEN_ELSE();
            SET_NUM(ref hd, 1948);
            HOKEN_END_IF();

            HOKEN_IF(G_CHOUKIKASAN());

            // The CM_CHOUKI addition is blocked by any of hd, 1058 (with R_SAME_HOKEN3), 5883,
            // 1814 or 14793, and by an existing CM_CHOUKI from this same logic.
            HOKEN_IF((HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec,
                hd, 2
                , 0, 80, 0, 96, 0, 0, 0, 0, 0))) &&
                (HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec,
                1058, 2
                , 0, 80, 0, 96, HokenDefined.R_SAME_HOKEN3, 0, 0, 0, 0))) &&

                (HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec,
                5883, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0))) &&
                (HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec,
                1814, 2
                , 0, 80, 0, 96, 0, 0, 0, 0, 0))) &&
                (HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec,
                14793, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0))));
            HOKEN_IF((HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_CODE_AND_LC(rec,
                HokenDefined.CM_KASAN, HokenDefined.CM_CHOUKI, -1, logic, 2
                , 0, 80, 0, 208, 0, 0, 0, 0, 0))));
            // Placed with R_CAL_1M and R_GAIRAI_REC, using point code 1 with TEN_CHOUKI.
            KASAN_CK(HokenDefined.R_CAL_1M | HokenDefined.R_GAIRAI_REC, 1, HokenDefined.CM_KASAN, HokenDefined.CM_CHOUKI, GETTEN_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_CHOUKI, 1, HokenDefined.TEN_CHOUKI()));
            if (HO_FLAG())
            {
                rec = REC();
            }
            HOKEN_END_IF();
            HOKEN_END_IF();
            HOKEN_END_IF();

            // he now points to an existing CM_SHOHOU entry, and it also gates the
            // CM_GAIRAI_KOUHATSU_TAISEI additions below.
            he = SBL_SEARCH_1_BY_CODE(rec, HokenDefined.CM_KASAN, HokenDefined.CM_SHOHOU, -1, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            HOKEN_IF(HOKEN_EXIST(he));
            // id_14 is set to the code 1 points; if that exceeds id_sum, genten_sareta is set to
            // 1, for example when id_14 is 68 and id_sum is 27.
            if (HO_FLAG())
            {
                hoken[he].id_14 = GETTEN_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_SHOHOU, 1, HokenDefined.TEN_SHOHOU());
                if (hoken[he].id_14 > hoken[he].id_sum)
                {
                    hoken[he].status.genten_sareta = 1;
                }
            }
            HOKEN_END_IF();

            e = SBL_SEARCH_1_BY_LC(rec, 4112, 5, 0, 0, 0, 0, HokenDefined.R_SAME_SHINRYOUKA | HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            i = SBL_SEARCH_1_BY_LC(rec, 2600, 4, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            l = SBL_SEARCH_1_BY_LC(rec, 1875, 5, 0, 0, 0, 0, HokenDefined.R_SAME_SHINRYOUKA | HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            lc = SBL_SEARCH_1_BY_LC(rec, 14793, 5, 0, 0, 0, 0, HokenDefined.R_SAME_SHINRYOUKA | HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            lp = SBL_SEARCH_1_BY_LC(rec, 6414, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            on = SBL_SEARCH_1_BY_LC(rec, 5900, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            @or = SBL_SEARCH_1_BY_LC(rec, 6504, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            // Outside the window from STARTDATE_202304 to STARTDATE_202401 the 6504 result is
            // dropped, so point variant 1 is never chosen there.
            if (!CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), STARTDATE_202304, STARTDATE_202401))
            {
                @or = HokenDefined.NOT_EXIST;
            }


            // The gate needs he found, and e, l and 14046 all absent. It also needs 2600 absent
            // unless 5900 is found, and 14793 and 6414 must not both be found.
            HOKEN_IF(HOKEN_EXIST(he) && HOKEN_NOT_EXIST(e) &&
            (
            (HOKEN_NOT_EXIST(i)) ||
            (HOKEN_EXIST(on))
            ) &&
            (HOKEN_NOT_EXIST(l)) &&
            ((!HOKEN_EXIST(lc) || !HOKEN_EXIST(lp))) &&
            (HOKEN_NOT_EXIST(@in)));

            // 6406, 6407 and 6438 are checked in that order, and the first one found selects
            // TAISEI1, TAISEI2 or the local constant. In each case a 6504 entry picks point
            // variant 1 and claim variant 1; otherwise point variant 0 is used.
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6406, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            HOKEN_IF(HOKEN_EXIST(@or));
            KASAN_CK_AND_SETLOC(HokenDefined.R_1RAIIN | HokenDefined.R_SAME_DOCTOR | HokenDefined.R_SAME_SHINRYOUKA, 1, HokenDefined.CM_KASAN, HokenDefined.CM_GAIRAI_KOUHATSU_TAISEI1, GETTEN_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_GAIRAI_KOUHATSU_TAISEI1, 1, 0), ref ct);
            SET_HOKEN_SEQ3(ct, 1);
            HOKEN_ELSE();
            KASAN_CK_AND_SETLOC(HokenDefined.R_1RAIIN | HokenDefined.R_SAME_DOCTOR | HokenDefined.R_SAME_SHINRYOUKA, 1, HokenDefined.CM_KASAN, HokenDefined.CM_GAIRAI_KOUHATSU_TAISEI1, GETTEN_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_GAIRAI_KOUHATSU_TAISEI1, 0, 0), ref ct);
            HOKEN_END_IF();
            if (HO_FLAG()) { rec = REC(); }

            HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec,
                6407, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            HOKEN_IF(HOKEN_EXIST(@or));
            KASAN_CK_AND_SETLOC(HokenDefined.R_1RAIIN | HokenDefined.R_SAME_DOCTOR | HokenDefined.R_SAME_SHINRYOUKA, 1, HokenDefined.CM_KASAN, HokenDefined.CM_GAIRAI_KOUHATSU_TAISEI2, GETTEN_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_GAIRAI_KOUHATSU_TAISEI2, 1, 0), ref ct);
            SET_HOKEN_SEQ3(ct, 1);
            HOKEN_ELSE();
            KASAN_CK_AND_SETLOC(HokenDefined.R_1RAIIN | HokenDefined.R_SAME_DOCTOR | HokenDefined.R_SAME_SHINRYOUKA, 1, HokenDefined.CM_KASAN, HokenDefined.CM_GAIRAI_KOUHATSU_TAISEI2, GETTEN_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_GAIRAI_KOUHATSU_TAISEI2, 0, 0), ref ct);
            HOKEN_END_IF();
            if (HO_FLAG()) { rec = REC(); }

            HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec,
            6438, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            HOKEN_IF(HOKEN_EXIST(@or));
            KASAN_CK_AND_SETLOC(HokenDefined.R_1RAIIN | HokenDefined.R_SAME_DOCTOR | HokenDefined.R_SAME_SHINRYOUKA, 1, HokenDefined.CM_KASAN, CM_GAIRAI_KOUHATSU_TAISEI3, GETTEN_CODE(HokenDefined.CM_KASAN, CM_GAIRAI_KOUHATSU_TAISEI3, 1, 0), ref ct);
            SET_HOKEN_SEQ3(ct, 1);
            HOKEN_ELSE();
            KASAN_CK_AND_SETLOC(HokenDefined.R_1RAIIN | HokenDefined.R_SAME_DOCTOR | HokenDefined.R_SAME_SHINRYOUKA, 1, HokenDefined.CM_KASAN, CM_GAIRAI_KOUHATSU_TAISEI3, GETTEN_CODE(HokenDefined.CM_KASAN, CM_GAIRAI_KOUHATSU_TAISEI3, 0, 0), ref ct);
            HOKEN_END_IF();
            if (HO_FLAG()) { rec = REC(); }

            HOKEN_END_IF();
            HOKEN_END_IF();

            // Taken when IS_GAIRAI does not hold; the CM_CHOUKI addition here is placed with
            // R_NYUIN_REC instead of R_GAIRAI_REC.
            HOKEN_ELSE();
            HOKEN_IF(G_CHOUKIKASAN());
            // With @if nonzero the 1948 check is limited to R_SAME_HOKEN3; 5883, 1058 and an
            // existing CM_CHOUKI from this logic still block the addition.
            HOKEN_IF((HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec,
                1948, 2
                , 0, 80, 0, 96, (@if!=0 ? HokenDefined.R_SAME_HOKEN3 : 0), 0, 0, 0, 0))) &&
                (HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec,
                5883, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0))) &&
                (HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec,
                1058, 2
                , 0, 80, 0, 96, HokenDefined.R_SAME_HOKEN3, 0, 0, 0, 0))));
            HOKEN_IF((HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_CODE_AND_LC(rec,
                HokenDefined.CM_KASAN, HokenDefined.CM_CHOUKI, -1, logic, 2
                , 0, 80, 0, 208, 0, 0, 0, 0, 0))));

            // Where BYOUIN_OR_SHINRYOU equals HALGO_BYOUIN, code 2 with TEN_CHOUKI_N is used, and
            // elsewhere code 1 with TEN_CHOUKI; from H1604_START_DATE, code 2 is used in every
            // case.
            ft = (Int32)(HokenDefined.BYOUIN_OR_SHINRYOU == HokenDefined.HALGO_BYOUIN ? GETTEN_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_CHOUKI, 2, HokenDefined.TEN_CHOUKI_N()) : GETTEN_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_CHOUKI, 1, HokenDefined.TEN_CHOUKI()));
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1604_START_DATE, HokenDefined.KEISAN_END_DATE));
            SET_NUM(ref ft, GETTEN_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_CHOUKI, 2, HokenDefined.TEN_CHOUKI_N()));
            HOKEN_END_IF();
            KASAN_CK_AND_SETLOC(HokenDefined.R_CAL_1M | HokenDefined.R_NYUIN_REC, 1, HokenDefined.CM_KASAN, HokenDefined.CM_CHOUKI, ft, ref ct);
            if (HO_FLAG())
            {
                rec = REC();
            }
            // When ct was found and ft equals the code 2 points, the placed location gets variant
            // 2.
            HOKEN_IF(HOKEN_EXIST(ct) && ft == GETTEN_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_CHOUKI, 2, HokenDefined.TEN_CHOUKI_N()));
            SETDENCD_LOC(ct, 2);
            HOKEN_END_IF();
            HOKEN_END_IF();
            HOKEN_END_IF();

            // && binds tighter than ||, so this holds when KIJUN_CHOUKI is nonzero, or when
            // HALGO_BYOUIN applies and no 6001 entry exists, or when the date is from
            // H1604_START_DATE.
            HOKEN_IF(KIJUN_CHOUKI() != 0 || HokenDefined.BYOUIN_OR_SHINRYOU == HokenDefined.HALGO_BYOUIN && HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec,
                6001, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0))
               || CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1604_START_DATE, HokenDefined.KEISAN_END_DATE));
            // A 5236 entry is recorded through SBL_SANTEI at its MASTER_TEN points only when a
            // CM_CHOUKI addition from logic 1510 also exists.
            ct = SBL_SEARCH_1_BY_LC(rec,
                5236, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            HOKEN_IF(HOKEN_EXIST(ct) && HOKEN_EXIST(SBL_SEARCH_1_BY_CODE_AND_LC(rec,
            HokenDefined.CM_KASAN, HokenDefined.CM_CHOUKI, -1, 1510, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            SBL_SANTEI(ct, rec, 5236, hoken[ct].MASTER_TEN(), 1);
            HOKEN_END_IF();

            HOKEN_END_IF();

            HOKEN_END_IF();
            HOKEN_END_IF();

        }
    }
}
