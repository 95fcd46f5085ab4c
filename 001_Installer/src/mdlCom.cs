/*
 * Shared helpers and global state for the installer: one instance of each helper class, paths and
 * run-state variables used across the app, a timestamp suffix, a status-label update, a numeric
 * conversion that cannot throw, and string slicing by Shift_JIS byte count. In the byte functions
 * a full-width character counts as two bytes and ASCII as one. Static fields are initialized once,
 * in the order written, when the class is first used.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

//==================================================
//内容：よく使用するメソッドをまとめたクラス
//==================================================

namespace Installer
{
	internal static class mdlCom
	{

		//■■■アプリケーション全体を通して使用する汎用変数的なモノ■■■
		public static Installer.clsSystemIO clsSystemIO = new Installer.clsSystemIO();
		public static Installer.clsSystemDiagnostics clsSystemDiagnostics = new Installer.clsSystemDiagnostics();
		public static Installer.clsXml clsXml = new Installer.clsXml();
		public static Installer.clsLog clsLog = new Installer.clsLog();
		public static Installer.clsMsg clsMsg = new Installer.clsMsg();
		public static Installer.clsSystemEnvironment clsSystemEnvironment = new Installer.clsSystemEnvironment();
		public static Installer.clsIniFile clsIniFile = new Installer.clsIniFile();
		public static Installer.clsUpdateServer clsUpdateServer = new Installer.clsUpdateServer();

		//''アプリケーションのディレクトリ(ワークディレクトリではない)
		public static string gstrAppPath = Installer.My.MyProject.Application.Info.DirectoryPath;
		public static string gstrAppTitle = Installer.My.MyProject.Application.Info.Title;
		/// <summary>
		/// This works only because gstrAppPath is declared above it, so it is already set when this
		/// initializer runs.
		/// </summary>
		public static string gstrInstallerIniPath = mdlCom.gstrAppPath + @"\Installer.xml";

		public static string gstrDrsDir;
		public static string[] gstrDrsDirAry = null;
		public static string[] gstrRegSearchAry = null;
		public static string gstrCurrentDirectory = "";
		public static string gstrCdDrive;
		public static string[] gstrCopyFailFileName = null;
		public static string gstrBackupDir;
		public static bool gblnRecovery;
		public static string[] gstrRecoveryDeleteFileName;
		public static string gstrErr;
		public static string gstrHospCode = "";
		/// <summary>
		/// Returns the time with a leading " - " so callers can append it to text. If formatting
		/// throws, the error is shown and "" is returned.
		/// </summary>
		public static string NowDateTime()
		{
			string NowDateTimeRet = "";
			//--------------------------------------------------
			//内容：現在時刻を返す 引き数なし
			//引数：なし
			//戻値：現在日と時間

			try {
				NowDateTimeRet = " - " + Strings.Format(DateAndTime.Now, "yyyy/MM/dd HH:mm:ss");
			} catch (System.Exception e) {
				mdlCom.clsMsg.Show(e.Message, "mdlCom.NowDateTime()", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, "", 0, true);
			}
			return NowDateTimeRet;
		}
		/// <summary>
		/// DoEvents lets the label repaint while long work runs on the UI thread. Without it, the
		/// new text would only appear after that work ends.
		/// </summary>
		public static void ShowMsg(string strMsg)
		{
			My.MyProject.Forms.frmMain.lblMsg.Text = strMsg;
			//画面更新
			System.Windows.Forms.Application.DoEvents();
		}
		/// <summary>
		/// Non-numeric input or a parse failure gives 0 instead of an exception. For example,
		/// "12.5" gives 12.5 and "abc" gives 0.
		/// </summary>
		public static double ToNumber(object varTarget)
		{
			double ToNumberRet = default(double);
			try {
				//文字列に対する演算なので、型検査
				if (Microsoft.VisualBasic.CompilerServices.Versioned.IsNumeric(varTarget)) {
					//数値型の場合
					ToNumberRet = double.Parse(Conversions.ToString(varTarget));
				} else {
					ToNumberRet = 0;
				}

			} catch (System.Exception e) {
				ToNumberRet = 0;
			}
			return ToNumberRet;
		}
		public static int LenB(string st_Value)
		{
			return System.Text.Encoding.GetEncoding("Shift_JIS").GetByteCount(st_Value);
		}
		public static string LeftB(string st_Value, int i_Length)
		{

			//使い方
			//------------------------------------------------------------
			//str = LeftB("abc", 2)      str = "ab"
			//str = LeftB("アイウ", 4)   str = "アイ"
			//str = LeftB("アイウ", 6)   str = "アイウ"
			//------------------------------------------------------------

			byte[] buf = null;
			int l = 0;
			int ll = 0;

			//パラメータをバイト数に変換
			ll = i_Length;

			//nilだったら戻る
			if (st_Value.Length <= 0)
			{
				return "";
			}

			//文字列をバイトに分解
			l = System.Text.Encoding.GetEncoding("Shift_JIS").GetByteCount(st_Value);
			// Clamping to the total byte count keeps GetChars inside the buffer. A request larger
			// than the string returns the whole string.
			if (l < ll) {
				ll = l;
			}

			buf = System.Text.Encoding.GetEncoding("Shift_JIS").GetBytes(st_Value);

			//ＬｅｆｔＢ実行
			return new string(System.Text.Encoding.GetEncoding("Shift_JIS").GetChars(buf, 0, ll));

		}

		/// <summary>
		/// Takes the last i_Length bytes by starting the decode at offset l - ll. For example,
		/// "アイウ" is 6 bytes, so RightB("アイウ", 4) starts at offset 2 and gives "イウ".
		/// </summary>
		public static string RightB(string st_Value, int i_Length)
		{

			//使い方
			//------------------------------------------------------------
			//str = RightB("abc", 2)      str = "bc"
			//str = RightB("アイウ", 4)   str = "イウ"
			//str = RightB("アイウ", 6)   str = "アイウ"
			//------------------------------------------------------------

			byte[] buf = null;
			int l = 0;
			int ll = 0;
			int ls = 0;

			//パラメータをバイト数に変換
			ll = i_Length;

			//nilだったら戻る
			if (st_Value.Length <= 0)
			{
				return "";
			}

			//バイト数を取得
			l = System.Text.Encoding.GetEncoding("Shift_JIS").GetByteCount(st_Value);
			// When the request exceeds the length, ls stays 0 and the whole string is decoded.
			if (l < ll) {
				ll = l;
			} else {
				//開始位置
				ls = l - ll;
			}

			//文字列をバイトに分解
			buf = System.Text.Encoding.GetEncoding("Shift_JIS").GetBytes(st_Value);

			//ＲｉｇｈｔＢ実行
			return new string(System.Text.Encoding.GetEncoding("Shift_JIS").GetChars(buf, ls, ll));

		}

		/// <summary>
		/// iStart is 1-based, so 1 is subtracted before it is used as a byte offset. For example,
		/// MidB("abcde", 2, 3) reads bytes 1 to 3 and gives "bcd". Unlike LeftB and RightB, the
		/// start and size are not clamped.
		/// </summary>
		public static string MidB(string stTarget, int iStart, int iByteSize)
		{
			System.Text.Encoding objEncode = System.Text.Encoding.GetEncoding("Shift_JIS");
			byte[] stBuffer = null;
			stBuffer = objEncode.GetBytes(stTarget);
			return objEncode.GetString(stBuffer, iStart - 1, iByteSize);
		}

	}
}
