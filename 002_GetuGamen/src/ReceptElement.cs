/*
 * Holds one receipt entry: patient number and name, paper and sub-paper IDs, receipt category, and
 * the treatment, billing and other months. It also holds the output method, form kind and many
 * status flags. Kind is derived from the paper ID when PaperId is set and can be remapped by
 * ChangeYamanashi. CompareTo defines the sort order for receipt lists. Clone makes a copy whose
 * months and paper-ID list are independent of the original.
 */
using System;
using System.Collections.Generic;

namespace GetuGamen
{
    public class ReceptElement : IComparable<ReceptElement>, ICloneable
    {
        int pidnum;
        int paperid;
        int paperidAfterKeisan;
        int subpaperid;
        int recekubun;
        string pname;
        DRSTsuki sinryoTsuki;
        DRSTsuki seikyuTsuki;
        DRSTsuki otherTsuki;
        bool bKeisanzumiSeisan = false;
        bool bOtherMethod = false;
        bool bKeisanzumiDensan = false;
        bool bIsYamanashiFukusha = false;
        bool bDirtyFlagSeisan = false;
        bool bIs0TenSeisan = false;
        ReceptOutMethod method;
        ReceptOutMethod otherMethod;
        List<int> paperidSeisan = new List<int>();
        DateTime lastCalcDate;
        YoushiKind kind;
        int shuhohdl;
        string shuhoban;
        int siteiHoken;
        bool bRenkiAri;
        bool bMultiRece;


        public ReceptElement(int pidnum, string pname, int paperid, int subpaperid, int recekubun,
            DRSTsuki sinryoTsuki, DRSTsuki seikyuTsuki, ReceptOutMethod method)
        {
            this.pidnum = pidnum;
            this.pname = pname;
            // Set through the property so that kind is computed; sinryoTsuki is assigned after
            // this line, so the month passed here still holds its default value.
            this.PaperId = paperid;
            this.subpaperid = subpaperid;
            this.recekubun = recekubun;
            this.sinryoTsuki = sinryoTsuki;
            this.seikyuTsuki = seikyuTsuki;
            this.method = method;
            this.otherTsuki = new DRSTsuki(0, 0);
        }

        public int Pidnum
        {
            get { return pidnum; }
        }
        public string Pname
        {
            get { return pname; }
        }
        public int PaperId
        {
            get { return paperid; }
            // Setting the paper ID also recomputes Kind from the paper ID alone (GetYoushiKind does
            // not read the month); SetPaperId assigns the field directly and leaves Kind unchanged.
            set { paperid = value; kind = Funcs.GetYoushiKind(value, ShinryoTsuki); }
        }
        public int PaperIdAfterFutanKeisan
        {
            get { return paperidAfterKeisan; }
        }
        public DRSTsuki ShinryoTsuki
        {
            get { return sinryoTsuki; }
        }
        public DRSTsuki SeikyuTsuki
        {
            get { return seikyuTsuki; }
            set { seikyuTsuki = value; }
        }
        public DRSTsuki OtherTsuki
        {
            get { return otherTsuki; }
            set { otherTsuki = value; }
        }
        public int Recekubun
        {
            get { return recekubun; }
        }
        public ReceptOutMethod Method
        {
            get { return method; }
            set { method = value; }
        }
        public ReceptOutMethod OtherMethod
        {
            get { return otherMethod; }
            set { otherMethod = value; }
        }
        /// <summary>
        /// Returns the list itself, so changes made through it alter this element.
        /// </summary>
        public List<int> PaperIdInSeisan
        {
            get { return paperidSeisan; }
        }
        public bool KeisanzumiSeisan
        {
            get { return bKeisanzumiSeisan; }
            set { bKeisanzumiSeisan = value; }
        }
        public bool OtherMethodSeisan
        {
            get { return bOtherMethod; }
            set { bOtherMethod = value; }
        }
        public bool Is0TenSeisan
        {
            get { return bIs0TenSeisan; }
            set { bIs0TenSeisan = value; }
        }
        public bool DirtyFlagSeisan
        {
            get { return bDirtyFlagSeisan; }
            set { bDirtyFlagSeisan = value; }
        }
        public bool KeisanzumiDensan
        {
            get { return bKeisanzumiDensan; }
            set { bKeisanzumiDensan = value; }
        }
        public bool IsYamanashiFukusha
        {
            get { return bIsYamanashiFukusha; }
            set { bIsYamanashiFukusha = value; }
        }
        public YoushiKind Kind
        {
            get { return kind; }
        }
        public int ShuhoHdl
        {
            get { return shuhohdl; }
            set { shuhohdl = value; }
        }
        public string Shuhoban
        {
            get { return shuhoban; }
            set { shuhoban = value; }
        }
        public int SiteiHoken
        {
            get { return siteiHoken; }
            set { siteiHoken = value; }
        }
        public bool RenkiAri
        {
            get { return bRenkiAri; }
            set { bRenkiAri = value; }
        }
        public bool MultiRece
        {
            get { return bMultiRece; }
            set { bMultiRece = value; }
        }
        /// <summary>
        /// persondb.dbfから存在チェック
        /// </summary>
        /// <returns></returns>
        public bool CheckPersonDbf()
        {
            // pname is an out argument, so the lookup overwrites it whatever the result.
            return Funcs.PidnumToName(pidnum, out pname);
        }
        /// <summary>
        /// DPCか
        /// </summary>
        /// <returns></returns>
        public bool IsDPC()
        {
            if (Kind == YoushiKind.KOKUHO_KOUKI_DPC || Kind == YoushiKind.SHAHO_DPC)
            {
                return true;
            }
            return false;
        }
        public DateTime LastCalcDate
        {
            get { return lastCalcDate; }
            set { lastCalcDate = value; }
        }

