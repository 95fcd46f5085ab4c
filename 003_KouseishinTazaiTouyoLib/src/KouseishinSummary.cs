/*
 * Prints, and writes to CSV, the ten patient counts of the report, taking items ① to ④ from the
 * KouseishinCounterH2804 and ⑤ to ⑩ from the KouseishinTazaiTouyoCounterH2804 it is given. It
 * collects nothing itself, because InputRdtko is empty, so both counters must already be filled
 * when PrintDocument or CsvOut runs. On the first print it also asks whether to print the
 * breakdown, and a No answer tells both counters not to print.
 */
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;

namespace KouseishinTazaiTouyoLib
{
    public class KouseishinSummary : ITazaiTouyoCounter
    {
        KouseishinCounterH2804 counter1;
        KouseishinTazaiTouyoCounterH2804 counter2;
        /// <summary>
        /// Set once the summary has been drawn; ResetPrinted clears it so the page can be drawn
        /// again.
        /// </summary>
        private bool printed = false;
        /// <summary>
        /// Unlike printed, never reset, so the breakdown question appears only once per instance
        /// even if the summary is printed again.
        /// </summary>
        private bool msgOut = false;
        private bool noDetailPrint = false;
        private string fSummary;
        private string fDetail;

        protected const float NINZUU_X = 175.0f;
        protected const float ANNOTE_X = 80.0f;
        protected const float ANNOTE_Y = 240.0f; //20行目

        protected static readonly Font FONT_100 = new Font("ＭＳ ゴシック", 10);
        /// <summary>
        /// 内訳を印刷しない
        /// </summary>
        public bool NoDetailPrint
        {//未移行出力時に内訳印刷しないを確認
            get { return noDetailPrint; }
        }

        /// <summary>
        /// The order matches the counts arrays in PrintDocument and CsvOut, and both loops assume
        /// exactly ten entries.
        /// </summary>
        string[] headers = new string[]
        {
            "①向精神薬の投与を受けている患者数",
            "②抗うつ薬または抗精神病薬の投与を受けている患者数",
            "③抗うつ薬の投与を受けている患者数",
            "④抗精神病薬の投与を受けている患者数",
            "⑤向精神薬多剤投与を受けている患者数",
            "⑥抗不安薬３種類以上の投与を受けている患者数",
            "⑦睡眠薬３種類以上の投与を受けている患者数",
            "⑧抗うつ薬３種類以上または抗精神病薬３種類以上の投与を受けている患者数",
            "⑨抗うつ薬３種類以上の投与を受けている患者数",
            "⑩抗精神病薬３種類以上の投与を受けている患者数",
        };

        public KouseishinSummary(KouseishinCounterH2804 counter1, KouseishinTazaiTouyoCounterH2804 counter2,
            string fSummary, string fDetail)
        {
            this.counter1 = counter1;
            this.counter2 = counter2;
            this.fSummary = fSummary;
            this.fDetail = fDetail;
        }

        //集計処理なし
        public void InputRdtko(int pidnum, int cvisit, int id3, int ncode, int seq) { }

        public int Kensuu
        {
            get
            {
                return counter1.Kensuu;
            }
        }


        /// <summary>
        /// サマリ印刷
        /// </summary>
        /// <param name="e"></param>
        /// <param name="page"></param>
        /// <param name="cursorX"></param>
        /// <param name="cursorY"></param>
        /// <param name="width"></param>
        /// <returns></returns>
        public bool PrintDocument(PrintPageEventArgs e, ref int page, ref float cursorX, ref float cursorY, float width)
        {
            // Returns true without drawing when the summary was already drawn and ResetPrinted has
            // not been called since; otherwise it draws and returns false.
            if (printed)
            {
                return true;
            }

            int[] counts = new int[]
            {
                counter1.NumTouyo,
                counter1.NumKouutsuorkouseishinbyou,
                counter1.NumKouutsu,
                counter1.NumKouseishinbyou,
                counter2.NumTazaitouyo,
                counter2.NumKoufuan,
                counter2.NumSuimin,
                counter2.NumKouutsuorkouseishinbyou,
                counter2.NumKouutsu,
                counter2.NumKouseishinbyou
            };
            // Each row puts the heading 20 units right of cursorX and the count at the fixed
            // NINZUU_X column, then moves cursorY down by two font heights.
            for (int i = 0; i < 10; i++)
            {
                e.Graphics.DrawStringMm(headers[i], FONT_100, Brushes.Black, new RectangleF(cursorX + 20, cursorY, width, FONT_100.GetHeight(e.Graphics)));

                e.Graphics.DrawStringMm(counts[i] + "名", FONT_100, Brushes.Black, new RectangleF(NINZUU_X, cursorY, width, FONT_100.GetHeight(e.Graphics)));
                cursorY += (float)(FONT_100.GetHeight(e.Graphics) * 2);
            }
            // Two more font heights of space before the note under the table.
            cursorY += (float)(FONT_100.GetHeight(e.Graphics) * 2);
            e.Graphics.DrawStringMm("①から⑩は様式40の①から⑩に記入する項目に相当します。", FONT_100, Brushes.Black, new RectangleF(ANNOTE_X, cursorY, width, FONT_100.GetHeight(e.Graphics)));

            if (!msgOut)
            {

                string msg = string.Format(
                    "全{0}名の集計を終え、サマリを印刷します。内訳も印刷しますか？"
                    + "(対象患者数が多い場合、内訳を印刷すると大量に印刷が発生することがあります)"
                    + "\n\n今回の出力結果は以下のファイルにもCSV形式で出力しています。\n\n"
                    + "サマリ: \t\\drs\\win3\\{1} \n"
                    + "内訳：\t\\drs\\win3\\{2}",
                    Kensuu, fSummary, fDetail);
                // Button2 makes No the default, so pressing Enter skips the breakdown.
                if (MessageBox.Show(msg, "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    counter1.NoPrint();
                    counter2.NoPrint();
                    noDetailPrint = true;
                }
                msgOut = true;
            }
            printed = true;
            return false;
        }

        public bool Printed
        {
            get { return printed; }
        }
        public void ResetPrinted()
        {
            printed = false;
        }

        /// <summary>
        /// Overwrites fName with a heading row and one row per item; values are not quoted, which
        /// works because no heading contains a comma.
        /// </summary>
        public void CsvOut(string fName)
        {
            using (StreamWriter sw = new StreamWriter(fName, false, Encoding.GetEncoding("Shift-JIS")))
            {
                sw.WriteLine("項目,人数");
                int[] counts = new int[]
                {
                    counter1.NumTouyo,
                    counter1.NumKouutsuorkouseishinbyou,
                    counter1.NumKouutsu,
                    counter1.NumKouseishinbyou,
                    counter2.NumTazaitouyo,
                    counter2.NumKoufuan,
                    counter2.NumSuimin,
                    counter2.NumKouutsuorkouseishinbyou,
                    counter2.NumKouutsu,
                    counter2.NumKouseishinbyou
                };
                for (int i = 0; i < 10; i++)
                {
                    string line = string.Format("{0},{1}", headers[i], counts[i]);
                    sw.WriteLine(line);
                }

            }
        }
    }
}
