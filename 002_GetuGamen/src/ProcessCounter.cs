/*
 * Times named steps and buffers free-form log lines. ProcessStart records a start time, and
 * ProcessEnd adds the elapsed time and one count under that name. WriteLogLine buffers text.
 * WriteLog appends the buffered lines and then one total per name, and always resets lines and
 * totals, even when OutLog is false.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace GetuGamen
{
    /// <summary>
    /// 処理ごとの所要時間と回数を数え、ログ行と一緒にログファイルに書き出します。
    /// OutLogがfalseの間はファイルに書きません。
    /// </summary>
    public class ProcessCounter
    {
        private string logfile;
        private bool bOutLog = false;
        /// <summary>
        /// Holds only starts not yet ended; a second ProcessStart with the same name before
        /// ProcessEnd overwrites the first.
        /// </summary>
        private Dictionary<string, DateTime> startTime = new Dictionary<string, DateTime>();
        private Dictionary<string, TimeSpan> totalTime = new Dictionary<string, TimeSpan>();
        private Dictionary<string, int> count = new Dictionary<string, int>();
        /// <summary>
        /// Keeps the order in which each name first finished, which is the order totals are written
        /// in.
        /// </summary>
        private List<string> names = new List<string>();
        private StringBuilder lines = new StringBuilder();

        public ProcessCounter(string logfile)
        {
            this.logfile = logfile;
        }

        public bool OutLog
        {
            get { return bOutLog; }
            set { bOutLog = value; }
        }

        public void ProcessStart(string name)
        {
            startTime[name] = DateTime.Now;
        }

        /// <summary>
        /// ProcessStartからの時間を足し込みます。開始していない名前は数えません。
        /// </summary>
        public void ProcessEnd(string name)
        {
            DateTime start;
            if (!startTime.TryGetValue(name, out start))
            {
                return;
            }
            // Dropping the start means a repeated ProcessEnd with no new ProcessStart is ignored.
            startTime.Remove(name);
            if (!totalTime.ContainsKey(name))
            {
                names.Add(name);
                totalTime[name] = TimeSpan.Zero;
                count[name] = 0;
            }
            totalTime[name] += DateTime.Now - start;
            count[name]++;
        }

        public void WriteLogLine(string line)
        {
            lines.AppendLine(line);
        }

        /// <summary>
        /// ためたログ行と処理ごとの集計をログファイルに追記し、集計を空にします。
        /// </summary>
        public void WriteLog()
        {
            if (bOutLog)
            {
                // Opens in append mode, using the system's default ANSI code page.
                using (StreamWriter sw = new StreamWriter(logfile, true, Encoding.Default))
                {
                    sw.Write(lines.ToString());
                    foreach (string name in names)
                    {
                        // Tab-separated total, e.g. three runs taking 1.25 s in all give
                        // "name\t3回\t1.250秒".
                        sw.WriteLine("{0}\t{1}回\t{2:F3}秒", name, count[name], totalTime[name].TotalSeconds);
                    }
                }
            }
            // startTime is not cleared, so a step started before WriteLog and ended after it
            // counts in the next round.
            lines.Length = 0;
            names.Clear();
            totalTime.Clear();
            count.Clear();
        }
    }
}
