/*
 * Applies a numbered list of INI-file edits described in the installer XML. ExecIniFile reads
 * INI_LOOP_COUNT, then for each two-digit index reads a file name, action code, section, key and
 * value. Key-level actions go through ReadIni and WriteIni, which wrap the Win32 ANSI profile
 * functions. Block removal, block insertion and commenting-out instead rewrite the whole file as
 * Shift_JIS text. Every public method catches its own exceptions and shows the message with the
 * method name as caption, so one failing entry ends the remaining loop in ExecIniFile.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;

namespace Installer
{
	public class clsIniFile
	{

		/// <summary>
		/// ANSI GetPrivateProfileStringA: VBByRefStr passes each string by reference, and the
		/// return value is the count of characters copied, not counting the terminating null.
		/// </summary>
		[DllImport("KERNEL32.DLL", EntryPoint = "GetPrivateProfileStringA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int GetPrivateProfileString([MarshalAs(UnmanagedType.VBByRefStr)] ref string lpAppName, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpKeyName, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpDefault, StringBuilder lpReturnedString, int nSize, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpFileName);

		/// <summary>
		/// Same Win32 entry point, but it fills a byte array, so the caller gets the raw ANSI bytes
		/// with no string conversion.
		/// </summary>
		[DllImport("KERNEL32.DLL", EntryPoint = "GetPrivateProfileStringA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int GetPrivateProfileStringByByteArray([MarshalAs(UnmanagedType.VBByRefStr)] ref string lpAppName, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpKeyName, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpDefault, byte[] lpReturnedString, int nSize, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpFileName);

		/// <summary>
		/// GetPrivateProfileIntA gives the key's value parsed as an integer, or nDefault when the
		/// key is absent.
		/// </summary>
		[DllImport("KERNEL32.DLL", EntryPoint = "GetPrivateProfileIntA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int GetPrivateProfileInt([MarshalAs(UnmanagedType.VBByRefStr)] ref string lpAppName, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpKeyName, int nDefault, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpFileName);

		[DllImport("KERNEL32.DLL", EntryPoint = "WritePrivateProfileStringA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		// Plain (LPStr) strings: Mono cannot marshal a null VBByRefStr, and null deletes a key or section.
		public static extern int WritePrivateProfileString(string lpAppName, string lpKeyName, string lpString, string lpFileName);
		/// <summary>
		/// The buffer holds 1024 characters including the terminating null, so longer values come
		/// back cut to 1023. Because the default is "", a missing key and a key with an empty value
		/// both return "", and so does a caught exception. Actions 2, 5 and 8 rely on this to test
		/// whether a key exists.
		/// </summary>
		public string ReadIni(string strAppName, string strKeyName, string strFileName)
		{
			string ReadIni = "";

			try
			{
				StringBuilder strReturn = new StringBuilder(1024);
				string strDefault;

				strDefault = "";
				GetPrivateProfileString(ref strAppName, ref strKeyName, ref strDefault, strReturn, strReturn.Capacity, ref strFileName);

				ReadIni = strReturn.ToString();

			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception objException = ex;

				mdlCom.clsMsg.Show(objException.Message, "clsIniFile.ReadIni()");
				ProjectData.ClearProjectError();
			}

			return ReadIni;
		}

		/// <summary>
		/// Returns the Win32 result as text: "0" when the write failed, a nonzero number when it
		/// succeeded, and "" when an exception was caught. A null value deletes the key, and a null
		/// key deletes the whole section.
		/// </summary>
		public string WriteIni(string strAppName, string strKeyName, string strValue, string strFileName)
		{
			string WriteIni = "";

			try
			{
				StringBuilder strReturn = new StringBuilder(1024);

				WriteIni = WritePrivateProfileString(strAppName, strKeyName, strValue, strFileName).ToString();

			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception objException = ex;

				mdlCom.clsMsg.Show(objException.Message, "clsIniFile.WriteIni()");
				ProjectData.ClearProjectError();
			}

			return WriteIni;
		}

		public void ExecIniFile()
		{

			try
			{
				string strPath;
				int intCount;
				int intLoop;
				string strNumber;
				bool bSkip = false;
				string strFileNameFull;
				string strAction;
				string strSection;
				string strKey;
				string strValue;

				int intSearchKeyNum = 0;
				string strKeyWord;
				string strInterimKey;
				string strKeyWordNumber;
				string strDataList;
				int intSuccess;
				int intFailed;
				int intInsertPos = 0;
				string strSrc;
				string strLen;
				string strDst;
				string strAfter;
				string strFullText;

				// The XML count is rounded to an int, so "3" processes entries 01 to 03. A count
				// of 0 logs a skip and returns before the START line.
				intCount = Convert.ToInt32(Math.Round(mdlCom.ToNumber(mdlCom.clsXml.ReadInstallerXml("INI_LOOP_COUNT"))));

				strPath = "";
				if (intCount == 0)
				{
					mdlCom.clsLog.Write("EXEC_INI = SKIP （ <INI_LOOP_COUNT> = 0 のため）" + mdlCom.NowDateTime());
					return;
				}

				mdlCom.clsLog.Write("EXEC_INI = START " + mdlCom.NowDateTime());

				var loopTo = intCount;
				for (intLoop = 1; intLoop <= loopTo; intLoop++)
				{
					// For example, intLoop 7 gives "07", so the keys read are INI_FILE_NAME_07,
					// INI_ACTION_07 and so on.
					strNumber = Strings.Format(intLoop, "00");
					// The file name from the XML is relative to mdlCom.gstrDrsDir.
					strFileNameFull = mdlCom.gstrDrsDir + "\\" + mdlCom.clsXml.ReadInstallerXml("INI_FILE_NAME_" + strNumber);
					strAction = mdlCom.clsXml.ReadInstallerXml("INI_ACTION_" + strNumber);
					strSection = mdlCom.clsXml.ReadInstallerXml("INI_SECTION_" + strNumber);
					strKey = mdlCom.clsXml.ReadInstallerXml("INI_KEY_" + strNumber);
					strValue = mdlCom.clsXml.ReadInstallerXml("INI_VALUE_" + strNumber);

					My.MyProject.Forms.frmMain.lblMsg.Text = "iniファイルを書き換え中...  " + strFileNameFull;

					bSkip = false;
					if (bSkip == false)
					{
						// A missing action reads as "", which, like any unlisted code, matches no
						// case, so the entry only updates the status label.
						switch (strAction ?? "")
						{
							case "0": // 変更
								{

									// Creates the section or key if needed, otherwise overwrites
									// the value.
									WriteIni(strSection, strKey, strValue, strFileNameFull);
									mdlCom.clsLog.Write("  変更：" + strFileNameFull + " [" + strSection + "] " + strKey + " = " + strValue);

									break;
								}

							case "1": // 追記
								{

									// The value is appended to whatever is there, with no
									// separator added. For example, current "a;b" plus ";c" gives
									// "a;b;c". A missing key simply receives strValue.
									string strCurrentValue = ReadIni(strSection, strKey, strFileNameFull);
									WriteIni(strSection, strKey, strCurrentValue + strValue, strFileNameFull);
									mdlCom.clsLog.Write("  追記：" + strFileNameFull + " [" + strSection + "] " + strKey + " = " + strValue);

									break;
								}

							case "2": // 追加（キー書き換え用）
								{
									// Probes the key as given, then the key with suffixes 1 to 98,
									// and writes to the first name that reads empty. For example,
									// with PATH and PATH1 set, PATH2 gets the value. If all 99
									// names are filled, nothing is written or logged.
									intSearchKeyNum = 0;
									string tmpKey = "";
									while (intSearchKeyNum != 99)
									{
										if (intSearchKeyNum == 0)
										{
											tmpKey = strKey;
										}
										else
										{
											tmpKey = strKey + Conversions.ToString(intSearchKeyNum);
										}

										intSearchKeyNum = intSearchKeyNum + 1;
										string strValueBlank = ReadIni(strSection, tmpKey, strFileNameFull);

										if (strValueBlank == "")
										{
											WriteIni(strSection, tmpKey, strValue, strFileNameFull);
											mdlCom.clsLog.Write("  追加：" + strFileNameFull + " [" + strSection + "] " + tmpKey + " = " + strValue);
											break;
										}
									}

									break;
								}

							case "3": // 削除（キー）
								{

									WriteIni(strSection, strKey, null, strFileNameFull);
									mdlCom.clsLog.Write("  削除：" + strFileNameFull + " [" + strSection + "] " + strKey);

									break;
								}

							case "4": // 削除（セクション）
								{

									WriteIni(strSection, null, null, strFileNameFull);
									mdlCom.clsLog.Write("  削除：" + strFileNameFull + " [" + strSection + "] ");

									break;
								}

							case "5": // 追加（キーが存在していない場合に追加）

								// SQLデータベース化に伴い、下位互換化パラメータを反映
								if (strSection == "wtest1" & strKey == "USEDEALOBJ")
								{
									strKeyWord = "USEDEAL0BJ";
									if ((ReadIni(strSection, strKeyWord, strFileNameFull) ?? "") != "")
									{
										WriteIni(strSection, strKeyWord, null, strFileNameFull);
										mdlCom.clsLog.Write("  削除：" + strFileNameFull + " [" + strSection + "] " + strKeyWord);
									}

									strKeyWord = "UseDealObj";
									if ((ReadIni(strSection, strKeyWord, strFileNameFull) ?? "") != "")
									{
										WriteIni(strSection, strKeyWord, null, strFileNameFull);
										mdlCom.clsLog.Write("  削除：" + strFileNameFull + " [" + strSection + "] " + strKeyWord);
									}
								}

								// Writes only when the key reads empty, so an existing non-empty
								// value is kept.
								if ((ReadIni(strSection, strKey, strFileNameFull) ?? "") == "")
								{
									WriteIni(strSection, strKey, strValue, strFileNameFull);
									mdlCom.clsLog.Write("  追加：" + strFileNameFull + " [" + strSection + "] " + strKey + " = " + strValue);
								}

								break;

							case "6": // セクションの置き換え

								// The value has the form "startMarker|endMarker". Text from the
								// first start marker through the end of the first end marker, each
								// searched from the top of the file, is replaced by two line
								// breaks. If the end marker is empty or not found, everything from
								// the start marker onward is dropped.
								strDataList = strValue;
								var strDataListArray = strDataList.Split('|');
								System.IO.StreamReader objFileReaderFull;
								objFileReaderFull = new System.IO.StreamReader(strFileNameFull, Encoding.GetEncoding("shift_jis"));
								strFullText = objFileReaderFull.ReadToEnd();
								objFileReaderFull.Close();

								intFailed = 0;
								intSuccess = 0;

								// InStr is 1-based and returns 0 when there is no match, so the
								// result is the number of characters before the marker, or -1 when
								// the marker is absent and the file is left untouched.
								intFailed = Strings.InStr(strFullText, strDataListArray[0]) - 1;

								if ((strDataListArray[1] ?? "") != "")
								{
									// This is the 1-based position just past the end marker. For
									// example, in "AB[X]k=1\r\n[Y]" the marker "[Y]" is at 11,
									// giving 14, so Mid returns "" and the file becomes
									// "AB\r\n\r\n".
									intSuccess = Strings.InStr(strFullText, strDataListArray[1]) == 0 ? 0 : Strings.InStr(strFullText, strDataListArray[1]) + Strings.Len(strDataListArray[1]);
								}

								if (intFailed != -1)
								{
									string strPre;
									string strLater;
									strPre = "";
									strLater = "";
									strPre = Strings.Mid(strFullText, 1, intFailed);
									if (intSuccess != 0)
									{
										strLater = Strings.Mid(strFullText, intSuccess);
									}

									string strCombinedResult;
									strCombinedResult = "";
									strCombinedResult = strPre + "\r\n\r\n" + strLater;

									var objFileWriter = new System.IO.StreamWriter(strFileNameFull, false, Encoding.GetEncoding("shift_jis"));
									objFileWriter.Write(strCombinedResult);
									objFileWriter.Close();

									mdlCom.clsLog.Write("  削除：" + strFileNameFull + " (" + strDataListArray[0] + "～" + strDataListArray[1] + ") ");
								}

								break;

							case "7": // データベース作成用追加パッチの変数化

								// The value has the form "sourceFile|anchor". The source file,
								// under mdlCom.gstrCdDrive, is inserted before the first
								// occurrence of the anchor.
								strDataList = strValue;
								var strArrDataList = strDataList.Split('|');
								strSrc = mdlCom.gstrCdDrive + "\\" + strArrDataList[0];
								strLen = strArrDataList[1];

								var objFileReader = new System.IO.StreamReader(strFileNameFull, Encoding.GetEncoding("shift_jis"));
								strFullText = objFileReader.ReadToEnd();
								objFileReader.Close();

								intInsertPos = 0;
								if ((strLen ?? "") != "")
								{
									// For "ABC[Z]" with anchor "[Z]", InStr gives 4, so the
									// position is 3, strPre is "ABC" and strDst is "[Z]". A
									// missing anchor gives -1, and nothing is written.
									intInsertPos = Strings.InStr(strFullText, strLen) - 1;
								}

								if (intInsertPos != -1)
								{
									string strPre;

									strPre = "";
									strDst = "";
									// An empty anchor leaves the position at 0, and so does an
									// anchor found at the very first character. In both cases the
									// whole file becomes the prefix and the source text is
									// appended at the end.
									if (intInsertPos != 0)
									{
										strPre = Strings.Mid(strFullText, 1, intInsertPos);
										strDst = Strings.Mid(strFullText, intInsertPos + 1);
									}
									else
									{
										strPre = Strings.Mid(strFullText, 1);
									}

									var objSrcFileReader = new System.IO.StreamReader(strSrc, Encoding.GetEncoding("shift_jis"));
									strAfter = objSrcFileReader.ReadToEnd();
									objSrcFileReader.Close();

									string strCombinedResult;
									// The result is the prefix, a line break, the source text, a
									// blank line, then the rest of the file starting at the
									// anchor.
									strCombinedResult = strPre + "\r\n" + strAfter + "\r\n\r\n" + strDst;

									var objFileWriter = new System.IO.StreamWriter(strFileNameFull, false, Encoding.GetEncoding("shift_jis"));
									objFileWriter.Write(strCombinedResult);
									objFileWriter.Close();

									mdlCom.clsLog.Write("  追加：" + strFileNameFull + " (" + strSrc + ") ");
								}
								break;

							case "8": // 任意の行（キー）をコメント化 

								// The lookup is limited to strSection, but it only gates the
								// file-wide text edit below.
								if ((ReadIni(strSection, strKey, strFileNameFull) ?? "") != "")
								{
									string strTextFull;
									strTextFull = "";
									// The whole file is read as Shift_JIS and rewritten in the
									// same encoding, so the Win32 profile cache is not involved.
									using (var objFileRead = new System.IO.StreamReader(strFileNameFull, Encoding.GetEncoding("shift_jis")))
									{
										strTextFull = objFileRead.ReadToEnd();
										objFileRead.Close();
										objFileRead.Dispose();
									}

									strInterimKey = strKey + "=";
									// Every line starting with "KEY=" in the whole file gets a semicolon, in every
									// section. "KEY = v" written with spaces is not matched.
									strTextFull = Regex.Replace(strTextFull, "(?m)^[ \\t]*" + Regex.Escape(strInterimKey), m => ";" + m.Value);

									using (var objFileWrite = new System.IO.StreamWriter(strFileNameFull, false, Encoding.GetEncoding("shift_jis")))
									{
										objFileWrite.Write(strTextFull);
										objFileWrite.Close();
										objFileWrite.Dispose();
									}
									mdlCom.clsLog.Write("  削除：" + strFileNameFull + " [" + strSection + "] " + strKey + " ⇒ ;" + strInterimKey);

								}
								break;

						}
					}


				}

				// Reached only when every entry finished without an exception.
				mdlCom.clsLog.Write("EXEC_INI = END " + mdlCom.NowDateTime());

			}

			catch (Exception ex)
			{
				// The VB project-error calls mirror the Err object. The message box is the only
				// report, and the entries after the failing one are skipped.
				ProjectData.SetProjectError(ex);
				Exception objException = ex;

				mdlCom.clsMsg.Show(objException.Message, "clsIniFile.ExecIniFile()");
				ProjectData.ClearProjectError();
			}

		}
	}

}
