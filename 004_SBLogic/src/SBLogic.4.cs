/*
 * Ten rule classes share one skeleton, each handling one or two logic numbers. MyLogic lists the
 * numbers that GetLogicsHP parses with ParseMyLogic, and MyReadPast holds the rows that ReadPast
 * hands out. SBPhase returns the default phase, and Init, STARTDATE, ENDDATE and CalcHP, where
 * overridden, only forward to the base class. Each class's own rule sits in CalcHP_Core, which
 * reads the inherited rec, logic, oya_logic and hoken members and acts through base helpers such
 * as SBL_SANTEI, KASAN and SET_NUM. HOKEN_IF, HOKEN_ELSE_IF, HOKEN_ELSE and HOKEN_END_IF are
 * ordinary method calls, so every C# statement between them runs; plain C# work that must follow a
 * branch is wrapped in if (HO_FLAG()), and the code closes every HOKEN_IF with its own
 * HOKEN_END_IF.
 */
using SailBoatLib;
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// ClassInterfaceType.None means no class interface is generated, so COM clients reach this
    /// class only through ISBLogicHP; the same attribute set is repeated on the other classes
    /// below.
    /// </summary>
    [Guid("e95de3bb-1003-4d58-a209-7f7b1e323cca")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1686HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// Two logic numbers, 1686 and 1684, both served by the single CalcHP_Core below.
        /// </summary>
        private string[] MyLogic =
            {
                "0-1686",
                "0-1684"
                };
        /// <summary>依存先
        /// </summary>
        private string[] MyReadPast = new string[0];
        /// <summary>
        /// Default phase; SBPhase returns it unchanged, so this rule has no special place in the
        /// ordering.
        /// </summary>
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        /// <summary>
        /// ParseMyLogic runs again on every call; the parsed numbers are not cached in this class.
        /// </summary>
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        /// <summary>入力されない場合があるので、後でやり直す列を返す
        /// </summary>
        /// <returns></returns>
        public override String[] ReadPast()
        {
            // Returns the field itself rather than a copy, because arrays are reference types, so
            // a caller that writes into the result changes this instance's rows.
            return MyReadPast;
        }

        /// <summary>初期化処理
        /// </summary>
        /// <param name="nfClass"></param>
        /// <param name="nfReferrences"></param>
        public override void Init(object[] oVT)
        {
            // No class-specific setup; everything comes from the base Init.
            base.Init(oVT);
        }

        /// <summary>この算定でチェックを始める算定日
        /// </summary>
        /// <returns></returns>
        public override long STARTDATE()
        {
            // The check window is the base class's; this rule sets no dates of its own.
            return base.STARTDATE();
        }

        /// <summary>この算定でチェックを終了する算定日
        /// </summary>
        /// <returns></returns>
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>この算定の順番
        /// </summary>
        /// <returns></returns>
        public override short SBPhase()
        {
            return MySBPhase;
        }

        /// <summary>
        /// Passes all four arguments to the base unchanged; the rule itself lives in CalcHP_Core.
        /// </summary>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            // A plain C# if rather than HOKEN_IF: for calculation dates outside the range from 0
            // up to H1804_START_DATE none of the three HOKEN_IF calls below is opened, so the
            // three HOKEN_END_IF calls stay paired in both cases.
            if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H1804_START_DATE))
            {
                //H30以前はレセ電コード４以外（ＤＰＣコード４）も対象
                HOKEN_IF(((ISBLFunction)HokenDefined.SBLF).MI_SBL_HAS_HOKENSHURUI(PHALGO_STRUCT(), 4) || SEIHO_AGE70OVER(rec) /* 保険種類４,70歳OVER*/);
                // Second nested condition: at least one of five linked-logic searches (7001, 7002,
                // 7003, 7007, 7008) must find a record; all five pass the same search kind 6 and
                // R_MUKOU_MUSHI_REC flag and differ only in the logic number.
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7001, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) /*二医療DARWIN*/
                    || HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7002, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) /*選定療養費Darwin*/
                    || HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7003, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) /*定数外Darwin*/
                    || HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7007, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) /*症状詳記Darwin*/
                    || HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7008, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) /*算定告示外Darwin*/);
                // Third condition needs both an inpatient record and NYUIN_GETU() of at least 12,
                // e.g. 11 fails and 12 passes.
                HOKEN_IF(hoken[rec].NYUIN_GETU() >= 12 && hoken[rec].IS_NYUIN() /* 入院月数,入院 */);
                // Reached only inside the date window, and it checks against this record's own
                // SHOCHI_ID3 and SHOCHI_NCODE, so the code being checked follows the current
                // record.
                SBL_SANTEI_CODE_CK(
                    rec
                    , 2, 0, 80, 0, 96 //コード２,他なし
                    , 1, logic, hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE() //HOKEN_SEQ属性
                    , 0);
                // Three closes for the three nested HOKEN_IF calls above, innermost first; adding
                // or removing a condition means changing this count as well.
                HOKEN_END_IF();
                HOKEN_END_IF();
                HOKEN_END_IF();
            }
        }
    }

    [Guid("5d7d1b48-f42c-4b71-ba00-b18d4635e54a")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1126HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic =
            {
                "0-1126"
                };
        /// <summary>依存先
        /// </summary>
        private string[] MyReadPast = new string[0];
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        /// <summary>入力されない場合があるので、後でやり直す列を返す
        /// </summary>
        /// <returns></returns>
        public override String[] ReadPast()
        {
            return MyReadPast;
        }

        /// <summary>初期化処理
        /// </summary>
        /// <param name="nfClass"></param>
        /// <param name="nfReferrences"></param>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        /// <summary>この算定でチェックを始める算定日
        /// </summary>
        /// <returns></returns>
        public override long STARTDATE()
        {
            return base.STARTDATE();
        }

        /// <summary>この算定でチェックを終了する算定日
        /// </summary>
        /// <returns></returns>
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>この算定の順番
        /// </summary>
        /// <returns></returns>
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
            // No date window, search or condition: the record's MASTER_TEN() is passed under its
            // own logic, with rec given for both record arguments.
            SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);
        }
    }

    [Guid("a05f31c7-fba4-44cf-b16e-36189658a031")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1115HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic =
            {
                "0-1115"
                };
        /// <summary>依存先
        /// </summary>
        private string[] MyReadPast = new string[0];
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        /// <summary>入力されない場合があるので、後でやり直す列を返す
        /// </summary>
        /// <returns></returns>
        public override String[] ReadPast()
        {
            return MyReadPast;
        }

        /// <summary>初期化処理
        /// </summary>
        /// <param name="nfClass"></param>
        /// <param name="nfReferrences"></param>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        /// <summary>この算定でチェックを始める算定日
        /// </summary>
        /// <returns></returns>
        public override long STARTDATE()
        {
            return base.STARTDATE();
        }

        /// <summary>この算定でチェックを終了する算定日
        /// </summary>
        /// <returns></returns>
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>この算定の順番
        /// </summary>
        /// <returns></returns>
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
            // Locals are reused by role rather than by name: santei and santeiKaisu end up as age
            // limits, while kaisuu, biko_T and more_T end up as rates, all chosen further down by
            // calculation date.
            int santeiKaisu = 0;
            int santei = 0;
            int ten = 0;
            int satueiKaisu = 0;
            double kaisuu = 0;
            double seiho_T = 0;
            double biko_T = 0;
            double more_T = 0;
            // The photography count is the condition of the outer branch, which stays open until
            // the final HOKEN_END_IF of the method's first half.
            satueiKaisu = COUNT_SATUEI_KAISU(rec);
            // The first-time branch (初回) adds both the special diagnosis points and the
            // photography points, which depend on IsDigitalSatsuei; the HOKEN_ELSE branch adds the
            // diagnosis points with 0 for photography.
            HOKEN_IF(satueiKaisu);
            //初回の場合
            PLUS_ALGO(
                ref ten,
                GETTEN(rec, 1115, 90, 1000, 1, HokenDefined.TEN_TOKUSHUSINDAN()),
                GETTEN(rec, 1115, 90, 1000, 2, HokenDefined.TEN_TOKUSHUSATUEI(this.IsDigitalSatsuei(rec))));

            // The 87/1052 code is written only when no DENCD location exists yet for this record's
            // SHOCHI_SEQ, so an existing entry is never overwritten.
            HOKEN_IF(GETDENCD_LOC(rec, hoken[rec].SHOCHI_SEQ()) == 0);
            SETDENCD_CODE(rec, 87, 1052, 0);
            HOKEN_END_IF();

            // Second and later time (2回目以降): same GETTEN for diagnosis, photography contributes 0,
            // and the DENCD code written is 1027 instead of 1052.
            HOKEN_ELSE();
            //2回目以降
            PLUS_ALGO(
                ref ten,
                GETTEN(rec, 1115, 90, 1000, 1, HokenDefined.TEN_TOKUSHUSINDAN()),
                0);

            HOKEN_IF(GETDENCD_LOC(rec, hoken[rec].SHOCHI_SEQ()) == 0);
            SETDENCD_CODE(rec, 87, 1027, 0);
            HOKEN_END_IF();
            // Closes the branch opened on satueiKaisu at the top.
            HOKEN_END_IF();

            //加算優先
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 5897, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                // Runs only when linked logic 5897 was found. The cast binds before the division,
                // so half of the 87/1027 points is taken as an integer, e.g. 135 becomes 135 / 2 =
                // 67 and ten drops by 67.
                if (HO_FLAG())
                {
                    ten -= (int)GETTEN(rec, 1115, 87, 1027, 0, 0) / 2;
                    // Sequence 3 is set only for digital photography with a nonzero location 3,
                    // and sequence 2 only for non-digital photography with a nonzero location 2;
                    // any other mix leaves the sequence unchanged.
                    if (GETTEN_LOC(rec, 3, 0) != 0 && IsDigitalSatsuei(rec))
                        SET_HOKEN_SEQ2(rec, 3);
                    else if (GETTEN_LOC(rec, 2, 0) != 0 && !IsDigitalSatsuei(rec))
                        SET_HOKEN_SEQ2(rec, 2);
                }
            HOKEN_END_IF();
            //芽腫DARWIN
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 5027, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                // With linked logic 5027 present, ten is halved in floating point, e.g. 75 / 2.0 =
                // 37.5, before R4SHA5NYU turns it into the value posted; otherwise the full ten is
                // posted.
                SBL_SANTEI(rec, rec, logic, R4SHA5NYU(ten / 2.0), 1);
            HOKEN_ELSE();
                SBL_SANTEI(rec, rec, logic, ten, 1);
            HOKEN_END_IF();

            // seiho_T gathers only the photography part (0 for diagnosis) and serves as the base
            // of the age additions below.
            PLUS_ALGO(
                ref seiho_T,
                0,
                GETTEN(rec, 1115, 90, 1000, 2, HokenDefined.TEN_TOKUSHUSATUEI(this.IsDigitalSatsuei(rec))));
            //減算優先
            HOKEN_IF(satueiKaisu);
            // The same 5027 condition halves seiho_T as a double without rounding; rounding
            // happens only inside the KASAN amounts.
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 5027, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                SET_NUM(ref seiho_T, seiho_T / 2);
            HOKEN_END_IF();
            // Rates by calculation date. From H2804: 1.8 for newborns, 1.5 for infants and 1.3 for
            // the third age band. From H8 to H2804: 1.3 and 1.15. Earlier: 1.1 and 1.05. Before
            // H2804, kaisuu stays 0.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2804_START_DATE, HokenDefined.KEISAN_END_DATE)); //平成28年4月
                SET_NUM(ref more_T, 1.8);
                SET_NUM(ref biko_T, 1.5);
                SET_NUM(ref kaisuu, 1.3);
            HOKEN_ELSE_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H8_START_DATE, HokenDefined.H2804_START_DATE));
                SET_NUM(ref more_T, 1.3);
                SET_NUM(ref biko_T, 1.15);
            HOKEN_ELSE();
                SET_NUM(ref more_T, 1.1);
                SET_NUM(ref biko_T, 1.05);
            HOKEN_END_IF();

            // Age limits by date. From H2804: 3 and 6. From H9 to H2804: 3 only. Earlier: 2.
            // Before H2804, santeiKaisu keeps 0, so the third age branch would need NENREI() below
            // 0.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2804_START_DATE, HokenDefined.KEISAN_END_DATE)); //平成28年4月,現行
                SET_NUM(ref santei, 3);
                SET_NUM(ref santeiKaisu, 6);
            HOKEN_ELSE_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H9_START_DATE, HokenDefined.H2804_START_DATE));
                SET_NUM(ref santei, 3);
            HOKEN_ELSE();
                SET_NUM(ref santei, 2);
            HOKEN_END_IF();

            // Each addition is the rounded product minus the rounded base, e.g. seiho_T 100 with
            // more_T 1.8 gives 180 - 100 = 80 points.
            HOKEN_IF(hoken[rec].IsSHINSEIJI()); //新生児加算
                KASAN(
                    HokenDefined.CM_KASAN,
                    HokenDefined.CM_SATUEI_SINSEI,
                    R4SHA5NYU(seiho_T * more_T) - R4SHA5NYU(seiho_T));
                // rec is refreshed from REC() after KASAN, and the HOKEN_ELSE_IF arguments below
                // are evaluated afterwards, so they read hoken[rec] for the refreshed record.
                if (HO_FLAG())
                    rec = REC();
            // Tested after the newborn case and before the under-6 case, so a 2-year-old on or
            // after H2804 meets this branch first: seiho_T 100 with biko_T 1.5 gives 150 - 100 =
            // 50.
            HOKEN_ELSE_IF((hoken[rec].NENREI() < santei)); //乳幼児加算
                KASAN(HokenDefined.CM_KASAN,
                    HokenDefined.CM_SATUEI_NYUYOU,
                    R4SHA5NYU(seiho_T * biko_T) - R4SHA5NYU(seiho_T));
                if (HO_FLAG())
                    rec = REC();
            // Third band, e.g. age 4 on or after H2804: seiho_T 100 with kaisuu 1.3 gives 130 -
            // 100 = 30.
            HOKEN_ELSE_IF((hoken[rec].NENREI() < santeiKaisu));
                KASAN(HokenDefined.CM_KASAN,
                    HokenDefined.CM_SATUEI_YOUJI,
                    R4SHA5NYU(seiho_T * kaisuu) - R4SHA5NYU(seiho_T));
                if (HO_FLAG())
                    rec = REC();
            // The first close ends the newborn/age chain; the second ends the satueiKaisu branch
            // opened before the rate tables.
            HOKEN_END_IF();
            HOKEN_END_IF();
        }
    }

    [Guid("0a5bf8ec-d3d7-43ec-a6ef-c54c8777c2d4")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4929HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic =
            {
                "0-4929",
                "0-4930"
                };
        /// <summary>依存先
        /// </summary>
        private string[] MyReadPast = new string[0];
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        /// <summary>入力されない場合があるので、後でやり直す列を返す
        /// </summary>
        /// <returns></returns>
        public override String[] ReadPast()
        {
            return MyReadPast;
        }

        /// <summary>初期化処理
        /// </summary>
        /// <param name="nfClass"></param>
        /// <param name="nfReferrences"></param>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        /// <summary>この算定でチェックを始める算定日
        /// </summary>
        /// <returns></returns>
        public override long STARTDATE()
        {
            return base.STARTDATE();
        }

        /// <summary>この算定でチェックを終了する算定日
        /// </summary>
        /// <returns></returns>
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>この算定の順番
        /// </summary>
        /// <returns></returns>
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
            int found = 0;
            // The search runs once before the date branch; its result matters only when logic is
            // 4930.
            found = SBL_SEARCH_1_BY_LC(rec, 18225, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            // From H2004 onward, logic 4929 always posts, while 4930 posts only when
            // SBL_JIKOKOUTAI_OPTION is 1 or linked logic 18225 exists. Before H2004, both logics
            // post unconditionally, with the same arguments.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2004_START_DATE, HokenDefined.KEISAN_END_DATE) /* 平成20年4月 */);
            HOKEN_IF(logic == 4929);
            SBL_YUKOU_HI_TEN_LC(rec, 5, 0, 0, 0, 0, 0, logic, 1);
            HOKEN_ELSE_IF(logic == 4930 && (HokenDefined.GS.SBL_JIKOKOUTAI_OPTION == 1 || HOKEN_EXIST(found)));
            SBL_YUKOU_HI_TEN_LC(rec, 5, 0, 0, 0, 0, 0, logic, 1);
            HOKEN_END_IF();
            HOKEN_ELSE();
            SBL_YUKOU_HI_TEN_LC(rec, 5, 0, 0, 0, 0, 0, logic, 1);
            HOKEN_END_IF();
        }
    }

    [Guid("5aa60cb8-e8cf-4118-adef-323a9e6a27d0")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4036HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// One logic number; CalcHP_Core passes the record's MASTER_TEN() to SBL_SANTEI_CK.
        /// </summary>
        private string[] MyLogic =
            {
                "0-4036"
                };
        /// <summary>依存先
        /// </summary>
        private string[] MyReadPast =
            {
                "4036,日,0,1,4036,0,0,0,1"
                };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        /// <summary>入力されない場合があるので、後でやり直す列を返す
        /// </summary>
        /// <returns></returns>
        public override String[] ReadPast()
        {
            // A single row, which names logic 4036 itself in both its first and fifth fields.
            return MyReadPast;
        }

        /// <summary>初期化処理
        /// </summary>
        /// <param name="nfClass"></param>
        /// <param name="nfReferrences"></param>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        /// <summary>この算定でチェックを始める算定日
        /// </summary>
        /// <returns></returns>
        public override long STARTDATE()
        {
            return base.STARTDATE();
        }

        /// <summary>この算定でチェックを終了する算定日
        /// </summary>
        /// <returns></returns>
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>この算定の順番
        /// </summary>
        /// <returns></returns>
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
            SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, hoken[rec].MASTER_TEN());
        }
    }

    [Guid("1ddab815-a748-4383-bf72-3f2b66e14b6f")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4004HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// One logic number, whose CalcHP_Core makes a single SBL_YUKOU_HI_TEN_LC_WITHOUT_ID call
        /// with no condition.
        /// </summary>
        private string[] MyLogic =
            {
                "0-4004"
                };
        /// <summary>依存先
        /// </summary>
        private string[] MyReadPast = new string[0];
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        /// <summary>入力されない場合があるので、後でやり直す列を返す
        /// </summary>
        /// <returns></returns>
        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        /// <summary>初期化処理
        /// </summary>
        /// <param name="nfClass"></param>
        /// <param name="nfReferrences"></param>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        /// <summary>この算定でチェックを始める算定日
        /// </summary>
        /// <returns></returns>
        public override long STARTDATE()
        {
            return base.STARTDATE();
        }

        /// <summary>この算定でチェックを終了する算定日
        /// </summary>
        /// <returns></returns>
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>この算定の順番
        /// </summary>
        /// <returns></returns>
        public override short SBPhase()
        {
            return MySBPhase;
        }

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>項目情報内容
        /// </summary>
        protected override void CalcHP_Core()
        {
            // 検査等実施料
            SBL_YUKOU_HI_TEN_LC_WITHOUT_ID(rec, 2, 0, 80, 0, 96, 0, logic, 1 /*HOKEN_SEQ属性*/);
        }
    }

    [Guid("17bcdf9c-a7f3-4269-94bf-52d10f69e7a0")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL2518HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// Two consecutive numbers, matching the oya_logic and oya_logic + 1 pair that CalcHP_Core
        /// passes together.
        /// </summary>
        private string[] MyLogic =
            {
                "0-2518",
                "0-2519"
                };
        /// <summary>依存先
        /// </summary>
        private string[] MyReadPast = new string[0];
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        /// <summary>入力されない場合があるので、後でやり直す列を返す
        /// </summary>
        /// <returns></returns>
        public override String[] ReadPast()
        {
            return MyReadPast;
        }

        /// <summary>初期化処理
        /// </summary>
        /// <param name="nfClass"></param>
        /// <param name="nfReferrences"></param>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        /// <summary>この算定でチェックを始める算定日
        /// </summary>
        /// <returns></returns>
        public override long STARTDATE()
        {
            return base.STARTDATE();
        }

        /// <summary>この算定でチェックを終了する算定日
        /// </summary>
        /// <returns></returns>
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>この算定の順番
        /// </summary>
        /// <returns></returns>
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
            // The second logic argument is oya_logic + 1, so the pair handled is the parent logic
            // and the number right after it; the same call appears in SBL2412HP and SBL2100HP.
            SBL_MUKOU_KO_LC(
                rec,
                oya_logic,
                oya_logic + 1,
                5,
                0,
                0,
                0, 0, 0);
        }
    }

    [Guid("dec4ff42-cbc5-4623-9bed-43bfdc0400f3")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL2412HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic =
            {
                "0-2412",
                "0-2413"
                };
        /// <summary>依存先
        /// </summary>
        private string[] MyReadPast = new string[0];
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        /// <summary>入力されない場合があるので、後でやり直す列を返す
        /// </summary>
        /// <returns></returns>
        public override String[] ReadPast()
        {
            return MyReadPast;
        }

        /// <summary>初期化処理
        /// </summary>
        /// <param name="nfClass"></param>
        /// <param name="nfReferrences"></param>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        /// <summary>この算定でチェックを始める算定日
        /// </summary>
        /// <returns></returns>
        public override long STARTDATE()
        {
            return base.STARTDATE();
        }

        /// <summary>この算定でチェックを終了する算定日
        /// </summary>
        /// <returns></returns>
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>この算定の順番
        /// </summary>
        /// <returns></returns>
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
            SBL_MUKOU_KO_LC(
                rec,
                oya_logic,
                oya_logic + 1,
                5,
                0,
                0,
                0, 0, 0);
        }
    }

    [Guid("665fc810-a2c5-4fbb-b02e-b718c7ad0d51")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL2100HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic =
            {
                "0-2100",
                "0-2101"
                };
        /// <summary>依存先
        /// </summary>
        private string[] MyReadPast = new string[0];
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        /// <summary>入力されない場合があるので、後でやり直す列を返す
        /// </summary>
        /// <returns></returns>
        public override String[] ReadPast()
        {
            return MyReadPast;
        }

        /// <summary>初期化処理
        /// </summary>
        /// <param name="nfClass"></param>
        /// <param name="nfReferrences"></param>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        /// <summary>この算定でチェックを始める算定日
        /// </summary>
        /// <returns></returns>
        public override long STARTDATE()
        {
            return base.STARTDATE();
        }

        /// <summary>この算定でチェックを終了する算定日
        /// </summary>
        /// <returns></returns>
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>この算定の順番
        /// </summary>
        /// <returns></returns>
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
            SBL_MUKOU_KO_LC(
                rec,
                oya_logic,
                oya_logic + 1,
                5,
                0,
                0,
                0, 0, 0);
        }
    }

    /// <summary>
    /// Unlike the classes above, this one carries no Guid attribute, derives from
    /// SBLBaseHP_JALTAZO202004, and does not override STARTDATE, so the base start date applies
    /// unchanged.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1912HP_JALTAZO202004 : SBLBaseHP_JALTAZO202004, ISBLogicHP
    {
        private string[] MyLogic =
            {
                "0-1912",
            };
        /// <summary>依存先
        /// </summary>
        private string[] MyReadPast =
            {
                "1912,月,0,1,1912,0,0,0,1",
                "1912,月,0,1,5995,0,0,0,1",
                "1912,月,0,1,5996,0,0,0,1",
                "1912,月,0,1,5997,0,0,0,1",
            };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;


        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        /// <summary>入力されない場合があるので、後でやり直す列を返す
        /// </summary>
        /// <returns></returns>
        public override String[] ReadPast()
        {
            // Four rows, each starting with 1912, naming logics 1912, 5995, 5996 and 5997 in their
            // fifth field.
            return MyReadPast;
        }

        /// <summary>初期化処理
        /// </summary>
        /// <param name="nfClass"></param>
        /// <param name="nfReferrences"></param>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }


        /// <summary>この算定でチェックを終了する算定日
        /// </summary>
        /// <returns></returns>
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>この算定の順番
        /// </summary>
        /// <returns></returns>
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
            int oyaLoc = 0;
            int loc = 0;
            int kensaLoc = 0;
            int searchFlags = 0;
            int kasanCode = 0;
            // Receives the found locations from SBL_SEARCH_BY_LC; only the returned count is used,
            // to decide on the deferred 4932 call.
            System.Array results = new int[5];
            int ageLimit = 0;
            double kasanRate = 0.0;
            double shoteiTen;
            double gengakuRate = 0.0;
            double baseTen = 0.0;
            string kasanName = "";
            // Defaults used when the master has no name for category 366: newborn additions go
            // under CM_SHOCHI_SHOU and the parent's DENCD becomes 1.
            int kasanKubun = HokenDefined.CM_SHOCHI_SHOU;
            int denCode = 1;

            // A non-empty master name for kasan category 366 switches the newborn addition to
            // category 366 and the parent's DENCD to 0; infant additions keep CM_SHOCHI_SHOU
            // either way.
            if (!String.IsNullOrEmpty(((IMCINF07)HokenDefined.HC07).GetKUName((short)HokenDefined.CM_KASAN, 366)))
            {
                kasanKubun = 366;
                denCode = 0;
            }

            // Returns before any HOKEN_IF is opened, so nothing is left unclosed. Master points
            // 200 against id_sum 150 stop here; an id_sum of 0 never stops.
            if (hoken[rec].MASTER_TEN() > hoken[rec].id_sum && hoken[rec].id_sum != 0)
                return;

            // A result of 2 adds R_SAME_HOKEN3 to every later search that passes searchFlags.
            if (CheckHokenChigai(rec) == 2)
                searchFlags |= HokenDefined.R_SAME_HOKEN3;

            // Searches for the parent by OYA_ID3 and OYA_NCODE on the same body part; a result of
            // 1 below replaces it with the SAME_ID_KO variant.
            oyaLoc = SBL_SEARCH_1_BY_CODE(rec, hoken[rec].OYA_ID3(), hoken[rec].OYA_NCODE(), -1, 2, 0, 80, 0, 208, HokenDefined.R_SAME_BUI | HokenDefined.R_MUKOU_MUSHI_REC | searchFlags, 0, 0, 0, 0);
            if (CheckHokenChigai(rec) == 1)
            {
                //元の保険が同一項目の場合、先に適応した保険を優先する
                oyaLoc = SBL_SEARCH_1_BY_CODE_SAME_ID_KO(rec, hoken[rec].OYA_ID3(), hoken[rec].OYA_NCODE(), -1, 2, 0, 80, 0, 208, HokenDefined.R_SAME_BUI | HokenDefined.R_MUKOU_MUSHI_REC | searchFlags, 0, 0, 0, 0);
                // R_SAME_HOKEN2 is added only after the parent search, so it reaches the
                // test-content searches but not the parent search above.
                searchFlags |= HokenDefined.R_SAME_HOKEN2;
            }

            // Stays NOT_EXIST, so HOKEN_EXIST(kensaLoc) fails later, unless SET_NUM stores a
            // location found below.
            kensaLoc = HokenDefined.NOT_EXIST;

            // Applies only to test-content records 4404 or 4418. The arrays are read column-wise,
            // so the search accepts either of those codes under KENSANAIYOU_MAX, and unlike the
            // parent search it omits R_SAME_BUI.
            HOKEN_IF(hoken[rec].SHOCHI_ID3() == HokenDefined.KENSANAIYOU_MAX && (hoken[rec].SHOCHI_NCODE() == 4404 || hoken[rec].SHOCHI_NCODE() == 4418));
            if (CheckHokenChigai(rec) == 1)
            {
                SET_NUM(ref kensaLoc, SBL_SEARCH_1_BY_CODE_ARRAY_SAME_ID_KO(rec,
                             new int[] { HokenDefined.KENSANAIYOU_MAX, HokenDefined.KENSANAIYOU_MAX, 0 },
                             new int[] { 4404, 4418, 0 },
                             new int[] { -1, -1, 0 },
                             2, 0, 80, 0, 208, HokenDefined.R_MUKOU_MUSHI_REC | searchFlags, 0, 0, 0, 0));
            }
            else
            {
                SET_NUM(ref kensaLoc, SBL_SEARCH_1_BY_CODE_ARRAY(rec,
                             new int[] { HokenDefined.KENSANAIYOU_MAX, HokenDefined.KENSANAIYOU_MAX, 0 },
                             new int[] { 4404, 4418, 0 },
                             new int[] { -1, -1, 0 },
                             2, 0, 80, 0, 208, HokenDefined.R_MUKOU_MUSHI_REC | searchFlags, 0, 0, 0, 0));
            }

            HOKEN_END_IF();

            //平成26年度以降
            if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE))
            {
                loc = SBL_SEARCH_1_BY_LC(rec, 1104, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                if (HOKEN_EXIST(loc))
                    RedirectLogicHP(PHALGO_STRUCT(), loc, 1912, 1104);
            }
            // A linked 14371 record (search kind 8) replaces the parent with a search on this
            // record's own SHOCHI codes, without searchFlags.
            HOKEN_IF(
            HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 14371, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            SET_NUM(ref oyaLoc, SBL_SEARCH_1_BY_CODE(rec, hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), -1, 2, 0, 80, 0, 208, HokenDefined.R_SAME_BUI | HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0));
            HOKEN_END_IF();

            // Sum taken before any reduction; it remains the base of both age additions even when
            // GENNGAKU runs.
            shoteiTen = SUM_SHOTEI_TEN(1);

            kasanCode = kasanKubun;
            // For this combination, non-newborns switch to CM_SHOCHI_SHOU, and an existing
            // addition record's id_sum is removed from the sum, e.g. 500 - 100 = 400.
            if (hoken[rec].id_3 == 73 && hoken[rec].id_3_5 == 17600) //２公費労災（生保はたし）
            {
                if (!hoken[rec].IsSHINSEIJI())
                    kasanCode = HokenDefined.CM_SHOCHI_SHOU;

                loc = SBL_SEARCH_1_BY_CODE(rec, HokenDefined.CM_KASAN, kasanCode, -1, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                if (HOKEN_EXIST(loc))
                    shoteiTen = shoteiTen - hoken[loc].id_sum;
            }

            // Reduction applies when the parent or test record is on a different prescription and
            // linked logic 5867 is absent.
            HOKEN_IF(
            (
            (HOKEN_EXIST(oyaLoc) && hoken[oyaLoc].IS_NOT_SAME_SHOHOU(rec)) ||
            (HOKEN_EXIST(kensaLoc) && hoken[kensaLoc].IS_NOT_SAME_SHOHOU(rec))
            )
            && HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 5867, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0 /*不要見当たらなかった時は多い方を使用する算定*/)));
            if (HO_FLAG())
            {
                // Reduced case: rate 0.9 and baseTen re-summed after GENNGAKU. If that sum were
                // 450 with shoteiTen 500, a newborn addition would be R4SHA5NYU(500 * 0.9 * 2) -
                // 450 = 450.
                gengakuRate = 0.9;
                GENNGAKU(gengakuRate, 3);

                //平成26年度以降
                if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE))
                {
                    loc = SBL_SEARCH_1_BY_LC(rec, 1104, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                    if (HOKEN_EXIST(loc))
                        RedirectLogicHP(PHALGO_STRUCT(), loc, 1912, 1104);
                }

                baseTen = SUM_SHOTEI_TEN(1);
            }
            else
            {
                // Unreduced case: baseTen equals shoteiTen, so 500 gives 1000 - 500 = 500 for a
                // newborn and 850 - 500 = 350 for an infant.
                gengakuRate = 1;
                baseTen = shoteiTen;
            }
            HOKEN_END_IF();

            // The infant age limit is 3 for every date, unlike the date tables in SBL1115HP.
            SET_NUM(ref ageLimit, 3);

            HOKEN_IF(hoken[rec].IsSHINSEIJI()); //新生児加算
                SET_NUM(ref kasanRate, 1.0);
                    SET_NUM(ref kasanName, "新生児加算");
                // oyaLoc is passed by ref, so the DENCD set next goes to whatever location this
                // call leaves in oyaLoc.
                KASAN_AND_SETLOC_STR(
                    HokenDefined.CM_KASAN,
                    kasanKubun,
                    R4SHA5NYU(shoteiTen * gengakuRate * (1 + kasanRate)) - baseTen,
                    ref oyaLoc, kasanName);
   if (HO_FLAG())
                    rec = REC();

                SETDENCD_LOC(oyaLoc, denCode);

                // The deferred 4932/18136 call is queued only when the branch holds and at least
                // two 4932 records are found; the infant branch repeats the same check.
                if (HO_FLAG() && SBL_SEARCH_BY_LC(rec, 4932, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref results) >= 2)
                    ((IMCINF07)HokenDefined.HC07).DeferCall(PHALGO_STRUCT(), 4932, 18136, 1);
// Reads hoken[rec] after rec may have been refreshed above. Infants always use CM_SHOCHI_SHOU at
// rate 0.7 and receive no DENCD update.
HOKEN_ELSE_IF((hoken[rec].NENREI() < ageLimit));
SET_NUM(ref kasanRate, 0.7);
    SET_NUM(ref kasanName, "乳幼児加算");
KASAN_AND_SETLOC_STR(
    HokenDefined.CM_KASAN,
    HokenDefined.CM_SHOCHI_SHOU,
    R4SHA5NYU(shoteiTen * gengakuRate * (1 + kasanRate)) - baseTen,
    ref oyaLoc, kasanName);
   if (HO_FLAG())
                rec = REC();

            if (HO_FLAG() && SBL_SEARCH_BY_LC(rec, 4932, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref results) >= 2)
    ((IMCINF07)HokenDefined.HC07).DeferCall(PHALGO_STRUCT(), 4932, 18136, 1);
            HOKEN_END_IF();
        }
    }

}
