/*
 * Base class for a list of ReceptElement that derived readers fill. GetYoushiList groups the
 * entries by PaperId under the paper's name for each entry's treatment month. ProcessReceptElement
 * copies one patient-column entry once for each paper that patient has in the list. GetRecekubun
 * reads the class number from a paper heading.
 */
using System;
using System.Collections.Generic;

namespace GetuGamen
{
    /// <summary>
    /// 請求対象のレセプト一覧です。派生クラスが読み込んだレセプトを用紙ごとにまとめたり、
    /// 患者個別欄の1件を用紙ごとのレセプトに振り分けたりします。
    /// </summary>
    class PersonList
    {
        /// <summary>
        /// Filled only by derived classes; the methods here only read it.
        /// </summary>
        protected List<ReceptElement> aReceptElement = new List<ReceptElement>();

        /// <summary>
        /// 用紙の見出し行("用紙名 区分")の用紙名に続く数字をレセプト区分として返します。
        /// 数字がなければ0です。
        /// </summary>
        protected int GetRecekubun(string str)
        {
            // Takes the last space-separated token, e.g. "name 3" gives 3, while "name" or "name
            // x" gives 0. A name that contains spaces still works.
            string[] sa = str.Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            int recekubun;
            if (sa.Length >= 2 && int.TryParse(sa[sa.Length - 1], out recekubun))
            {
                return recekubun;
            }
            return 0;
        }

        public ReceptElement[] GetReceptElement()
        {
            // Returns a new array holding the same element objects, so adding or removing items on
            // it does not change this list.
            return aReceptElement.ToArray();
        }

        /// <summary>
        /// レセプトを用紙ごとにまとめます。用紙は一覧に出てきた順です。
        /// </summary>
        public List<YoushiItem> GetYoushiList()
        {
            List<YoushiItem> list = new List<YoushiItem>();
            Dictionary<int, YoushiItem> byPaper = new Dictionary<int, YoushiItem>();
            foreach (ReceptElement re in aReceptElement)
            {
                YoushiItem item;
                if (!byPaper.TryGetValue(re.PaperId, out item))
                {
                    PaperNameTable t = PaperNameTable.GetPaperNameTable(re.PaperId, re.ShinryoTsuki);
                    // Falls back to the id as text when that month's table has no entry for it.
                    item = new YoushiItem(t != null ? t.PaperName : re.PaperId.ToString());
                    byPaper[re.PaperId] = item;
                    list.Add(item);
                }
                item.AddRecept(re);
            }
            return list;
        }

        /// <summary>
        /// 患者個別欄のレセプトを、この一覧にある同じ患者の用紙ごとのレセプトにして返します。
        /// 同じ用紙が2件以上ある患者(保険が複数)は、MultiReceを立て、何件目かをShuhoHdlにします。
        /// 電算(isFDMO)では電算の請求先がない用紙(OTHER)を除きます。一覧にない患者は空です。
        /// </summary>
        public ReceptElement[] ProcessReceptElement(ReceptElement re, bool isFDMO)
        {
            List<ReceptElement> ret = new List<ReceptElement>();
            foreach (ReceptElement e in aReceptElement)
            {
                if (e.Pidnum != re.Pidnum)
                {
                    continue;
                }
                // Each copy keeps re's fields except PaperId and Shuhoban, which come from the
                // matching list entry.
                ReceptElement c = (ReceptElement)re.Clone();
                c.PaperId = e.PaperId;
                c.Shuhoban = e.Shuhoban;
                if (isFDMO && c.Kind == YoushiKind.OTHER)
                {
                    continue;
                }
                ret.Add(c);
            }
            foreach (ReceptElement c in ret)
            {
                // Marks repeated papers in list order, e.g. papers 5, 5, 7 give the two 5s
                // MultiRece with ShuhoHdl 1 and 2, and leave the 7 unchanged.
                List<ReceptElement> same = ret.FindAll(delegate(ReceptElement x) { return x.PaperId == c.PaperId; });
                if (same.Count > 1)
                {
                    c.MultiRece = true;
                    c.ShuhoHdl = same.IndexOf(c) + 1;
                }
            }
            return ret.ToArray();
        }
    }
}
