/*
 * Loads this program's configuration once, through a single static instance built when the type is
 * first used. The constructor reads every line of file.tbl into memory. It then finds home.dat
 * through the "#define" lines in file.tbl and parses that file's key=value lines into fields, and
 * finds hoken.ini the same way. GetPath, IsClient and IsODBC all scan the stored file.tbl lines,
 * so anything resolved through GetPath depends on file.tbl having been read first. A failed read
 * shows a message box and leaves the affected values at their defaults instead of throwing.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Collections.Specialized;
using System.Diagnostics.CodeAnalysis;

namespace GetuGamen
{
	public class FileTable
	{
		/// <summary>
		/// The static field initializer creates this instance, so the file reads and any error
		/// dialogs happen on first use of the type.
		/// </summary>
		private static FileTable fileTable = new FileTable();

		private string hokenIniPath;
		private int kenBango;
		private int dbhndl;
		private string iryouKikan;
		private string byoushouSuu;
		private string rousaiBango;
		private string iryokikanJyusho;
		private string hokenIshimei;
		private string yuubinBangou;
		private string iryokikanBango;
		private StringCollection fileTblArr = new StringCollection();

		private FileTable()
		{
			try
			{
				// "file.tbl" is opened relative to the current working directory and decoded as
				// Shift_JIS. If reading fails, fileTblArr stays empty or partly filled, and
				// GetPath then returns bare file names.
				using (StreamReader sr = new StreamReader("file.tbl", Encoding.GetEncoding("Shift_JIS")))
				{
					string str = sr.ReadLine();
					while (str != null)
					{
						fileTblArr.Add(str);
						str = sr.ReadLine();
					}
				}
			}
			catch (Exception e)
			{
				if (e is FileNotFoundException)
				{
					MessageBox.Show("file.tbl が見つかりません" , "エラー"
									, MessageBoxButtons.OK , MessageBoxIcon.Exclamation);
				}
				else
				{
					MessageBox.Show(e.Message, "エラー"
									, MessageBoxButtons.OK , MessageBoxIcon.Exclamation);
				}
			}

			// The order of these steps matters, because ReadHomeDat and the hoken.ini lookup both
			// call GetPath, which needs fileTblArr already filled.
			ReadHomeDat();

			hokenIniPath = GetPath("hoken.ini");
		}

		public static FileTable GetInstance()
		{
			return fileTable;
		}

		public string HokenIniPath
		{
			get{return hokenIniPath;}
		}

		public int KenBango
		{
			get{return kenBango;}
		}
		
		public int DBHNDL
		{
			get {return dbhndl;}
		}

		public string IryouKikanStr
		{
			get{return iryouKikan;}
		}

		public string ByoushouSuu
		{
			get{return byoushouSuu;}
		}

		public string RousaiBango
		{
			get{return rousaiBango;}
		}

		public string IryokikanJyusho
		{
			get{return iryokikanJyusho;}
		}

		public string HokenIshimei
		{
			get{return hokenIshimei;}
		}

		public string YuubinBangou
		{
			get{return yuubinBangou;}
		}

		public string IryokikanBango
		{
			get{return iryokikanBango;}
		}


		public string GetPath(string fileName)
		{
			// The extension is the text after the first dot, e.g. "dat" for "home.dat". With no
			// dot, IndexOf gives -1 and the whole name is used.
			String extention = fileName.Substring(fileName.IndexOf(".") + 1);

			foreach(string sLine in fileTblArr)
			{
				if(!sLine.StartsWith("#define"))
				{
					continue;
				}

				// A wildcard line matches a whole extension. For "home.dat" and "#define
				// C:\data\*.dat", RemoveDefine yields "C:\data\*.dat" (13 chars), and cutting 2+3
				// chars leaves "C:\data\", so the result is "C:\data\home.dat". The first matching
				// line wins.
				if(sLine.EndsWith("\\*." + extention))
				{
					string path = RemoveDefine(sLine);
			
					path = path.Substring(0, path.Length-2 - extention.Length);
					
					return path + fileName;
				}
				else if(sLine.EndsWith(fileName))
				{
					// A line that ends with the exact file name gives the whole defined path.
					return RemoveDefine(sLine);
				}
			}

			// With no matching define, the bare name is returned, which resolves against the
			// working directory.
			return fileName;
		}

		private string RemoveDefine(string sLine)
		{
			if(!sLine.StartsWith("#define"))
			{return sLine;}
			else
			{
				// 7 is the length of "#define". The loop then skips both ASCII spaces and
				// full-width (U+3000) spaces.
				int start = 7;
				while(start < sLine.Length && (sLine[start] == ' ' || sLine[start] == '　'))
				{
					++start;
				}

				return sLine.Substring(start);
			}
		}

		private void ReadHomeDat()
		{
			StringCollection homeDatArr = new StringCollection();

			string homeDatPath = GetPath("home.dat");

			if (homeDatPath == null)
			{
				return;
			}

			try 
			{
				using (StreamReader sr = new StreamReader(homeDatPath, Encoding.GetEncoding("Shift_JIS")))
				{
					string s = sr.ReadLine(); 
					while (s != null)   
					{
						homeDatArr.Add(s);    
						s = sr.ReadLine();    
					}   
				}   
			}
			catch (Exception e)
			{
			    if (e is FileNotFoundException)
			    {
			    	MessageBox.Show("home.dat が見つかりません" , "エラー"
			                        , MessageBoxButtons.OK , MessageBoxIcon.Exclamation);
			    }
			    else
			    {
			        MessageBox.Show(e.Message, "エラー"
			                        , MessageBoxButtons.OK , MessageBoxIcon.Exclamation);
			    }
			}

			// Keys are matched by prefix, and the value is the text after the first '='. A later
			// duplicate key overwrites an earlier one. DrsIni.Settings.YAKKYOKU chooses the
			// mapping: with 0 the iryokikanBango field is filled, and with any other value the
			// yuubinBangou field is filled.
			foreach (string sLine in homeDatArr)
			{
				if (DrsIni.Settings.YAKKYOKU == 0)
				{
					if (sLine.StartsWith("home_str9"))
					{
						// Like DRS_DBHNDL, a bad value leaves kenBango at 0.
						int.TryParse(sLine.Substring(sLine.IndexOf("=") + 1), out kenBango);
					}
					else if (sLine.StartsWith("DRS_DBHNDL"))
					{
						string value = sLine.Substring(sLine.IndexOf("=") + 1);
						// On a parse failure, TryParse sets dbhndl to 0.
						int.TryParse(value, out dbhndl);
					}
					else if (sLine.StartsWith("home_str3"))
					{
						iryouKikan = sLine.Substring(sLine.IndexOf("=") + 1);
					}
					else if (sLine.StartsWith("home_str7"))
					{
						byoushouSuu = sLine.Substring(sLine.IndexOf("=") + 1);
					}
					else if (sLine.StartsWith("home_str6"))
					{
						rousaiBango = sLine.Substring(sLine.IndexOf("=") + 1);
					}
					else if (sLine.StartsWith("home_str2"))
					{
						iryokikanJyusho = sLine.Substring(sLine.IndexOf("=") + 1);	
					}
					else if (sLine.StartsWith("home_str0"))
					{
						hokenIshimei = sLine.Substring(sLine.IndexOf("=") + 1);
					}
					else if (sLine.StartsWith("home_str5"))
					{
						iryokikanBango = sLine.Substring(sLine.IndexOf("=") + 1);
					}
				}
				else
				{
					
					if (sLine.StartsWith("home_str5"))
					{
						int.TryParse(sLine.Substring(sLine.IndexOf("=") + 1), out kenBango);
					}
					else if (sLine.StartsWith("DRS_DBHNDL"))
					{
						string value = sLine.Substring(sLine.IndexOf("=") + 1);
						int.TryParse(value, out dbhndl);
					}
					else if (sLine.StartsWith("home_str1") && !sLine.StartsWith("home_str10") && !sLine.StartsWith("home_str11"))
					{
						iryouKikan = sLine.Substring(sLine.IndexOf("=") + 1);
					}
					else if (sLine.StartsWith("home_str8"))
					{
						rousaiBango = sLine.Substring(sLine.IndexOf("=") + 1);
					}
					else if (sLine.StartsWith("home_str0"))
					{
						iryokikanJyusho = sLine.Substring(sLine.IndexOf("=") + 1);	
					}
					else if (sLine.StartsWith("home_str10"))
					{
						hokenIshimei = sLine.Substring(sLine.IndexOf("=") + 1);
					}
					else if (sLine.StartsWith("home_str11"))
					{
						yuubinBangou = sLine.Substring(sLine.IndexOf("=") + 1);
					}
				}
			}
		}

		/// <summary>
		/// Stops at the first file.tbl line that qualifies. The match is case-sensitive and needs
		/// exactly one space after "#define".
		/// </summary>
		public bool IsClient()
		{
			bool bTypeClient = false;

			foreach(string sLine in fileTblArr)
			{
				// Matches a line whose definition starts with a UNC path ("\\SV01\...").
				if(sLine.StartsWith("#define \\\\"))
				{
					bTypeClient = true;
					break;
				}
			}

			return bTypeClient;
		}

		/// <summary>
		/// The match is case-sensitive, needs exactly one space after "#define", and stops at the
		/// first hit.
		/// </summary>
		public bool IsODBC()
		{
			bool bTypeODBC = false;

			foreach(string sLine in fileTblArr)
			{
				if(sLine.StartsWith("#define \\odbc"))
				{
					bTypeODBC = true;
					break;
				}
			}

			return bTypeODBC;
		}
	}
}
