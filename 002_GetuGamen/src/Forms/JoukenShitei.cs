/*
 * Narrows a list of receipts by optional conditions: a 1-based position range, insurance type,
 * insurer number, ward, department, doctor, and outpatient, inpatient or discharge status.
 * SelectRecept copies the input and reads each receipt's records from the comeh table and its
 * insurance records from the hokname table. It drops every receipt that fails a set condition,
 * while an unset (null) condition never excludes one. Settings decide whether the position range
 * applies before or after the condition filter. They also decide whether ward, department and
 * doctor match against any record or only against the last record read.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace GetuGamen.Forms
{
    class JoukenShitei
    {
        /// <summary>
        /// 1-based inclusive positions kept by SkipRecept; either one may be null to leave that end
        /// open.
        /// </summary>
        public int? SkipStart;
        public int? SkipEnd;

        internal enum Nyugai { GAIRAI, NYUIN, TAIIN };
        /// <summary>
        /// Compared with HO_SHURUI divided by 2 using integer division.
        /// </summary>
        public int? HokenShikibetsu;
        /// <summary>
        /// Compared exactly with HO_NO after its quotes and spaces are trimmed; null means no
        /// insurer filter.
        /// </summary>
        public string Hokensha;
        public int? ByoutouID;
        public int? ShinryoukaID;
        public int? DoctorID;
        public Nyugai? NyuinOrGairai;

        /// <summary>
        /// True only when all eight condition fields are unset; an empty Hokensha string counts as
        /// set.
        /// </summary>
        public bool IsNull()
        {
            if (!SkipStart.HasValue && !SkipEnd.HasValue && !HokenShikibetsu.HasValue && Hokensha == null && !ByoutouID.HasValue && !ShinryoukaID.HasValue && !DoctorID.HasValue && !NyuinOrGairai.HasValue)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Removes in place every receipt outside positions SkipStart to SkipEnd. i counts original
        /// positions, while j is the current index and steps back after each removal. With 5
        /// receipts, SkipStart 2 and SkipEnd 3, startIndex is 1 and endIndex is 2, so 0-based items
        /// 1 and 2 remain.
        /// </summary>
        private void SkipRecept(List<ReceptElement> aRe)
        {
            if (SkipStart.HasValue || SkipEnd.HasValue)
            {
                int startIndex = 0;
                int endIndex = aRe.Count - 1;
                if (SkipStart.HasValue)
                {
                    // Clamped to 0 through Count; a start past the end leaves startIndex at Count,
                    // which removes everything.
                    startIndex = Math.Max(0, Math.Min(aRe.Count, SkipStart.Value - 1));
                }
                if (SkipEnd.HasValue)
                {
                    // Clamped to 0 through Count-1, so an end of 0 or less still keeps the first
                    // receipt when the start allows it.
                    endIndex = Math.Min(aRe.Count - 1, Math.Max(0, SkipEnd.Value - 1));
                }
                int i = 0;
                for (int j = 0; j < aRe.Count; i++, j++)
                {
                    if (i < startIndex || i > endIndex)
                    {
                        aRe.RemoveAt(j);
                        j--;
                    }
                }
            }
        }   
        
        /// <summary>
        /// Returns a new array and leaves the input array unmodified.
        /// </summary>
        public ReceptElement[] SelectRecept(ReceptElement[] inRecepts)
        {
            List<ReceptElement> aRe = new List<ReceptElement>(inRecepts);
            // A nonzero JoukenModeSkip applies the position range to the unfiltered list, so
            // positions count all input receipts.
            if (DrsIni.Settings.JoukenModeSkip != 0)
            {
                SkipRecept(aRe);
            }
            // The tables are opened only when a condition other than position is set.
            if (HokenShikibetsu.HasValue || Hokensha != null || ByoutouID.HasValue || ShinryoukaID.HasValue || DoctorID.HasValue || NyuinOrGairai.HasValue)
            {
                PantbObject comeh = Funcs.GetPantb();
                comeh.OpenDB("comeh.dbf", "cnum.ndx");
                comeh.AttachIndex("cnum.ndx");
                PantbObject hokname = new PantbObject();
                hokname.OpenDB("hokname.dbf", "hokname.ndx");
                hokname.AttachIndex("hokname.ndx");

                for (int i = 0; i < aRe.Count; i++)
                {
                    ReceptElement re = aRe[i];
                    // Each flag starts true when its condition is unset, so only set conditions
                    // can reject the receipt.
                    bool bShikibetsu = !HokenShikibetsu.HasValue;
                    bool bHokensha = Hokensha == null;
                    bool bByoutou = !ByoutouID.HasValue;
                    bool bShinka = !ShinryoukaID.HasValue;
                    bool bDoctor = !DoctorID.HasValue;
                    bool bNew = !NyuinOrGairai.HasValue;

                    List<int> cKind = new List<int>();
                    List<int> cByoutou = new List<int>();
                    List<int> cShinryouka = new List<int>();
                    List<int> cDoctors = new List<int>();

                    bool bExistGairai = false;
                    bool bExistNyuin = false;
                    bool bExistTaiin = false;

                    // These hold the value from the last record read and are used by the nonzero
                    // matching modes; they stay 0 when no record is found.
                    int byoutou = 0;
                    int doctor = 0;
                    int shinryouka = 0;

                    // Range key from pidnum with the month's StartComeh up to pidnum with
                    // EndComeh, each number written as 6 hex digits.
                    string key = string.Format("0x{0:x6}{1:x6}-0x{2:x6}{3:x6}", re.Pidnum, re.ShinryoTsuki.StartComeh,
                        re.Pidnum, re.ShinryoTsuki.EndComeh);
                    comeh.SetKeyValueAndKeyLength(key, 6);
                    // Select(1) starts the search and Select(2) fetches further batches. Each
                    // batch of n records is walked from MoveTop with MoveNext until a select
                    // returns 0 or less.
                    int n = comeh.Select(1);
                    while (n > 0)
                    {
                        comeh.MoveTop();
                        for (int j = 0; j < n; j++)
                        {
                            string s1 = comeh.GetFields();

                            string kindString = PantbObject.GetFieldValue("CKIND", s1);
                            for (int m = 0; m < 5; m++)
                            {
                                // CKIND holds up to five kinds of 2 hex digits each after a
                                // 2-character prefix, and a 00 ends the list; for example, m = 1
                                // reads characters 4 and 5.
                                byte kind = Convert.ToByte(kindString.Substring(2 + m * 2, 2), 16);
                                if (kind == 0x00)
                                    break;

                                if (!cKind.Contains(kind))
                                {
                                    cKind.Add(kind);
                                }
                            }


                            string byoutouString = PantbObject.GetFieldValue("CBYOUTOU", s1);
                            // Ward 0 is not collected, but the last value read can still be 0.
                            byoutou = int.Parse(byoutouString);
                            if (!cByoutou.Contains(byoutou) && byoutou != 0)
                            {
                                cByoutou.Add(byoutou);
                            }

                            string doctorString = PantbObject.GetFieldValue("CDOCTOR", s1);
                            doctor = int.Parse(doctorString);
                            if (!cDoctors.Contains(doctor))
                            {
                                cDoctors.Add(doctor);
                            }

                            string shinryoukaString = PantbObject.GetFieldValue("CSHINRYO", s1);

                            // CSHINRYO is hex after a 2-character prefix.
                            shinryouka = Convert.ToInt32(shinryoukaString.Substring(2), 16);

                            if (!cShinryouka.Contains(shinryouka))
                            {
                                cShinryouka.Add(shinryouka);
                            }

                            string firstString = PantbObject.GetFieldValue("CFIRST", s1);
                            int first = Convert.ToInt32(firstString, 16);
                            if (first == 0)
                            {
                                //外来
                                bExistGairai = true;
                            }
                            else
                            {
                                bExistNyuin = true;
                                if ((first & 0x08) != 0)
                                {
                                    //退院時診療あり
                                    bExistTaiin = true;
                                }
                            }

                            comeh.MoveNext();
                        }
                        n = comeh.Select(2);
                    }
                    if (DoctorID.HasValue)
                    {
                        // Mode 0 accepts a doctor from any record; other modes compare only the
                        // last record's doctor.
                        if (DrsIni.Settings.JoukenModeDoctor == 0)
                        {
                            if (cDoctors.Contains(DoctorID.Value))
                            {
                                bDoctor = true;
                            }
                        }
                        else
                        {
                            if (doctor == DoctorID.Value)
                            {
                                bDoctor = true;
                            }
                        }
                    }
                    if (ShinryoukaID.HasValue)
                    {
                        // The department uses the same choice between any record and the last
                        // record.
                        if (DrsIni.Settings.JoukenModeShinryoka == 0)
                        {
                            if (cShinryouka.Contains(ShinryoukaID.Value))
                            {
                                bShinka = true;
                            }
                        }
                        else
                        {
                            if (shinryouka == ShinryoukaID.Value)
                            {
                                bShinka = true;
                            }
                        }
                    }
                    if (ByoutouID.HasValue)
                    {
                        // The ward uses the same choice between any record and the last record.
                        if (DrsIni.Settings.JoukenModeByoutou == 0)
                        {
                            if (cByoutou.Contains(ByoutouID.Value))
                            {
                                bByoutou = true;
                            }
                        }
                        else
                        {
                            if (byoutou == ByoutouID.Value)
                            {
                                bByoutou = true;
                            }
                        }
                    }
                    if (NyuinOrGairai.HasValue)
                    {
                        switch (NyuinOrGairai)
                        {
                            case Nyugai.GAIRAI:
                                if (bExistGairai)
                                {
                                    bNew = true;
                                }
                                break;
                            case Nyugai.NYUIN:
                                if (bExistNyuin)
                                {
                                    bNew = true;
                                }
                                break;
                            case Nyugai.TAIIN:
                                if (bExistTaiin)
                                {
                                    bNew = true;
                                }
                                break;
                        }
                    }
                    // Each collected kind is looked up in hokname by pidnum as 6 hex digits plus
                    // the kind as 2 hex digits. Only the first record found per kind is checked,
                    // and a match on any kind sets the flag.
                    if (HokenShikibetsu.HasValue || Hokensha != null)
                    {
                        for (int i2 = 0; i2 < cKind.Count; i2++)
                        {

                            string key2 = string.Format("0x{0:x6}{1:x2}", re.Pidnum, cKind[i2]);
                            hokname.SetKeyValueAndKeyLength(key2, 4);
                            int m2 = hokname.Select(1);
                            if (m2 > 0)
                            {
                                hokname.MoveTop();
                                string hokname1 = hokname.GetFields();
                                if (HokenShikibetsu.HasValue)
                                {
                                    string hoShurui = PantbObject.GetFieldValue("HO_SHURUI", hokname1);
                                    // Integer division, so a HO_SHURUI of 5 gives 2.
                                    if (HokenShikibetsu == int.Parse(hoShurui) / 2)
                                    {
                                        bShikibetsu = true;
                                    }
                                }
                                if (Hokensha != null)
                                {
                                    string cHoNo = string.Empty;
                                    cHoNo = PantbObject.GetFieldValue("HO_NO", hokname1);
                                    cHoNo = cHoNo.Trim(new char[] { '"', ' ' });
                                    if (Hokensha == cHoNo)
                                    {
                                        bHokensha = true;
                                    }
                                }
                            }
                        }

                    }

                    // All six flags must hold; a failing receipt is removed and i steps back so
                    // the next receipt is not skipped.
                    if (!bByoutou || !bDoctor || !bShinka || !bShikibetsu || !bHokensha || !bNew)
                    {
                        aRe.RemoveAt(i);
                        i--;
                    }
                }
            }
            // Mode 0 applies the position range after filtering, so positions count only the
            // receipts that survived.
            if (DrsIni.Settings.JoukenModeSkip == 0)
            {
                SkipRecept(aRe);
            }
            return aRe.ToArray();
        }
    }
}