        #region IComparable<ReceptElement> メンバ

        /// <summary>
        /// Sorts by paper ID, then by receipt category, then by ShuhoHdl when both are nonzero and
        /// differ, then non-DPC before DPC, then by month, then by patient number. Differences are
        /// returned directly, so paper IDs 3 and 5 give -2.
        /// </summary>
        public int CompareTo(ReceptElement other)
        {
            if (paperid != other.paperid)
            {
                return paperid - other.paperid;
            }
            if (recekubun != other.recekubun)
            {
                return recekubun - other.recekubun;
            }
            if (ShuhoHdl != 0 && other.ShuhoHdl !=0 && ShuhoHdl != other.ShuhoHdl)
            {
                return ShuhoHdl - other.ShuhoHdl;
            }
            if (this.IsDPC() != other.IsDPC())
            {
                return this.IsDPC() ? 1 : -1; //DPCはあと
            }
            if (ShinryoTsuki != other.ShinryoTsuki)
            {
                // Months are ordered by the difference of their hash codes.
                return ShinryoTsuki.GetHashCode() - other.ShinryoTsuki.GetHashCode();
            }
            return pidnum - other.pidnum;
        }

        #endregion

        #region ICloneable メンバ
        public object Clone()
        {
            // The months are cloned and the seisan paper-ID list is copied, so the copy shares
            // none of them. Kind is recomputed from the paper ID. Fields not set here (other
            // month, other method, the Yamanashi flag, Shuhoban, SiteiHoken, RenkiAri and
            // OtherMethodSeisan) keep their constructor defaults.
            ReceptElement ret = new ReceptElement(pidnum, pname, paperid, subpaperid, recekubun,
                (DRSTsuki)sinryoTsuki.Clone(), (DRSTsuki)seikyuTsuki.Clone(), this.method);
            ret.bKeisanzumiSeisan = bKeisanzumiSeisan;
            ret.bKeisanzumiDensan = bKeisanzumiDensan;
            ret.bDirtyFlagSeisan = bDirtyFlagSeisan;
            ret.bIs0TenSeisan = bIs0TenSeisan;
            ret.lastCalcDate = lastCalcDate;
            ret.paperidAfterKeisan = paperidAfterKeisan;
            ret.paperidSeisan.AddRange(paperidSeisan);
            ret.ShuhoHdl = shuhohdl;
            ret.MultiRece = bMultiRece;
            return ret;
        }

        #endregion
        public void SetPaperId(ReceptElement re)
        {
            this.paperid = re.paperid;
        }

        public void SetPaperIdAfterKeisan(int paperidAfterKeisan)
        {
            this.paperidAfterKeisan = paperidAfterKeisan;
        }

        /// <summary>
        /// Sets the flag in every case but remaps Kind only from KOKUHO_KOUKI or SHAHO. A later
        /// PaperId assignment recomputes Kind and drops the remap, while the flag stays set.
        /// </summary>
        public void ChangeYamanashi()
        {
            this.bIsYamanashiFukusha = true;
            if (this.Kind == YoushiKind.KOKUHO_KOUKI)
            {
                this.kind = YoushiKind.KOKUHO_YAMANASHI;
            }
            else if (this.Kind == YoushiKind.SHAHO)
            {
                this.kind = YoushiKind.SHAHO_YAMANASHI;
            }
        }
    }
}
