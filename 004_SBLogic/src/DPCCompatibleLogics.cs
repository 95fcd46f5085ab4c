/*
 * Holds billing-rule classes, each deriving from an SBLBaseHP variant and implementing ISBLogicHP.
 * Each class reports its logic codes by passing its MyLogic strings to ParseMyLogic, returns its
 * MyReadPast strings from ReadPast and its MySBPhase from SBPhase. Its own rule lives in
 * CalcHP_Core, which works on inherited record state such as rec, logic, pair, oya_pair and the
 * hoken array. Rules look up related records with the SBL_SEARCH_* helpers and then compute points
 * (SBL_SANTEI, SANTEI_LOC), mark a logic with HokenDefined.HO_MUKOU through SBL_JYOUTAI_KETUSTEI,
 * or output a message. The overrides of Init, STARTDATE, ENDDATE and CalcHP here only forward to
 * the base class.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Data;
using SBLBase;
using SailBoatLib;
namespace SBLogic
{
    /// <summary>
    /// Exposed to COM under a fixed GUID; ClassInterfaceType.None means COM clients reach it only
    /// through the interfaces it implements, such as ISBLogicHP. CalcHP_Core is empty, so the class
    /// supplies a logic code, a phase and a past-read list but no rule of its own.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("7aa46bea-5d75-48bb-b072-b9901b3c8cb0")]
    [AutomationProxy(false)]
	public class SBL5454 : SBLBaseHP, ISBLogicHP
	{
        /// <summary>
        /// GetLogicsHP parses these strings with ParseMyLogic, so editing the text changes the
        /// codes it returns.
        /// </summary>
        string[] MyLogic = new string[] { "0-5454" };
        /// <summary>
        /// Returned unchanged by ReadPast; each entry is one comma-separated specification, two
        /// here.
        /// </summary>
        string[] MyReadPast = new string[] { "5454,月,2,1,4592,0,0,0,1", "5454,月,2,1,4070,0,0,0,1" };
        /// <summary>
        /// Default phase from HokenDefined, reported by SBPhase; the error-check classes below use
        /// SBPHASE_ERRCHECK instead.
        /// </summary>
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL5454()
        {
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
            return MySBPhase;
        }

        public override void CalcHP(
          int AlgoHandle,
          int AlgoRec,
          int Algologic,
          int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// Empty: this class adds no rule in CalcHP_Core.
        /// </summary>
        protected override void CalcHP_Core()
        {
        }
        
        public override string[] ReadPast()
        {
            return MyReadPast;
        }
	}

    /// <summary>
    /// Same shape as SBL5454, with a single logic code and a single past-read entry; its
    /// CalcHP_Core is empty as well.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("7cf37ceb-05cf-40dc-91f7-c2a2a37688fb")]
    [AutomationProxy(false)]
    public class SBL5300 : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = new string[] { "0-5300" };
        string[] MyReadPast = new string[] { "5300,月,1,1,1642,0,0,0,1" };
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL5300()
        {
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
            return MySBPhase;
        }

        public override void CalcHP(
            int AlgoHandle,
            int AlgoRec,
            int Algologic,
            int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        protected override void CalcHP_Core()
        {
        }
        
        public override string[] ReadPast()
        {
            return MyReadPast;
        }
    }

    /// <summary>
    /// Serves two logic codes with one rule: it picks a reason code from CheckHokenChigai and hands
    /// the parent pair, plus a pair one action further on, to SBL_MUKOU_KO_LC_LOGIC4B.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL14940HP_JALTAZO202204 : SBLBaseHP_JALTAZO202204, ISBLogicHP
    {
        string[] MyLogic = new string[] { "0-14940", "0-14941" };
        string[] MyReadPast = new string[] { "110049885,月,3,1,110049884,0,0,0,1" };
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        public SBL14940HP_JALTAZO202204()
        {
        }

        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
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

        public override short SBPhase() { return MySBPhase; }

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }
        protected override void CalcHP_Core()
        {
            // Stays 0 when CheckHokenChigai returns anything other than 1 or 2; 1 maps to
            // R_SAME_HOKEN2 and 2 to R_SAME_HOKEN3.
            int mukouCd = 0;
            // CheckHokenChigai is called again in the else-if, so it can be evaluated twice for
            // the same rec.
            if (CheckHokenChigai(rec) == 1)
            {
                mukouCd = HokenDefined.R_SAME_HOKEN2;
            }
            else if (CheckHokenChigai(rec) == 2)
            {
                mukouCd = HokenDefined.R_SAME_HOKEN3;
            }
            // The third argument copies oya_pair's group with ActionLC raised by one, e.g. action
            // 3 of the parent group becomes action 4; the literal 5 and the zeros are passed as
            // they stand.
            SBL_MUKOU_KO_LC_LOGIC4B(
                rec
                , oya_pair
                , new LogicPair(oya_pair.GroupLC, oya_pair.ActionLC + 1)
                , 5
                , 0
                , 0
                , 0
                , 0
                , 0
                , mukouCd //無効等理由コード
            );
        }
    }

    /// <summary>
    /// Exposed to COM like SBL5454. Its rule computes rec at its master points when a matching
    /// record exists under the same group, and otherwise marks the logic HO_MUKOU.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("68C63290-2171-4ae7-853C-536E9FBD5123")]
    [AutomationProxy(false)]
    public class SBL14777HP : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = new string[] { "0-14777" };
        string[] MyReadPast = new string[0];
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL14777HP()
        {
        }

        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        public override string[] ReadPast()
        {
            return MyReadPast;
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

        public override short SBPhase() { return MySBPhase; }

        public override void CalcHP(
            int AlgoHandle,
            int AlgoRec,
            int Algologic,
            int Algo_Hoken_if_buf
          )
        {
            base.CalcHP(
                AlgoHandle,
                AlgoRec,
                Algologic,
                Algo_Hoken_if_buf
            );
        }
        protected override void CalcHP_Core()
        {
            // The search runs before HOKEN_IF receives its result. HOKEN_IF, HOKEN_ELSE and
            // HOKEN_END_IF are plain method calls, so every C# statement between them is invoked
            // and any choice between the branches rests with these base-class calls; they must
            // stay paired.
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, pair.GroupLC, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
            // rec is both target and source; the points are the master points of rec and the count
            // is 1.
            SBL_SANTEI(rec, rec, this.logic, MASTER_TEN(rec), 1);
            HOKEN_ELSE();
            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }

    }

    /// <summary>
    /// Rule: when a matching record exists, its period start is fetched and the current record's
    /// child logic is marked HO_MUKOU once the record's date is 14 or more days after that start.
    /// </summary>
    public class SBL18705HP_JALTAZO202204 : SBLBaseHP_JALTAZO202204, ISBLogicHP
    {
        string[] MyLogic = new string[] { "0-18705" };
        string[] MyReadPast = new string[0];
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL18705HP_JALTAZO202204()
        {
        }
        public override short SBPhase() { return MySBPhase; }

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
            // Uses REC() and GetChildLogic() rather than the rec and logic fields.
            int curRec = REC();
            uint childLcd = GetChildLogic();

            int rec1 = SBL_SEARCH_1_BY_CODE(curRec, HokenDefined.ID_SUUJI_SHUSHOKU, 0, 0, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            // Starts true, so a missing record or any exception while building the dates leaves
            // the record unmarked.
            bool okToFinish = true;

            if (HOKEN_EXIST(rec1))
            {
                try
                {
                    int[] kikanStart = new int[3];
                    // kikanStart is read as year, month, day, in that order, by the DateTime
                    // constructor below.
                    CHECK_KIKANNAI_GETKIKAN(HokenDefined.R_ALL_B, rec1, ref kikanStart);
                    // The DateTime constructor throws for an out-of-range year, month or day, for
                    // example an array still holding zeros; the empty catch swallows it and
                    // okToFinish stays true.
                    DateTime stDate = new DateTime(kikanStart[0], kikanStart[1], kikanStart[2]);
                    // 1900 is added to the stored year before the date is built.
                    DateTime clDate = new DateTime(hoken[curRec].year + 1900, hoken[curRec].month, hoken[curRec].day);
                    // Example: a start on day 1 of a month gives a target on day 15; a record
                    // dated day 15 or later clears okToFinish, one dated day 14 does not.
                    DateTime targetDate = stDate.AddDays(2 * 7); // 開始日 + 14日

                    if (clDate >= targetDate)
                    {
                        okToFinish = false;
                    }
                }
                catch
                {
                    // nothing to do    
                }
            }
            // Negated, so the HO_MUKOU marking is requested only when okToFinish was cleared.
            HOKEN_IF(!okToFinish);
            SBL_JYOUTAI_KETUSTEI(curRec, childLcd, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }
    }

    /// <summary>
    /// Single-call rule: checks the current record with SBL_SANTEI_CK, passing pair.LogicNum and
    /// the record's master points.
    /// </summary>
    public class SBL14175HP_JALTAZO202004 : SBLBaseHP_JALTAZO202004, ISBLogicHP
    {
        string[] MyLogic = new string[] { "0-14175" };
        string[] MyReadPast = new string[] { "14175,月,12,1,14175,0,0,0,1" };
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL14175HP_JALTAZO202004()
        {
        }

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
            int curRec = REC();
            uint childLcd = GetChildLogic();
            SBL_SANTEI_CK(curRec, 2, -11, 80, 0, 0, 1, pair.LogicNum, MASTER_TEN(curRec));
        }

    }

    /// <summary>
    /// Computes the 5513 record that LOCATE_LC finds when a 16748 record exists, the calculation
    /// date is within the H1804 range, a 6182 record is present and the 5513 count is at most 8;
    /// failing the inner test marks that 5513 record HO_MUKOU.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL5513HP_JALTAZO202004 : SBLBaseHP_JALTAZO202004, ISBLogicHP
    {
        string[] MyLogic = new string[] { "0-5513" };
        string[] MyReadPast = new string[0];
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL5513HP_JALTAZO202004()
        {
        }

        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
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

        public override short SBPhase() { return MySBPhase; }

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {

            int i2302_syuurou = 0;
            int i6182_1029_rireki = 0;
            int syusyou_num = 0;
            float syusyou_ten = 0.0f;
            // Without a 16748 record the rule does nothing at all, not even the HO_MUKOU marking.
            if (HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 16748, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
            {
                return;
            }
            // Both SANTEI_LOC and JYOUTAI_KETUSTEI_LOC act on this located record, not on rec.
            i2302_syuurou = LOCATE_LC(HokenDefined.R_1SHOHOU, 5513);
            i6182_1029_rireki = CHECK_LC(HokenDefined.R_1RAIIN, 6182);

            // Outer condition: calculation date between H1804_START_DATE and KEISAN_END_DATE and a
            // 5513 record located. The inner HOKEN_IF nests inside it and is closed by the first
            // of the two HOKEN_END_IF calls.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1804_START_DATE, HokenDefined.KEISAN_END_DATE) && HOKEN_EXIST(i2302_syuurou));
            int cal_m = HokenDefined.R_NYUINBI;
            // Counts 5513 over the range given by R_NYUINBI into syusyou_num. Example: a count of
            // 8 passes the test below and computes; 9 leads to the HO_MUKOU marking.
            COUNT_SUM_LC(cal_m, new uint[] { 5513, 0 }, 7, out syusyou_num, out syusyou_ten);
            HOKEN_IF(HOKEN_EXIST(i6182_1029_rireki) && (syusyou_num <= 8)); //5513の算定回数が8を超えていない
            SANTEI_LOC(5513, i2302_syuurou, MASTER_TEN(i2302_syuurou), 1);
            HOKEN_ELSE();
            JYOUTAI_KETUSTEI_LOC(5513, i2302_syuurou, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
            HOKEN_END_IF();
        }
    }

    /// <summary>
    /// Picks a tier from the day count that COUNT_NYUIN_KIKAN_NISUU returns and computes the child
    /// logic at the points GETTEN_LOC gives for that tier, then passes 18576 to DeferCall. Past 14
    /// days it marks the child logic HO_MUKOU instead.
    /// </summary>
    public class SBL18573HP_JALTAZO202204 : SBLBaseHP_JALTAZO202204, ISBLogicHP
    {
        string[] MyLogic = new string[] { "0-18573" };
        string[] MyReadPast = new string[0];
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        public SBL18573HP_JALTAZO202204()
        {
        }

        public override short SBPhase() { return MySBPhase; }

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
            int curRec = REC();
            uint childLogic = GetChildLogic();
            int con_kensa = 0;
            int con_month = 0;
            int con_nissuu = 0;
            int target_nissuu = 0;
            COUNT_NYUIN_KIKAN_NISUU(out con_kensa, out con_month, out con_nissuu);
            // Tiers: up to 7 days gives 1, 8 to 11 gives 2, 12 to 14 gives 3, and 15 or more
            // leaves 0. Example: 10 days gives tier 2. A count of 0 or below also lands in tier 1.
            if (con_nissuu <= 7)
            {
                target_nissuu = 1;
            }
            else if (con_nissuu <= 11)
            {
                target_nissuu = 2;
            }
            else if (con_nissuu <= 14)
            {
                target_nissuu = 3;
            }
            if (target_nissuu > 0)
            {
                // The tier is GETTEN_LOC's second argument, and its result is cast to int before
                // SBL_SANTEI; the DeferCall that follows receives the child logic and 18576.
                SBL_SANTEI(curRec, curRec, childLogic, (int)GETTEN_LOC(curRec, target_nissuu, 0f), 1);
                ((IMCINF07)HokenDefined.HC07).DeferCall(PHALGO_STRUCT(), (int)childLogic, 18576, 1);
            }
            else
            {
                SBL_JYOUTAI_KETUSTEI(curRec, childLogic, HokenDefined.HO_MUKOU);
            }
        }
    }

    /// <summary>
    /// Marks the child logic HO_MUKOU when the period start of the matching record falls before a
    /// cut-off: one year before the current record's date if any 4710 record lacks an 18584 record,
    /// two years before otherwise.
    /// </summary>
    public class SBL18584HP_JALTAZO202204 : SBLBaseHP_JALTAZO202204, ISBLogicHP
    {
        readonly string[] MyLogic = new string[] { "0-18584" };
        readonly string[] MyReadPast = new string[] { "18584,年,1,0,4710,0,0,0,1" };
        readonly short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL18584HP_JALTAZO202204()
        {
        }
        public override short SBPhase() { return MySBPhase; }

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
            int curRec = REC();
            uint childLcd = GetChildLogic();

            int rec1 = SBL_SEARCH_1_BY_CODE(curRec, HokenDefined.ID_SUUJI_SHUSHOKU, 0, -1, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            // Without this record nothing is checked or marked.
            if(HOKEN_NOT_EXIST(rec1))
            {
                return;
            }
            bool kaigo = false;
            // Five-slot buffer passed by ref; only the first cnt entries are read.
            Array aryRec = new int[5];
            int cnt = SBL_SEARCH_BY_LC(curRec, 4710, 1, -1, 0, 0, 0, 0, 0, 0, 0, 0, ref aryRec);
            for (int i = 0; i < cnt; i++)
            {
                // This local rec hides the inherited rec field inside the loop; the rest of the
                // method uses curRec.
                int rec = (int)aryRec.GetValue(i);
                // A single 4710 record without an 18584 record from this search is enough to
                // choose the one-year window.
                if(HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 18584, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)) )
                {
                    kaigo = true;
                    break;
                }
            }
            int[] kikanStart = new int[3];
            // Filled as year, month, day; if these cannot form a valid date, the DateTime
            // constructor below throws and the catch leaves the record unmarked.
            CHECK_KIKANNAI_GETKIKAN(HokenDefined.R_3MONTH, rec1, ref kikanStart);

            try
            {
                int curM = hoken[curRec].month;
                int curY = hoken[curRec].year + 1900;
                int curD = hoken[curRec].day;
                // 1900 is added to the stored year. AddYears turns 29 February into 28 February
                // when the target year is not a leap year.
                DateTime clDate = new DateTime(curY, curM, curD);
                if (kaigo)
                {
                    clDate = clDate.AddYears(-1); // 当日 - 1年
                }
                else
                {
                    clDate = clDate.AddYears(-2); // 当日 - 2年
                }
                DateTime targetDate = new DateTime(kikanStart[0], kikanStart[1], kikanStart[2]);
                // Strictly earlier, so a start exactly on the cut-off is kept. Example: with kaigo
                // false and a record dated two years and one day after the start, the start is
                // before the cut-off and the child logic is marked HO_MUKOU.
                if (targetDate < clDate)
                {
                    SBL_JYOUTAI_KETUSTEI(curRec, childLcd, HokenDefined.HO_MUKOU);
                }
            }
            catch
            {
                // nothing to do
            }
        }
    }

    /// <summary>
    /// Generates an item through MI_CHECKANDMAKE_HOKEN_CHIGAI_MUSHI_2 when all of its conditions
    /// hold. Otherwise, if the second 5907 search found a record, it marks a KENTAIHANDAN 1029
    /// record HO_MUKOU.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL16350HP_JALTAZO202004 : SBLBaseHP_JALTAZO202004, ISBLogicHP
    {
        string[] MyLogic = new string[] { "0-16350" };
        string[] MyReadPast = new string[] { "16350,月,0,1,1083,0,0,0,1", "16350,月,0,1,16350,0,0,0,1" , "16350,月,0,1,2302,0,0,0,1"};
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL16350HP_JALTAZO202004()
        {
        }

        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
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

        public override short SBPhase() { return MySBPhase; }

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            int syusyou_rec = 0;

            int syusyou_17 = 0;

            int num_51 = 0;
            int f_syusyou_mae = 0;

            // num_51 takes the GETTEN result cast to int; zero rules out the first branch.
            SET_NUM(ref num_51, (int)GETTEN(rec, 1401, 72, 1029, 0, 100));
            f_syusyou_mae = SBL_SEARCH_1_BY_LC(rec, 2302, 2, 0, 80, 0, 96, 0, 0, 0, 0, 0);
            // The two 5907 searches differ only in their last two arguments, 1,1 here and 57,57
            // next.
            syusyou_17 = SBL_SEARCH_1_BY_LC(rec, 5907, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 1, 1);
            syusyou_rec = SBL_SEARCH_1_BY_LC(rec, 5907, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 57, 57);
            // All five must hold: kasan_handan set, num_51 nonzero, no 2302 record, either no
            // first 5907 record or one whose master points are not 1, and no second 5907 record.
            HOKEN_IF(HokenDefined.kasan_handan == true && num_51 != 0
                 && HOKEN_NOT_EXIST(f_syusyou_mae)
                 && (!HOKEN_EXIST(syusyou_17) || (hoken[syusyou_17].MASTER_TEN() != 1))
                 && HOKEN_NOT_EXIST(syusyou_rec));
            ((IMCINF04)HokenDefined.HC04).MI_CHECKANDMAKE_HOKEN_CHIGAI_MUSHI_2(PHALGO_STRUCT(), rec, logic, RET_HO_FLAG(), 
                HokenDefined.R_CAL_1M | HokenDefined.R_MUKOU_MUSHI_REC, HokenDefined.KENTAIHANDAN, 1029, 
                ((IMCINF07)HokenDefined.HC07).GetKUName((short)HokenDefined.KENTAIHANDAN, 1029), num_51);
            // The ELSE_IF condition tests the second 5907 result. The next line then reuses
            // syusyou_rec for the KENTAIHANDAN 1029 search, so the inner HOKEN_IF tests that new
            // record.
            HOKEN_ELSE_IF(HOKEN_EXIST(syusyou_rec));
            syusyou_rec = SBL_SEARCH_1_BY_CODE(rec, HokenDefined.KENTAIHANDAN, 1029, -1, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            HOKEN_IF(HOKEN_EXIST(syusyou_rec));
            SBL_JYOUTAI_KETUSTEI(syusyou_rec, logic, HokenDefined.HO_MUKOU);
            // The two HOKEN_END_IF calls close the inner HOKEN_IF and then the outer
            // HOKEN_IF/HOKEN_ELSE_IF chain, in that order.
            HOKEN_END_IF();
            HOKEN_END_IF();

        }
    }

    /// <summary>
    /// Computes rec at its master points times a count derived from OUSHIN_JIKAN. It then calls
    /// SETDENCD_LOC with 1 for the parent record and with 2 for a matching code-255 record.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL18461HP_JALTAZO202004 : SBLBaseHP_JALTAZO202004, ISBLogicHP
    {
        string[] MyLogic = new string[] { "0-18461" };
        string[] MyReadPast = new string[0];
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL18461HP_JALTAZO202004()
        {
        }

        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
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

        public override short SBPhase() { return MySBPhase; }

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            // OUSHIN_JIKAN is divided by 30.0 in double arithmetic before KIRIAGE; for example 75
            // gives 2.5 and 60 gives 2.0.
            int consKensa = KIRIAGE((double)hoken[rec].OUSHIN_JIKAN() / 30.0);

            // Example: 45 master points times a count of 3 passes 135.
            SBL_SANTEI(rec, rec, logic, MASTER_TEN(rec) * consKensa, 1);
            int pare_lc = OYA_REC(rec);
            SETDENCD_LOC(pare_lc, 1);
            // SETDENCD_LOC is applied to this record only if the search found it.
            int syusyou_rec = SBL_SEARCH_1_BY_CODE_AND_LC(rec, 255, 18, -1, 1024, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            if (HOKEN_EXIST(syusyou_rec))
            {
                SETDENCD_LOC(syusyou_rec, 2);
            }
        }
    }

    /// <summary>
    /// Runs in the error-check phase. When the current record has id_hogai 0 and a positive id_sum,
    /// and a record of this logic exists, it gathers same-month records of this logic whose
    /// id_hogai is nonzero and whose parent is marked HO_MUKOU, then warns with their dates and
    /// names.
    /// </summary>
    public class SBL18596ErrCheck_JALTAZO202204 : SBLBaseHP_JALTAZO202204, ISBLogicHP
    {
        readonly string[] MyLogic = new string[] { "0-18596" };
        readonly string[] MyReadPast = new string[0];
        readonly short MySBPhase = HokenDefined.SBPHASE_ERRCHECK;

        public SBL18596ErrCheck_JALTAZO202204()
        {
        }

        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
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
        { //オーバーライド
            return base.ENDDATE();
        }

        public override short SBPhase() { return MySBPhase; }

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            if (hoken[rec].id_hogai == 0 && hoken[rec].id_sum > 0)
            {
                // Serves only as an existence test. The list below comes from a second search that
                // passes 96 in place of 144, and that loop reuses kentkihandan.
                int kentkihandan = SBL_SEARCH_1_BY_LC(rec, logic, 2, 0, 80, 0, 144, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
                if (HOKEN_EXIST(kentkihandan))
                {
                    Array karecaryRec = new int[5];
                    int consKentaikihandan = SBL_SEARCH_BY_LC(rec, logic, 2, 0, 80, 0, 96, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0, ref karecaryRec);
                    List<int> aryTargetRec = new List<int>();
                    int tgtMonth = hoken[rec].month; // 対象月
                    for (int i = 0; i < consKentaikihandan; i++)
                    {
                        kentkihandan = (int)karecaryRec.GetValue(i);

                        if (hoken[kentkihandan].id_hogai != 0 &&
                           tgtMonth == hoken[kentkihandan].month) // 月が同じ
                        {
                            int oyaRec = OYA_REC(kentkihandan);
                            // A parent counts only when the HO_MUKOU bit is set in its status;
                            // other bits do not matter.
                            if ((CK_HOKEN_REC_STATUS(oyaRec) & HokenDefined.HO_MUKOU)
                                != 0)
                            {
                                aryTargetRec.Add(kentkihandan);
                            }
                        }
                    }

                    // The warning tells the user that an item computed today made past items
                    // invalid. It asks them to add a child comment to each listed item, force a
                    // 0-point calculation and redo the accounting.
                    if (aryTargetRec.Count > 0)
                    {
                        // The doubled braces are escapes, so the text holds a literal {2}{0}; only
                        // {0} is filled, with the name of the parent of kentkihandan, which now
                        // holds the last record the loop visited.
                        string message = string.Format("本日算定した {0} により、過去に算定した項目が無効になりました。以下の項目に子コメント{{2}}{{0}}を入力して0点で強制算定し、会計処理をやり直してください。", ((IMCINF07)HokenDefined.HC07).GetKU_NAME(PHALGO_STRUCT(), this.OYA_REC(kentkihandan)));

                        for (int i = 0; i < aryTargetRec.Count; i++)
                        {
                            int targetRec = (int)aryTargetRec[i];
                            string ku_name = ((IMCINF07)HokenDefined.HC07).GetKU_NAME(PHALGO_STRUCT(), targetRec);
                            // Each target adds a new line with its year (stored value plus 1900),
                            // month, day and item name.
                            string s = string.Format("\n{0}年{1}月{2}日 {3}", hoken[targetRec].year + 1900, hoken[targetRec].month, hoken[targetRec].day, ku_name);
                            message = message + s;
                        }
                        OUT_WARNINGMSG(message);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Marks the child logic HO_MUKOU when the search finds no 16377 record; 16377 also appears in
    /// its MyReadPast entry.
    /// </summary>
    public class SBL18590HP_JALTAZO202204 : SBLBaseHP_JALTAZO202204, ISBLogicHP
    {
        string[] MyLogic = new string[] { "0-18590" };
        string[] MyReadPast = new string[] { "18590,月,0,1,16377,0,0,0,1" };
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL18590HP_JALTAZO202204()
        {
        }

        public override short SBPhase() { return MySBPhase; }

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
            int curRec = REC();
            uint childLcd = GetChildLogic();
            int rec1 = SBL_SEARCH_1_BY_LC(curRec, 16377, 2, 0, 80, 0, 96, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            if (HOKEN_NOT_EXIST(rec1))
            {
                SBL_JYOUTAI_KETUSTEI(curRec, childLcd, HokenDefined.HO_MUKOU);
            }
        }
    }

    /// <summary>
    /// Computes automatically through JidouSanteiKansensho2 unless the hoken mode number is 0, or a
    /// 16348 record with an 18344 record under it already exists.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL18342HP_JALTAZO202004 : SBLBaseHP_JALTAZO202004, ISBLogicHP
    {
        readonly string[] MyLogic = new string[] { "0-18342" };
        readonly string[] MyReadPast = new string[0];
        readonly short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL18342HP_JALTAZO202004()
        {
        }

        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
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

        public override short SBPhase() { return MySBPhase; }

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            int recKensa = 0;
            // The cast keeps only the low byte, so 256 also becomes 0; zero ends the rule with
            // nothing computed.
            byte consType = (byte)GET_NUM_hoken_mode(0);

            if (consType == 0)
            {
                return;
            }
            recKensa = SBL_SEARCH_1_BY_LC2(rec, 16348, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            if (HOKEN_EXIST(recKensa))
            {
                // The second search starts from recKensa, not rec; finding an 18344 record there
                // ends the method without computing.
                int rec1 = SBL_SEARCH_1_BY_LC2(recKensa, 18344, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
                if (HOKEN_EXIST(rec1))
                {
                    return;
                }
            }
            // ない場合は算定
            JidouSanteiKansensho2(0, (Int16)1, 2010, true);
        }
    }
}
