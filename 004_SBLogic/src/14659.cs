/*
 * Five logic classes, each built on SBLBaseHP and ISBLogicHP and exposed to COM under its own
 * Guid, that price one claim record (rec) for the logic numbers they list or mark it invalid. Each
 * class hands its logic strings to ParseMyLogic, returns an empty read-past list and the default
 * phase, and passes Init, STARTDATE, ENDDATE and CalcHP straight to the base, so its own work sits
 * in CalcHP_Core. Inside CalcHP_Core, HOKEN_IF, HOKEN_ELSE_IF, HOKEN_ELSE and HOKEN_END_IF mark
 * branches that must nest and close in order. Plain C# statements between those calls run whenever
 * execution reaches them, because a method call cannot skip the code after it, so steps that must
 * follow a branch are wrapped in an HO_FLAG() check. Where units are priced, a fixed base plus an
 * accumulated suffix becomes the service code given to SET_HOKEN_KU_DENCD, and SBL_SANTEI_CK
 * records the units; invalid records go to SBL_JYOUTAI_KETUSTEI with HO_MUKOU.
 */
using System;
using SailBoatLib;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// Units and service code for logics 14659, 14660, 18216 and 18217 by care level, with add-ons
    /// from related records and area and date-dependent reductions. A claim whose units come to
    /// zero or less is marked invalid.
    /// </summary>
    [Guid("8021A035-3839-4c68-873F-2E8C79924768")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL14659HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// GetLogicsHP turns these entries into logic numbers with ParseMyLogic. CalcHP_Core
        /// branches on the same four numbers, so a number listed here without a branch there starts
        /// from zero units.
        /// </summary>
        string[] MyLogic = new string[] { "0-14659", "0-14660", "0-18216", "0-18217" };
        /// <summary>
        /// Empty, so ReadPast hands back no entries.
        /// </summary>
        string[] MyReadPast = new string[] {};
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL14659HP()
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
        public override short SBPhase()
        {
            return MySBPhase;
        }
        /// <summary>
        /// All four arguments go unchanged to the base CalcHP; the pricing for this class is in
        /// CalcHP_Core below.
        /// </summary>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// The service-code suffix builds up in Tempten and the units in YotenKasan over four
        /// stages: a base set by logic and care level, one add-on chosen from records 7117 to 7121,
        /// a reduction gated by date for 14659 and 14660, and separate handling of records found by
        /// the searches for 5695, 5696, 5697, 4437 and 14551. Example: logic 14659 at care level 3
        /// with record 7117 gives 5200 + 10 + 1 + 1 = 5212, so the code becomes 535212.
        /// </summary>
        protected override void CalcHP_Core()
        {
            int tmprec = 0;
            int tmprec2 = 0;
            int tmprec3 = 0;
            int tmprec4 = 0;
            int ReadRec = -1;
            int ReadRecF;
            int Tempten = 0;
            int YoukaigoKasan = 0;
            int YotenKasan = 0;
            int KasanTen = 0;
            
            double KenUke = 0;
            double KenUke2 = 0;
            double KenUke3 = 0;
            string Logs = null;         // ログ用

            // A care level outside YOUKAIGO_1 to YOUKAIGO_5 matches no inner branch and leaves the
            // base units at 0, so only later add-ons can make the total positive.
            int YCat = GET_YOUKAIGO_KUBUN(rec);
            
            SET_NUM(ref YotenKasan, 0);
           
            // Logics 14659 and 14660 start the suffix at 5200, and 18216 and 18217 start it at
            // 1000. Each care level adds a step of 5, and 14660 and 18217 add a further 25. The
            // tables for 14659 and 14660 give KAIGO_GETTEN two -1 slots and then two figures; the
            // tables for 18216 and 18217 give four -1 slots and then one figure.
            HOKEN_IF(logic == 14659);
            SET_NUM(ref Tempten, 5200);
            HOKEN_IF(YCat == HokenDefined.YOUKAIGO_1);
            ADD(ref Tempten, 0);
            SET_NUM(ref YotenKasan, KAIGO_GETTEN(new int[] { -1, -1, 802, 671 }));
            HOKEN_ELSE_IF(YCat == HokenDefined.YOUKAIGO_2);
            ADD(ref Tempten, 5);
            SET_NUM(ref YotenKasan, KAIGO_GETTEN(new int[] { -1, -1, 912, 781 }));
            HOKEN_ELSE_IF(YCat == HokenDefined.YOUKAIGO_3);
            ADD(ref Tempten, 10);
            SET_NUM(ref YotenKasan, KAIGO_GETTEN(new int[] { -1, -1, 1150, 889 }));
            HOKEN_ELSE_IF(YCat == HokenDefined.YOUKAIGO_4);
            ADD(ref Tempten, 15);
            SET_NUM(ref YotenKasan, KAIGO_GETTEN(new int[] { -1, -1, 1251, 980 }));
            HOKEN_ELSE_IF(YCat == HokenDefined.YOUKAIGO_5);
            ADD(ref Tempten, 20);
            SET_NUM(ref YotenKasan, KAIGO_GETTEN(new int[] { -1, -1, 1342, 1071 }));
            HOKEN_END_IF();
            HOKEN_ELSE_IF(logic == 14660);
            SET_NUM(ref Tempten, 5200);
            HOKEN_IF(YCat == HokenDefined.YOUKAIGO_1);
            ADD(ref Tempten, 25);
            SET_NUM(ref YotenKasan, KAIGO_GETTEN(new int[] { -1, -1, 802, 782 }));
            HOKEN_ELSE_IF(YCat == HokenDefined.YOUKAIGO_2);
            ADD(ref Tempten, 30);
            SET_NUM(ref YotenKasan, KAIGO_GETTEN(new int[] { -1, -1, 912, 892 }));
            HOKEN_ELSE_IF(YCat == HokenDefined.YOUKAIGO_3);
            ADD(ref Tempten, 35);
            SET_NUM(ref YotenKasan, KAIGO_GETTEN(new int[] { -1, -1, 1150, 1000 }));
            HOKEN_ELSE_IF(YCat == HokenDefined.YOUKAIGO_4);
            ADD(ref Tempten, 40);
            SET_NUM(ref YotenKasan, KAIGO_GETTEN(new int[] { -1, -1, 1251, 1091 }));
            HOKEN_ELSE_IF(YCat == HokenDefined.YOUKAIGO_5);
            ADD(ref Tempten, 45);
            SET_NUM(ref YotenKasan, KAIGO_GETTEN(new int[] { -1, -1, 1342, 1182 }));
            HOKEN_END_IF();   
            HOKEN_ELSE_IF(logic == 18216);
            SET_NUM(ref Tempten, 1000);
            SET_NUM(ref YotenKasan, 0);
            HOKEN_IF(YCat == HokenDefined.YOUKAIGO_1);
            ADD(ref Tempten, 0);
            SET_NUM(ref YotenKasan, KAIGO_GETTEN(new int[] { -1, -1, -1, -1, 671 }));
            HOKEN_ELSE_IF(YCat == HokenDefined.YOUKAIGO_2);
            ADD(ref Tempten, 5);
            SET_NUM(ref YotenKasan, KAIGO_GETTEN(new int[] { -1, -1, -1, -1, 781 }));
            HOKEN_ELSE_IF(YCat == HokenDefined.YOUKAIGO_3);
            ADD(ref Tempten, 10);
            SET_NUM(ref YotenKasan, KAIGO_GETTEN(new int[] { -1, -1, -1, -1, 931 }));
            HOKEN_ELSE_IF(YCat == HokenDefined.YOUKAIGO_4);
            ADD(ref Tempten, 15);
            SET_NUM(ref YotenKasan, KAIGO_GETTEN(new int[] { -1, -1, -1, -1, 1022 }));
            HOKEN_ELSE_IF(YCat == HokenDefined.YOUKAIGO_5);
            ADD(ref Tempten, 20);
            SET_NUM(ref YotenKasan, KAIGO_GETTEN(new int[] { -1, -1, -1, -1, 1113 }));
            HOKEN_END_IF();
            HOKEN_ELSE_IF(logic == 18217);
            SET_NUM(ref Tempten, 1000);
            SET_NUM(ref YotenKasan, 0);
            HOKEN_IF(YCat == HokenDefined.YOUKAIGO_1);
            ADD(ref Tempten, 25);
            SET_NUM(ref YotenKasan, KAIGO_GETTEN(new int[] { -1, -1, -1, -1, 782 }));
            HOKEN_ELSE_IF(YCat == HokenDefined.YOUKAIGO_2);
            ADD(ref Tempten, 30);
            SET_NUM(ref YotenKasan, KAIGO_GETTEN(new int[] { -1, -1, -1, -1, 892 }));
            HOKEN_ELSE_IF(YCat == HokenDefined.YOUKAIGO_3);
            ADD(ref Tempten, 35);
            SET_NUM(ref YotenKasan, KAIGO_GETTEN(new int[] { -1, -1, -1, -1, 1042 }));
            HOKEN_ELSE_IF(YCat == HokenDefined.YOUKAIGO_4);
            ADD(ref Tempten, 40);
            SET_NUM(ref YotenKasan, KAIGO_GETTEN(new int[] { -1, -1, -1, -1, 1133 }));
            HOKEN_ELSE_IF(YCat == HokenDefined.YOUKAIGO_5);
            ADD(ref Tempten, 45);
            SET_NUM(ref YotenKasan, KAIGO_GETTEN(new int[] { -1, -1, -1, -1, 1224 }));
            HOKEN_END_IF();
            HOKEN_END_IF();

            // Every suffix gets 1 added whatever the logic, so level 1 of logic 14659 reaches 5201
            // before any add-on.
            ADD(ref Tempten, 1);

            // Only the first of records 7117 to 7121 found beside rec counts. Each adds 1, 2, 3, 3
            // or 4 to the suffix. Records 7117, 7118 and 7120 set YoukaigoKasan to 23, 14 or 7,
            // which joins the units only after the reductions below. Records 7119 and 7121 change
            // YotenKasan at once by +5 or -25, so they are scaled along with it.
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7117, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC)));
            ADD(ref Tempten, 1);
            SET_NUM(ref YoukaigoKasan, 23);
            HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7118, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC)));
            ADD(ref Tempten, 2);
            SET_NUM(ref YoukaigoKasan, 14);
            // Record 7119 counts only when CHECK_KEISAN_HANNI finds the calculation date between 0
            // and H15_START_DATE; otherwise the chain goes on to test 7120.
            HOKEN_ELSE_IF((CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H15_START_DATE)) && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7119, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC)));
            ADD(ref Tempten, 3);
            ADD(ref YotenKasan, 5);
            HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7120, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC)));
            ADD(ref Tempten, 3);
            SET_NUM(ref YoukaigoKasan, 7);
            HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7121, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC)));
            ADD(ref Tempten, 4);
            ADD(ref YotenKasan, -25);
            HOKEN_END_IF();

            SET_NUM(ref KenUke, (Tempten / 100) * 100);
            SET_NUM(ref KenUke2, (Tempten % 100));
            SET_NUM(ref KenUke3, (Tempten % 10));

            // The six searches below are plain assignments and run either way. Only the first of
            // 5489 to 5494 found has an effect, and only inside this date range and for logics
            // 14659 and 14660. That effect raises the suffix by 72, 122, 172, 222, 272 or 322 and
            // scales the units by 0.7 or 0.9 through R4SHA5NYU, or for 5493 subtracts 12. Example:
            // 5212 with 5489 becomes 5284.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H15_START_DATE, HokenDefined.KEISAN_END_DATE));
            
            tmprec = SBL_SEARCH_1_BY_LC(rec, 5489, 5);
            tmprec2 = SBL_SEARCH_1_BY_LC(rec, 5490, 5);
            tmprec3 = SBL_SEARCH_1_BY_LC(rec, 5491, 5);
            tmprec4 = SBL_SEARCH_1_BY_LC(rec, 5492, 5);
            ReadRec = SBL_SEARCH_1_BY_LC(rec, 5493, 5);
            ReadRecF = SBL_SEARCH_1_BY_LC(rec, 5494, 5);

            HOKEN_IF(HOKEN_EXIST(tmprec));
            HOKEN_IF(logic == 14659 || logic == 14660);
            ADD(ref Tempten, 72);
            SET_NUM(ref YotenKasan, R4SHA5NYU(YotenKasan * 0.7));
            HOKEN_END_IF();
            HOKEN_ELSE_IF(HOKEN_EXIST(tmprec2));
            HOKEN_IF(logic == 14659 || logic == 14660);
            ADD(ref Tempten, 122);
            SET_NUM(ref YotenKasan, R4SHA5NYU(YotenKasan * 0.7));
            HOKEN_END_IF();
            HOKEN_ELSE_IF(HOKEN_EXIST(tmprec3));
            HOKEN_IF(logic == 14659 || logic == 14660);
            ADD(ref Tempten, 172);
            SET_NUM(ref YotenKasan, R4SHA5NYU(YotenKasan * 0.7));
            HOKEN_END_IF();
            HOKEN_ELSE_IF(HOKEN_EXIST(tmprec4));
            HOKEN_IF(logic == 14659 || logic == 14660);
            ADD(ref Tempten, 222);
            SET_NUM(ref YotenKasan, R4SHA5NYU(YotenKasan * 0.9));
            HOKEN_END_IF();
            HOKEN_ELSE_IF(HOKEN_EXIST(ReadRec));
            HOKEN_IF(logic == 14659 || logic == 14660);
            ADD(ref Tempten, 272);
            SET_NUM(ref YotenKasan, YotenKasan - 12);
            HOKEN_END_IF();
            HOKEN_ELSE_IF(HOKEN_EXIST(ReadRecF));
            HOKEN_IF(logic == 14659 || logic == 14660);
            ADD(ref Tempten, 322);
            SET_NUM(ref YotenKasan, R4SHA5NYU(YotenKasan * 0.9));
            HOKEN_END_IF();
            HOKEN_END_IF();
            HOKEN_END_IF();

            // Reusing tmprec to tmprec4 and ReadRec drops the earlier search results, which the
            // block above has already used. At most one of 5695, 5696 and 5697 applies, and 5696
            // and 5697 are further limited to dates before the cutoffs in their conditions.
            // Records 4437 and 14551 are handled on their own.
            tmprec = SBL_SEARCH_1_BY_LC(rec, 5695, 5);
            tmprec2 = SBL_SEARCH_1_BY_LC(rec, 5696, 5);
            tmprec3 = SBL_SEARCH_1_BY_LC(rec, 5697, 5);
            tmprec4 = SBL_SEARCH_1_BY_LC(rec, 4437, 5);
            ReadRec = SBL_SEARCH_1_BY_LC(rec, 14551, 5);

            HOKEN_IF(HOKEN_EXIST(tmprec));
            // Each found record gets its own service code and goes to SBL_SANTEI with the absolute
            // value of its master units, and id_sum is set to the negated value. A master value of
            // 30 or -30 therefore gives 30 passed and -30 stored.
            SET_NUM(ref KasanTen, Math.Abs(MASTER_TEN(tmprec)));
            SET_HOKEN_KU_DENCD(tmprec, 532601);
			SBL_SANTEI(tmprec, rec, 5695, KasanTen, 1);
			hoken[tmprec].id_sum = -KasanTen;
            HOKEN_ELSE_IF(HOKEN_EXIST(tmprec2) && (GET_KEISAN_DATE() < 20080401));
            SET_NUM(ref KasanTen, Math.Abs(MASTER_TEN(tmprec2)));
            SET_HOKEN_KU_DENCD(tmprec2, 532602);
            SBL_SANTEI(tmprec2, rec, 5696, KasanTen, 1);
            hoken[tmprec2].id_sum = -KasanTen;
            HOKEN_ELSE_IF(HOKEN_EXIST(tmprec3) && (GET_KEISAN_DATE() < 20070401));
            SET_NUM(ref KasanTen, Math.Abs(MASTER_TEN(tmprec3)));
            SET_HOKEN_KU_DENCD(tmprec3, 532603);
            SBL_SANTEI(tmprec3, rec, 5697, KasanTen, 1);
            hoken[tmprec3].id_sum = -KasanTen;
            HOKEN_END_IF();
            HOKEN_IF(HOKEN_EXIST(tmprec4));
            SET_NUM(ref KasanTen, Math.Abs(MASTER_TEN(tmprec4)));
            SET_HOKEN_KU_DENCD(tmprec4, 532700);
			SBL_SANTEI(tmprec4, rec, 4437, KasanTen, 1);
			hoken[tmprec4].id_sum = -KasanTen;
            HOKEN_END_IF();
            HOKEN_IF(HOKEN_EXIST(ReadRec));
            SET_NUM(ref KasanTen, Math.Abs(MASTER_TEN(ReadRec)));
            SET_HOKEN_KU_DENCD(ReadRec, 532834);
			SBL_SANTEI(ReadRec, rec, 14551, KasanTen, 1);
			hoken[ReadRec].id_sum = -KasanTen;
            HOKEN_END_IF();

            // YoukaigoKasan is added only here, after the 0.7 or 0.9 scaling, so the 23, 14 or 7
            // is never reduced. With 1000 units, record 5489 and record 7117, the total is 700 +
            // 23 = 723.
            ADD(ref YotenKasan, YoukaigoKasan);
            // A total of zero or less means no unit value exists for this care level or date. The
            // claim is then marked invalid instead of billed.
            HOKEN_IF(YotenKasan > 0);
            // The suffix becomes a code under 530000, so 5212 gives 535212. SBL_SANTEI_CK then
            // gets 5 as its second argument and the final units.
            ADD(ref Tempten, 530000);
            SET_HOKEN_KU_DENCD(rec, Tempten);
            SBL_SANTEI_CK(rec, 5, 0, 0, 0, 0, 1, logic, YotenKasan);
            HOKEN_ELSE();
            // In Hoken7Mode a warning is written only when HOKEN_GAI() on the record returns 0,
            // MI_SBL_GET_RONRI_KEKKA for this logic returns 0, and GET_NUM_hoken_mode(0) cast to
            // byte is 1. When HO_FLAG() is false, MI_SBL_GET_RONRI_KEKKA is not called and the
            // result counts as 0.
            if (HokenDefined.Hoken7Mode)
            {
                bool WarnFlag = false;
                if (hoken[rec].HOKEN_GAI() == 0)
                {
                    if ((HO_FLAG() ? ((ISBLFunction)HokenDefined.SBLF).MI_SBL_GET_RONRI_KEKKA(PHALGO_STRUCT(), rec, logic) : 0) == 0)
                    {
                        WarnFlag = (byte)GET_NUM_hoken_mode(0) == 1;
                    }
                }
                // The warning sits in its own HOKEN_IF on WarnFlag; the invalid mark below follows
                // whether or not the warning fires.
                HOKEN_IF(WarnFlag);
                SET_NUM(ref Logs, HokenDefined.halgo20_tmpstr4c);
                OUT_WARNINGMSG(Logs);
                HOKEN_END_IF();
            }
            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }
    }

    /// <summary>
    /// Logic 14638 alone, with no checks or add-ons. CalcHP_Core sets service code 371550 on rec
    /// and records the record's own master units with SBL_SANTEI_CK, passing 4 as the second
    /// argument.
    /// </summary>
    [Guid("12CA5098-C2B4-46db-84E1-A4061BAC76E5")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL14638HP : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = new string[] { "0-14638" };
        string[] MyReadPast = new string[] { };
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        
        public SBL14638HP()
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
            SET_HOKEN_KU_DENCD(rec, 371550);
			SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, hoken[rec].MASTER_TEN());
        }
    }    

    /// <summary>
    /// Prices twelve logics, 14616 to 14627, from one table indexed by logic and care level. It
    /// then applies 0.97 reductions tied to records 6209, 6210 and 6206, a deduction of 5 for
    /// record 6211, and possibly the insertion of an extra record.
    /// </summary>
    [Guid("C30F817E-8AD0-4c41-9D1F-C3C651B730C3")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
	public class SBL14616HP : SBLBaseHP, ISBLogicHP
	{
		string[] MyLogic = new string[] { "0-14616", "0-14617", "0-14618", "0-14619", "0-14620", "0-14621", "0-14622", "0-14623", "0-14624", "0-14625", "0-14626", "0-14627" };
		string[] MyReadPast = new string[] {};
		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
		
		public SBL14616HP()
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
            // The table below, hitouhyou, has one row per logic in MyLogic order and one pair per
            // care level: the code suffix, then the units. Example: logic 14620 is row 4 and care
            // level 3 is column 2, giving suffix 5131 and 876 units, so the base code is 545131.
            // Rows 6, 7, 10 and 11 repeat one pair for levels 2 and 3 and another for levels 4 and
            // 5.
            int tmprec = 0;
            int tmprec2 = 0;
            int ReadRec = 0;
            int ReadRec2 = 0;
            int ThreeLogic = -1;
            int YotenKasan = 0;
            int Tempten = 0;
            int YCat;
            int ErrCode = 0;
            
            // 参照データ作成
            int[][,] hitouhyou = new int[][,] {
                    new int[,] { { 2111, 577 }, { 2121, 648 }, { 2131, 718 }, { 2141, 789 }, { 2151, 859 } },
                    new int[,] { { 2115, 639 }, { 2125, 710 }, { 2135, 780 }, { 2145, 851 }, { 2155, 921 } },
					new int[,] { { 4111, 657 }, { 4121, 728 }, { 4131, 798 }, { 4141, 869 }, { 4151, 929 } },
                    new int[,] { { 4115, 657 }, { 4125, 728 }, { 4135, 798 }, { 4145, 869 }, { 4155, 929 } },
					new int[,] { { 5111, 741 }, { 5121, 808 }, { 5131, 876 }, { 5141, 943 }, { 5151, 1010 } },
					new int[,] { { 5115, 803 }, { 5125, 870 }, { 5135, 938 }, { 5145, 1005 }, { 5155, 1072 } },
					new int[,] { { 2161, 741 }, { 2171, 845 }, { 2171, 845 }, { 2181, 976 }, { 2181, 976 } },
					new int[,] { { 2165, 803 }, { 2175, 907 }, { 2175, 907 }, { 2185, 1038 }, { 2185, 1038 } },
					new int[,] { { 7111, 808 }, { 7121, 875 }, { 7131, 943 }, { 7141, 1010 }, { 7151, 1077 } },
					new int[,] { { 7115, 808 }, { 7125, 875 }, { 7135, 943 }, { 7145, 1010 }, { 7155, 1077 } },
					new int[,] { { 4161, 808 }, { 4171, 912 }, { 4171, 912 }, { 4181, 1043 }, { 4181, 1043 } },
					new int[,] { { 4165, 808 }, { 4175, 912 }, { 4175, 912 }, { 4185, 1043 }, { 4185, 1043 } }
			};

			// The switch maps each logic to its table row in the same order as MyLogic.
			int logicoffset = -1;

			switch(logic)
			{
				case 14616: logicoffset = 0; break;
				case 14617: logicoffset = 1; break;
				case 14618: logicoffset = 2; break;
				case 14619: logicoffset = 3; break;
				case 14620: logicoffset = 4; break;
				case 14621: logicoffset = 5; break;
				case 14622: logicoffset = 6; break;
				case 14623: logicoffset = 7; break;
				case 14624: logicoffset = 8; break;
				case 14625: logicoffset = 9; break;
				case 14626: logicoffset = 10; break;
				case 14627: logicoffset = 11; break;
			}

            // 介護度のテーブル上のオフセット
            int YoukaigoCategory = -1;
            YCat = GET_YOUKAIGO_KUBUN(rec);

            if(YCat == HokenDefined.YOUKAIGO_1)        YoukaigoCategory = 0;
            else if(YCat == HokenDefined.YOUKAIGO_2)   YoukaigoCategory = 1;
            else if(YCat == HokenDefined.YOUKAIGO_3)   YoukaigoCategory = 2;
            else if(YCat == HokenDefined.YOUKAIGO_4)   YoukaigoCategory = 3;
            else if(YCat == HokenDefined.YOUKAIGO_5)   YoukaigoCategory = 4;

            Tempten = 0;

            // An unrecognised care level leaves YoukaigoCategory at -1 and sets ErrCode. The
            // pricing branch is skipped, so YotenKasan stays 0 and the record later takes the
            // invalid path.
            HOKEN_IF(YoukaigoCategory == -1);
            SET_NUM(ref ErrCode, HokenDefined.ERR_YOUKAIGO_KUBUN_MASHI);
            HOKEN_ELSE();
            // The table lookup is plain C#, so HO_FLAG() guards it. Without the guard, a category
            // of -1 would index outside the row.
            if (HO_FLAG())
            {
                SET_NUM(ref Tempten, hitouhyou[logicoffset][YoukaigoCategory, 0]);
                SET_NUM(ref YotenKasan, hitouhyou[logicoffset][YoukaigoCategory, 1]);
            }

            // Yoshien records that the 6209 or 6210 reduction applied, because the 6206 formulas
            // below move the last suffix digit by one depending on it.
            bool Yoshien = false;
            tmprec = SBL_SEARCH_1_BY_LC(rec, 6209, 5);
            tmprec2 = SBL_SEARCH_1_BY_LC(rec, 6210, 5);
            // Record 6209 applies to logics 14616, 14617 and 14620 to 14623, and 6210 applies to
            // 14618, 14619 and 14624 to 14627. Whichever applies adds 2 to the suffix and scales
            // the units by 0.97 through R4SHA5NYU.
            HOKEN_IF((HOKEN_EXIST(tmprec) && (logic == 14616 || logic == 14617 || logic == 14620 || logic == 14621))
                || (HOKEN_EXIST(tmprec2) && (logic == 14618 || logic == 14619 || logic == 14624 || logic == 14625))
                || (HOKEN_EXIST(tmprec) && (logic == 14622 || logic == 14623))
                || (HOKEN_EXIST(tmprec2) && (logic == 14626 || logic == 14627)));
            if (HO_FLAG())
            {
                Yoshien = true;
            }
            SET_NUM(ref Tempten, Tempten + 2);
            SET_NUM(ref YotenKasan, R4SHA5NYU(YotenKasan * 0.97));
            HOKEN_END_IF();   

            // Record 6206 counts only for 14618, 14619 and 14624 to 14627, and it moves the suffix
            // to the next hundred plus twice the tens digit. For 14626 and 14627, 50 is first
            // taken from the last two digits and 20 or 25 is added, and 14619 and 14625 add 110.
            // Example: 14626 at level 1 with 6210 goes from 4161 to 4163, then 4100 + 100 + (13 /
            // 10) × 2 + 20 = 4222; without 6210 it gives 4221.
            ReadRec = SBL_SEARCH_1_BY_LC(rec, 6206, 5);
            HOKEN_IF(HOKEN_EXIST(ReadRec) && (logic == 14618 || logic == 14619 || logic == 14624 || logic == 14625 || logic == 14626 || logic == 14627));
            if(logic == 14626) { SET_NUM(ref Tempten, Tempten - Tempten % 100 + 100 + (Tempten % 100 - 50) / 10 * 2 + 20 - (Yoshien==true? 0:1)); }
            else if(logic == 14627) { SET_NUM(ref Tempten, Tempten - Tempten % 100 + 100 + (Tempten % 100 - 50) / 10 * 2 + 25 + (Yoshien==true? 1:0)); }
            else if(logic == 14618 || logic == 14624) { SET_NUM(ref Tempten, Tempten - Tempten % 100 + 100 + Tempten % 100 / 10 * 2 - (Yoshien==true? 0:1)); }
            else if(logic == 14619 || logic == 14625) { SET_NUM(ref Tempten, Tempten - Tempten % 100 + 110 + Tempten % 100 / 10 * 2 - (Yoshien==true? 0:1)); }

            // SBL_KASAN_AND_SETLOC takes ReadRec2 and rec by reference, so rec may differ
            // afterwards. A second 0.97 scaling follows: 1000 × 0.97 = 970, then 970 × 0.97 =
            // 940.9, each passed through R4SHA5NYU.
            SBL_KASAN_AND_SETLOC((int)HokenDefined.ID3_KAIGO, HokenDefined.NCODE_SHOKUIN_MIHAICHI, 0, ref ReadRec2, ref rec);
            SET_NUM(ref YotenKasan, R4SHA5NYU(YotenKasan * 0.97));
            HOKEN_END_IF();
            HOKEN_END_IF();

			// Units of zero, as with an unknown care level, lead to HO_MUKOU in the else branch;
			// any other value is billed.
			HOKEN_IF(YotenKasan != 0);
            // Record 6211 lowers the units by 5 before billing and also gates the insertion below.
            ReadRec2 = SBL_SEARCH_1_BY_LC(rec, 6211, 6);
            HOKEN_IF(HOKEN_EXIST(ReadRec2));
            SET_NUM(ref YotenKasan, YotenKasan - 5);
            HOKEN_END_IF();

            // Suffixes sit under 540000, so 5131 becomes 545131. SBL_SANTEI_CK gets 4 as its
            // second argument here.
            ADD(ref Tempten, 540000);
            SET_HOKEN_KU_DENCD(rec, Tempten);
            SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, YotenKasan);
            HOKEN_IF(HOKEN_EXIST(ReadRec2));
            // Hanbaisaki starts at the slot after rec and goes by reference to MI_SBL_INSERT,
            // which may change it before service code 546304 is set on it.
            int Hanbaisaki = rec + 1;
            ThreeLogic = SBL_SEARCH_1_BY_LC(rec, 5616, 6);
            HOKEN_IF(HOKEN_EXIST(ThreeLogic));
            // The insert runs only when 6211 and 5616 are both found, the 5616 record's id_3_5 is
            // not 1493 and its id_6 is 0. The call gets rec's id_3 and id_3_5 and the fixed values
            // 119, 1493 and 0.
            if (HO_FLAG() && hoken[ThreeLogic].id_3_5 != 1493
                && hoken[ThreeLogic].id_6 == 0)
            {
                ((ISBLFunction)HokenDefined.SBLF).MI_SBL_INSERT(PHALGO_STRUCT(), ref rec, logic, ref Hanbaisaki, (int)(hoken[rec].id_3), (int)(hoken[rec].id_3_5), 119, 1493, 0);
                // The insert takes rec by reference, so SET_ALGO_REC is given the current rec
                // before the new record's code is set.
                SET_ALGO_REC(rec);
                SET_HOKEN_KU_DENCD(Hanbaisaki, 546304);
            }
            HOKEN_END_IF();

            HOKEN_END_IF();
			HOKEN_ELSE();
            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
		}
	}

    /// <summary>
    /// Logic 14542 prices nothing. CalcHP_Core marks the record invalid with HO_MUKOU when the
    /// calculation date is at or after the cutoff in its HOKEN_IF, and otherwise leaves the record
    /// as it was.
    /// </summary>
    [Guid("42FC8B33-D938-40d8-AF1A-2EBBEA54D423")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL14542HP : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = new string[] {"0-14542"};
        string[] MyReadPast = new string[] {};
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        
        public SBL14542HP()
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
            HOKEN_IF(GET_KEISAN_DATE() >= 20070401);
            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }
    }  

    /// <summary>
    /// Logic 14521 takes its units from KAIGO_GETTEN and its suffix from Ken14521, so the code is
    /// 233255, or 238455 when record 5481 is found. Zero units lead to the same Hoken7Mode warning
    /// check as SBL14659HP, with halgo20_tmpstr4b, and then to HO_MUKOU.
    /// </summary>
    [Guid("53FD4254-4D58-4fce-AFC6-4E9533337287")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
	public class SBL14521HP : SBLBaseHP, ISBLogicHP
	{
		string[] MyLogic = new string[] { "0-14521" };
		string[] MyReadPast = new string[] {};
		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        
        public SBL14521HP()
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
			int Tempten = 0;
            int Ken14521 = 0;
            int tmprec = 0;

            // エラー時のログ用文字列
            string Logs = null;

            // The table holds -1 in its first three slots and 760 in the last.
            SET_NUM(ref Tempten, KAIGO_GETTEN(new int[] {-1, -1, -1, 760}));
            SET_NUM(ref Ken14521, 3255);
            tmprec = SBL_SEARCH_1_BY_LC(rec, 5481, 5);
            // Record 5481 scales the units by 0.7 through R4SHA5NYU and swaps the suffix to 8455;
            // 760 × 0.7 = 532 before rounding.
            HOKEN_IF(HOKEN_EXIST(tmprec));
            SET_NUM(ref Tempten, R4SHA5NYU(Tempten * 0.7));
            SET_NUM(ref Ken14521, 8455);
            HOKEN_END_IF();

            // Only a unit value of zero sends the record to the warning check and the invalid
            // mark; otherwise the code is set and the units are recorded with 5 as the second
            // argument.
            HOKEN_IF(Tempten != 0);
            ADD(ref Ken14521, 230000);
            SET_HOKEN_KU_DENCD(rec, Ken14521);
            SBL_SANTEI_CK(rec, 5, 0, 0, 0, 0, 1, logic, Tempten);
            HOKEN_ELSE();
            if (HokenDefined.Hoken7Mode)
            {
                bool WarnFlag = false;
                if (hoken[rec].HOKEN_GAI() == 0)
                {
                    if ((HO_FLAG() ? ((ISBLFunction)HokenDefined.SBLF).MI_SBL_GET_RONRI_KEKKA(PHALGO_STRUCT(), rec, logic) : 0) == 0)
                    {
                        WarnFlag = (byte)GET_NUM_hoken_mode(0) == 1;
                    }
                }
                HOKEN_IF(WarnFlag);
                SET_NUM(ref Logs, HokenDefined.halgo20_tmpstr4b);
                OUT_WARNINGMSG(Logs);
                HOKEN_END_IF();
            }
            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
		}
	}
}
