/*
 * Defines rule classes that each list the codes they handle in MyLogic, hand out past-record
 * descriptors through ReadPast, and put their checks in CalcHP_Core. Inside CalcHP_Core, each
 * class searches records around the current one with the SBL_SEARCH helpers. It then either marks
 * the item invalid with SBL_JYOUTAI_KETUSTEI and HO_MUKOU, or records points with SBL_SANTEI. Some
 * classes gate this with HOKEN_IF and HOKEN_END_IF pairs around the guarded calls; the
 * JALTAZO202204 ones use plain if/else instead. Those same classes read the record and code
 * through REC() and GetChildLogic() rather than base.rec and base.logic.
 */
namespace SBLogic
{
    using SBLBase;
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Invalidates the current record when SBL_SEARCH_1_BY_LC_4B, run over base.pair in mode 5,
    /// finds a record whose index is lower than base.rec.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("76F891B8-EFAF-44e0-9E0A-802A28BCA64C"), AutomationProxy(false), SuppressMessage("Microsoft.Design", "CA1053:StaticHolderTypesShouldNotHaveConstructors")]
    public class SBL14952HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// Code strings in "0-number" form; GetLogicsHP turns them into unsigned codes through
        /// ParseMyLogic, and every class in this namespace block follows the same pattern.
        /// </summary>
        private string[] MyLogic = new string[] { "0-14952" };
        /// <summary>
        /// Empty here; SBL18591HP_JALTAZO202204 fills the same field with comma-separated
        /// descriptors, which ReadPast returns as they stand.
        /// </summary>
        private string[] MyReadPast = new string[0];
        /// <summary>
        /// Returned by SBPhase; every class in this file keeps HokenDefined.SBPHASE_DEFAULT.
        /// </summary>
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

