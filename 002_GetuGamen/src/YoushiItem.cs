/*
 * Groups the receipts billed on one sheet and derives everything else from them. PaperId takes the
 * first receipt's sheet number, or falls back to the sheet name. Kind maps PaperId to a sheet kind
 * and applies the Yamanashi copy flag. The counters filter the receipt list with predicates on
 * each receipt's calculated, changed and other-method flags. AddRecept does not copy the Yamanashi
 * flag, so set IsYamanashiFukusha after the receipts are added, as Clone does. YoushiItems returns
 * the sheet alone, so a single sheet and a YoushiSet can be handled the same way.
 */
using System;
using System.Collections.Generic;

namespace GetuGamen
{
    /// <summary>
    /// 1つの用紙と、その用紙で請求するレセプトの一覧です。計算済み・未計算などの件数は
    /// レセプトごとの計算済みフラグ(Funcs.CheckKeisanzumiIn*)から数えます。
    /// </summary>
    public class YoushiItem : SeikyuItem, ICloneable
    {
        /// <summary>
        /// Fixed at construction. PaperId looks it up in the name table and, failing that, parses
        /// it as a number.
        /// </summary>
        private string paperName;
        /// <summary>
        /// Kept in insertion order. Recepts hands out a new array each time, but the ReceptElement
        /// objects in it are the same ones held here.
        /// </summary>
        private List<ReceptElement> recepts = new List<ReceptElement>();
        private bool bIsYamanashiFukusha = false;

        public YoushiItem(string paperName)
        {
            this.paperName = paperName;
        }

        public string PaperName
        {
            get { return paperName; }
        }

        /// <summary>
        /// レセプトの用紙番。レセプトがなければ用紙名から引きます(見つからなければ0)。
        /// </summary>
        public int PaperId
        {
            get
            {
                // Only the first receipt is read; the other receipts' PaperId values are not
                // compared.
                if (recepts.Count > 0)
                {
                    return recepts[0].PaperId;
                }
                PaperNameTable t = PaperNameTable.GetPaperNameTable(paperName, PaperNameTable.DefaultTsuki);
                if (t != null)
                {
                    return t.PaperId;
                }
                int id;
                // Last resort: the name itself as a number. For example, "12" gives 12, while
                // "abc" leaves id at 0, because TryParse sets it to 0 on failure.
                int.TryParse(paperName, out id);
                return id;
            }
        }

        /// <summary>
        /// 用紙番から決まる種類。山梨の複写分は、国保・社保をReceptElement.ChangeYamanashiと同じく
        /// 山梨の種類にします。
        /// </summary>
        public YoushiKind Kind
        {
            get
            {
                // Kind is worked out again on each call, so it follows any later change to the
                // receipts or the flag.
                YoushiKind kind = Funcs.GetYoushiKind(PaperId, PaperNameTable.DefaultTsuki);
                // Only KOKUHO_KOUKI and SHAHO are remapped; any other kind is returned unchanged
                // even when the flag is set.
                if (bIsYamanashiFukusha)
                {
                    if (kind == YoushiKind.KOKUHO_KOUKI) return YoushiKind.KOKUHO_YAMANASHI;
                    if (kind == YoushiKind.SHAHO) return YoushiKind.SHAHO_YAMANASHI;
                }
                return kind;
            }
        }

        /// <summary>
        /// 山梨の複写分か。レセプトにも同じ値を付けます(電算DBの突き合わせで使うため)。
        /// </summary>
        public bool IsYamanashiFukusha
        {
            get { return bIsYamanashiFukusha; }
            set
            {
                bIsYamanashiFukusha = value;
                // This reaches only the receipts already in the list; receipts added afterwards
                // keep their own value.
                foreach (ReceptElement re in recepts)
                {
                    re.IsYamanashiFukusha = value;
                }
            }
        }

        public void AddRecept(ReceptElement re)
        {
            // Duplicates are not checked, so adding the same receipt twice counts it twice in
            // every total.
            recepts.Add(re);
        }

        public ReceptElement[] Recepts
        {
            get { return recepts.ToArray(); }
        }

        public YoushiItem[] YoushiItems
        {
            get { return new YoushiItem[] { this }; }
        }

        /// <summary>
        /// レセプト区分(重複なし、昇順)
        /// </summary>
        public int[] RecekubunList
        {
            get
            {
                List<int> list = new List<int>();
                foreach (ReceptElement re in recepts)
                {
                    // Example: receipts with Recekubun 3, 1 and 3 give [1, 3].
                    if (!list.Contains(re.Recekubun))
                    {
                        list.Add(re.Recekubun);
                    }
                }
                list.Sort();
                return list.ToArray();
            }
        }

