/*
 * Lists the receipt kinds that can be output as 電算 files, filtered by DrsIni settings and
 * FileTable's KenBango. On start it opens FormOutRecdn modally for the chosen kind and then closes
 * itself. The billing month given to the constructor is shown in the label and passed on to
 * FormOutRecdn.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GetuGamen.Forms
{
    /// <summary>
    /// 用紙仕分けをスキップしてレセプト電算ファイルを作る画面です。レセプト種類を選び、
    /// その種類の出力画面(FormOutRecdn)を請求月で開きます。
    /// </summary>
    public partial class FormMakeFD : Form
    {
        /// <summary>
        /// Only used here as the argument to FormOutRecdn.SetParentForm.
        /// </summary>
        private GetuMain gm;
        private DRSTsuki seikyuNengetsu;
        /// <summary>
        /// Kept parallel to cbKind.Items: entry i is the kind whose name is combo item i, so a
        /// combo index picks the matching kind.
        /// </summary>
        private List<YoushiKind> aKind = new List<YoushiKind>();

        public FormMakeFD(GetuMain gm, DRSTsuki seikyuNengetsu)
        {
            InitializeComponent();
            this.gm = gm;
            this.seikyuNengetsu = seikyuNengetsu;
            // For example, with UseSeikyuNextMonth false and a 請求月 of year 2024 month 5, the label
            // shows 2024年5月, then the year and month that NextMonth returns, before 10日.
            DRSTsuki teishutsu = seikyuNengetsu.NextMonth();
            lSeikyuTsuki.Text = string.Format("請求月：{0}年{1}月({2}年{3}月10日までに提出するレセプト)",
                Funcs.UseSeikyuNextMonth ? teishutsu.Year : seikyuNengetsu.Year,
                Funcs.UseSeikyuNextMonth ? teishutsu.Month : seikyuNengetsu.Month,
                teishutsu.Year, teishutsu.Month);
            // 電算ファイルを出せる種類だけ(UCYoushiList.MakeYoushiSetと同じ設定で絞る)
            foreach (YoushiKind kind in Enum.GetValues(typeof(YoushiKind)))
            {
                // These three kinds are always skipped; each later check drops a kind only when
                // its setting is 0 or does not match.
                if (kind == YoushiKind.OTHER || kind == YoushiKind.SHUSSAN_IKUJI || kind == YoushiKind.TOKUTEI_KENSHIN)
                    continue;
                if (DrsIni.Settings.UseReceDNShahoChokusetsu == 0 && kind == YoushiKind.SHAHO_CHOKUSETSU_SEIKYU)
                    continue;
                if (DrsIni.Settings.UseRousaiRecedn == 0 && kind == YoushiKind.ROUSAI_RECEDN)
                    continue;
                if (DrsIni.Settings.UseKaigo == 0 && kind == YoushiKind.KAIGO)
                    continue;
                if ((DrsIni.Settings.IsNyuinAri == 0 || DrsIni.Settings.IsDPC == 0)
                    && (kind == YoushiKind.KOKUHO_KOUKI_DPC || kind == YoushiKind.SHAHO_DPC))
                    continue;
                // KOKUHO_YAMANASHI and SHAHO_YAMANASHI are kept only when KenBango equals 19.
                if (FileTable.GetInstance().KenBango != 19 && (kind == YoushiKind.KOKUHO_YAMANASHI || kind == YoushiKind.SHAHO_YAMANASHI))
                    continue;
                aKind.Add(kind);
                cbKind.Items.Add(Funcs.GetKindName(kind));
            }
            // Setting index 0 needs at least one kind to pass the filters.
            cbKind.SelectedIndex = 0;
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            // An unset month stops here, before any kind is read.
            if (seikyuNengetsu == DRSTsuki.MITEI_TSUKI)
            {
                MessageBox.Show("請求月に年、月を入力してください。");
                return;
            }
            YoushiKind kind = aKind[cbKind.SelectedIndex];
            // 介護は診療月を選ぶので、請求月を診療月の候補にする
            List<DRSTsuki> aShinryoTsuki = null;
            if (kind == YoushiKind.KAIGO)
            {
                aShinryoTsuki = new List<DRSTsuki>();
                aShinryoTsuki.Add(seikyuNengetsu);
            }
            // FormOutRecdn gets the month after seikyuNengetsu via NextMonth, and a null 診療月 list
            // for every kind except KAIGO.
            FormOutRecdn f = new FormOutRecdn(aShinryoTsuki, seikyuNengetsu.NextMonth(), null, kind, null, false);
            f.SetParentForm(gm);
            f.ShowDialog();
            f.Dispose();
            // This form closes after the output dialog returns, whatever its result.
            Close();
        }
    }
}
