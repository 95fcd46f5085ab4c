/*
 * Adds more rule classes, most built on SBLBaseHP and one on SBLBaseHP_JALTAZO201804, each pairing
 * a code list with a CalcHP_Core that runs the checks. Several list a parent code and the code
 * after it. These either compare base.logic with base.oya_logic + 1 or invalidate that child code
 * under the parent with SBL_MUKOU_KO_LC. Points are recorded with SBL_SANTEI or
 * SBL_YUKOU_HI_TEN_LC, items are invalidated with SBL_JYOUTAI_KETUSTEI, and switches in
 * HokenDefined.GS turn some branches on or off. An HOKEN_ELSE placed after an inner HOKEN_END_IF
 * belongs to the outer HOKEN_IF that is still open.
 */
namespace SBLogic
{
    using SBLBase;
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;

    /// <summary>
    /// For the second code on an outpatient record with a 0x41D hit in range, invalidates the item
    /// and, when HO_FLAG holds, the records of eleven child codes; without the 0x41D hit or date
    /// range, invalidates children through SBL_MUKOU_KO_LC_ID1_REI_REIS.
    /// </summary>
    [Guid("3a3f0013-27e3-4103-a428-3e464c1ece04"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false), SuppressMessage("Microsoft.Design", "CA1053:StaticHolderTypesShouldNotHaveConstructors")]
    public class SBL2970HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-2970", "0-2971" };
        private string[] MyReadPast = new string[0];
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public override uint[] GetLogicsHP()
        {
            return base.ParseMyLogic(this.MyLogic);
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

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            int index = 0;
            // Filled by SBL_SEARCH_BY_LC with record indices; the inner loop stops at the first
            // -1, so fewer than five hits end the loop early.
            Array suuji_rec_skanai = new int[5];
            index = base.SBL_SEARCH_1_BY_LC(base.rec, 0x41d, 2, 0, 80, 0, 0x60, HokenDefined.R_GAIRAI_REC, 0, 0, 0, 0);
            // Outer condition: a 0x41D hit and a calculation date between H2004_START_DATE and
            // KEISAN_END_DATE.
            base.HOKEN_IF(base.HOKEN_EXIST(index) && base.CHECK_KEISAN_HANNI(base.GET_KEISAN_DATE(), HokenDefined.H2004_START_DATE, HokenDefined.KEISAN_END_DATE));
            // index is reused: it now holds the parent-code hit that the inner condition tests.
            index = base.SBL_SEARCH_1_BY_LC(base.rec, base.oya_logic, 2, 0, 80, 0, 0x60, HokenDefined.R_GAIRAI_REC, 0, 0, 0, 0);
            int jogaiRec = base.SBL_SEARCH_1_BY_LC(base.rec, 0x1389, 6, 0, 0, 0, 0, HokenDefined.R_GAIRAI_REC, 0, 0, 0, 0);
            // Enters only for the second code (logic == oya_logic + 1), with a parent hit, no
            // 0x1389 record, and a current record for which IS_GAIRAI holds.
            base.HOKEN_IF((((base.logic == (base.oya_logic + 1)) && base.HOKEN_EXIST(index)) && base.HOKEN_NOT_EXIST(jogaiRec)) && base.hoken[base.rec].IS_GAIRAI());
            // Read inside the open block; when it holds, every record of each listed child code is
            // invalidated before the item itself.
            if (base.HO_FLAG())
            {
                // Eleven child codes, each searched in mode 6 and invalidated record by record
                // under its own code.
                int[] koLogics = new int[] { 0x86, 0x87, 0x89, 0x8a, 0x8b, 140, 0x8e, 0x8f, 0x90, 0x91, 0x94 };
                foreach (int koLogic in koLogics)
                {
                    base.SBL_SEARCH_BY_LC(base.rec, (uint)koLogic, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref suuji_rec_skanai);
                    foreach (int koRec in suuji_rec_skanai)
                    {
                        if (koRec == -1)
                        {
                            break;
                        }
                        base.SBL_JYOUTAI_KETUSTEI(koRec, (uint)koLogic, HokenDefined.HO_MUKOU);
                    }
                }
            }
            // Invalidates the current item whenever the inner condition holds, whether or not
            // HO_FLAG did.
            base.SBL_JYOUTAI_KETUSTEI(base.rec, base.logic, HokenDefined.HO_MUKOU);
            base.HOKEN_END_IF();
            // Pairs with the outer condition on the 0x41D hit and date range, so the call below
            // runs only when that outer test fails.
            base.HOKEN_ELSE();
            base.SBL_MUKOU_KO_LC_ID1_REI_REIS(base.rec, base.oya_logic, base.oya_logic + 1, null, new uint[] { 0x1389, 0u }, null, 2, 0, 80, 0, 0x60, HokenDefined.R_GAIRAI_REC);
            base.HOKEN_END_IF();
        }
    }

    /// <summary>
    /// When no 0x16B0 record is found in mode 6, invalidates the second code under the parent; when
    /// GS.SBL_JINKOUJINZOU1_YAKUZAI is 1 it also does so for codes 0x86, 0x87 and 0x89.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), AutomationProxy(false), Guid("43e8963e-752d-47f5-b3ed-0185235eece2"), SuppressMessage("Microsoft.Design", "CA1053:StaticHolderTypesShouldNotHaveConstructors")]
    public class SBL2680HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-2680", "0-2681" };
        /// <summary>
        /// One descriptor returned as it stands by ReadPast, naming 2681 in its first field and
        /// 2680 in its fifth.
        /// </summary>
        private string[] MyReadPast = new string[] { "2681,日,0,1,2680,0,0,0,1" };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public override uint[] GetLogicsHP()
        {
            return base.ParseMyLogic(this.MyLogic);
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

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            base.HOKEN_IF(base.HOKEN_NOT_EXIST(base.SBL_SEARCH_1_BY_LC(base.rec, 0x16b0, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            base.SBL_MUKOU_KO_LC(base.rec, base.oya_logic, base.oya_logic + 1, 6, 0, 0, 0, 0, 0);
            if (HokenDefined.GS.SBL_JINKOUJINZOU1_YAKUZAI == 1)
            {
                base.SBL_MUKOU_KO_LC(base.rec, base.oya_logic, 0x86, 6, 0, 0, 0, 0, 0);
                base.SBL_MUKOU_KO_LC(base.rec, base.oya_logic, 0x87, 6, 0, 0, 0, 0, 0);
                base.SBL_MUKOU_KO_LC(base.rec, base.oya_logic, 0x89, 6, 0, 0, 0, 0, 0);
            }
            base.HOKEN_END_IF();
        }
    }

    /// <summary>
    /// Invalidates the second code (oya_logic + 1) under the parent, searched in mode 5, with no
    /// other check.
    /// </summary>
    [Guid("525b5cb8-32a1-4b0e-8bb8-8f9e80e62841"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false), SuppressMessage("Microsoft.Design", "CA1053:StaticHolderTypesShouldNotHaveConstructors")]
    public class SBL2162HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-2162", "0-2163" };
        private string[] MyReadPast = new string[0];
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public override uint[] GetLogicsHP()
        {
            return base.ParseMyLogic(this.MyLogic);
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

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            base.SBL_MUKOU_KO_LC(base.rec, base.oya_logic, base.oya_logic + 1, 5, 0, 0, 0, 0, 0);
        }
    }

    /// <summary>
    /// Invalidates the item when a record located by R_NYUINBI and code 0x6B2 exists and CK_INAI
    /// finds no hit within a window that depends on date range and age.
    /// </summary>
    [Guid("b8927171-6210-4cdc-88a6-479f131edbfa"), AutomationProxy(false), SuppressMessage("Microsoft.Design", "CA1053:StaticHolderTypesShouldNotHaveConstructors"), ClassInterface(ClassInterfaceType.None)]
    public class SBL1714HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-1714" };
        private string[] MyReadPast = new string[] { "1714,日,15,0,1713,0,0,0,1" };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public override uint[] GetLogicsHP()
        {
            return base.ParseMyLogic(this.MyLogic);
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

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            int ind = 0;
            // Located once; each branch checks HOKEN_EXIST first, and the && keeps hoken[ind] from
            // being read when nothing was found.
            ind = base.LOCATE_LC(HokenDefined.R_NYUINBI, 0x6b2);
            // Three nested conditions choose the window: date in range and age under 6 uses
            // R_30DAYS; date in range and age 6 or over, or date out of range, uses R_2WEEK.
            base.HOKEN_IF(base.CHECK_KEISAN_HANNI(base.GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE));
            base.HOKEN_IF(base.hoken[base.rec].NENREI() < 6);
            // Invalidates only when the located record exists and CK_INAI returns false for its
            // HOK_COMEH_NO; with no located record the item stays valid.
            base.HOKEN_IF(base.HOKEN_EXIST(ind) && !base.CK_INAI(HokenDefined.R_30DAYS, (int) base.hoken[ind].HOK_COMEH_NO()));
            base.SBL_JYOUTAI_KETUSTEI(base.rec, base.logic, HokenDefined.HO_MUKOU);
            base.HOKEN_END_IF();
            // Age 6 or over within the date range: same test with the shorter R_2WEEK window.
            base.HOKEN_ELSE();
            base.HOKEN_IF(base.HOKEN_EXIST(ind) && !base.CK_INAI(HokenDefined.R_2WEEK, (int) base.hoken[ind].HOK_COMEH_NO()));
            base.SBL_JYOUTAI_KETUSTEI(base.rec, base.logic, HokenDefined.HO_MUKOU);
            base.HOKEN_END_IF();
            base.HOKEN_END_IF();
            // Calculation date outside the range, whatever the age: R_2WEEK window again.
            base.HOKEN_ELSE();
            base.HOKEN_IF(base.HOKEN_EXIST(ind) && !base.CK_INAI(HokenDefined.R_2WEEK, (int) base.hoken[ind].HOK_COMEH_NO()));
            base.SBL_JYOUTAI_KETUSTEI(base.rec, base.logic, HokenDefined.HO_MUKOU);
            base.HOKEN_END_IF();
            base.HOKEN_END_IF();
        }
    }

    /// <summary>
    /// Redirects to code 0xA87 and to 0xBCC when each is found in mode 8, then records points per
    /// valid day with SBL_YUKOU_HI_TEN_LC.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1053:StaticHolderTypesShouldNotHaveConstructors"), Guid("467c3d6c-7ab6-4cf8-8c5e-1390d926585d"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL1704HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-1704", "0-1705" };
        private string[] MyReadPast = new string[0];
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public override uint[] GetLogicsHP()
        {
            return base.ParseMyLogic(this.MyLogic);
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

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            if (base.HOKEN_EXIST(base.SBL_SEARCH_1_BY_LC(base.rec, 0xa87, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
            {
                // The two searches are independent, so both redirects can run for one record,
                // 0xA87 first.
                base.RedirectLogicHP(base.PHALGO_STRUCT(), base.rec, (int) base.logic, 0xa87);
            }
            if (base.HOKEN_EXIST(base.SBL_SEARCH_1_BY_LC(base.rec, 0xbcc, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
            {
                base.RedirectLogicHP(base.PHALGO_STRUCT(), base.rec, (int) base.logic, 0xbcc);
            }
            // Runs whether or not any redirect happened.
            base.SBL_YUKOU_HI_TEN_LC(base.rec, 5, 0, 0, 0, 0, 0, base.logic, 1);
        }
    }

    /// <summary>
    /// Records base points plus an extension for SHOCHI_JIKAN over 5, capped at 3000.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1053:StaticHolderTypesShouldNotHaveConstructors"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL14433HP_JALTAZO201804 : SBLBaseHP_JALTAZO201804, ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-14433" };
        private string[] MyReadPast = new string[0];
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public override uint[] GetLogicsHP()
        {
            return base.ParseMyLogic(this.MyLogic);
        }

        public override string[] ReadPast()
        {
            return this.MyReadPast;
        }

        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        /// <summary>
        /// Returns STARTDATE_201804 from this instance instead of the base start date.
        /// </summary>
        public override long STARTDATE()
        {
            return this.STARTDATE_201804;
        }

        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        public override short SBPhase()
        {
            return this.MySBPhase;
        }

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            // Base points from GETTEN_LOC with mode 0, cast to int.
            int ten = (int) this.GETTEN_LOC(base.rec, 0, 0f);
            int enchouTen = 0;
            // Strictly greater: exactly 5.0 adds nothing.
            if (base.hoken[base.rec].SHOCHI_JIKAN() > 5.0)
            {
                // Counts half-units over 5, rounded through the 0.4999 offset and truncated by the
                // cast. Example: 6.2 gives (1.2 + 0.4999) * 2 = 3.3998, so 3; 5.25 gives 1.4998,
                // so 1.
                int repeat = (int) (((base.hoken[base.rec].SHOCHI_JIKAN() - 5.0) + 0.4999) * 2.0);
                // The per-unit value from GETTEN_CODE is cast to int before multiplying by repeat.
                enchouTen = ((int) this.GETTEN_CODE(this.SHOCHI_ID3(base.rec), this.SHOCHI_NCODE(base.rec), 1, 500.0)) * repeat;
                // Caps at 0xBB8 (3000). Example: a unit value of 500 with repeat 7 gives 3500,
                // capped to 3000.
                if (enchouTen > 0xbb8)
                {
                    enchouTen = 0xbb8;
                }
            }
            this.SBL_SANTEI(base.rec, base.rec, base.logic, ten + enchouTen, 1);
        }
    }

    /// <summary>
    /// Records points per valid day for the listed codes, but only when the matching global switch
    /// in HokenDefined.GS is non-zero; otherwise nothing is recorded.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1053:StaticHolderTypesShouldNotHaveConstructors"), Guid("B138CA03-C0DC-41c3-AB71-1883A635120A"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL14142HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-14142", "0-14143", "0-14154" };
        private string[] MyReadPast = new string[0];
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public override uint[] GetLogicsHP()
        {
            return base.ParseMyLogic(this.MyLogic);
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

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            // 0x373E and 0x373F are 14142 and 14143, the first two listed codes, gated by
            // SBL_IBO_SANTEI_LARGER.
            base.HOKEN_IF((((base.logic == 0x373e) || (base.logic == 0x373f)) && (HokenDefined.GS.SBL_IBO_SANTEI_LARGER != 0)));
            base.SBL_YUKOU_HI_TEN_LC(base.rec, 5, 0, 0, 0, 0, 0, base.logic, 1);
            base.HOKEN_END_IF();
            // 0x374A is 14154, the third listed code; it uses the WITHOUT_ID variant and is gated
            // by SBL_KAKUTAN_SANTEI_ONCE.
            base.HOKEN_IF((base.logic == 0x374a) && (HokenDefined.GS.SBL_KAKUTAN_SANTEI_ONCE != 0));
            base.SBL_YUKOU_HI_TEN_LC_WITHOUT_ID(base.rec, 5, 0, 0, 0, 0, 0, base.logic, 1);
            base.HOKEN_END_IF();
        }
    }
}