        /// <summary>
        /// Only forwards the handle, record, code and condition buffer to the base CalcHP; the
        /// checks specific to this class are in CalcHP_Core.
        /// </summary>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            // Starts at -1 and is overwritten by the search; HOKEN_EXIST then decides whether the
            // result names a found record.
            int suuji_shushoku_rec_skanai = -1;
            suuji_shushoku_rec_skanai = base.SBL_SEARCH_1_BY_LC_4B(base.rec, base.pair, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            // A hit alone is not enough: its index must also be below base.rec, so a match at or
            // after the current record leaves it valid. Example: with rec 7, a hit at 3
            // invalidates, a hit at 9 does not.
            base.HOKEN_IF(base.HOKEN_EXIST(suuji_shushoku_rec_skanai) && (suuji_shushoku_rec_skanai < base.rec));
            base.SBL_JYOUTAI_KETUSTEI(base.rec, base.logic, HokenDefined.HO_MUKOU);
            base.HOKEN_END_IF();
        }
    }

    /// <summary>
    /// Invalidates the current record unless a record with the pair's GroupLC is found in mode 8
    /// with R_MUKOU_MUSHI_REC.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("D499B771-F7DD-421d-A215-F123C90226B4"), AutomationProxy(false), SuppressMessage("Microsoft.Design", "CA1053:StaticHolderTypesShouldNotHaveConstructors")]
    public class SBL14778HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-14778" };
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
            // HOKEN_NOT_EXIST flips the test, so any single match keeps the record valid and only
            // an empty search result leads to invalidation.
            base.HOKEN_IF(base.HOKEN_NOT_EXIST(base.SBL_SEARCH_1_BY_LC(base.rec, base.pair.GroupLC, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
            base.SBL_JYOUTAI_KETUSTEI(base.rec, base.logic, HokenDefined.HO_MUKOU);
            base.HOKEN_END_IF();
        }
    }

    /// <summary>
    /// Invalidates the current record when its visit date falls 90 or more days after the start of
    /// the period that CHECK_KIKANNAI_GETKIKAN reports for a record found with ID_SUUJI_SHUSHOKU;
    /// with no such record the item stays valid.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1053:StaticHolderTypesShouldNotHaveConstructors")]
    public class SBL18706HP_JALTAZO202204 : SBLBaseHP_JALTAZO202204, ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-18706" };
        private string[] MyReadPast = new string[0];
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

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
            // Starts true, so a missing record or any failure in the date steps leaves the item
            // valid.
            bool withinPeriod = true;
            // Read once and reused for both the search and the final invalidation call.
            int rec = this.REC();
            uint childLogic = this.GetChildLogic();
            int suujiRec = this.SBL_SEARCH_1_BY_CODE(rec, HokenDefined.ID_SUUJI_SHUSHOKU, 5, 0, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            if (this.HOKEN_EXIST(suujiRec))
            {
                // Any exception from the lookup or from a DateTime constructor, such as one given
                // month 0, is caught and ignored, leaving withinPeriod true.
                try
                {
                    // Filled by reference with year, month and day in slots 0 to 2, the order the
                    // DateTime constructor below takes them.
                    int[] kikan = new int[3];
                    this.CHECK_KIKANNAI_GETKIKAN(HokenDefined.R_ALL_B, suujiRec, ref kikan);
                    DateTime startDate = new DateTime(kikan[0], kikan[1], kikan[2]);
                    // The stored year is an offset to which 0x76C (1900) is added, so a stored 122
                    // becomes 2022; month and day are used as stored.
                    DateTime shinryouDate = new DateTime(((int) base.hoken[rec].year) + 0x76c, (int) base.hoken[rec].month, (int) base.hoken[rec].day);
                    // A visit on the limit day or later is outside the period. Example: a 1 April
                    // start gives a 30 June limit, so a 29 June visit stays valid and a 30 June
                    // visit is invalidated.
                    DateTime limitDate = startDate.AddDays(90.0);
                    if (shinryouDate >= limitDate)
                    {
                        withinPeriod = false;
                    }
                }
                catch
                {
                }
            }
            // Invalidation runs only when the date comparison ran and failed.
            this.HOKEN_IF(!withinPeriod);
            this.SBL_JYOUTAI_KETUSTEI(rec, childLogic, HokenDefined.HO_MUKOU);
            this.HOKEN_END_IF();
        }
    }

    /// <summary>
    /// Invalidates when nissuu from COUNT_NYUIN_KIKAN_NISUU is over 7; otherwise records master
    /// points and sets a DENCD code from the first matching code group, invalidating when no group
    /// matches.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1053:StaticHolderTypesShouldNotHaveConstructors")]
    public class SBL18580HP_JALTAZO202204 : SBLBaseHP_JALTAZO202204, ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-18580" };
        private string[] MyReadPast = new string[0];
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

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
            int rec = this.REC();
            uint childLogic = this.GetChildLogic();
            int count = 0;
            int kikan = 0;
            int nissuu = 0;
            // Only nissuu is used afterwards; count and kikan are received and not read.
            this.COUNT_NYUIN_KIKAN_NISUU(out count, out kikan, out nissuu);
            // Boundary: 7 still proceeds, 8 invalidates.
            if (nissuu > 7)
            {
                this.SBL_JYOUTAI_KETUSTEI(rec, childLogic, HokenDefined.HO_MUKOU);
            }
            else
            {
                // Points are recorded before the code groups are checked, so the no-match path
                // below also follows an SBL_SANTEI call.
                this.SBL_SANTEI(rec, rec, childLogic, this.MASTER_TEN(rec), 1);
                int denCode = 0;
                // Groups are tried in order and the first hit wins: a record matching both the
                // first and the fifth group gets code 1. Each code list ends with 0u.
                if (this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC_ARRAY(rec, new uint[] { 0x524, 0x4673, 0x4674, 0x523, 0x4675, 0x4676, 0u }, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
                {
                    denCode = 1;
                }
                else if (this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC_ARRAY(rec, new uint[] { 0x1275, 0u }, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
                {
                    denCode = 2;
                }
                else if (this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC_ARRAY(rec, new uint[] { 0x36c6, 0u }, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
                {
                    denCode = 3;
                }
                else if (this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC_ARRAY(rec, new uint[] { 0x4712, 0u }, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
                {
                    denCode = 4;
                }
                else if (this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC_ARRAY(rec, new uint[] { 0x525, 0x467c, 0u }, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
                {
                    denCode = 5;
                }
                if (denCode > 0)
                {
                    this.SETDENCD_LOC(rec, denCode);
                }
                else
                {
                    // No group matched, so the item is invalidated even though points were
                    // recorded above.
                    this.SBL_JYOUTAI_KETUSTEI(rec, childLogic, HokenDefined.HO_MUKOU);
                }
            }
        }
    }

    /// <summary>
    /// Invalidates when nissuu is over 90; otherwise records master points, first cutting them to
    /// 60 percent and setting DENCD 1 when a record with code 0x1948 is found in mode 6.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1053:StaticHolderTypesShouldNotHaveConstructors")]
    public class SBL18585HP_JALTAZO202204 : SBLBaseHP_JALTAZO202204, ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-18585" };
        private string[] MyReadPast = new string[0];
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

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
            int rec = this.REC();
            uint childLogic = this.GetChildLogic();
            int count = 0;
            int kikan = 0;
            int nissuu = 0;
            this.COUNT_NYUIN_KIKAN_NISUU(out count, out kikan, out nissuu);
            if (nissuu > 90)
            {
                this.SBL_JYOUTAI_KETUSTEI(rec, childLogic, HokenDefined.HO_MUKOU);
            }
            else
            {
                int ten = this.MASTER_TEN(rec);
                if (this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(rec, 0x1948, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
                {
                    // The 60 percent value passes through R4SHA5NYU and then GETTEN_LOC with mode
                    // 1; a master value of 250 gives 150.0 before those calls.
                    ten = (int) this.GETTEN_LOC(rec, 1, this.R4SHA5NYU(((double)ten) * 0.6));
                    this.SETDENCD_LOC(rec, 1);
                }
                // Runs on both paths, with the master value or the reduced one.
                this.SBL_SANTEI(rec, rec, childLogic, ten, 1);
            }
        }
    }

    /// <summary>
    /// Handles codes 18591 and 18592. It blocks the item when earlier matches of these codes are
    /// found or when CK_INAI reports a hit within R_1WEEK; otherwise it records master points plus
    /// an addition for patients under 15.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1053:StaticHolderTypesShouldNotHaveConstructors")]
    public class SBL18591HP_JALTAZO202204 : SBLBaseHP_JALTAZO202204, ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-18591", "0-18592" };
        /// <summary>
        /// Six comma-separated descriptors returned as they stand by ReadPast; each starts with one
        /// of the two codes this class handles.
        /// </summary>
        private string[] MyReadPast = new string[] { "18591,月,0,1,18591,0,0,0,1", "18592,月,0,1,18592,0,0,0,1", "18591,日,7,1,2201,0,0,0,1", "18591,日,7,1,4592,0,0,0,1", "18592,日,7,1,2201,0,0,0,1", "18592,日,7,1,4592,0,0,0,1" };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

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
            int rec = this.REC();
            uint childLogic = this.GetChildLogic();
            // Starts at -1 and is passed by reference to SBL_KASAN_AND_SETLOC, which can update
            // it.
            int kasanLoc = -1;
            // Checks below can only clear this and none sets it back, so any one blocking
            // condition is enough.
            bool santeiKanou = true;
            // 0x489F is 18591. For it, SBL_SEARCH_BY_LC in mode 2 fills the five-slot array and
            // returns a count: 3 or more blocks, 2 still allows. For any other code, one hit of
            // that code in mode 3 or of 18591 in mode 5 blocks.
            if (childLogic == 0x489f)
            {
                Array rec_skanai = new int[5];
                int searchCount = this.SBL_SEARCH_BY_LC(rec, childLogic, 2, 0, 80, 0, 0xd0, 0, 0, 0, 0, 0, ref rec_skanai);
                if (searchCount >= 3)
                {
                    santeiKanou = false;
                }
            }
            else if (this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(rec, childLogic, 3, 0, 0x70, 0, 0xd0, 0, 0, 0, 0, 0)) || this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(rec, 0x489f, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
            {
                santeiKanou = false;
            }
            // Checked regardless of which code branch ran above.
            if (this.CK_INAI(HokenDefined.R_1WEEK, HokenDefined.TAIIN_RAIIN_NO))
            {
                santeiKanou = false;
            }
            if (!santeiKanou)
            {
                this.SBL_JYOUTAI_KETUSTEI(rec, childLogic, HokenDefined.HO_MUKOU);
            }
            else
            {
                this.SBL_SANTEI(rec, rec, childLogic, this.MASTER_TEN(rec), 1);
                // Below age 15, adds code 0x175 under CM_KASAN at the value GETTEN_CODE returns
                // for it.
                if (this.NENREI(rec) < 15)
                {
                    this.SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, 0x175, this.GETTEN_CODE(HokenDefined.CM_KASAN, 0x175, 0, 0.0), ref kasanLoc, ref rec);
                }
            }
        }
    }

    /// <summary>
    /// Does nothing when hoken mode 0 reads zero, or when a 0x3FDC record found in mode 5 has a
    /// 0x47A8 record found from it in mode 6; otherwise calls JidouSanteiKansensho2 with 0, 2,
    /// 0x408 and true.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), AutomationProxy(false), SuppressMessage("Microsoft.Design", "CA1053:StaticHolderTypesShouldNotHaveConstructors")]
    public class SBL18343HP_JALTAZO202004 : SBLBaseHP_JALTAZO202004, ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-18343" };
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
            int rec_skanai = 0;
            // The mode is cast to byte and only compared with zero.
            byte mode = (byte)this.GET_NUM_hoken_mode(0);
            if (mode == 0)
            {
                return;
            }

            rec_skanai = this.SBL_SEARCH_1_BY_LC2(base.rec, 0x3fdc, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);

            if (base.HOKEN_EXIST(rec_skanai))
            {
                // The second search starts from the found record rec_skanai, not from base.rec.
                int kanrenRec = this.SBL_SEARCH_1_BY_LC2(rec_skanai, 0x47a8, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
                if (base.HOKEN_EXIST(kanrenRec))
                {
                    return;
                }
            }
            this.JidouSanteiKansensho2(0, 2, 0x408, true);
        }
    }

    /// <summary>
    /// Records the master point value for the current record under its own code, with no
    /// conditions.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), AutomationProxy(false), SuppressMessage("Microsoft.Design", "CA1053:StaticHolderTypesShouldNotHaveConstructors")]
    public class SBL14187HP_JALTAZO202004 : SBLBaseHP_JALTAZO202004, ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-14187" };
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
            this.SBL_SANTEI(base.rec, base.rec, base.logic, this.MASTER_TEN(base.rec), 1);
        }
    }
}