        private int Count(Predicate<ReceptElement> match)
        {
            // FindAll builds a new list on every call, so each counter property walks all the
            // receipts each time it is read.
            return recepts.FindAll(match).Count;
        }

        /// <summary>
        /// 電算として計算済みか。FormPersonListの表示と同じく、精算DBで計算済みで、電算DBにも
        /// あるか0点のもの。
        /// </summary>
        private static bool IsKeisanzumiDensan(ReceptElement re)
        {
            // Example: a receipt calculated in the settlement DB with 0 points but absent from the
            // electronic DB counts as calculated; the same receipt with nonzero points does not.
            return re.KeisanzumiSeisan && (re.KeisanzumiDensan || re.Is0TenSeisan);
        }

        public int Kensuu { get { return recepts.Count; } }
        public int KeisanzumiKensuuDensan { get { return Count(re => IsKeisanzumiDensan(re)); } }
        public int KeisanzumiKensuuKami { get { return Count(re => re.KeisanzumiSeisan); } }
        /// <summary>
        /// 計算済みのうち、月送りとして計算されたもの
        /// </summary>
        public int KeisanzumiTsukiokuriDensan { get { return Count(re => IsKeisanzumiDensan(re) && re.OtherMethodSeisan); } }
        public int KeisanzumiTsukiokuriKami { get { return Count(re => re.KeisanzumiSeisan && re.OtherMethodSeisan); } }
        /// <summary>
        /// 計算済みだが計算後にデータが変わった(要再計算)もの
        /// </summary>
        public int HenkouKensuuDensan { get { return Count(re => IsKeisanzumiDensan(re) && re.DirtyFlagSeisan); } }
        public int HenkouKensuuKami { get { return Count(re => re.KeisanzumiSeisan && re.DirtyFlagSeisan); } }
        /// <summary>
        /// 電算として未計算のもの(紙レセのみ計算したものを含む)
        /// </summary>
        public int MishoriKensuuDensan { get { return Count(re => !IsKeisanzumiDensan(re)); } }
        public int MishoriKensuuKami { get { return Count(re => !re.KeisanzumiSeisan); } }
        /// <summary>
        /// 紙レセプトとしてのみ計算済みのもの(0点は電算に出ないので除く)
        /// </summary>
        public int MishoriKensuuOnlyKami { get { return Count(re => re.KeisanzumiSeisan && !re.KeisanzumiDensan && !re.Is0TenSeisan); } }

        /// <summary>
        /// 計算済み(電算ならIsKeisanzumiDensan、紙ならKeisanzumiSeisan)のレセプトの最終計算日時。
        /// なければTicksが0の日時です。
        /// </summary>
        public DateTime GetLastCalcDate(bool isFDMO)
        {
            DateTime last = new DateTime(0);
            foreach (ReceptElement re in recepts)
            {
                bool b = isFDMO ? IsKeisanzumiDensan(re) : re.KeisanzumiSeisan;
                // Only receipts that pass the chosen test are compared. Because the comparison is
                // strict, an equal later date does not replace an earlier one.
                if (b && re.LastCalcDate > last)
                {
                    last = re.LastCalcDate;
                }
            }
            return last;
        }

        public bool CheckPidnum(int pidnum)
        {
            foreach (ReceptElement re in recepts)
            {
                if (re.Pidnum == pidnum)
                {
                    return true;
                }
            }
            return false;
        }

        public bool IsDPC()
        {
            // Kind is read first so that the Yamanashi remapping is applied; the DPC kinds are
            // never remapped, so the flag cannot change this result.
            YoushiKind kind = Kind;
            return kind == YoushiKind.KOKUHO_KOUKI_DPC || kind == YoushiKind.SHAHO_DPC;
        }

        /// <summary>
        /// この用紙を再計算すると、reの患者・用紙の計算結果が上書きされるか
        /// </summary>
        public bool CheckOverWrite(ReceptElement re)
        {
            // A receipt with PaperId 0 matches any sheet that holds its patient. Otherwise its
            // PaperId must equal this sheet's, which comes from the sheet's first receipt.
            return CheckPidnum(re.Pidnum) && (re.PaperId == 0 || re.PaperId == PaperId);
        }

        /// <summary>
        /// レセプトも複製します。
        /// </summary>
        public object Clone()
        {
            YoushiItem ret = new YoushiItem(paperName);
            foreach (ReceptElement re in recepts)
            {
                // Each receipt is cloned, so changes to the copy's receipts do not reach the
                // original's.
                ret.AddRecept((ReceptElement)re.Clone());
            }
            // Set after the receipts are added, so the setter also writes the flag onto the cloned
            // receipts.
            ret.IsYamanashiFukusha = bIsYamanashiFukusha;
            return ret;
        }
    }
}
