/*
 * Builds a receipt list from a text listing. A line naming a paper sets the current paper and
 * receipt category, and each patient line after it becomes a ReceptElement for the given treatment
 * month, appended to the inherited aReceptElement.
 */
using System;
using System.Text;
using System.IO;

namespace GetuGamen {
    class PersonListReader : PersonList {
        public PersonListReader(string fileName, DRSTsuki shinryoTsuki) {
            using (System.IO.StreamReader sr = new System.IO.StreamReader(fileName, System.Text.Encoding.Default)) {
                PaperNameTable pnt = null;
                int recekubun = 0;
                string str;
                while ((str = sr.ReadLine()) != null) {
                    str = str.TrimStart(new char[] { '■' });
                    int esc2Pos = str.IndexOf("■\u001b[37m");
                    // The colour-escape prefix is only dropped when it comes after the first
                    // space; the cut removes the prefix where it stands in the line.
                    if (esc2Pos != -1 && esc2Pos > str.IndexOf(" ")) {
                        str = str.Remove(esc2Pos, "■\u001b[37m".Length);
                    }
                    // A line recognised as a paper name becomes the section header for the patient
                    // lines that follow and is not parsed as a patient.
                    if (PaperNameTable.GetPaperNameTable(str, shinryoTsuki) != null) {
                        pnt = PaperNameTable.GetPaperNameTable(str, shinryoTsuki);
                        recekubun = GetRecekubun(str);
                        continue;
                    }

                    // Lines before the first paper header, heading lines containing 患番, and empty
                    // lines are skipped.
                    if (null == pnt || -1 != str.IndexOf("患番") || null == str || 0 == str.Length) continue;
                    string[] sa = str.Split(new char[] { ' ' },
                        StringSplitOptions.RemoveEmptyEntries);
                    int pidnum;
                    // A patient line needs at least three space-separated tokens, the second an
                    // integer. For example "1 123 A B 男 x 45" gives number 123, name "A B" and
                    // Shuhoban 45, the token two after the sex marker. With no 男/女 token, every
                    // token from the third on joins the name.
                    if (sa.GetLength(0) >= 3 &&
                        Int32.TryParse(sa[1], out pidnum)) {
                        string pname = null;
                        string shuhoban = null;
                        int j;
                        for (j = 2; j < sa.Length; j++) {
                            if ("男" == sa[j] || "女" == sa[j]) {
                                if (j + 2 >= sa.Length) break;
                                shuhoban = sa[j + 2];
                                break;
                            }
                            if (2 != j) pname += " ";
                            pname += sa[j];
                        }
                        // The claim month starts as a new DRSTsuki equal to the treatment month.
                        ReceptElement re = new ReceptElement(pidnum, pname, pnt.PaperId, 0, recekubun, shinryoTsuki, new DRSTsuki(shinryoTsuki.Year, shinryoTsuki.Month), ReceptOutMethod.TOUGETSU);
                        re.Shuhoban = shuhoban;
                        aReceptElement.Add(re);
                    }
                }
            }
        }
    }
}
