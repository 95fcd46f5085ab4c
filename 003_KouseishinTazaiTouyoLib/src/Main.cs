/*
 * Entry points for building the psychotropic multi-drug report for a month or a span of months,
 * and for checking or counting which patients have qualifying records. The report path builds a
 * TazaiTouyoAggregate, registers counters chosen by the start month, reads the records, then
 * prints, and from 201604 on also writes CSV files. The check and count paths share one pattern on
 * the single PantbObjectSingle: collect distinct patient numbers from comeh.dbf visits in the date
 * range, then scan each patient's rdtyou40.dbf records for a visit code inside that range.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace KouseishinTazaiTouyoLib
{
    public class Main
    {
        /// <summary>
        /// The instance accessor and the internal static one both use one static field, so every
        /// Main instance shares the printer name.
        /// </summary>
        public string PrinterName
        {
            get { return Main.printerName; }
            set { Main.printerName = value; }
        }
        static internal string PrinterNameS
        {
            get { return Main.printerName; }
            set { Main.printerName = value; }
        }

        private static string printerName = "";

        /// <summary>
        /// An end month of 0 is passed on and means a single month.
        /// </summary>
        public int OutputTazaiTouyoHoukokusho(int YYYYMM)
        {
            return OutputTazaiTouyoHoukokushoKikan(YYYYMM, 0);

        }

        /// <summary>
        /// Start months from 201604 use the H2804 counters with a summary and CSV output; earlier
        /// months use the four older counters plus the disease-name read. Always returns 0.
        /// </summary>
        public int OutputTazaiTouyoHoukokushoKikan(int YYYYMMSta, int YYYYMMEnd)
        {
            //NOTE LogFile OUT
            LogPrinter.OutputLog("OutputTazaiTouyoHoukokusho 1");

            TazaiTouyoAggregate ttAggregate = new TazaiTouyoAggregate(YYYYMMSta, YYYYMMEnd);
            //サマリ・内訳
            if (YYYYMMSta >= 201604)
            {
                DateTime dt = DateTime.Now;
                // The suffix is _start_end_ followed by the current time as yyyyMMddHHmmss and
                // .csv; with an end month of 0 the middle part is 000000.
                string d = string.Format("_{0:D6}_{1:D6}_{2:D4}{3:D2}{4:D2}{5:D2}{6:D2}{7:D2}.csv",
                       YYYYMMSta, YYYYMMEnd,
                       dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second);
                string fSummary = "Summary" + d;
                string fDetail = "Detail" + d;
                KouseishinCounterH2804 kCounter = new KouseishinCounterH2804();
                KouseishinTazaiTouyoCounterH2804 kttCounter = new KouseishinTazaiTouyoCounterH2804();
                KouseishinSummary kSummary = new KouseishinSummary(kCounter, kttCounter, fSummary, fDetail);
                // The summary holds references to both counters, so the figures it prints and
                // writes come from the same objects the aggregate fills.
                ttAggregate.AddCounter(kSummary);
                ttAggregate.AddCounter(kCounter);
                ttAggregate.AddCounter(kttCounter);

                //NOTE LogFile OUT
                LogPrinter.OutputLog("OutputTazaiTouyoHoukokusho 2");
                //対象rdtko読み込み
                ttAggregate.ReadRdtko(YYYYMMSta, YYYYMMEnd);
                //NOTE LogFile OUT
                LogPrinter.OutputLog("OutputTazaiTouyoHoukokusho 3");
                //NOTE カウンタ集計　様式40は計算いらないのでスルー

                kSummary.CsvOut(fSummary);
                kCounter.CsvOut(fDetail);
                kttCounter.CsvOut(fDetail);
                ttAggregate.PrintDocumentH2804();
            }
            else
            {
                //集計カウンタ生成
                ttAggregate.AddCounter(new KouseishinCounter());
                ttAggregate.AddCounter(new KouseishinTazaiTouyoCounter());
                // Kept in a local so ReadByoumei can be called on it after the records are read.
                KouseishinShikkanCounter shikkanC = new KouseishinShikkanCounter();
                ttAggregate.AddCounter(shikkanC);
                ttAggregate.AddCounter(new KouseishinReigaiCounter());

                //NOTE LogFile OUT
                LogPrinter.OutputLog("OutputTazaiTouyoHoukokusho 2");
                //対象rdtko読み込み
                ttAggregate.ReadRdtko(YYYYMMSta, YYYYMMEnd);
                //NOTE LogFile OUT
                LogPrinter.OutputLog("OutputTazaiTouyoHoukokusho 3");
                //NOTE byoumei.dbf テーブルからの読み込み　様式40の精神疾患対応するため
                shikkanC.ReadByoumei(YYYYMMSta, YYYYMMEnd);
                //NOTE LogFile OUT
                LogPrinter.OutputLog("OutputTazaiTouyoHoukokusho 4");
                //NOTE カウンタ集計　様式40は計算いらないのでスルー


                ttAggregate.PrintDocument();
            }

            //NOTE LogFile OUT
            LogPrinter.OutputLog("OutputTazaiTouyoHoukokusho 5");
            return 0;
        }

        public bool ExistTazaiRecord(int YYYYMM)
        {
            return ExistTazaiRecordKikan(YYYYMM, 0);
        }
        /// <summary>
        /// Returns true as soon as one patient seen in comeh.dbf during the range has an
        /// rdtyou40.dbf record whose CVISIT lies between cvsta and cvend; returns false when none
        /// does or rdtyou40.dbf cannot be opened. With YYYYMMEnd 0 the range is the start month
        /// alone.
        /// </summary>
        public bool ExistTazaiRecordKikan(int YYYYMMSta, int YYYYMMEnd)
        {
            if (YYYYMMEnd == 0)
            {
                YYYYMMEnd = YYYYMMSta;
            }

            bool RET_VALUE = false;
            PantbObjectSingle pantb = PantbObjectSingle.GetInstance();
            // Opening rdtyou40.dbf here only tests that it opens; it is closed at once, before the
            // same shared object opens comeh.dbf.
            int retPantb = pantb.OpenDB("rdtyou40.dbf", "rdtyou40.ndx");
            if (retPantb != 0)
            {
                return false;
            }
            pantb.CloseDB();
            // YYYYMM is split by division: 201605 / 100 = 2016 and 201605 % 100 = 5.
            int cvsta = TazaiTouyoAggregate.make_cvisit(YYYYMMSta / 100, YYYYMMSta % 100, 1);
            int cvend = TazaiTouyoAggregate.make_cvisit(YYYYMMEnd / 100, YYYYMMEnd % 100, 31) + 7; //来院日が実施日の7日前から31日の間
            retPantb = pantb.OpenDB("comeh.dbf", "cvisitp.ndx");
            pantb.AttachIndex("cvisitp.ndx");
            // Range key from cvsta padded with 000000 to cvend padded with FFFFFF, twelve hex
            // digits for the 6-byte key length.
            string keyValue = String.Format("0x{0:X6}000000-0x{1:X6}FFFFFF", cvsta, cvend);
            pantb.SetKeyValueAndKeyLength(keyValue, 6);
            // Select(1) gives the first batch count and Select(2) the next one; the loop ends when
            // a batch count is 0.
            int recs = pantb.Select(1);
            List<int> pidnumArr = new List<int>();
            while (recs > 0)
            {
                pantb.MoveTop();
                for (int i = 0; i < recs; i++)
                {
                    string sField = pantb.GetFields();
                    string pidnum = PantbObject.GetFieldValue("CIDNUM", ref sField);
                    int pidn = int.Parse(pidnum);
                    // Each patient number is kept once, in first-seen order; List.Contains makes
                    // this check linear in the list size for every record.
                    if (!pidnumArr.Contains(pidn))
                    {
                        pidnumArr.Add(pidn);
                    }
                    pantb.MoveNext();
                }
                recs = pantb.Select(2);
            }
            pantb.CloseDB();

            retPantb = pantb.OpenDB("rdtyou40.dbf", "rdtyou40.ndx");
            pantb.AttachIndex("rdtyou40.ndx");
            for (int i = 0; i < pidnumArr.Count; i++)
            {
                int pidnum = pidnumArr[i];
                // Eight hex digits for the 4-byte patient key.
                keyValue = String.Format("0x{0:X8}", pidnum);
                retPantb = pantb.SetKeyValueAndKeyLength(keyValue, 4);
                recs = pantb.Select(1);
                //0件では回らない
                while (recs > 0)
                {
                    LogPrinter.OutputLog("ReadRdtko pidnum=" + pidnum + " recs=" + recs);
                    pantb.MoveTop();
                    for (int j = 0; j < recs; j++)
                    {
                        string sField = pantb.GetFields();
                        // When the setting is 0, records with YOUSHI 31 to 34 are skipped before
                        // their visit code is read.
                        if (DrsIni.Settings.Youshiki40CountRousai == 0)
                        {
                            //労災を除く指定であるときだけ
                            string strYoushi = PantbObject.GetFieldValue("YOUSHI", ref sField);
                            int youshi = int.Parse(strYoushi);
                            if (youshi == 31 || youshi == 32 || youshi == 33 || youshi == 34) // 保険者番号3で始まるものは労災と判定
                            {
                                pantb.MoveNext();
                                continue;
                            }
                        }

                        string strCvisit = PantbObject.GetFieldValue("CVISIT", ref sField);
                        int cVisit = int.Parse(strCvisit);
                        if (cvsta <= cVisit && cVisit <= cvend)
                        {
                            //レコードの来院時刻（心理職の場合は加算を算定した来院時刻）に対応するものだけ対象
                            RET_VALUE = true;
                            // This break leaves only the record loop; the RET_VALUE checks below
                            // leave the batch loop and then the patient loop.
                            break;
                        }
                        pantb.MoveNext();
                    }
                    if (RET_VALUE)
                    {
                        break;
                    }
                    recs = pantb.Select(2);
                }
                if (RET_VALUE)
                {
                    break;
                }
            }
            pantb.CloseDB();
            pantb.Zap();

            return RET_VALUE;
        }

        /// <summary>
        /// Same scan as ExistTazaiRecordKikan, but it counts the patients with at least one
        /// matching record instead of stopping at the first; returns -1 when rdtyou40.dbf cannot be
        /// opened.
        /// </summary>
        public int CountTazaiRecord(int YYYYMMSta, int YYYYMMEnd)
        {
            if (YYYYMMEnd == 0)
            {
                YYYYMMEnd = YYYYMMSta;
            }

            bool IsTarget = false;
            PantbObjectSingle pantb = PantbObjectSingle.GetInstance();

            // rdtko40 open test

            int retPantb = pantb.OpenDB("rdtyou40.dbf", "rdtyou40.ndx");
            if (retPantb != 0)
            {
                return -1;
            }
            pantb.CloseDB();
            int cvsta = TazaiTouyoAggregate.make_cvisit(YYYYMMSta / 100, YYYYMMSta % 100, 1);
            int cvend = TazaiTouyoAggregate.make_cvisit(YYYYMMEnd / 100, YYYYMMEnd % 100, 31) + 7; //来院日が実施日の7日前から31日の間
            retPantb = pantb.OpenDB("comeh.dbf", "cvisitp.ndx");
            pantb.AttachIndex("cvisitp.ndx");
            string keyValue = String.Format("0x{0:X6}000000-0x{1:X6}FFFFFF", cvsta, cvend);
            pantb.SetKeyValueAndKeyLength(keyValue, 6);
            int recs = pantb.Select(1);
            List<int> pidnumArr = new List<int>();
            while (recs > 0)
            {
                pantb.MoveTop();
                for (int i = 0; i < recs; i++)
                {
                    string sField = pantb.GetFields();
                    string pidnum = PantbObject.GetFieldValue("CIDNUM", ref sField);
                    int pidn = int.Parse(pidnum);
                    if (!pidnumArr.Contains(pidn))
                    {
                        pidnumArr.Add(pidn);
                    }
                    pantb.MoveNext();
                }
                recs = pantb.Select(2);
            }
            pantb.CloseDB();

            retPantb = pantb.OpenDB("rdtyou40.dbf", "rdtyou40.ndx");
            pantb.AttachIndex("rdtyou40.ndx");
            int cnt = 0;
            for (int i = 0; i < pidnumArr.Count; i++)
            {
                int pidnum = pidnumArr[i];
                // Reset for each patient so a match for one patient is not counted for the next.
                IsTarget = false;
                keyValue = String.Format("0x{0:X8}", pidnum);
                retPantb = pantb.SetKeyValueAndKeyLength(keyValue, 4);
                recs = pantb.Select(1);
                //0件では回らない
                while (recs > 0)
                {
                    LogPrinter.OutputLog("ReadRdtko pidnum=" + pidnum + " recs=" + recs);
                    pantb.MoveTop();
                    for (int j = 0; j < recs; j++)
                    {
                        string sField = pantb.GetFields();
                        if (DrsIni.Settings.Youshiki40CountRousai == 0)
                        {
                            //労災を除く指定であるときだけ
                            string strYoushi = PantbObject.GetFieldValue("YOUSHI", ref sField);
                            int youshi = int.Parse(strYoushi);
                            if (youshi == 31 || youshi == 32 || youshi == 33 || youshi == 34) // 保険者番号3で始まるものは労災と判定
                            {
                                pantb.MoveNext();
                                continue;
                            }
                        }

                        string strCvisit = PantbObject.GetFieldValue("CVISIT", ref sField);
                        int cVisit = int.Parse(strCvisit);
                        if (cvsta <= cVisit && cVisit <= cvend)
                        {
                            //レコードの来院時刻（心理職の場合は加算を算定した来院時刻）に対応するものだけ対象
                            IsTarget = true;
                            break;
                        }
                        pantb.MoveNext();
                    }
                    if (IsTarget)
                    {
                        cnt++;
                        // One count per patient: the batch loop is left at the first match, so
                        // that patient's later records are not read.
                        break;
                    }
                    recs = pantb.Select(2);
                }
            }
            pantb.CloseDB();
            pantb.Zap();

            return cnt;
        }



    }
}
