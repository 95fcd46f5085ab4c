using System;
using System.IO;
using System.Runtime.InteropServices;

namespace SBLBase
{
	/// <summary>
	/// Log of the rule classes. INIT puts the log file name ("LogFile") and the highest level
	/// written ("LogLevel") into the AppDomain data; a message of that level or a more severe one
	/// is appended to the file.
	/// </summary>
	[ComVisible(false)]
	public class DgLLogPrinter
	{
		public static void OutputMsg(String msg, DgLLogLvl lvl)
		{
			AppDomain dom = AppDomain.CurrentDomain;
			string logFile = dom.GetData("LogFile") as string;
			int logLevel;
			if (logFile == null || !int.TryParse(dom.GetData("LogLevel") as string, out logLevel) || (int)lvl > logLevel)
			{
				return;
			}
			File.AppendAllText(logFile, DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + " " + lvl.ToString() + " " + msg + Environment.NewLine);
		}
	}
}
