/*
 * Updates the server's ku_mast, kusuri and logic data from installation media along one of two
 * paths, chosen by UseODBC in drs.ini: DBF files rebuilt through batch files (the M16 methods), or
 * tables reached over OLE DB with the OraOLEDB.Oracle provider (the Ora methods). Most steps copy
 * a script from gstrCdDrive into win3 under a "$" prefix, fill in its placeholders and run it.
 * Each path's old-generation step stores the next generation numbers in the gintNumber fields, and
 * later steps substitute those numbers, so the call order in M16 and Ora matters. A marker file
 * records a finished update.
 */
#pragma warning disable 1591

namespace Installer
{
    using System;
    using System.Data;
    using System.Data.OleDb;
    using System.Diagnostics;
    using System.IO;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;

    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using Microsoft.Win32;

    public class clsUpdateServer
    {
        
        /// <summary>
        /// Rows of the earlier kusuri listing, filled by M16CompareKusuri or OraCompareKusuri. Each
        /// fill resizes the array from a local counter that starts at 0, so rows left over from an
        /// earlier call are dropped rather than appended to.
        /// </summary>
        private CompanyStaff[] mudtKusuriOld;

        /// <summary>
        /// Rows of the current kusuri listing. In M16CompareKusuri this array is replaced after
        /// sorting by one that has the same length as mudtKusuriOld and is aligned to it by key.
        /// </summary>
        private CompanyStaff[] mudtKusuriNew;

        /// <summary>
        /// One entry for each key whose compared values differ between the old and new listings; it
        /// is written out as kusuri比較表.csv.
        /// </summary>
        private udtKusuriCom[] mudtKusuriCom;
        
        /// <summary>
        /// Next DBF or table generation number for ku_mast, set by M16GetNumber or OraGetNumber and
        /// read by the expiry update. It stays 0 on an instance where neither has run, and ? is
        /// then replaced by 0.
        /// </summary>
        public System.Int32 gintNumberKumast;
        
        /// <summary>
        /// Next generation number for kusuri, set like gintNumberKumast and also read by
        /// OraUpdateRecnoKusuri.
        /// </summary>
        public System.Int32 gintNumberKusuri;
        
        /// <summary>
        /// Next generation number for logic, set like gintNumberKumast.
        /// </summary>
        public System.Int32 gintNumberLogic;
        
        public OleDbTransaction Tran;
        
        public System.Boolean blnTran;
        
        /// <summary>
        /// Name of a table that OraExecRecovery restores ku_mast from; the same name with a 1
        /// suffix supplies the expiry row. An empty name skips every recovery step for ku_mast.
        /// </summary>
        public String gstrCreateTableNameKU_MAST;
        
        /// <summary>
        /// Copy table name for kusuri used by OraExecRecovery. kusuri is not reloaded there; its
        /// copy is dropped and its 1-suffixed table supplies the expiry row.
        /// </summary>
        public String gstrCreateTableNameKUSURI;
        
        /// <summary>
        /// Copy table name for logic used by OraExecRecovery, with the same reload, update and drop
        /// steps as ku_mast.
        /// </summary>
        public String gstrCreateTableNameLOGIC;
        
        /// <summary>
        /// Any non-empty value makes OraExecRecovery run the extra MODIFYTABLE recovery SQL from
        /// the installer XML.
        /// </summary>
        public String bstrMODIFYTABLE;
        
        public String gstrSqlPlus;
        
        /// <summary>
        /// Path of the SQL*Loader executable, cached on this instance by OraExecSqlLoader after its
        /// first successful search. It is cleared when the cached file no longer exists.
        /// </summary>
        public String gstrSqlldr;

        /// <summary>
        /// The strings start as "" rather than null on purpose. OraExecRecovery switches on them
        /// with case "", and a null string would fall to default and run the statements.
        /// OraExecSqlLoader searches for sqlldr only while gstrSqlldr == "".
        /// </summary>
        public clsUpdateServer()
        {
            gstrCreateTableNameKU_MAST = "";
            gstrCreateTableNameKUSURI = "";
            gstrCreateTableNameLOGIC = "";
            bstrMODIFYTABLE = "";
            gstrSqlPlus = "";
            gstrSqlldr = "";
        }

        /// <summary>
        /// Returns true when this machine should run the server update. Two conditions must hold:
        /// the named file under gstrDrsDir has no run of three backslashes, and no completion
        /// marker exists. The marker is looked for under the folder from GetFiletblCommonName when
        /// that is non-empty, otherwise under gstrDrsDir, which is where Ora writes it.
        /// </summary>
        public Boolean IsServer(String strTarget)
        {
            Boolean functionReturnValue = false;
            try
            {
                string strIni;
                // The whole file is read at once. A missing or unreadable file throws into the
                // handler below, so the method returns false.
                using (StreamReader str = new StreamReader(Installer.mdlCom.gstrDrsDir + "\\" + strTarget))
                {
                    strIni = str.ReadToEnd();
                }
                // InStr returns a 1-based position, or 0 when the text is absent. The C# literal
                // holds six escaped characters, which is three backslashes, so any run of three
                // backslashes in the file makes the result false.
                if (Strings.InStr(strIni, "\\\\\\", CompareMethod.Binary) > 0)
                    functionReturnValue = false;
                else
                    functionReturnValue = true;

                if (functionReturnValue)
                {
                    String strFilePath = "";
                    String strPath = mdlCom.clsSystemIO.GetFiletblCommonName();
                    if (strPath != "")
                        strFilePath = strPath + "\\" + mdlCom.clsXml.ReadInstallerXml("EXEC_UPDATE_SERVER_CHECK_FILE");
                    else
                        strFilePath = Installer.mdlCom.gstrDrsDir + "\\" + mdlCom.clsXml.ReadInstallerXml("EXEC_UPDATE_SERVER_CHECK_FILE");

                    // An empty EXEC_UPDATE_SERVER_CHECK_FILE setting turns the marker test off;
                    // otherwise an existing marker makes the result false. Throughout this class,
                    // Exists is passed 0 for file paths and 1 for folder paths.
                    if (mdlCom.clsXml.ReadInstallerXml("EXEC_UPDATE_SERVER_CHECK_FILE").Trim() != "" && clsSystemIO.Exists(strFilePath, 0))
                        functionReturnValue = false;
                }
            }
            catch (Exception exc)
            {
                // The exception is recorded in the Microsoft.VisualBasic error state, shown in a
                // message box, then cleared and not rethrown. The method therefore returns
                // whatever result had been set before the failure. Most methods here end with this
                // same handler.
                ProjectData.SetProjectError(exc);
                Exception exp = exc;
                mdlCom.clsMsg.Show(exp.Message, "clsSystemIO.IsServer()");
                ProjectData.ClearProjectError();
            }
            return functionReturnValue;
        }
        
        /// <summary>
        /// Entry point. It asks for confirmation and then picks the back end. A No answer is logged
        /// and nothing else runs. Both back ends catch their own errors, so this handler mainly
        /// covers the dialog and the INI read.
        /// </summary>
        public void UpdateServer()
        {
            try
            {
                if (MessageBox.Show("Serverの更新を開始しますか？", My.MyProject.Application.Info.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1) == DialogResult.No)
                {
                    mdlCom.clsLog.Write("UPDATE_SERVER = SKIP （Answer = No）" + mdlCom.NowDateTime());
                    return;
                }

                // UseODBC in win3\drs.ini decides the path. Exactly "1" runs the OLE DB path Ora;
                // any other value returned, empty included, runs the DBF batch path M16.
                String bstrIni = mdlCom.clsIniFile.ReadIni("dbman", "UseODBC", Installer.mdlCom.gstrDrsDir + "\\win3\\drs.ini");
                if (bstrIni == "1")
                {
                    Ora();
                }
                else
                {
                    M16();
                }
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                Exception exp = exc;
                mdlCom.clsMsg.Show(exp.Message, "UpdateServer()");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Builds a connection from the dbman section of win3\drs.ini: OdbcDrv is the Data Source,
        /// and OdbcUID and OdbcPass are the credentials. If Open fails, a message box is shown and
        /// the unopened connection is still returned. The caller's first command then raises on the
        /// closed connection and lands in that caller's handler. Callers own the connection that is
        /// returned.
        /// </summary>
        public OleDbConnection CreateOraOleDbConnection()
        {
            OleDbConnection conn = new OleDbConnection();

            // 接続情報の取得
            object OdbcDrv;
            String iniFile = mdlCom.gstrDrsDir + "\\win3\\drs.ini";
            OdbcDrv = mdlCom.clsIniFile.ReadIni("dbman", "OdbcDrv", iniFile);
            object OdbcUID = mdlCom.clsIniFile.ReadIni("dbman", "OdbcUID", iniFile);
            object OdbcPass = mdlCom.clsIniFile.ReadIni("dbman", "OdbcPass", iniFile);

            // The INI values go into the string as read. On the Ora path, OdbcUID and OdbcPass
            // have already been uppercased in the INI before the first connection is built.
            conn.ConnectionString = "Provider=OraOLEDB.Oracle;" +
                                                "Data Source=" + OdbcDrv +
                                                ";User ID=" + OdbcUID +
                                                ";PassWord=" + OdbcPass + "";
            try
            {
                // Connection オブジェクトのOpenメソッド
                conn.Open();
            }
            catch (Exception exp)
            {
                mdlCom.clsMsg.Show("Oracleに接続できませんでした。" + exp.Message, "CreateOraOleDbConnection()");
            }
            return conn;
        }

        /// <summary>
        /// Runs the DBF update in a fixed order. First each table's old generation is saved and
        /// copied out; then the new DBF and index files are installed from the media; then expiry,
        /// price and name updates follow. The old-generation block must come first, because
        /// M16GetNumber, called inside it, sets the gintNumber fields that M16UpdateKigen
        /// substitutes. Each step catches its own errors, so the empty marker at the end is written
        /// once control passes them, even when a step reported an error.
        /// </summary>
        public void M16()
        {
            StreamWriter strWriter;
            try
            {
                // EXEC_UPDATE_SERVER must convert through ToNumber to at least 1. A smaller value
                // skips the whole update, with only a log line.
                if (mdlCom.ToNumber(mdlCom.clsXml.ReadInstallerXml("EXEC_UPDATE_SERVER")) < 1)
                {
                    mdlCom.clsLog.Write("EXEC_UPDATE_SERVER = SKIP" + mdlCom.NowDateTime());
                    return;
                }

                // Unlike IsServer and Ora, this path always puts the marker under gstrDrsDir and
                // never under the GetFiletblCommonName folder.
                String strFilePath = Installer.mdlCom.gstrDrsDir + "\\" + mdlCom.clsXml.ReadInstallerXml("EXEC_UPDATE_SERVER_CHECK_FILE");
                if (mdlCom.clsXml.ReadInstallerXml("EXEC_UPDATE_SERVER_CHECK_FILE").Trim() != "" && clsSystemIO.Exists(strFilePath, 0))
                {
                    // An existing marker does not block the update on this path; the user can run
                    // it again. The default is the second button, so pressing Enter answers No and
                    // skips.
                    if (MessageBox.Show("更新は既に完了しています。再度、更新を開始しますか？", My.MyProject.Application.Info.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        mdlCom.clsLog.Write("EXEC_UPDATE_SERVER = SKIP （更新済みのため）" + mdlCom.NowDateTime());
                        return;
                    }
                }

                mdlCom.clsLog.Write("");
                mdlCom.clsLog.Write("---------------------------------------------------------------------------------");
                mdlCom.clsLog.Write("");
                mdlCom.clsLog.Write("    サーバー更新処理開始  EXEC_UPDATE_SERVER = START  " + mdlCom.NowDateTime());
                mdlCom.clsLog.Write("");
                mdlCom.clsLog.Write("---------------------------------------------------------------------------------");
                mdlCom.clsLog.Write("");
                mdlCom.clsLog.Write("");
                mdlCom.clsLog.Write("---------------------------------------------------------------------------------");
                mdlCom.clsLog.Write("");
                mdlCom.clsLog.Write("  旧世代DBF作成                                        ");
                mdlCom.clsLog.Write("");
                mdlCom.clsLog.Write("---------------------------------------------------------------------------------");

                // Each call computes and stores one table's next generation number, backs up that
                // table's DBF and index files, and runs its copy batch.
                M16CreateOldDbf("ku_mast");
                M16CreateOldDbf("kusuri");
                M16CreateOldDbf("logic");

                mdlCom.clsLog.Write("---------------------------------------------------------------------------------");
                mdlCom.clsLog.Write("");
                mdlCom.clsLog.Write("  新世代DBF作成                                        ");
                mdlCom.clsLog.Write("");
                mdlCom.clsLog.Write("---------------------------------------------------------------------------------");

                M16CreateNewDbf("ku_mast");
                M16CreateNewDbf("logic");
                M16CreateNewDbf("kusuri");

                mdlCom.clsLog.Write("---------------------------------------------------------------------------------");
                mdlCom.clsLog.Write("");
                mdlCom.clsLog.Write("  有効期限更新                                         ");
                mdlCom.clsLog.Write("");
                mdlCom.clsLog.Write("---------------------------------------------------------------------------------");

                // new_kusuri has no generation number and only gets # and % filled in. The other
                // three use the numbers stored by the old-generation block, so this block must
                // stay after it.
                M16UpdateKigen("ku_mast");
                M16UpdateKigen("logic");
                M16UpdateKigen("kusuri");
                M16UpdateKigen("new_kusuri");

                mdlCom.clsLog.Write("---------------------------------------------------------------------------------");
                mdlCom.clsLog.Write("");
                mdlCom.clsLog.Write("  点数更新                                             ");
                mdlCom.clsLog.Write("");
                mdlCom.clsLog.Write("---------------------------------------------------------------------------------");

                M16UpdateTen();

                mdlCom.clsLog.Write("---------------------------------------------------------------------------------");
                mdlCom.clsLog.Write("");
                mdlCom.clsLog.Write("  名称更新                                             ");
                mdlCom.clsLog.Write("");
                mdlCom.clsLog.Write("---------------------------------------------------------------------------------");

                M16UpdateName();

                // The marker is an empty Shift-JIS file. Only its existence is ever tested.
                strWriter = new StreamWriter(strFilePath, false, Encoding.GetEncoding("shift_jis"));
                strWriter.Close();

                mdlCom.clsLog.Write("---------------------------------------------------------------------------------");
                mdlCom.clsLog.Write("");
                mdlCom.clsLog.Write("    サーバー更新処理終了  EXEC_UPDATE_SERVER = END  " + mdlCom.NowDateTime());
                mdlCom.clsLog.Write("");
                mdlCom.clsLog.Write("---------------------------------------------------------------------------------");
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                Exception exp = exc;
                mdlCom.clsMsg.Show(exp.Message, "M16()");
                ProjectData.ClearProjectError();
            }
        }
        
        /// <summary>
        /// Finds the highest generation number among the files in gstrDrsDir\dbf whose names
        /// contain strTarget and end in .DBF, ignoring case, and returns that number plus one. With
        /// no numbered file it returns 1. The result is also stored in the gintNumber field for
        /// ku_mast, kusuri or logic; any other target is returned but not stored. If the folder
        /// cannot be listed, a message is shown and 0 is returned.
        /// </summary>
        public Int32 M16GetNumber(String strTarget)
        {
            Int32 functionReturnValue = 0;
            try
            {
                Int32 lngNum = 0;
                String strTargetDir = Installer.mdlCom.gstrDrsDir + "\\dbf";
                // GetFiles returns full paths, and the digit extraction below looks for the first
                // '.' in the whole path. The digits are therefore read from the file name only
                // when gstrDrsDir itself contains no '.'.
                String[] strDirs = System.IO.Directory.GetFiles(strTargetDir);
                foreach (String strDir in strDirs)
                {
                    // A name matches when it contains the target anywhere and ends in .DBF. For
                    // "kusuri", both KUSURI.DBF and numbered files such as KUSURI3.DBF pass this
                    // test; the unnumbered file is dropped later when its parse fails.
                    if (((Strings.InStr(Strings.UCase(System.IO.Path.GetFileName(strDir)), Strings.UCase(strTarget), CompareMethod.Binary) != 0)
                        && (Operators.CompareString(Strings.Right(Strings.UCase(System.IO.Path.GetFileName(strDir)), 4), ".DBF", false) == 0)))
                    {
                        try
                        {
                            Int32 lngValue;
                            // The number is read from the characters just before the dot. If
                            // ToNumber of the character two places before it gives 0, one digit is
                            // parsed; otherwise two are. For KUSURI12.DBF that character is 1, so
                            // 12 is parsed. For KUSURI05.DBF it is 0, so only 5 is parsed.
                            if (mdlCom.ToNumber(Strings.Mid(strDir, Strings.InStr(strDir, ".", CompareMethod.Binary) - 2, 1)) == 0)
                            {
                                lngValue = Int32.Parse(Strings.Mid(strDir, Strings.InStr(strDir, ".", CompareMethod.Binary) - 1, 1));
                            }
                            else
                            {
                                lngValue = Int32.Parse(Strings.Mid(strDir, Strings.InStr(strDir, ".", CompareMethod.Binary) - 2, 2));
                            }
                            // Keeps the running maximum. With KUSURI3.DBF and KUSURI12.DBF
                            // present, the loop ends at 12 and the method returns 13.
                            if (lngNum <= lngValue)
                            {
                                lngNum = lngValue;
                            }
                        }
                        catch (Exception exc)
                        {
                            // A file without digits before the dot, such as KUSURI.DBF or
                            // KU_MASTE.DBF, makes Int32.Parse throw. The error is cleared and that
                            // file is skipped, while the loop goes on with the next file.
                            ProjectData.SetProjectError(exc);
                            ProjectData.ClearProjectError();
                        }
                    }
                }
                lngNum = lngNum + 1;
                switch (strTarget)
                {
                    case "ku_mast":
                        gintNumberKumast = lngNum;
                        break;
                    case "kusuri":
                        gintNumberKusuri = lngNum;
                        break;
                    case "logic":
                        gintNumberLogic = lngNum;
                        break;
                }
                functionReturnValue = lngNum;
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                Exception exp = exc;
                mdlCom.clsMsg.Show(exp.Message, "M16CreateOldDbf()");
                ProjectData.ClearProjectError();
            }
            return functionReturnValue;
        }
        
        /// <summary>
        /// Preserves the current DBF generation of one table. It gets the next generation number
        /// and copies the table's DBF and index files into two backup folders. It then prepares the
        /// copy batch named in the installer XML, fills in that number and runs it. Only ku_mast,
        /// kusuri and logic have file lists; any other target reaches the loop with a null array,
        /// and the handler reports the resulting exception.
        /// </summary>
        public void M16CreateOldDbf(String strTarget)
        {
            try
            {
                // Also stores the number in the matching gintNumber field, which M16UpdateKigen
                // reads later.
                Int32 lngNum = M16GetNumber(strTarget);
                string strBuildBatFile;
                {
                    strBuildBatFile = "";
                    string[] strName = null;
                    switch (strTarget)
                    {
                        case "ku_mast":
                            strName = new string[] {"KU_MASTE.DBF", "KUMIDCOD.NDX", "KUMIDYOM.NDX", "KUMYOMI.NDX", "KUMKCODE.NDX", "KUMMKUBU.NDX"};
                            break;
                        case "kusuri":
                            strName = new string[] {"KUSURI.DBF", "KUTABA.NDX", "KU_IDCOD.NDX", "KU_IDYOM.NDX", "KU_YOMI.NDX", "KU_KCODE.NDX", "KU_DCODE.NDX", "KU_MKUBU.NDX"};
                            break;
                        case "logic":
                            strName = new string[] {"LOGIC.DBF", "LOGIC.NDX", "TABANE.NDX"};
                            break;
                    }
                    String FBackup = "";
                    String IFilePath = "";
                    String OFilePath = "";
                    foreach (string stx in strName)
                    {
                        // The first backup goes under gstrDrsDir\dbf, in the folder named by
                        // DBF_BACKUP_DIR plus a fixed subfolder. The folder is created on first
                        // use and rebuilt for every file in the loop.
                        FBackup = Installer.mdlCom.gstrDrsDir + "\\dbf\\" + mdlCom.clsXml.ReadInstallerXml("DBF_BACKUP_DIR") + "\\0_更新前";
                        if (!clsSystemIO.Exists(FBackup, 1))
                        {
                            System.IO.Directory.CreateDirectory(FBackup);
                        }
                        IFilePath = Installer.mdlCom.gstrDrsDir + "\\dbf\\" + stx;
                        OFilePath = FBackup + "\\" + stx;
                        mdlCom.clsSystemIO.FileCopy(IFilePath, OFilePath, "退避");
                        
                        // A second copy of the same source file goes to the matching folder under
                        // gstrBackupDir, so each listed file ends up in two backup locations.
                        FBackup = mdlCom.gstrBackupDir + "\\dbf\\" + mdlCom.clsXml.ReadInstallerXml("DBF_BACKUP_DIR") + "\\0_更新前";
                        if (!clsSystemIO.Exists(FBackup, 1))
                        {
                            System.IO.Directory.CreateDirectory(FBackup);
                        }
                        OFilePath = FBackup + "\\" + stx;
                        mdlCom.clsSystemIO.FileCopy(IFilePath, OFilePath, "退避");
                    }
                    
                    // The batch path is gstrCdDrive plus the target's DBCPY_ARGUMENTS setting. The
                    // media file itself is never edited; only the working copy made below is
                    // changed.
                    strBuildBatFile = mdlCom.gstrCdDrive + "\\";
                    switch (strTarget)
                    {
                        case "ku_mast":
                            strBuildBatFile = strBuildBatFile + mdlCom.clsXml.ReadInstallerXml("DBCPY_ARGUMENTS_KUMAST");
                            break;
                        case "kusuri":
                            strBuildBatFile = strBuildBatFile + mdlCom.clsXml.ReadInstallerXml("DBCPY_ARGUMENTS_KUSURI");
                            break;
                        case "logic":
                            strBuildBatFile = strBuildBatFile + mdlCom.clsXml.ReadInstallerXml("DBCPY_ARGUMENTS_LOGIC");
                            break;
                    }

                    // The working copy sits in gstrDrsDir\win3 under the media file name with a
                    // "$" prefix; a setting ending in x.bat gives win3\$x.bat. ExecBatFile is
                    // later passed that name prefixed with win3.
                    string strCopyFile = Installer.mdlCom.gstrDrsDir + "\\win3\\$" + System.IO.Path.GetFileName(strBuildBatFile);
                    string strBatFileName = System.IO.Path.GetFileName(strCopyFile);

                    mdlCom.clsSystemIO.FileCopy(strBuildBatFile, strCopyFile, "");

                    StreamReader strReader;
                    StreamWriter strWriter;

                    // アーギュメントの「?」を置き換える
                    string strText;
                    using (strReader = new StreamReader(strCopyFile, Encoding.GetEncoding("Shift-JIS")))
                    {
                        strText = strReader.ReadToEnd();
                    }
                    // Each Replace works on the result of the one before. ? becomes the generation
                    // number, for example 4. Then # becomes gstrDrsDir\exe and % becomes
                    // gstrDrsDir\dbf.
                    strText = strText.Replace("?", lngNum.ToString());

                    strText = strText.Replace("#", Installer.mdlCom.gstrDrsDir + "\\exe");
                    strText = strText.Replace("%", Installer.mdlCom.gstrDrsDir + "\\dbf");

                    // The text is written back over the copy as Shift-JIS, the encoding it was
                    // read with; "Shift-JIS" and "shift_jis" name the same code page.
                    using (strWriter = new StreamWriter(strCopyFile, false, Encoding.GetEncoding("shift_jis")))
                    {
                        strWriter.Write(strText);
                    }
                    
                    mdlCom.clsLog.Write("置換 : ? → " + lngNum.ToString());
                    // The batch runs only after the writer's using block has closed the file, so
                    // the batch sees the filled-in text.
                    mdlCom.clsSystemIO.ExecBatFile("win3\\" + System.IO.Path.GetFileName(strCopyFile), "", 0);
                }
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                Exception exp = exc;
                mdlCom.clsMsg.Show(exp.Message, "M16CreateOldDbf()");
                ProjectData.ClearProjectError();
            }
        }
        
        /// <summary>
        /// Installs one table's new DBF and index files from the media into gstrDrsDir\dbf, then
        /// runs that table's index build batch. The DBF path and the '|'-separated index list come
        /// from the BUILD_NEW settings. An empty DBF setting skips the target entirely, and an
        /// unrecognized target leaves the setting empty and is skipped the same way.
        /// </summary>
        public void M16CreateNewDbf(String strTarget)
        {
            try
            {
                String strPath = "";
                String[] strNdxFile;
                String strCopyFile;
                StreamReader strReader;
                StreamWriter strWriter;
                {
                    strPath = "";
                    strNdxFile = null;
                    switch (strTarget)
                    {
                        case "ku_mast":
                            strPath = mdlCom.clsXml.ReadInstallerXml("BUILD_NEW_KUMASTE_DBF");
                            // A setting such as a.NDX|b.NDX splits into two entries. Each is
                            // copied from gstrCdDrive into the dbf folder under its own file name.
                            strNdxFile = (mdlCom.clsXml.ReadInstallerXml("BUILD_NEW_KUMASTE_NDX")).Split('|');
                            break;
                        case "kusuri":
                            strPath = mdlCom.clsXml.ReadInstallerXml("BUILD_NEW_KUSURI_DBF");
                            strNdxFile = (mdlCom.clsXml.ReadInstallerXml("BUILD_NEW_KUSURI_NDX")).Split('|');
                            break;
                        case "logic":
                            strPath = mdlCom.clsXml.ReadInstallerXml("BUILD_NEW_LOGIC_DBF");
                            strNdxFile = (mdlCom.clsXml.ReadInstallerXml("BUILD_NEW_LOGIC_NDX")).Split('|');
                            break;
                    }
                    if (strPath != "")
                    {
                        strPath = mdlCom.gstrCdDrive + "\\" + strPath;
                        strCopyFile = Installer.mdlCom.gstrDrsDir + "\\dbf\\" + System.IO.Path.GetFileName(strPath);
                        mdlCom.clsSystemIO.FileCopy(strPath, strCopyFile, "");
                        
                        foreach (string strNdx in strNdxFile)
                        {
                            mdlCom.clsSystemIO.FileCopy(mdlCom.gstrCdDrive + "\\" + strNdx, Installer.mdlCom.gstrDrsDir + "\\dbf\\" + System.IO.Path.GetFileName(mdlCom.gstrCdDrive + "\\" + strNdx), "");
                        }
                        
                        String sBuildBatFile = "";
                        // Each target has its own index build batch on the media.
                        switch (strTarget)
                        {
                            case "ku_mast":
                                sBuildBatFile = mdlCom.gstrCdDrive + "\\" + mdlCom.clsXml.ReadInstallerXml("YNDXMAK_KUMASTE");
                                break;
                            case "kusuri":
                                sBuildBatFile = mdlCom.gstrCdDrive + "\\" + mdlCom.clsXml.ReadInstallerXml("YNDXMAK_KUSURI");
                                break;
                            case "logic":
                                sBuildBatFile = mdlCom.gstrCdDrive + "\\" + mdlCom.clsXml.ReadInstallerXml("YNDXMAK_LOGIC");
                                break;
                        }

                        // strPath is reused to hold the working copy of the batch; that copy is
                        // what ExecBatFile runs below.
                        strCopyFile = Installer.mdlCom.gstrDrsDir + "\\win3\\$" + System.IO.Path.GetFileName(sBuildBatFile);
                        strPath = strCopyFile;
                        mdlCom.clsSystemIO.FileCopy(sBuildBatFile, strCopyFile, "");
                        
                        string strText;
                        using (strReader = new StreamReader(strCopyFile, Encoding.GetEncoding("Shift-JIS")))
                        {
                            strText = strReader.ReadToEnd();
                        }
                        
                        // No ? placeholder is filled in here; only the exe and dbf folders are
                        // substituted.
                        strText = strText.Replace("#", Installer.mdlCom.gstrDrsDir + "\\exe");
                        strText = strText.Replace("%", Installer.mdlCom.gstrDrsDir + "\\dbf");

                        using (strWriter = new StreamWriter(strCopyFile, false, Encoding.GetEncoding("shift_jis")))
                        {
                            strWriter.Write(strText);
                        }
                        mdlCom.clsSystemIO.ExecBatFile("win3\\" + System.IO.Path.GetFileName(strPath), "", 0);
                    }
                }
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                Exception exp = exc;
                mdlCom.clsMsg.Show(exp.Message, "M16CreateNewDbf()");
                ProjectData.ClearProjectError();
            }
        }
        
        /// <summary>
        /// Applies the expiry update to one table. A seed DBF is copied from the media into the dbf
        /// folder, and then a batch from the media is run. For ku_mast, kusuri and logic, the
        /// batch's ? is replaced by the generation number stored earlier by M16GetNumber; for
        /// new_kusuri only # and % are filled in. If the seed is not on the media, the method
        /// returns before copying anything.
        /// </summary>
        public void M16UpdateKigen(String strTarget)
        {
            try
            {
                string strBuildBatFile = "";
                string strTaneDbfFile = "";
                string strTargetDbf;
                Int32 lngNum = 0;
                {
                    switch (strTarget)
                    {
                        case "ku_mast":
                            strTaneDbfFile = mdlCom.gstrCdDrive + "\\" + mdlCom.clsXml.ReadInstallerXml("DBUPDATE_KIGEN_TANE_DBF_KUMAST");
                            strBuildBatFile = mdlCom.gstrCdDrive + "\\" + mdlCom.clsXml.ReadInstallerXml("DBUPDATE_KIGEN_ARGUMENTS_KUMAST");
                            break;
                        case "kusuri":
                            strTaneDbfFile = mdlCom.gstrCdDrive + "\\" + mdlCom.clsXml.ReadInstallerXml("DBUPDATE_KIGEN_TANE_DBF_KUSURI");
                            strBuildBatFile = mdlCom.gstrCdDrive + "\\" + mdlCom.clsXml.ReadInstallerXml("DBUPDATE_KIGEN_ARGUMENTS_KUSURI");
                            break;
                        case "logic":
                            strTaneDbfFile = mdlCom.gstrCdDrive + "\\" + mdlCom.clsXml.ReadInstallerXml("DBUPDATE_KIGEN_TANE_DBF_LOGIC");
                            strBuildBatFile = mdlCom.gstrCdDrive + "\\" + mdlCom.clsXml.ReadInstallerXml("DBUPDATE_KIGEN_ARGUMENTS_LOGIC");
                            break;
                        case "new_kusuri":
                            strTaneDbfFile = mdlCom.gstrCdDrive + "\\" + mdlCom.clsXml.ReadInstallerXml("DBUPDATE_KIGEN_TANE_DBF_NEW_KUSURI");
                            strBuildBatFile = mdlCom.gstrCdDrive + "\\" + mdlCom.clsXml.ReadInstallerXml("DBUPDATE_KIGEN_ARGUMENTS_NEW_KUSURI");
                            break;
                    }
                    // The seed lands in gstrDrsDir\dbf under its own name, without the "$" prefix
                    // that the batch copy gets.
                    strTargetDbf = Installer.mdlCom.gstrDrsDir + "\\dbf\\" + System.IO.Path.GetFileName(strTaneDbfFile);
                    string strCopyFileName = Installer.mdlCom.gstrDrsDir + "\\win3\\$" + System.IO.Path.GetFileName(strBuildBatFile);
                    
                    StreamReader strReader;
                    StreamWriter strWriter;
                    
                    // A target whose seed is absent is skipped without any log line.
                    if (!clsSystemIO.Exists(strTaneDbfFile, 0))
                    {
                        return;
                    }
                    
                    mdlCom.clsSystemIO.FileCopy(strTaneDbfFile, strTargetDbf, "");
                    mdlCom.clsSystemIO.FileCopy(strBuildBatFile, strCopyFileName, "");
                    if (strTarget != "new_kusuri")
                    {
                        // These fields are 0 on an instance where the old-generation step has not
                        // run, in which case ? becomes 0.
                        switch (strTarget)
                        {
                            case "ku_mast":
                                lngNum = gintNumberKumast;
                                break;
                            case "kusuri":
                                lngNum = gintNumberKusuri;
                                break;
                            case "logic":
                                lngNum = gintNumberLogic;
                                break;
                        }

                        // アーギュメントの「?」を置き換える
                        string strText;
                        using (strReader = new StreamReader(strCopyFileName, Encoding.GetEncoding("Shift-JIS")))
                        {
                            strText = strReader.ReadToEnd();
                        }
                        strText = strText.Replace("?", lngNum.ToString());

                        strText = strText.Replace("#", Installer.mdlCom.gstrDrsDir + "\\exe");
                        strText = strText.Replace("%", Installer.mdlCom.gstrDrsDir + "\\dbf");

                        using (strWriter = new StreamWriter(strCopyFileName, false, Encoding.GetEncoding("shift_jis")))
                        {
                            strWriter.Write(strText);
                        }

                        mdlCom.clsLog.Write("置換 : ? → " + lngNum.ToString());
                    }
                    else
                    {
                        // 「#」を置き換える
                        string strText;
                        using (strReader = new StreamReader(strCopyFileName, Encoding.GetEncoding("Shift-JIS")))
                        {
                            strText = strReader.ReadToEnd();
                        }

                        strText = strText.Replace("#", Installer.mdlCom.gstrDrsDir + "\\exe");
                        strText = strText.Replace("%", Installer.mdlCom.gstrDrsDir + "\\dbf");

                        using (strWriter = new StreamWriter(strCopyFileName, false, Encoding.GetEncoding("shift_jis")))
                        {
                            strWriter.Write(strText);
                        }
                    }
                    
                    // Both branches end here, so the batch runs once with whichever placeholders
                    // its branch filled in.
                    mdlCom.clsSystemIO.ExecBatFile("win3\\" + System.IO.Path.GetFileName(strCopyFileName), "", 0);
                }
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                Exception exp = exc;
                mdlCom.clsMsg.Show(exp.Message, "M16UpdateKigen()");
                ProjectData.ClearProjectError();
            }
        }
        
        /// <summary>
        /// Updates kusuri prices from one or more seed DBFs. kusuri.dbf is first backed up to two
        /// folders. Each seed in DBUPDATE_TEN_TANE_DBF is then paired with the entry at the same
        /// index in DBUPDATE_TEN_ARGUMENTS. For each seed present on the media, both files are
        /// copied, the arguments file is run through ExecM16Uti32, and the kusuri index build batch
        /// is run again. Seeds absent from the media are logged and skipped.
        /// </summary>
        public void M16UpdateTen()
        {
            try
            {
                int i;
                StreamReader strReader;
                StreamWriter strWriter;
                {
                    // The backup subfolder is the DBF_BACKUP_DIR setting plus this method's own
                    // fixed name, so the copy shows kusuri.dbf as it was just before the price
                    // stage.
                    string strDir = Installer.mdlCom.gstrDrsDir + "\\dbf\\" + mdlCom.clsXml.ReadInstallerXml("DBF_BACKUP_DIR") + "\\1_点数更新前";
                    if (!clsSystemIO.Exists(strDir, 1))
                    {
                        System.IO.Directory.CreateDirectory(strDir);
                    }
                    string strIFile = "";
                    string strOFile = "";
                    string strName = "kusuri.dbf";
                    strIFile = Installer.mdlCom.gstrDrsDir + "\\dbf\\" + strName;
                    strOFile = strDir + "\\" + strName;
                    mdlCom.clsSystemIO.FileCopy(strIFile, strOFile, "退避");
                    
                    // The same file is also copied to the matching folder under gstrBackupDir.
                    strDir = mdlCom.gstrBackupDir + "\\dbf\\" + mdlCom.clsXml.ReadInstallerXml("DBF_BACKUP_DIR") + "\\1_点数更新前";
                    if (!clsSystemIO.Exists(strDir, 1))
                    {
                        System.IO.Directory.CreateDirectory(strDir);
                    }
                    strOFile = strDir + "\\" + strName;
                    mdlCom.clsSystemIO.FileCopy(strIFile, strOFile, "退避");
                    
                    // Both settings are split on '|' and matched by index, so the arguments list
                    // must have at least as many entries as the seed list. A shorter list throws
                    // at the first unmatched index, and the handler then stops the remaining
                    // seeds.
                    string[] strTaneDir = mdlCom.clsXml.ReadInstallerXml("DBUPDATE_TEN_TANE_DBF").Split('|');
                    string[] strArgment = mdlCom.clsXml.ReadInstallerXml("DBUPDATE_TEN_ARGUMENTS").Split('|');
                    for (i = 0; i <= Information.UBound(strTaneDir, 1); i++)
                    {
                        if (System.IO.File.Exists(mdlCom.gstrCdDrive + "\\" + strTaneDir[i]))
                        {
                            // The seed is staged as gstrDrsDir\dbf\$ plus its file name. The
                            // arguments file is passed to ExecM16Uti32 by file name only, with no
                            // placeholder replacement.
                            String strTaneDbf = Installer.mdlCom.gstrDrsDir + "\\dbf\\$" + System.IO.Path.GetFileName(mdlCom.gstrCdDrive + "\\" + strTaneDir[i]);
                            mdlCom.clsSystemIO.FileCopy(mdlCom.gstrCdDrive + "\\" + strTaneDir[i], strTaneDbf, "");
                            String strBatFile = Installer.mdlCom.gstrDrsDir + "\\win3\\$" + System.IO.Path.GetFileName(mdlCom.gstrCdDrive + "\\" + strArgment[i]);
                            mdlCom.clsSystemIO.FileCopy(mdlCom.gstrCdDrive + "\\" + strArgment[i], strBatFile, "");
                            mdlCom.clsSystemIO.ExecM16Uti32(System.IO.Path.GetFileName(strBatFile));
                            
                            // The index rebuild runs once after each applied seed, using the same
                            // YNDXMAK_KUSURI batch as M16CreateNewDbf, with # and % filled in.
                            string strBuildBatFile = mdlCom.gstrCdDrive + "\\" + mdlCom.clsXml.ReadInstallerXml("YNDXMAK_KUSURI");
                            string strCopyFile = Installer.mdlCom.gstrDrsDir + "\\win3\\$" + System.IO.Path.GetFileName(strBuildBatFile);
                            String strPath = strCopyFile;
                            mdlCom.clsSystemIO.FileCopy(strBuildBatFile, strCopyFile, "");
                            
                            string strText;
                            using (strReader = new StreamReader(strCopyFile, Encoding.GetEncoding("Shift-JIS")))
                            {
                                strText = strReader.ReadToEnd();
                            }

                            strText = strText.Replace("#", Installer.mdlCom.gstrDrsDir + "\\exe");
                            strText = strText.Replace("%", Installer.mdlCom.gstrDrsDir + "\\dbf");

                            using (strWriter = new StreamWriter(strCopyFile, false, Encoding.GetEncoding("shift_jis")))
                            {
                                strWriter.Write(strText);
                            }
                            mdlCom.clsSystemIO.ExecBatFile("win3\\" + System.IO.Path.GetFileName(strPath), "", 0);
                        }
                        else
                        {
                            // The log line names the absent seed path; later seeds are still
                            // tried.
                            mdlCom.clsLog.Write("M16UpdateTen() = SKIP (" + mdlCom.gstrCdDrive + "\\" + strTaneDir[i] + " なしのため)");
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                Exception exp = exc;
                mdlCom.clsMsg.Show(exp.Message, "M16UpdateTen()");
                ProjectData.ClearProjectError();
            }
        }
        
        /// <summary>
        /// Same flow as M16UpdateTen, driven by the DBUPDATE_NAME settings and using its own backup
        /// subfolder. The difference is how each arguments file runs: here # and % are filled in
        /// and it goes through ExecBatFile instead of ExecM16Uti32. The kusuri index is then
        /// rebuilt after each seed.
        /// </summary>
        public void M16UpdateName()
        {
            try
            {
                int i;
                StreamReader strReader;
                StreamWriter strWriter;
                {
                    // A backup subfolder separate from M16UpdateTen's keeps kusuri.dbf as it was
                    // right before this stage, after the price updates.
                    String strDir = Installer.mdlCom.gstrDrsDir + "\\dbf\\" + mdlCom.clsXml.ReadInstallerXml("DBF_BACKUP_DIR") + "\\2_名称更新前";
                    if (!clsSystemIO.Exists(strDir, 1))
                    {
                        System.IO.Directory.CreateDirectory(strDir);
                    }
                    String strIFile = "";
                    String strOFile = "";
                    String strName = "kusuri.dbf";
                    strIFile = Installer.mdlCom.gstrDrsDir + "\\dbf\\" + strName;
                    strOFile = strDir + "\\" + strName;
                    mdlCom.clsSystemIO.FileCopy(strIFile, strOFile, "退避");

                    strDir = mdlCom.gstrBackupDir + "\\dbf\\" + mdlCom.clsXml.ReadInstallerXml("DBF_BACKUP_DIR") + "\\2_名称更新前";
                    if (!clsSystemIO.Exists(strDir, 1))
                    {
                        System.IO.Directory.CreateDirectory(strDir);
                    }
                    strOFile = strDir + "\\" + strName;
                    mdlCom.clsSystemIO.FileCopy(strIFile, strOFile, "退避");
                    
                    // Same index pairing and list-length rule as in M16UpdateTen.
                    string[] strTaneDir = mdlCom.clsXml.ReadInstallerXml("DBUPDATE_NAME_TANE_DBF").Split('|');
                    string[] strArgment = mdlCom.clsXml.ReadInstallerXml("DBUPDATE_NAME_ARGUMENTS").Split('|');
                    for (i = 0; i <= Information.UBound(strTaneDir, 1); i++)
                    {
                        if (System.IO.File.Exists(mdlCom.gstrCdDrive + "\\" + strTaneDir[i]))
                        {
                            String strTaneDbf = Installer.mdlCom.gstrDrsDir + "\\dbf\\$" + System.IO.Path.GetFileName(mdlCom.gstrCdDrive + "\\" + strTaneDir[i]);
                            mdlCom.clsSystemIO.FileCopy(mdlCom.gstrCdDrive + "\\" + strTaneDir[i], strTaneDbf, "");
                            String strBatFile = Installer.mdlCom.gstrDrsDir + "\\win3\\$" + System.IO.Path.GetFileName(mdlCom.gstrCdDrive + "\\" + strArgment[i]);
                            mdlCom.clsSystemIO.FileCopy(mdlCom.gstrCdDrive + "\\" + strArgment[i], strBatFile, "");

                            string strText;
                            using (strReader = new StreamReader(strBatFile, Encoding.GetEncoding("Shift-JIS")))
                            {
                                strText = strReader.ReadToEnd();
                            }

                            strText = strText.Replace("#", Installer.mdlCom.gstrDrsDir + "\\exe");
                            strText = strText.Replace("%", Installer.mdlCom.gstrDrsDir + "\\dbf");

                            using (strWriter = new StreamWriter(strBatFile, false, Encoding.GetEncoding("shift_jis")))
                            {
                                strWriter.Write(strText);
                            }
                            mdlCom.clsSystemIO.ExecBatFile("win3\\" + System.IO.Path.GetFileName(strBatFile), "", 0);
                            
                            // strText is reused: once the arguments batch has run, it is refilled
                            // from the copy of the index build batch.
                            String strBuildBatFile = mdlCom.gstrCdDrive + "\\" + mdlCom.clsXml.ReadInstallerXml("YNDXMAK_KUSURI");
                            String strCopyFile = Installer.mdlCom.gstrDrsDir + "\\win3\\$" + System.IO.Path.GetFileName(strBuildBatFile);
                            String strPath = strCopyFile;
                            mdlCom.clsSystemIO.FileCopy(strBuildBatFile, strCopyFile, "");

                            using (strReader = new StreamReader(strCopyFile, Encoding.GetEncoding("Shift-JIS")))
                            {
                                strText = strReader.ReadToEnd();
                            }

                            strText = strText.Replace("#", Installer.mdlCom.gstrDrsDir + "\\exe");
                            strText = strText.Replace("%", Installer.mdlCom.gstrDrsDir + "\\dbf");

                            using (strWriter = new StreamWriter(strCopyFile, false, Encoding.GetEncoding("shift_jis")))
                            {
                                strWriter.Write(strText);
                            }
                            mdlCom.clsSystemIO.ExecBatFile("win3\\" + System.IO.Path.GetFileName(strPath), "", 0);
                        }
                        else
                        {
                            mdlCom.clsLog.Write("M16UpdateName() = SKIP (" + mdlCom.gstrCdDrive + "\\" + strTaneDir[i] + " なしのため)");
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                Exception exp = exc;
                mdlCom.clsMsg.Show(exp.Message, "M16UpdateName()");
                ProjectData.ClearProjectError();
            }
        }
        
        /// <summary>
        /// Writes gstrDrsDir\kusuri比較表.csv, listing kusuri rows where any of NAME, YOMI, TEN,
        /// GENKA, LOGIC2, KIGEN, MKUBUN or DENCD changed. The old rows come from
        /// dbf\$kusuri_old.txt, and the method returns at once when that file is absent. The new
        /// rows come from a fresh dump of kusuri.dbf made with sp_list. Rows are matched on the key
        /// ID + NCODE + SEQ, and the CSV is written only when at least one matched row differs.
        /// </summary>
        public void M16CompareKusuri()
        {
            try
            {
                // Despite its name, blnBefore4010 only records that at least one differing row was
                // found.
                Boolean blnBefore4010 = false;
                {
                    Int64 lngCount;
                    Int64 lngCount2 = 0;
                    String strBuff;
                    
                    StreamReader strReader;
                    StreamWriter strWriter;

                    // 古い薬品名称ファイルの準備 =============================================
                    if (!clsSystemIO.Exists(Installer.mdlCom.gstrDrsDir + "\\dbf\\$kusuri_old.txt", 0))
                    {
                        return;
                    }
                    
                    lngCount = 0;
                    
                    // Each line is a fixed-width record. Fields are cut with MidB at the given
                    // start and length, then trimmed.
                    using (strReader = new StreamReader(Installer.mdlCom.gstrDrsDir + "\\dbf\\$kusuri_old.txt", Encoding.GetEncoding("Shift-JIS")))
                    {
                        strBuff = "";
                        while (strReader.Peek() > -1)
                        {
                            strBuff = strReader.ReadLine();
                            // The array grows by one element per line, and each growth copies
                            // every earlier element.
                            mudtKusuriOld = (CompanyStaff[])Utils.CopyArray(mudtKusuriOld, new CompanyStaff[(int)(lngCount + 1)]);
                            mudtKusuriOld[(int)lngCount].strID = Strings.Trim(mdlCom.MidB(strBuff, 2, 5));
                            mudtKusuriOld[(int)lngCount].strNCODE = Strings.Trim(mdlCom.MidB(strBuff, 7, 7));
                            mudtKusuriOld[(int)lngCount].strSEQ = Strings.Trim(mdlCom.MidB(strBuff, 227, 5));
                            // The key is the trimmed ID, NCODE and SEQ joined together; for
                            // example 01, 1234 and 1 give 0112341. Sorting, searching and matching
                            // all use this string.
                            mudtKusuriOld[(int)lngCount].strKey = mudtKusuriOld[(int)lngCount].strID + mudtKusuriOld[(int)lngCount].strNCODE + mudtKusuriOld[(int)lngCount].strSEQ;
                            mudtKusuriOld[(int)lngCount].strNAME = Strings.Trim(mdlCom.MidB(strBuff, 14, 50));
                            mudtKusuriOld[(int)lngCount].strYOMI = Strings.Trim(mdlCom.MidB(strBuff, 64, 6));
                            mudtKusuriOld[(int)lngCount].strTEN = Strings.Trim(mdlCom.MidB(strBuff, 89, 17));
                            mudtKusuriOld[(int)lngCount].strGENKA = Strings.Trim(mdlCom.MidB(strBuff, 152, 17));
                            mudtKusuriOld[(int)lngCount].strLOGIC2 = Strings.Trim(mdlCom.MidB(strBuff, 194, 7));
                            mudtKusuriOld[(int)lngCount].strKIGEN = Strings.Trim(mdlCom.MidB(strBuff, 214, 13));
                            mudtKusuriOld[(int)lngCount].strMKUBUN = Strings.Trim(mdlCom.MidB(strBuff, 312, 15));
                            mudtKusuriOld[(int)lngCount].strDENCD = Strings.Trim(mdlCom.MidB(strBuff, 327, 9));
                            lngCount++;
                        }
                    }

                    string strWorkFile;

                    strBuff = "";
                    // The generated batch runs sp_list on kusuri.dbf with $kusuri.scm and
                    // $kusuri.txt as its other arguments, then exits. It is saved as
                    // win3\$splist_kusuri.bat, and $kusuri.txt is read right after it runs.
                    strBuff = strBuff + mdlCom.gstrDrsDir + "\\exe\\sp_list " + mdlCom.gstrDrsDir + "\\dbf\\kusuri.dbf " + mdlCom.gstrDrsDir + "\\dbf\\$kusuri.scm " + mdlCom.gstrDrsDir + "\\dbf\\$kusuri.txt\r\n";
                    strBuff = strBuff + "exit";
                    strWorkFile = Installer.mdlCom.gstrDrsDir + "\\win3\\$splist_kusuri.bat";

                    using (strWriter = new StreamWriter(strWorkFile, false, Encoding.GetEncoding("shift_jis")))
                    {
                        strWriter.Write(strBuff);
                    }
                    
                    mdlCom.clsSystemIO.ExecBatFile("win3\\$splist_kusuri.bat", "", 0);
                    
                    // 新しい薬品名称ファイルの準備 =============================================
                    lngCount = 0;
                    // The new dump shares the early columns but is laid out wider from LOGIC2
                    // onward. SEQ moves from 227 to 239, LOGIC2 from start 194 and length 7 to
                    // start 200 and length 13, KIGEN from 214 to 226, MKUBUN from 312 to 324, and
                    // DENCD from 327 to 339.
                    using (strReader = new StreamReader(Installer.mdlCom.gstrDrsDir + "\\dbf\\$kusuri.txt", Encoding.GetEncoding("Shift-JIS")))
                    {
                        strBuff = "";
                        while (strReader.Peek() > -1)
                        {
                            strBuff = strReader.ReadLine();
                            mudtKusuriNew = (CompanyStaff[])Utils.CopyArray(mudtKusuriNew, new CompanyStaff[(int)(lngCount + 1)]);
                            mudtKusuriNew[(int)lngCount].strID = Strings.Trim(mdlCom.MidB(strBuff, 2, 5));
                            mudtKusuriNew[(int)lngCount].strNCODE = Strings.Trim(mdlCom.MidB(strBuff, 7, 7));
                            mudtKusuriNew[(int)lngCount].strSEQ = Strings.Trim(mdlCom.MidB(strBuff, 239, 5));
                            mudtKusuriNew[(int)lngCount].strKey = mudtKusuriNew[(int)lngCount].strID + mudtKusuriNew[(int)lngCount].strNCODE + mudtKusuriNew[(int)lngCount].strSEQ;
                            mudtKusuriNew[(int)lngCount].strNAME = Strings.Trim(mdlCom.MidB(strBuff, 14, 50));
                            mudtKusuriNew[(int)lngCount].strYOMI = Strings.Trim(mdlCom.MidB(strBuff, 64, 6));
                            mudtKusuriNew[(int)lngCount].strTEN = Strings.Trim(mdlCom.MidB(strBuff, 89, 17));
                            mudtKusuriNew[(int)lngCount].strGENKA = Strings.Trim(mdlCom.MidB(strBuff, 152, 17));
                            mudtKusuriNew[(int)lngCount].strLOGIC2 = Strings.Trim(mdlCom.MidB(strBuff, 200, 13));
                            mudtKusuriNew[(int)lngCount].strKIGEN = Strings.Trim(mdlCom.MidB(strBuff, 226, 13));
                            mudtKusuriNew[(int)lngCount].strMKUBUN = Strings.Trim(mdlCom.MidB(strBuff, 324, 15));
                            mudtKusuriNew[(int)lngCount].strDENCD = Strings.Trim(mdlCom.MidB(strBuff, 339, 9));
                            lngCount++;
                        }
                    }

                    // Both sorts use CompanyStaff.CompareTo, which orders by strKey, and
                    // BinarySearch below relies on mudtKusuriNew being sorted by that same
                    // comparison. Each array must hold at least one row, since Array.Sort throws
                    // on a null array and the handler then ends the method.
                    Array.Sort(mudtKusuriOld);
                    Array.Sort(mudtKusuriNew);
                    
                    // The new array is rebuilt to line up with the old one by key. An old row
                    // with no new counterpart gets an empty entry whose key never matches.
                    CompanyStaff[] udtAligned = new CompanyStaff[mudtKusuriOld.Length];
                    for (int intIdx = 0; intIdx < udtAligned.Length; intIdx++)
                    {
                        // When the new data holds duplicate keys, BinarySearch may return any one
                        // of them.
                        int intFound = Array.BinarySearch(mudtKusuriNew, mudtKusuriOld[intIdx]);
                        if (intFound >= 0)
                        {
                            udtAligned[intIdx] = mudtKusuriNew[intFound];
                        }
                    }
                    mudtKusuriNew = udtAligned;

                    // Rows are compared position by position over the aligned arrays.
                    for (lngCount = 0; lngCount <= Information.UBound(mudtKusuriOld, 1); lngCount++)
                    {
                        if (mudtKusuriOld[(int)lngCount].strKey == mudtKusuriNew[(int)lngCount].strKey)
                        {
                            // The eight tests use | rather than ||, so every one is evaluated; any
                            // single difference records the row. Key fields come from the old row,
                            // old values go into the strOld fields, and new values into the strNew
                            // fields.
                            if ((mudtKusuriOld[(int)lngCount].strNAME != mudtKusuriNew[(int)lngCount].strNAME) | (mudtKusuriOld[(int)lngCount].strYOMI != mudtKusuriNew[(int)lngCount].strYOMI) | (mudtKusuriOld[(int)lngCount].strTEN != mudtKusuriNew[(int)lngCount].strTEN) | (mudtKusuriOld[(int)lngCount].strGENKA != mudtKusuriNew[(int)lngCount].strGENKA) | (mudtKusuriOld[(int)lngCount].strLOGIC2 != mudtKusuriNew[(int)lngCount].strLOGIC2) | (mudtKusuriOld[(int)lngCount].strKIGEN != mudtKusuriNew[(int)lngCount].strKIGEN) | (mudtKusuriOld[(int)lngCount].strMKUBUN != mudtKusuriNew[(int)lngCount].strMKUBUN) | (mudtKusuriOld[(int)lngCount].strDENCD != mudtKusuriNew[(int)lngCount].strDENCD))
                            {
                                // lngCount2 starts at 0 on each call, so any changed rows left
                                // from an earlier call are truncated away.
                                mudtKusuriCom = (udtKusuriCom[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray((Array)mudtKusuriCom, new udtKusuriCom[(int)(lngCount2 + 1)]);
                                mudtKusuriCom[(int)lngCount2].strKey = mudtKusuriOld[(int)lngCount].strKey;
                                mudtKusuriCom[(int)lngCount2].strID = mudtKusuriOld[(int)lngCount].strID;
                                mudtKusuriCom[(int)lngCount2].strNCODE = mudtKusuriOld[(int)lngCount].strNCODE;
                                mudtKusuriCom[(int)lngCount2].strSEQ = mudtKusuriOld[(int)lngCount].strSEQ;
                                mudtKusuriCom[(int)lngCount2].strOldName = mudtKusuriOld[(int)lngCount].strNAME;
                                mudtKusuriCom[(int)lngCount2].strNewName = mudtKusuriNew[(int)lngCount].strNAME;
                                mudtKusuriCom[(int)lngCount2].strOldYomi = mudtKusuriOld[(int)lngCount].strYOMI;
                                mudtKusuriCom[(int)lngCount2].strNewYomi = mudtKusuriNew[(int)lngCount].strYOMI;
                                mudtKusuriCom[(int)lngCount2].strOldTen = mudtKusuriOld[(int)lngCount].strTEN;
                                mudtKusuriCom[(int)lngCount2].strNewTen = mudtKusuriNew[(int)lngCount].strTEN;
                                mudtKusuriCom[(int)lngCount2].strOldGenka = mudtKusuriOld[(int)lngCount].strGENKA;
                                mudtKusuriCom[(int)lngCount2].strNewGenka = mudtKusuriNew[(int)lngCount].strGENKA;
                                mudtKusuriCom[(int)lngCount2].strOldLogic2 = mudtKusuriOld[(int)lngCount].strLOGIC2;
                                mudtKusuriCom[(int)lngCount2].strNewLogic2 = mudtKusuriNew[(int)lngCount].strLOGIC2;
                                mudtKusuriCom[(int)lngCount2].strOldKigen = mudtKusuriOld[(int)lngCount].strKIGEN;
                                mudtKusuriCom[(int)lngCount2].strNewKigen = mudtKusuriNew[(int)lngCount].strKIGEN;
                                mudtKusuriCom[(int)lngCount2].strOldMkubun = mudtKusuriOld[(int)lngCount].strMKUBUN;
                                mudtKusuriCom[(int)lngCount2].strNewMkubun = mudtKusuriNew[(int)lngCount].strMKUBUN;
                                mudtKusuriCom[(int)lngCount2].strOldDencd = mudtKusuriOld[(int)lngCount].strDENCD;
                                mudtKusuriCom[(int)lngCount2].strNewDencd = mudtKusuriNew[(int)lngCount].strDENCD;
                                lngCount2++;
                                blnBefore4010 = true;
                            }
                        }
                    }

                    if (blnBefore4010)
                    {
                        // The header quotes every column name. In the data rows only the two NAME
                        // columns are quoted; every other value is written bare.
                        String strMessage = "\"ID\",\"NCODE\",\"SEQ\",\"旧KU_NAME\",\"新KU_NAME\",\"旧KU_YOMI\",\"新KU_YOMI\",\"旧KU_TEN\",\"新KU_TEN\",\"旧KU_GENKA\",\"新KU_GENKA\",\"旧KU_LOGIC2\",\"新KU_LOGIC2\",\"旧KU_KIGEN\",\"新KU_KIGEN\",\"旧KU_MKUBUN\",\"新KU_MKUBUN\",\"旧KU_DENCD\",\"新KU_DENCD\"\r\n";
                        using (strWriter = new StreamWriter(mdlCom.gstrDrsDir + "\\kusuri比較表.csv", false, Encoding.GetEncoding("shift_jis")))
                        {
                            
                            // All rows are built into one string, which is written in a single
                            // call after the loop.
                            for (lngCount = 0; lngCount <= Information.UBound(mudtKusuriCom, 1); lngCount++)
                            {
                                strMessage = strMessage + mudtKusuriCom[(int)lngCount].strID + ",";
                                strMessage = strMessage + mudtKusuriCom[(int)lngCount].strNCODE + ",";
                                strMessage = strMessage + mudtKusuriCom[(int)lngCount].strSEQ + ",";
                                strMessage = strMessage + "\"" + mudtKusuriCom[(int)lngCount].strOldName + "\",";
                                strMessage = strMessage + "\"" + mudtKusuriCom[(int)lngCount].strNewName + "\",";
                                strMessage = strMessage + mudtKusuriCom[(int)lngCount].strOldYomi + ",";
                                strMessage = strMessage + mudtKusuriCom[(int)lngCount].strNewYomi + ",";
                                strMessage = strMessage + mudtKusuriCom[(int)lngCount].strOldTen + ",";
                                strMessage = strMessage + mudtKusuriCom[(int)lngCount].strNewTen + ",";
                                strMessage = strMessage + mudtKusuriCom[(int)lngCount].strOldGenka + ",";
                                strMessage = strMessage + mudtKusuriCom[(int)lngCount].strNewGenka + ",";
                                strMessage = strMessage + mudtKusuriCom[(int)lngCount].strOldLogic2 + ",";
                                strMessage = strMessage + mudtKusuriCom[(int)lngCount].strNewLogic2 + ",";
                                strMessage = strMessage + mudtKusuriCom[(int)lngCount].strOldKigen + ",";
                                strMessage = strMessage + mudtKusuriCom[(int)lngCount].strNewKigen + ",";
                                strMessage = strMessage + mudtKusuriCom[(int)lngCount].strOldMkubun + ",";
                                strMessage = strMessage + mudtKusuriCom[(int)lngCount].strNewMkubun + ",";
                                strMessage = strMessage + mudtKusuriCom[(int)lngCount].strOldDencd + ",";
                                strMessage = strMessage + mudtKusuriCom[(int)lngCount].strNewDencd + "\r\n";
                            }
                            strWriter.Write(strMessage);
                        }
                        mdlCom.clsLog.Write("作成 : " + Installer.mdlCom.gstrDrsDir + "\\kusuri比較表.csv");
                        mdlCom.clsLog.Write("");
                    }
                }
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                Exception exp = exc;
                mdlCom.clsMsg.Show(exp.Message, "M16CompareKusuri()");
                ProjectData.ClearProjectError();
            }
        }
        
        /// <summary>
        /// Adds the HO_JIKORI2 and HO_JIKOGE2 fields to HOKNAME.DBF once. It backs up the DBF and
        /// its index, dumps the schema and data with sp_list, and stops if HO_JIKORI2 is already in
        /// the schema. Otherwise it writes an extended schema, rebuilds the DBF from the dumped
        /// data with build, rebuilds HOKNAME.NDX with yndxmak, and dumps the schema again to
        /// confirm both fields. A failed check is logged and noted in mdlCom.gstrErr rather than
        /// raised.
        /// </summary>
        public void M16CreateHoknameDbf()
        {
            try
            {
                mdlCom.clsLog.Write("*************************************************************************************");
                mdlCom.clsLog.Write("  Hokname.dbf                                          ");
                mdlCom.clsLog.Write("*************************************************************************************");

                {
                    string strIFile = "";
                    string strOFile = "";
                    // This backup goes straight into gstrBackupDir\dbf, without the DBF_BACKUP_DIR
                    // subfolder that the other backups in this class use.
                    string strBackupDir = mdlCom.gstrBackupDir + "\\dbf";
                    if (!clsSystemIO.Exists(strBackupDir, 1))
                    {
                        System.IO.Directory.CreateDirectory(strBackupDir);
                    }
                    
                    string strName = "HOKNAME.DBF";
                    strIFile = Installer.mdlCom.gstrDrsDir + "\\dbf\\" + strName;
                    strOFile = strBackupDir + "\\" + strName;
                    // The backup is taken before the test for existing fields, so even a run that
                    // skips overwrites it.
                    mdlCom.clsSystemIO.FileCopy(strIFile, strOFile, "退避");

                    strName = "HOKNAME.NDX";
                    strIFile = Installer.mdlCom.gstrDrsDir + "\\dbf\\" + strName;
                    strOFile = strBackupDir + "\\" + strName;
                    mdlCom.clsSystemIO.FileCopy(strIFile, strOFile, "退避");

                    string strText = "";
                    // Each tool call goes through a one-line batch that ends with exit, written as
                    // Shift-JIS into win3 and run with ExecBatFile. The same pattern repeats for
                    // build, yndxmak and the check dump.
                    strText = strText + mdlCom.gstrDrsDir + "\\exe\\sp_list " + mdlCom.gstrDrsDir + "\\dbf\\hokname.dbf " + mdlCom.gstrDrsDir + "\\dbf\\$hokname_old.scm " + mdlCom.gstrDrsDir + "\\dbf\\$hokname_old.txt\r\n";
                    strText = strText + "exit";
                    string strBatFile = Installer.mdlCom.gstrDrsDir + "\\win3\\$splist_hokname_old.bat";

                    using (var strWriter = new StreamWriter(strBatFile, false, Encoding.GetEncoding("shift_jis")))
                    {
                        strWriter.Write(strText);
                    }
                    
                    mdlCom.clsSystemIO.ExecBatFile("win3\\$splist_hokname_old.bat", "", 0);
                    
                    string strScmText;
                    using (var strReader = new StreamReader(Installer.mdlCom.gstrDrsDir + "\\dbf\\$hokname_old.scm", Encoding.GetEncoding("Shift-JIS")))
                    {
                        strScmText = strReader.ReadToEnd();
                    }
                    // Finding HO_JIKORI2 in the dumped schema ends the method after a log line, so
                    // repeated calls add the fields only once.
                    if (Strings.InStr(strScmText, "HO_JIKORI2", CompareMethod.Binary) != 0)
                    {
                        mdlCom.clsLog.Write("HOKNAME.DBFスキーマ追加 = SKIP （追加済みのため）" + mdlCom.NowDateTime());
                        return;
                    }
                    
                    String[] strNewScm = new String[]
                                         {
                                             "2 2  HO_JIKORI2    I  1", "2 2  HO_JIKOGE2    I  3"
                                         };
                    
                    // The two schema lines are appended after the dumped text, the first followed
                    // by CRLF and the second without, and the result is saved as $hokname.scm. The
                    // dumped $hokname_old.scm itself is left unchanged.
                    strScmText = strScmText + strNewScm[0] + "\r\n";
                    strScmText = strScmText + strNewScm[1];
                    
                    using (var strWriter = new StreamWriter(Installer.mdlCom.gstrDrsDir + "\\dbf\\$hokname.scm", false, Encoding.GetEncoding("shift_jis")))
                    {
                        strWriter.Write(strScmText);
                    }
                    
                    strText = "";
                    // build recreates hokname.dbf from the extended schema and the data dumped at
                    // the start of this run.
                    strText = strText + mdlCom.gstrDrsDir + "\\exe\\build " + mdlCom.gstrDrsDir + "\\dbf\\hokname.dbf " + mdlCom.gstrDrsDir + "\\dbf\\$hokname.scm " + mdlCom.gstrDrsDir + "\\dbf\\$hokname_old.txt\r\n";
                    strText = strText + "exit";
                    strBatFile = Installer.mdlCom.gstrDrsDir + "\\win3\\$build_hokname.bat";

                    using (var strWriter = new StreamWriter(strBatFile, false, Encoding.GetEncoding("shift_jis")))
                    {
                        strWriter.Write(strText);
                    }
                    
                    mdlCom.clsSystemIO.ExecBatFile("win3\\$build_hokname.bat", "", 0);
                    
                    strText = "";
                    // The index is rebuilt on ho_kanno and ho_seq once the DBF has been rebuilt.
                    strText = strText + mdlCom.gstrDrsDir + "\\exe\\yndxmak " + mdlCom.gstrDrsDir + "\\dbf\\hokname.dbf " + mdlCom.gstrDrsDir + "\\dbf\\HOKNAME.NDX ho_kanno ho_seq\r\n";
                    strText = strText + "exit";
                    strBatFile = Installer.mdlCom.gstrDrsDir + "\\win3\\$yndxmak_hokname.bat";

                    using (var strWriter = new StreamWriter(strBatFile, false, Encoding.GetEncoding("shift_jis")))
                    {
                        strWriter.Write(strText);
                    }
                    
                    mdlCom.clsSystemIO.ExecBatFile("win3\\" + System.IO.Path.GetFileName(strBatFile), "", 0);
                    
                    strText = "";
                    // A third dump, into separate check files, reads the schema of the rebuilt DBF
                    // for verification.
                    strText = strText + mdlCom.gstrDrsDir + "\\exe\\sp_list " + mdlCom.gstrDrsDir + "\\dbf\\hokname.dbf " + mdlCom.gstrDrsDir + "\\dbf\\$hokname_check.scm " + mdlCom.gstrDrsDir + "\\dbf\\$hokname_check.txt\r\n";
                    strText = strText + "exit";
                    strBatFile = Installer.mdlCom.gstrDrsDir + "\\win3\\$splist_hokname_check.bat";

                    using (var strWriter = new StreamWriter(strBatFile, false, Encoding.GetEncoding("shift_jis")))
                    {
                        strWriter.Write(strText);
                    }
                    
                    mdlCom.clsSystemIO.ExecBatFile("win3\\$splist_hokname_check.bat", "", 0);
                    
                    string strCheckText;
                    using (var strReader = new StreamReader(Installer.mdlCom.gstrDrsDir + "\\dbf\\$hokname_check.scm", Encoding.GetEncoding("Shift-JIS")))
                    {
                        strCheckText = strReader.ReadToEnd();
                    }
                    // Both field names must appear in the new schema; & evaluates both InStr
                    // calls. On success the method logs OK and returns.
                    if ((Strings.InStr(strCheckText, "HO_JIKORI2", CompareMethod.Binary) != 0) & (Strings.InStr(strCheckText, "HO_JIKOGE2", CompareMethod.Binary) != 0))
                    {
                        mdlCom.clsLog.Write("HOKNAME.DBFスキーマ追加 = OK" + mdlCom.NowDateTime());
                        return;
                    }
                    else
                    {
                        mdlCom.clsLog.Write("HOKNAME.DBFスキーマ追加 = NG" + mdlCom.NowDateTime());
                        // The method name is appended, between commas, to the shared
                        // mdlCom.gstrErr string; nothing is raised for this failure.
                        mdlCom.gstrErr += ",M16CreateHoknameDbf(),";
                    }
                }
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                Exception exp = exc;
                mdlCom.clsMsg.Show(exp.Message, "M16CreateHoknameDbf()", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, "", 0, false);
                ProjectData.ClearProjectError();
            }
        }
        
        /// <summary>
        /// Runs the OLE DB update in a fixed order. After the EXEC_UPDATE_SERVER gate it uppercases
        /// the stored credentials and checks and writes the marker. It then creates the old
        /// generations and new tables and restarts DBMAN32 in /M mode, waiting for it. Expiry,
        /// price and name updates and the recno updates of both kusuri tables follow.
        /// OraCreateOldDbf must come before OraUpdateKigen and OraUpdateRecnoKusuri, because
        /// OraGetNumber inside it sets the numbers they substitute.
        /// </summary>
        public void Ora()
        {
            Int64 lngCount = 0;
            Int32 intRetry = 0;
            try
            {
                // Same gate as in M16: a value below 1 skips the whole update.
                if (mdlCom.ToNumber(mdlCom.clsXml.ReadInstallerXml("EXEC_UPDATE_SERVER")) < 1)
                {
                    mdlCom.clsLog.Write("EXEC_UPDATE_SERVER = SKIP" + mdlCom.NowDateTime());
                    return;
                }

                // UIDとPASSは大文字しか受け付けない！
                string strUid =
                    mdlCom.clsIniFile.ReadIni("dbman", "OdbcUID", mdlCom.gstrDrsDir + "\\win3\\DRS.ini");

                // The uppercased value is written back to DRS.ini, so every later
                // CreateOraOleDbConnection reads it in that form.
                mdlCom.clsIniFile.WriteIni("dbman", "OdbcUID", Strings.UCase(strUid),
                                                      mdlCom.gstrDrsDir + "\\win3\\DRS.ini");
                mdlCom.clsLog.Write("置換： OdbcUID = " + Strings.UCase(strUid));
                
                strUid =
                    mdlCom.clsIniFile.ReadIni("dbman", "OdbcPass", mdlCom.gstrDrsDir + "\\win3\\DRS.ini");

                mdlCom.clsIniFile.WriteIni("dbman", "OdbcPass", Strings.UCase(strUid),
                                                      mdlCom.gstrDrsDir + "\\win3\\DRS.ini");
                // Only a mask is logged for the password, never its value.
                mdlCom.clsLog.Write("置換： OdbcPass = ********");

                String strFilePath = "";
                // A non-empty result names the folder that holds the marker. It is logged so the
                // log shows which location was chosen.
                String strPath = mdlCom.clsSystemIO.GetFiletblCommonName();

                mdlCom.clsLog.Write("");
                mdlCom.clsLog.Write("server drs : " + strPath);
                mdlCom.clsLog.Write("");
                
                
                if (strPath != "")
                    strFilePath = strPath + "\\" + mdlCom.clsXml.ReadInstallerXml("EXEC_UPDATE_SERVER_CHECK_FILE");
                else
                    strFilePath = Installer.mdlCom.gstrDrsDir + "\\" + mdlCom.clsXml.ReadInstallerXml("EXEC_UPDATE_SERVER_CHECK_FILE");

                // When the marker is present, the server update is skipped after an information
                // message. Unlike M16, this path offers no choice to run it again.
                if (mdlCom.clsXml.ReadInstallerXml("EXEC_UPDATE_SERVER_CHECK_FILE").Trim() != "" && clsSystemIO.Exists(strFilePath, 0))
                {
                    MessageBox.Show("サーバーの更新は完了していますので、クライアントの更新を開始します。", My.MyProject.Application.Info.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    mdlCom.clsLog.Write("EXEC_UPDATE_SERVER = SKIP （更新済みのため）" + mdlCom.NowDateTime());
                    return;
                }

                mdlCom.clsLog.Write("");
                mdlCom.clsLog.Write("---------------------------------------------------------------------------------");
                mdlCom.clsLog.Write("");
                mdlCom.clsLog.Write("    サーバー更新処理開始  EXEC_UPDATE_SERVER = START  " + mdlCom.NowDateTime());
                mdlCom.clsLog.Write("");
                mdlCom.clsLog.Write("---------------------------------------------------------------------------------");
                mdlCom.clsLog.Write("");
                
                // The marker is written before any update step. Once this point is reached, a
                // later run skips even if a step below reports an error.
                StreamWriter strWriter = new StreamWriter(strFilePath, false, Encoding.GetEncoding("shift_jis"));
                strWriter.Close();

                mdlCom.clsLog.Write("作成 : " + strFilePath + mdlCom.NowDateTime());
                mdlCom.clsLog.Write("---------------------------------------------------------------------------------");
                mdlCom.clsLog.Write("");
                mdlCom.clsLog.Write("    旧世代DBF作成");
                mdlCom.clsLog.Write("");
                mdlCom.clsLog.Write("---------------------------------------------------------------------------------");

                // Each call copies the live table into a BACKUP table and records the next
                // generation number for its table.
                OraCreateOldDbf("ku_mast");
                OraCreateOldDbf("kusuri");
                OraCreateOldDbf("logic");

                mdlCom.clsLog.Write("---------------------------------------------------------------------------------");
                mdlCom.clsLog.Write("");
                mdlCom.clsLog.Write("    新世代DBF作成");
                mdlCom.clsLog.Write("");
                mdlCom.clsLog.Write("---------------------------------------------------------------------------------");
                
                // Order is ku_mast, logic, kusuri. For kusuri, OraCreateNewDbf only runs the build
                // script; the other two also load data.
                OraCreateNewDbf("ku_mast");
                OraCreateNewDbf("logic");
                OraCreateNewDbf("kusuri");

                // Any running DBMAN32.EXE is ended. The loop below then waits until no such
                // process is left, checking every 3 seconds for at most 100 tries, about 5
                // minutes; after that it goes on regardless.
                mdlCom.clsSystemDiagnostics.ProcessEnd("DBMAN32.EXE");
                
                do
                {
                    Process P = null;
                    if (!mdlCom.clsSystemDiagnostics.GetProcessesByName("DBMAN32.EXE", ref P))
                        break;

                    Thread.Sleep(3000);
                    if (++intRetry >= 100)
                        break;
                }
                while (true);

                // A dbg.txt left from an earlier run could satisfy the wait below at once, so it
                // is removed first; a failed delete is ignored.
                if (clsSystemIO.Exists(Installer.mdlCom.gstrDrsDir + "\\win3\\dbg.txt", 0))
                {
                    try
                    {
                        File.Delete(Installer.mdlCom.gstrDrsDir + "\\win3\\dbg.txt");
                    }
                    catch (Exception exc)
                    {
                        ProjectData.SetProjectError(exc);
                        ProjectData.ClearProjectError();
                    }
                }

                // DBMAN32 is started with win3 as the current directory. The process object is not
                // waited on; completion is judged only from dbg.txt.
                Directory.SetCurrentDirectory(Installer.mdlCom.gstrDrsDir + "\\win3");
                
                Process objShell = Process.Start(Installer.mdlCom.gstrDrsDir + "\\win3\\DBMAN32.exe", " /M ");
                // Polls every 3 seconds until dbg.txt contains "dbman32.exe:" in any letter case,
                // for up to 100 tries. After the loop, DBMAN32 is ended either way.
                do
                {
                    if (clsSystemIO.Exists(Installer.mdlCom.gstrDrsDir + "\\win3\\dbg.txt", 0))
                    {
                        StreamReader strReader = new StreamReader(Installer.mdlCom.gstrDrsDir + "\\win3\\dbg.txt", Encoding.GetEncoding("Shift-JIS"));
                        String strText = strReader.ReadToEnd();
                        strReader.Close();
                        if (Strings.InStr(Strings.LCase(strText), "dbman32.exe:", CompareMethod.Binary) != 0)
                            break;
                    }

                    Thread.Sleep(3000);
                    if (++lngCount >= 100)
                        break;
                }
                while (true);
                mdlCom.clsSystemDiagnostics.ProcessEnd("DBMAN32.EXE");

                mdlCom.clsLog.Write(Installer.mdlCom.gstrDrsDir + "\\win3\\DBMAN32.exe /M");
                mdlCom.clsLog.Write( "---------------------------------------------------------");
                mdlCom.clsLog.Write("");
                mdlCom.clsLog.Write("---------------------------------------------------------------------------------");
                mdlCom.clsLog.Write("");
                mdlCom.clsLog.Write("  世代の有効期限を更新");
                mdlCom.clsLog.Write("");
                mdlCom.clsLog.Write("---------------------------------------------------------------------------------");

                // The expiry scripts use the generation numbers that OraGetNumber stored during
                // OraCreateOldDbf above.
                OraUpdateKigen("ku_mast");
                OraUpdateKigen("logic");
                OraUpdateKigen("kusuri");
                OraUpdateKigen("new_kusuri");

                mdlCom.clsLog.Write("---------------------------------------------------------------------------------");
                mdlCom.clsLog.Write("");
                mdlCom.clsLog.Write("  点数更新                                                                       ");
                mdlCom.clsLog.Write("");
                mdlCom.clsLog.Write("---------------------------------------------------------------------------------");

                // OraUpdateTen and OraUpdateName replace ? with the dbf folder path rather than a
                // generation number.
                OraUpdateTen();

                mdlCom.clsLog.Write("---------------------------------------------------------------------------------");
                mdlCom.clsLog.Write("");
                mdlCom.clsLog.Write("  名称更新                                                                       ");
                mdlCom.clsLog.Write("");
                mdlCom.clsLog.Write("---------------------------------------------------------------------------------");

                OraUpdateName();

                mdlCom.clsLog.Write("---------------------------------------------------------------------------------");
                mdlCom.clsLog.Write("");
                mdlCom.clsLog.Write("  recno振り直し                                                                  ");
                mdlCom.clsLog.Write("");
                mdlCom.clsLog.Write("---------------------------------------------------------------------------------");

                // OraUpdateRecnoKusuri fills in the kusuri generation number, while the new_kusuri
                // script runs unchanged. Both go through OraExecSqlPlus3, which splits statements
                // only at '/' lines.
                OraUpdateRecnoKusuri();
                OraUpdateRecnoNewKusuri();

                mdlCom.clsLog.Write("---------------------------------------------------------------------------------");
                mdlCom.clsLog.Write("");
                mdlCom.clsLog.Write("    サーバー更新処理終了  EXEC_UPDATE_SERVER = END  " + mdlCom.NowDateTime());
                mdlCom.clsLog.Write("");
                mdlCom.clsLog.Write("---------------------------------------------------------------------------------");

            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                Exception exp = exc;
                mdlCom.clsMsg.Show(exp.Message, "Ora()");
                ProjectData.ClearProjectError();
            }
        }
        
        /// <summary>
        /// Database counterpart of M16GetNumber. It finds the highest generation suffix among the
        /// user's tables for the target, returns that plus one, and stores it in the matching
        /// gintNumber field. A target other than the three leaves the SQL empty, so executing it
        /// throws; after a message the method returns 0, and the fields keep their earlier values.
        /// </summary>
        public int OraGetNumber(String strTarget)
        {
            int functionReturnValue = 0;
            OleDbCommand cmd;
            try
            {
                OleDbConnection conn = CreateOraOleDbConnection();
                System.Int32 lngNum;
                String strSql = "";
                switch (strTarget)
                {
                    case "kusuri":
                        strSql = "";
                        // The generation number is the one or two digits after the base name,
                        // for example KUSURI3_DBF or KUSURI12_DBF. The live KUSURI_DBF is
                        // excluded by name.
                        strSql = strSql + " select max(TO_NUMBER(substr(table_name,7,LENGTH(table_name)-10))) MAXNO";
                        strSql = strSql + "   from user_tables";
                        // UPPER lets the match ignore letter case. In LIKE, '_' matches any single
                        // character, so '%_DBF' admits any name that ends in DBF after at least
                        // one character; the length filter below narrows the set.
                        strSql = strSql + "  where UPPER(table_name) like 'KUSURI%'";
                        strSql = strSql + "    and UPPER(table_name) like '%_DBF'";
                        strSql = strSql + "    and UPPER(table_name)  <>  'KUSURI_DBF'";
                        // For KUSURI12_DBF, length 12, substr(table_name, 7, 12 - 10) takes '12'.
                        // For KUSURI3_DBF, length 11, it takes '3'. A name of matching length
                        // whose middle is not numeric makes TO_NUMBER raise, and the method then
                        // returns 0.
                        strSql = strSql + "    and LENGTH(table_name) in (11, 12)";
                        break;

                    case "ku_mast":
                        strSql = "";
                        // The same rule for KU_MAST: the number starts at position 8, in names
                        // like KU_MAST3_DBF or KU_MAST12_DBF.
                        strSql = strSql + " select max(TO_NUMBER(substr(table_name,8,LENGTH(table_name)-11))) MAXNO";
                        strSql = strSql + "   from user_tables";
                        strSql = strSql + "  where UPPER(table_name) like 'KU_MAST%'";
                        strSql = strSql + "    and UPPER(table_name) like '%_DBF'";
                        strSql = strSql + "    and UPPER(table_name)  <>  'KU_MASTE_DBF'";
                        strSql = strSql + "    and LENGTH(table_name) in (12, 13)";
                        break;

                    case "logic":
                        strSql = "";
                        // The same rule for LOGIC: the number starts at position 6, in names
                        // like LOGIC3_DBF or LOGIC12_DBF.
                        strSql = strSql + " select max(TO_NUMBER(substr(table_name,6,LENGTH(table_name)-9))) MAXNO";
                        strSql = strSql + "   from user_tables";
                        strSql = strSql + "  where UPPER(table_name) like 'LOGIC%'";
                        strSql = strSql + "    and UPPER(table_name) like '%_DBF'";
                        strSql = strSql + "    and UPPER(table_name)  <>  'LOGIC_DBF'";
                        strSql = strSql + "    and LENGTH(table_name) in (10, 11)";
                        break;
                }

                // Command オブジェクトにクエリ文字列を設定
                cmd = conn.CreateCommand();
                cmd.CommandText = strSql;
                
                // 実行
                OleDbDataReader dr = cmd.ExecuteReader();
                
                // MAX always yields exactly one row, so the result of Read is not checked.
                dr.Read();
                // MAX over no rows returns NULL, which is taken as 0, so the first generation
                // becomes 1.
                lngNum = Convert.IsDBNull(dr["MAXNO"]) ? 0 : Conversions.ToInteger(dr["MAXNO"]);

                // 利用後はただちに close しなければならない
                dr.Close();

                cmd.Dispose();
                conn.Close();
                conn.Dispose();

                // For example, generations 3 and 12 present give MAXNO 12, and the method stores
                // and returns 13.
                lngNum = lngNum + 1;
                switch (strTarget)
                {
                    case "ku_mast":
                        gintNumberKumast = lngNum;
                        break;

                    case "kusuri":
                        gintNumberKusuri = lngNum;
                        break;
                        
                    case "logic":
                        gintNumberLogic = lngNum;
                        break;
                }

                functionReturnValue = lngNum;
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                Exception exp = exc;
                mdlCom.clsMsg.Show(exp.Message, "OraGetNumber()");
                ProjectData.ClearProjectError();
            }
            return functionReturnValue;
        }
        
        /// <summary>
        /// Keeps the current contents of one table. A generated script copies the table into a
        /// backup table. Then the ORA_DBCPY script for the target is run, with ? replaced by the
        /// next generation number from OraGetNumber. strTarget is rewritten to the table name, so
        /// the second switch matches table names rather than the lowercase targets.
        /// </summary>
        public void OraCreateOldDbf(string strTarget)
        {
            try
            {
                Int32 lngNum = OraGetNumber(strTarget);
                String strBuildBatFile = "";
                {
                    switch (strTarget)
                    {
                        case "kusuri":
                            strTarget = "KUSURI_DBF";
                            break;

                        case "ku_mast":
                            strTarget = "KU_MASTE_DBF";
                            break;
                            
                        case "logic":
                            strTarget = "LOGIC_DBF";
                            break;
                    }

                    // The backup name joins BACKUP, the INSTALLER_VERSION setting, an underscore
                    // and the table name; a setting X gives BACKUPX_KUSURI_DBF.
                    String strBackupTableName = "BACKUP" + mdlCom.clsXml.ReadInstallerXml("INSTALLER_VERSION") + "_" + strTarget;
                    String strRun = "";
                    // The leading space before SET ECHO lets OraExecSqlPlus2 skip these lines,
                    // because it looks for " SET ECHO ON" and " SET ECHO OFF" including that
                    // space.
                    strRun = strRun + " SET ECHO ON;\r\n";
                    // DROP fails when no backup table exists yet. OraExecSqlPlus2 logs that
                    // failure and still runs the CREATE, so the script works on a first run and
                    // replaces the backup on later runs.
                    strRun = strRun + " drop table " + strBackupTableName + ";\r\n";
                    strRun = strRun + " create table " + strBackupTableName + " as select * from " + strTarget + ";\r\n";
                    strRun = strRun + " SET ECHO OFF;";
                    
                    mdlCom.clsLog.Write("退避 : " + strTarget + " → " + strBackupTableName);
                    // Because SQL text is given, OraExecSqlPlus2 first saves it as
                    // win3\$BackupTable_ plus the table name plus .sql, then runs it.
                    OraExecSqlPlus2("BackupTable_" + strTarget + ".sql", strRun);
                    
                    strBuildBatFile = mdlCom.gstrCdDrive + "\\";
                    switch (strTarget)
                    {
                        case "KU_MASTE_DBF":
                            strBuildBatFile = strBuildBatFile + mdlCom.clsXml.ReadInstallerXml("ORA_DBCPY_ARGUMENTS_KUMAST");
                            break;

                        case "KUSURI_DBF":
                            strBuildBatFile = strBuildBatFile + mdlCom.clsXml.ReadInstallerXml("ORA_DBCPY_ARGUMENTS_KUSURI");
                            break;

                        case "LOGIC_DBF":
                            strBuildBatFile = strBuildBatFile + mdlCom.clsXml.ReadInstallerXml("ORA_DBCPY_ARGUMENTS_LOGIC");
                            break;
                    }

                    string strCopyFile = Installer.mdlCom.gstrDrsDir + "\\win3\\$" + System.IO.Path.GetFileName(strBuildBatFile);

                    StreamReader strReader;
                    StreamWriter strWriter;

                    mdlCom.clsSystemIO.FileCopy(strBuildBatFile, strCopyFile, "");

                    // アーギュメントの「?」を置き換える
                    string strText;
                    using (strReader = new StreamReader(strCopyFile, Encoding.GetEncoding("Shift-JIS")))
                    {
                        strText = strReader.ReadToEnd();
                    }
                    // Only ? is filled in for this script; # and % are not replaced on this path.
                    strText = strText.Replace("?", lngNum.ToString());

                    using (strWriter = new StreamWriter(strCopyFile, false, Encoding.GetEncoding("shift_jis")))
                    {
                        strWriter.Write(strText);
                    }

                    mdlCom.clsLog.Write("置換 : ? → " + lngNum.ToString());

                    // The copy is passed as a full path with no SQL text, so OraExecSqlPlus2 reads
                    // and runs it exactly as it stands.
                    OraExecSqlPlus2(strCopyFile);
                }
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                Exception exp = exc;
                mdlCom.clsMsg.Show(exp.Message, "OraCreateOldDbf()");
                ProjectData.ClearProjectError();
            }
        }
        
        /// <summary>
        /// Creates one new table from a build script on the media and loads data for ku_mast, logic
        /// and kum_exya. Loading first tries SQL*Loader through OraExecSqlLoader. Only when that
        /// returns an empty string does the method fall back: it copies the local DBF with dbcpy
        /// through ExecM16Uti32, then creates the primary key and indexes. kusuri gets only the
        /// build script.
        /// </summary>
        public void OraCreateNewDbf(String strTarget)
        {
            try
            {
                String[] strNdxFile;
                String strBuildFilePath = "";
                {
                    strNdxFile = null;
                    // The three ex targets use fixed script paths under server\dbf on the media
                    // instead of installer XML settings.
                    strBuildFilePath = mdlCom.gstrCdDrive + "\\";
                    
                    switch (strTarget)
                    {
                        case "ku_mast":
                            strBuildFilePath = strBuildFilePath + mdlCom.clsXml.ReadInstallerXml("ORA_BUILD_NEW_KUMAST");
                            break;
                            
                        case "kusuri":
                            strBuildFilePath = strBuildFilePath + mdlCom.clsXml.ReadInstallerXml("ORA_BUILD_NEW_KUSURI");
                            break;
                            
                        case "logic":
                            strBuildFilePath = strBuildFilePath + mdlCom.clsXml.ReadInstallerXml("ORA_BUILD_NEW_LOGIC");
                            break;
                            
                        case "kum_exya":
                            strBuildFilePath = mdlCom.gstrCdDrive + "\\server\\dbf\\ora_build_new_kum_exya.sql";
                            break;
                            
                        case "kus_ex":
                            strBuildFilePath = mdlCom.gstrCdDrive + "\\server\\dbf\\ora_build_new_kus_ex.sql";
                            break;

                        case "kus_exya":
                            strBuildFilePath = mdlCom.gstrCdDrive + "\\server\\dbf\\ora_build_new_kus_exya.sql";
                            break;
                    }
                    if (strBuildFilePath != "")
                    {
                        string strCopyFile = Installer.mdlCom.gstrDrsDir + "\\win3\\$" + System.IO.Path.GetFileName(strBuildFilePath);
                        
                        mdlCom.clsSystemIO.FileCopy(strBuildFilePath, strCopyFile, "");
                        
                        // A failing statement in the build script is only logged, so the data load
                        // below still runs.
                        OraExecSqlPlus2(strCopyFile);
                        
                        switch (strTarget)
                        {
                            case "kusuri":
                                break;
                                
                            case "ku_mast":
                            case "logic":
                            case "kum_exya":
                                // An empty result means no usable sqlldr was found, or the loader
                                // call threw. A non-empty result is the sqlldr path that ran, and
                                // nothing more is done here.
                                string strResult = OraExecSqlLoader(strTarget);
                                if (strResult == "")
                                {
                                    string strBuff;
                                    string strTargetFile = "";
                                    string strTargetName = "";
                                    
                                    // Only ku_mast and logic get a source file and name; for
                                    // kum_exya both stay empty.
                                    switch (strTarget)
                                    {
                                        case "ku_mast":
                                            strTargetFile = Installer.mdlCom.gstrDrsDir + "\\dbf\\KU_MASTE.DBF";
                                            strTargetName = "KU_MASTE.DBF";
                                            break;

                                        case "logic":
                                            strTargetFile = Installer.mdlCom.gstrDrsDir + "\\dbf\\LOGIC.DBF";
                                            strTargetName = "LOGIC.DBF";
                                            break;
                                    }

                                    strBuff = ""; 
                                    // The generated script sets a log file in win3, copies the
                                    // local DBF into the table with dbcpy, and ends with exit. It
                                    // is saved as win3\$dbcopy_ plus the DBF name plus .txt.
                                    strBuff = strBuff 
                                        + "setlog " + Installer.mdlCom.gstrDrsDir + "\\win3\\$dbcopy_" + strTargetName + ".log\r\n"; 
                                    strBuff = strBuff 
                                        + "dbcpy " + strTargetFile + " " + strTargetName + "\r\n";
                                    strBuff = strBuff + "exit";
                                    
                                    string strWorkFile = Installer.mdlCom.gstrDrsDir + "\\win3\\$dbcopy_" + strTargetName + ".txt";

                                    StreamWriter strWriter;
                                    using (strWriter = new StreamWriter(strWorkFile, false, Encoding.GetEncoding("shift_jis")))
                                    {
                                        strWriter.Write(strBuff);
                                    }
                                    // ExecM16Uti32 is given only the script's file name.
                                    mdlCom.clsSystemIO.ExecM16Uti32(System.IO.Path.GetFileName(strWorkFile));

                                    // CREATE INDEX
                                    switch (strTarget)
                                    {
                                        case "ku_mast":
                                            strBuff = "";
                                            strBuff = strBuff + "set echo on\r\n";
                                            // The primary key on RECNO and every unique index go
                                            // into tablespace IDX_TBLSP, and each index lists
                                            // RECNO last.
                                            strBuff = strBuff + "ALTER TABLE KU_MASTE_DBF ADD CONSTRAINT KU_MASTE_DBF_RECNO PRIMARY KEY (RECNO) USING INDEX TABLESPACE IDX_TBLSP;\r\n";
                                            strBuff = strBuff + "CREATE UNIQUE INDEX KUMIDCOD_NDX ON KU_MASTE_DBF (KU_ID0B1,KU_NCODE0I2,KU_SEQ0B1,RECNO)\tTABLESPACE IDX_TBLSP;\r\n";
                                            strBuff = strBuff + "CREATE UNIQUE INDEX KUMIDYOM_NDX ON KU_MASTE_DBF (KU_ID0B1,KU_YOMI0Y3,KU_NCODE0I2,RECNO) TABLESPACE IDX_TBLSP;\r\n";
                                            strBuff = strBuff + "CREATE UNIQUE INDEX KUMYOMI_NDX  ON KU_MASTE_DBF (KU_YOMI0Y3,KU_NCODE0I2,RECNO) TABLESPACE IDX_TBLSP;\r\n";
                                            strBuff = strBuff + "CREATE UNIQUE INDEX KUMKCODE_NDX ON KU_MASTE_DBF (KU_KCODE0C12,KU_NCODE0I2,RECNO) TABLESPACE IDX_TBLSP;\r\n";
                                            strBuff = strBuff + "CREATE UNIQUE INDEX KUMMKUBU_NDX ON KU_MASTE_DBF (KU_MKUBUN0C15,KU_NCODE0I2,RECNO) TABLESPACE IDX_TBLSP;\r\n";
                                            strBuff = strBuff + "set echo off";
                                            // The script is saved as win3\$ plus the target plus
                                            // _CREATE_INDEX.sql and run statement by statement;
                                            // each failure is logged without stopping the rest.
                                            OraExecSqlPlus2(strTarget + "_CREATE_INDEX.sql", strBuff);
                                            break;

                                        case "logic":
                                            strBuff = "";
                                            strBuff = strBuff + "set echo on\r\n";
                                            strBuff = strBuff + "ALTER TABLE LOGIC_DBF ADD CONSTRAINT LOGIC_DBF_RECNO PRIMARY KEY (RECNO) USING INDEX TABLESPACE IDX_TBLSP;\r\n";
                                            strBuff = strBuff + "CREATE UNIQUE INDEX LOGIC_NDX  ON LOGIC_DBF (LOGIC0I4,RECNO) TABLESPACE IDX_TBLSP;\r\n";
                                            strBuff = strBuff + "CREATE UNIQUE INDEX TABANE_NDX ON LOGIC_DBF (TABANELC0I4,RECNO) TABLESPACE IDX_TBLSP;\r\n";
                                            strBuff = strBuff + "set echo off";
                                            OraExecSqlPlus2(strTarget + "_CREATE_INDEX.sql", strBuff);
                                            break;
                                    }
                                }
                                break;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                Exception exp = exc;
                mdlCom.clsMsg.Show(exp.Message, "OraCreateNewDbf()");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Copies the target's expiry script from the media into win3 and runs it with
        /// OraExecSqlPlus2. For ku_mast, kusuri and logic, ? is first replaced by the stored
        /// generation number, which is 0 if OraGetNumber has not run on this instance. The
        /// new_kusuri script runs unchanged.
        /// </summary>
        public void OraUpdateKigen(String strTarget)
        {
            try
            {
                string strBuildFilePath = "";
                switch (strTarget)
                {
                    case "ku_mast":
                        strBuildFilePath = mdlCom.gstrCdDrive + "\\" + mdlCom.clsXml.ReadInstallerXml("ORA_DBUPDATE_KIGEN_KUMAST");
                        break;

                    case "kusuri":
                        strBuildFilePath = mdlCom.gstrCdDrive + "\\" + mdlCom.clsXml.ReadInstallerXml("ORA_DBUPDATE_KIGEN_KUSURI");
                        break;

                    case "logic":
                        strBuildFilePath = mdlCom.gstrCdDrive + "\\" + mdlCom.clsXml.ReadInstallerXml("ORA_DBUPDATE_KIGEN_LOGIC");
                        break;

                    case "new_kusuri":
                        strBuildFilePath = mdlCom.gstrCdDrive + "\\" + mdlCom.clsXml.ReadInstallerXml("ORA_DBUPDATE_KIGEN_NEW_KUSURI");
                        break;
                }

                string strCopyFilePath = Installer.mdlCom.gstrDrsDir + "\\win3\\$" + System.IO.Path.GetFileName(strBuildFilePath);

                mdlCom.clsSystemIO.FileCopy(strBuildFilePath, strCopyFilePath, "");

                int lngNum = 0;
                if (strTarget != "new_kusuri")
                {
                    switch (strTarget)
                    {
                        case "ku_mast":
                            lngNum = gintNumberKumast;
                            break;

                        case "kusuri":
                            lngNum = gintNumberKusuri;
                            break;

                        case "logic":
                            lngNum = gintNumberLogic;
                            break;
                    }

                    // アーギュメントの「?」を置き換える
                    string strText;
                    using (StreamReader strReader = new StreamReader(strCopyFilePath, Encoding.GetEncoding("Shift-JIS")))
                    {
                        strText = strReader.ReadToEnd();
                    }
                    strText = strText.Replace("?", lngNum.ToString());

                    using (StreamWriter strWriter = new StreamWriter(strCopyFilePath, false, Encoding.GetEncoding("shift_jis")))
                    {
                        strWriter.Write(strText);
                    }

                    mdlCom.clsLog.Write("置換 : ? → " + lngNum.ToString());
                }

                // The script goes through OraExecSqlPlus2, so its statements may end with ';' or
                // with a line holding a lone '/'.
                OraExecSqlPlus2(strCopyFilePath);
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                Exception exp = exc;
                mdlCom.clsMsg.Show(exp.Message, "OraUpdateKigen()");
                ProjectData.ClearProjectError();
            }
        }
        
        /// <summary>
        /// Database counterpart of M16UpdateTen. Seed files and argument files are paired by index
        /// from the two '|'-separated settings, and each seed is staged in gstrDrsDir\dbf with a
        /// "$" prefix. In the argument file, ? is replaced by the dbf folder path with a trailing
        /// backslash before it runs through ExecM16Uti32. This path makes no kusuri.dbf backup and
        /// no index rebuild. A seed absent from the media is logged and skipped.
        /// </summary>
        public void OraUpdateTen()
        {
            try
            {
                {
                    // The argument list must have at least as many entries as the seed list, or
                    // the first unmatched index throws and the remaining seeds are abandoned.
                    String[] strTaneDir = mdlCom.clsXml.ReadInstallerXml("ORA_DBUPDATE_TEN_TANE_DBF").Split('|');
                    String[] strArgument = mdlCom.clsXml.ReadInstallerXml("ORA_DBUPDATE_TEN_ARGUMENTS").Split('|');
                    String strTaneDbf = mdlCom.gstrDrsDir;
                    for (int i = 0; i <= Information.UBound(strTaneDir, 1); i++)
                    {
                        if (System.IO.File.Exists(mdlCom.gstrCdDrive + "\\" + strTaneDir[i]))
                        {
                            // strTaneDbf holds only gstrDrsDir; the staged seed is written as
                            // dbf\$ plus its file name beneath it.
                            String strTaneDbfCopyPath = strTaneDbf + "\\dbf\\$" + System.IO.Path.GetFileName(mdlCom.gstrCdDrive + "\\" + strTaneDir[i]);
                            mdlCom.clsSystemIO.FileCopy(mdlCom.gstrCdDrive + "\\" + strTaneDir[i], strTaneDbfCopyPath, "");

                            String strBatFile = Installer.mdlCom.gstrDrsDir + "\\win3\\$" + System.IO.Path.GetFileName(mdlCom.gstrCdDrive + "\\" + strArgument[i]);
                            mdlCom.clsSystemIO.FileCopy(mdlCom.gstrCdDrive + "\\" + strArgument[i], strBatFile, "");

                            string strText;
                            using (StreamReader strReader = new StreamReader(strBatFile, Encoding.GetEncoding("Shift-JIS")))
                            {
                                strText = strReader.ReadToEnd();
                            }
                            // Here ? stands for a folder, not a number. With gstrDrsDir set to
                            // C:\drs it becomes C:\drs\dbf\, with the trailing backslash.
                            strText = strText.Replace("?", strTaneDbf + "\\dbf\\");

                            using (StreamWriter strWriter = new StreamWriter(strBatFile, false, Encoding.GetEncoding("shift_jis")))
                            {
                                strWriter.Write(strText);
                            }

                            // Only the file name of the edited argument file is passed to
                            // ExecM16Uti32.
                            mdlCom.clsSystemIO.ExecM16Uti32(System.IO.Path.GetFileName(strBatFile));
                        }
                        else
                        {
                            mdlCom.clsLog.Write("M16UpdateTen() = SKIP (" + mdlCom.gstrCdDrive + "\\" + strTaneDir[i] + " なしのため)");
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                Exception exp = exc;
                mdlCom.clsMsg.Show(exp.Message, "OraUpdateTen()");
                ProjectData.ClearProjectError();
            }
        }
        
        /// <summary>
        /// Same flow as OraUpdateTen, driven by the ORA_DBUPDATE_NAME settings. ? in each argument
        /// file becomes the dbf folder path with a trailing backslash, and no backup or index
        /// rebuild takes place.
        /// </summary>
        public void OraUpdateName()
        {
            try
            {
                {
                    String[] strTaneDir = mdlCom.clsXml.ReadInstallerXml("ORA_DBUPDATE_NAME_TANE_DBF").Split('|');
                    String[] strArgument = mdlCom.clsXml.ReadInstallerXml("ORA_DBUPDATE_NAME_ARGUMENTS").Split('|');

                    String strTaneDbf = Installer.mdlCom.gstrDrsDir;

                    for (int i = 0; i <= Information.UBound(strTaneDir, 1); i++)
                    {
                        if (System.IO.File.Exists(mdlCom.gstrCdDrive + "\\" + strTaneDir[i]))
                        {
                            String strTaneDbfCopyFile = strTaneDbf + "\\dbf\\$" + System.IO.Path.GetFileName(mdlCom.gstrCdDrive + "\\" + strTaneDir[i]);
                            mdlCom.clsSystemIO.FileCopy(mdlCom.gstrCdDrive + "\\" + strTaneDir[i], strTaneDbfCopyFile, "");

                            String strBatFile = Installer.mdlCom.gstrDrsDir + "\\win3\\$" + System.IO.Path.GetFileName(mdlCom.gstrCdDrive + "\\" + strArgument[i]);
                            mdlCom.clsSystemIO.FileCopy(mdlCom.gstrCdDrive + "\\" + strArgument[i], strBatFile, "");

                            string strText;
                            using (StreamReader strReader = new StreamReader(strBatFile, Encoding.GetEncoding("Shift-JIS")))
                            {
                                strText = strReader.ReadToEnd();
                            }
                            strText = strText.Replace("?", strTaneDbf + "\\dbf\\");


                            using (StreamWriter strWriter = new StreamWriter(strBatFile, false, Encoding.GetEncoding("shift_jis")))
                            {
                                strWriter.Write(strText);
                            }

                            mdlCom.clsSystemIO.ExecM16Uti32(System.IO.Path.GetFileName(strBatFile));
                        }
                        else
                        {
                            mdlCom.clsLog.Write("M16UpdateName() = SKIP (" + mdlCom.gstrCdDrive + "\\" + strTaneDir[i] + " なしのため)");
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                Exception exp = exc;
                mdlCom.clsMsg.Show(exp.Message, "OraUpdateName()");
                ProjectData.ClearProjectError();
            }
        }
        
        /// <summary>
        /// Database counterpart of M16CompareKusuri. It reads the old listing from
        /// win3\$kusuri_old.txt, builds a new listing from KUSURI_DBF through a spool script, and
        /// writes kusuri比較表.csv for rows that have the same key at the same position but different
        /// values. Both listings are '|'-separated. Rows whose NCODE lies between 50000 and 59999,
        /// or whose name starts with *, are left out of both. The method returns at once when the
        /// old listing is absent.
        /// </summary>
        public void OraCompareKusuri()
        {
            try
            {
                if (!clsSystemIO.Exists(Installer.mdlCom.gstrDrsDir + "\\win3\\$kusuri_old.txt", 0))
                {
                    return;
                }

                Boolean blnBefore4010 = false;
                Int64 lngCount;
                Int64 lngCount2 = 0;
                String[] strSplit;
                String strBuff;
                string strRun;
                
                // 古い薬品名称ファイルの準備 =============================================
                lngCount = 0;
                using (StreamReader strReader = new StreamReader(Installer.mdlCom.gstrDrsDir + "\\win3\\$kusuri_old.txt", Encoding.GetEncoding("Shift-JIS")))
                {
                    strBuff = "";
                    while (strReader.Peek() > -1)
                    {
                        strBuff = strReader.ReadLine();
                        // Lines containing SQL> are echoed prompts rather than data, and are
                        // skipped.
                        if (Strings.InStr(strBuff, "SQL>", CompareMethod.Binary) != 0)
                            continue;
                        // Every other line must split into at least eleven fields. A shorter line,
                        // including a blank one, throws and ends the whole comparison in the
                        // handler.
                        strSplit = strBuff.Split('|');
                        // The first slot is created only while the count is still 0, and another
                        // slot is added after each row that is kept. The array therefore ends one
                        // element longer than the number of rows kept, and that last element is
                        // empty or holds the most recent filtered row.
                        if (lngCount == 0)
                        {
                            mudtKusuriOld = (CompanyStaff[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(mudtKusuriOld, new CompanyStaff[(int)(lngCount + 1)]);
                        }
                        mudtKusuriOld[(int)lngCount].strID = Strings.Trim(strSplit[0]);
                        mudtKusuriOld[(int)lngCount].strNCODE = Strings.Trim(strSplit[1]);
                        mudtKusuriOld[(int)lngCount].strSEQ = Strings.Trim(strSplit[2]);
                        mudtKusuriOld[(int)lngCount].strKey = mudtKusuriOld[(int)lngCount].strID + mudtKusuriOld[(int)lngCount].strNCODE + mudtKusuriOld[(int)lngCount].strSEQ;
                        mudtKusuriOld[(int)lngCount].strNAME = Strings.Trim(strSplit[3]);
                        mudtKusuriOld[(int)lngCount].strYOMI = Strings.Trim(strSplit[4]);
                        mudtKusuriOld[(int)lngCount].strTEN = Strings.Trim(strSplit[5]);
                        mudtKusuriOld[(int)lngCount].strGENKA = Strings.Trim(strSplit[6]);
                        mudtKusuriOld[(int)lngCount].strLOGIC2 = Strings.Trim(strSplit[7]);
                        mudtKusuriOld[(int)lngCount].strKIGEN = Strings.Trim(strSplit[8]);
                        mudtKusuriOld[(int)lngCount].strMKUBUN = Strings.Trim(strSplit[9]);
                        mudtKusuriOld[(int)lngCount].strDENCD = Strings.Trim(strSplit[10]);

                        // A filtered row is not counted, so the next line overwrites its slot.
                        // NCODE 51234, or a name such as *ABC, drops the row, while NCODE 49999
                        // keeps it. & and | evaluate both of their sides.
                        if ((mdlCom.ToNumber(mudtKusuriOld[(int)lngCount].strNCODE) >= 50000 & mdlCom.ToNumber(mudtKusuriOld[(int)lngCount].strNCODE) <= 59999) | Strings.Left(mudtKusuriOld[(int)lngCount].strNAME, 1) == "*")
                        {
                            continue;
                        }

                        lngCount++;

                        mudtKusuriOld = (CompanyStaff[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(mudtKusuriOld, new CompanyStaff[(int)(lngCount + 1)]);
                    }
                }

                // The settings ask for a '|' column separator and no page breaks or feedback,
                // matching the Split('|') parsing used on the listings.
                strRun = "";
                strRun = strRun + "set echo on\r\n";
                strRun = strRun + "set linesize 1000\r\n";
                strRun = strRun + "set pagesize 0\r\n";
                strRun = strRun + "set trimspool on\r\n";
                strRun = strRun + "set feedback off\r\n";
                strRun = strRun + "set colsep '|'\r\n";
                strRun = strRun + "spool " + Installer.mdlCom.gstrDrsDir + "\\win3\\$kusuri.txt\r\n";
                // The select lists the columns in the order of field indexes 0 to 10 read below.
                // ORDER BY on ID, NCODE and SEQ puts the new listing in key order.
                strRun = strRun + "select KU_ID0B1,KU_NCODE0I2,KU_SEQ0B1,KU_NAME0C50,KU_YOMI0Y3,KU_TEN0F4,KU_GENKA0F4,KU_LOGIC20I4,KU_KIGEN0I4,KU_MKUBUN0C15,KU_DENCD0C9 from KUSURI_DBF ORDER BY KU_ID0B1,KU_NCODE0I2,KU_SEQ0B1;";
                // OraExecSqlPlus2 saves the script as win3\$splist_kusuri.sql and runs it;
                // win3\$kusuri.txt is then read as the new listing.
                OraExecSqlPlus2("splist_kusuri.sql", strRun);
                
                // 新しい薬品名称ファイルの準備 =============================================
                lngCount = 0;
                using (StreamReader strReader = new StreamReader(Installer.mdlCom.gstrDrsDir + "\\win3\\$kusuri.txt", Encoding.GetEncoding("Shift-JIS")))
                {
                    strBuff = "";
                    while (strReader.Peek() > -1)
                    {
                        strBuff = strReader.ReadLine();
                        if (Strings.InStr(strBuff, "SQL>", CompareMethod.Binary) != 0)
                            continue;
                        strSplit = strBuff.Split('|');
                        if (lngCount == 0)
                        {
                            mudtKusuriNew = (CompanyStaff[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(mudtKusuriNew, new CompanyStaff[(int)(lngCount + 1)]);
                        }
                        mudtKusuriNew[(int)lngCount].strID = Strings.Trim(strSplit[0]);
                        mudtKusuriNew[(int)lngCount].strNCODE = Strings.Trim(strSplit[1]);
                        mudtKusuriNew[(int)lngCount].strSEQ = Strings.Trim(strSplit[2]);
                        mudtKusuriNew[(int)lngCount].strKey = mudtKusuriNew[(int)lngCount].strID + mudtKusuriNew[(int)lngCount].strNCODE + mudtKusuriNew[(int)lngCount].strSEQ;
                        mudtKusuriNew[(int)lngCount].strNAME = Strings.Trim(strSplit[3]);
                        mudtKusuriNew[(int)lngCount].strYOMI = Strings.Trim(strSplit[4]);
                        mudtKusuriNew[(int)lngCount].strTEN = Strings.Trim(strSplit[5]);
                        mudtKusuriNew[(int)lngCount].strGENKA = Strings.Trim(strSplit[6]);
                        mudtKusuriNew[(int)lngCount].strLOGIC2 = Strings.Trim(strSplit[7]);
                        mudtKusuriNew[(int)lngCount].strKIGEN = Strings.Trim(strSplit[8]);
                        mudtKusuriNew[(int)lngCount].strMKUBUN = Strings.Trim(strSplit[9]);
                        mudtKusuriNew[(int)lngCount].strDENCD = Strings.Trim(strSplit[10]);

                        if ((mdlCom.ToNumber(mudtKusuriNew[(int)lngCount].strNCODE) >= 50000 & mdlCom.ToNumber(mudtKusuriNew[(int)lngCount].strNCODE) <= 59999) | Strings.Left(mudtKusuriNew[(int)lngCount].strNAME, 1) == "*")
                        {
                            continue;
                        }

                        lngCount++;

                        mudtKusuriNew = (CompanyStaff[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(mudtKusuriNew, new CompanyStaff[(int)(lngCount + 1)]);
                    }
                }

                // Rows are paired by position with no realignment, so a key yields a CSV line only
                // when it sits at the same index in both listings.
                for (lngCount = 0; lngCount <= Information.UBound(mudtKusuriOld, 1); lngCount++)
                {
                    if (mudtKusuriOld[(int)lngCount].strKey == mudtKusuriNew[(int)lngCount].strKey)
                    {
                        if ((mudtKusuriOld[(int)lngCount].strNAME != mudtKusuriNew[(int)lngCount].strNAME) | (mudtKusuriOld[(int)lngCount].strYOMI != mudtKusuriNew[(int)lngCount].strYOMI) | (mudtKusuriOld[(int)lngCount].strTEN != mudtKusuriNew[(int)lngCount].strTEN) | (mudtKusuriOld[(int)lngCount].strGENKA != mudtKusuriNew[(int)lngCount].strGENKA) | (mudtKusuriOld[(int)lngCount].strLOGIC2 != mudtKusuriNew[(int)lngCount].strLOGIC2) | (mudtKusuriOld[(int)lngCount].strKIGEN != mudtKusuriNew[(int)lngCount].strKIGEN) | (mudtKusuriOld[(int)lngCount].strMKUBUN != mudtKusuriNew[(int)lngCount].strMKUBUN) | (mudtKusuriOld[(int)lngCount].strDENCD != mudtKusuriNew[(int)lngCount].strDENCD))
                        {
                            mudtKusuriCom = (udtKusuriCom[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(mudtKusuriCom, new udtKusuriCom[(int)(lngCount2 + 1)]);
                            mudtKusuriCom[(int)lngCount2].strKey = mudtKusuriOld[(int)lngCount].strKey;
                            mudtKusuriCom[(int)lngCount2].strID = mudtKusuriOld[(int)lngCount].strID;
                            mudtKusuriCom[(int)lngCount2].strNCODE = mudtKusuriOld[(int)lngCount].strNCODE;
                            mudtKusuriCom[(int)lngCount2].strSEQ = mudtKusuriOld[(int)lngCount].strSEQ;
                            mudtKusuriCom[(int)lngCount2].strOldName = mudtKusuriOld[(int)lngCount].strNAME;
                            mudtKusuriCom[(int)lngCount2].strNewName = mudtKusuriNew[(int)lngCount].strNAME;
                            mudtKusuriCom[(int)lngCount2].strOldYomi = mudtKusuriOld[(int)lngCount].strYOMI;
                            mudtKusuriCom[(int)lngCount2].strNewYomi = mudtKusuriNew[(int)lngCount].strYOMI;
                            mudtKusuriCom[(int)lngCount2].strOldTen = mudtKusuriOld[(int)lngCount].strTEN;
                            mudtKusuriCom[(int)lngCount2].strNewTen = mudtKusuriNew[(int)lngCount].strTEN;
                            mudtKusuriCom[(int)lngCount2].strOldGenka = mudtKusuriOld[(int)lngCount].strGENKA;
                            mudtKusuriCom[(int)lngCount2].strNewGenka = mudtKusuriNew[(int)lngCount].strGENKA;
                            mudtKusuriCom[(int)lngCount2].strOldLogic2 = mudtKusuriOld[(int)lngCount].strLOGIC2;
                            mudtKusuriCom[(int)lngCount2].strNewLogic2 = mudtKusuriNew[(int)lngCount].strLOGIC2;
                            mudtKusuriCom[(int)lngCount2].strOldKigen = mudtKusuriOld[(int)lngCount].strKIGEN;
                            mudtKusuriCom[(int)lngCount2].strNewKigen = mudtKusuriNew[(int)lngCount].strKIGEN;
                            mudtKusuriCom[(int)lngCount2].strOldMkubun = mudtKusuriOld[(int)lngCount].strMKUBUN;
                            mudtKusuriCom[(int)lngCount2].strNewMkubun = mudtKusuriNew[(int)lngCount].strMKUBUN;
                            mudtKusuriCom[(int)lngCount2].strOldDencd = mudtKusuriOld[(int)lngCount].strDENCD;
                            mudtKusuriCom[(int)lngCount2].strNewDencd = mudtKusuriNew[(int)lngCount].strDENCD;
                            lngCount2++;
                            blnBefore4010 = true;
                        }
                    }
                }

                // The CSV has the same layout as in M16CompareKusuri, with only the two NAME
                // columns quoted.
                if (blnBefore4010)
                {
                    String strMessage = "\"ID\",\"NCODE\",\"SEQ\",\"旧KU_NAME\",\"新KU_NAME\",\"旧KU_YOMI\",\"新KU_YOMI\",\"旧KU_TEN\",\"新KU_TEN\",\"旧KU_GENKA\",\"新KU_GENKA\",\"旧KU_LOGIC2\",\"新KU_LOGIC2\",\"旧KU_KIGEN\",\"新KU_KIGEN\",\"旧KU_MKUBUN\",\"新KU_MKUBUN\",\"旧KU_DENCD\",\"新KU_DENCD\"\r\n";
                    
                    using (StreamWriter strWriter = new StreamWriter(mdlCom.gstrDrsDir + "\\kusuri比較表.csv", false, Encoding.GetEncoding("shift_jis")))
                    {
                        for (lngCount = 0; lngCount <= Information.UBound(mudtKusuriCom, 1); lngCount++)
                        {
                            strMessage = strMessage + mudtKusuriCom[(int)lngCount].strID + ",";
                            strMessage = strMessage + mudtKusuriCom[(int)lngCount].strNCODE + ",";
                            strMessage = strMessage + mudtKusuriCom[(int)lngCount].strSEQ + ",";
                            strMessage = strMessage + "\"" + mudtKusuriCom[(int)lngCount].strOldName + "\",";
                            strMessage = strMessage + "\"" + mudtKusuriCom[(int)lngCount].strNewName + "\",";
                            strMessage = strMessage + mudtKusuriCom[(int)lngCount].strOldYomi + ",";
                            strMessage = strMessage + mudtKusuriCom[(int)lngCount].strNewYomi + ",";
                            strMessage = strMessage + mudtKusuriCom[(int)lngCount].strOldTen + ",";
                            strMessage = strMessage + mudtKusuriCom[(int)lngCount].strNewTen + ",";
                            strMessage = strMessage + mudtKusuriCom[(int)lngCount].strOldGenka + ",";
                            strMessage = strMessage + mudtKusuriCom[(int)lngCount].strNewGenka + ",";
                            strMessage = strMessage + mudtKusuriCom[(int)lngCount].strOldLogic2 + ",";
                            strMessage = strMessage + mudtKusuriCom[(int)lngCount].strNewLogic2 + ",";
                            strMessage = strMessage + mudtKusuriCom[(int)lngCount].strOldKigen + ",";
                            strMessage = strMessage + mudtKusuriCom[(int)lngCount].strNewKigen + ",";
                            strMessage = strMessage + mudtKusuriCom[(int)lngCount].strOldMkubun + ",";
                            strMessage = strMessage + mudtKusuriCom[(int)lngCount].strNewMkubun + ",";
                            strMessage = strMessage + mudtKusuriCom[(int)lngCount].strOldDencd + ",";
                            strMessage = strMessage + mudtKusuriCom[(int)lngCount].strNewDencd + "\r\n";
                        }

                        strWriter.Write(strMessage);
                    }

                    mdlCom.clsLog.Write("作成 : " + Installer.mdlCom.gstrDrsDir + "\\kusuri比較表.csv");
                    mdlCom.clsLog.Write("");
                }
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                Exception exp = exc;
                mdlCom.clsMsg.Show(exp.Message, "OraCompareKusuri()");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Copies the ORA_DBUPDATE_RECNO_KUSURI script into win3, replaces ? with gintNumberKusuri,
        /// and runs it through OraExecSqlPlus3. That number is set by OraGetNumber during
        /// OraCreateOldDbf; without that step on this instance it is 0.
        /// </summary>
        public void OraUpdateRecnoKusuri()
        {
            try
            {
                string strBuildFilePath = "";

                strBuildFilePath = mdlCom.gstrCdDrive + "\\" + mdlCom.clsXml.ReadInstallerXml("ORA_DBUPDATE_RECNO_KUSURI");
                string strCopyFilePath = Installer.mdlCom.gstrDrsDir + "\\win3\\$" + System.IO.Path.GetFileName(strBuildFilePath);
                mdlCom.clsSystemIO.FileCopy(strBuildFilePath, strCopyFilePath, "");

                int lngNum = 0;
                lngNum = gintNumberKusuri;

                // アーギュメントの「?」を置き換える
                string strText;
                using (StreamReader strReader = new StreamReader(strCopyFilePath, Encoding.GetEncoding("Shift-JIS")))
                {
                    strText = strReader.ReadToEnd();
                }
                strText = strText.Replace("?", lngNum.ToString());

                using (StreamWriter strWriter = new StreamWriter(strCopyFilePath, false, Encoding.GetEncoding("shift_jis")))
                {
                    strWriter.Write(strText);
                }

                mdlCom.clsLog.Write("置換 : ? → " + lngNum.ToString());

                // OraExecSqlPlus3 ends statements only at a line holding a lone '/', so semicolons
                // inside a block in this script remain part of the statement that is sent.
                OraExecSqlPlus3(strCopyFilePath);
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                Exception exp = exc;
                mdlCom.clsMsg.Show(exp.Message, "OraUpdateRecnoKusuri()");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Same as OraUpdateRecnoKusuri, but for the ORA_DBUPDATE_RECNO_KUSURI_NEW script, which
        /// runs with no placeholder replacement.
        /// </summary>
        public void OraUpdateRecnoNewKusuri()
        {
            try
            {
                string strBuildFilePath = "";
                strBuildFilePath = mdlCom.gstrCdDrive + "\\" + mdlCom.clsXml.ReadInstallerXml("ORA_DBUPDATE_RECNO_KUSURI_NEW");

                string strCopyFilePath = Installer.mdlCom.gstrDrsDir + "\\win3\\$" + System.IO.Path.GetFileName(strBuildFilePath);
                mdlCom.clsSystemIO.FileCopy(strBuildFilePath, strCopyFilePath, "");

                OraExecSqlPlus3(strCopyFilePath);
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                Exception exp = exc;
                mdlCom.clsMsg.Show(exp.Message, "OraUpdateRecnoNewKusuri()");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Loads a CSV into a table with the SQL*Loader executable. When both file arguments are
        /// empty, the control and data files default to the media entries for ku_mast, logic or
        /// kum_exya. Both are copied to win3 with a "$" prefix, and the control file's ? is
        /// replaced by the path of the local CSV copy. Returns the sqlldr path that was run. It
        /// returns an empty string when no executable was found, when the cached path has gone, or
        /// when an exception occurred.
        /// </summary>
        public string OraExecSqlLoader(string strTarget, string strCtlFileName = "", string strCsvFileName = "")
        {
            string functionReturnValue = "";
            try
            {
                string strRun;
                string strCtl = "";
                string strCsv = "";
                string strText;
                string strTmp;
                object OdbcDrv;
                String iniFile;
                object OdbcUID;
                object OdbcPass;
                string Sleep;
                StreamReader objReader;
                StreamWriter objWriter;
                Process objShell;
                {
                    String sysdrv = Path.GetPathRoot(Environment.GetFolderPath(Environment.SpecialFolder.System));

                    iniFile = Installer.mdlCom.gstrDrsDir + "\\win3\\drs.ini";
                    OdbcDrv = mdlCom.clsIniFile.ReadIni("dbman", "OdbcDrv", iniFile);
                    OdbcUID = mdlCom.clsIniFile.ReadIni("dbman", "OdbcUID", iniFile);
                    OdbcPass = mdlCom.clsIniFile.ReadIni("dbman", "OdbcPass", iniFile);
                    Sleep = mdlCom.clsXml.ReadInstallerXml("BAT_SLEEP");
                    if (Sleep == "")
                    {
                        Sleep = Conversions.ToString(3000);
                    }
                    else
                    {
                        Sleep = Conversions.ToString(Conversions.ToDouble(Sleep) * 1000.0);
                    }

                    strText = Installer.mdlCom.gstrDrsDir + "\\win3";
                    // Defaults apply only when both names are empty; a caller passing only one
                    // name gets no default for the other.
                    if (strCtlFileName == "" & strCsvFileName == "")
                    {
                        switch (strTarget)
                        {
                            case "ku_mast":
                                strCtlFileName = mdlCom.gstrCdDrive + "\\" + mdlCom.clsXml.ReadInstallerXml("ORA_BUILD_CTL_NEW_KUMAST");
                                strCsvFileName = mdlCom.gstrCdDrive + "\\" + mdlCom.clsXml.ReadInstallerXml("ORA_BUILD_CSV_NEW_KUMAST");
                                break;
                                
                            case "logic":
                                strCtlFileName = mdlCom.gstrCdDrive + "\\" + mdlCom.clsXml.ReadInstallerXml("ORA_BUILD_CTL_NEW_LOGIC");
                                strCsvFileName = mdlCom.gstrCdDrive + "\\" + mdlCom.clsXml.ReadInstallerXml("ORA_BUILD_CSV_NEW_LOGIC");
                                break;
                                
                            case "kum_exya":
                                strCtlFileName = mdlCom.gstrCdDrive + "\\server\\dbf\\ora_build_new_kum_exya.ctl";
                                strCsvFileName = mdlCom.gstrCdDrive + "\\server\\dbf\\ora_build_new_kum_exya.csv";
                                break;
                        }
                    }
                    // sqlldr reads these "$"-prefixed copies in win3, not the files on the media.
                    strCtl = Installer.mdlCom.gstrDrsDir + "\\win3\\$" + System.IO.Path.GetFileName(strCtlFileName);
                    strCsv = Installer.mdlCom.gstrDrsDir + "\\win3\\$" + System.IO.Path.GetFileName(strCsvFileName);
                    mdlCom.clsSystemIO.FileCopy(strCtlFileName, strCtl, "");
                    mdlCom.clsSystemIO.FileCopy(strCsvFileName, strCsv, "");

                    objReader = new StreamReader(strCtl, Encoding.GetEncoding("Shift-JIS"));
                    strTmp = objReader.ReadToEnd();
                    objReader.Close();

                    // Every ? in the control file becomes the full path of the CSV copy,
                    // gstrDrsDir\win3\$ plus the CSV file name.
                    strTmp = strTmp.Replace("?", strCsv);
                    objWriter = new StreamWriter(strCtl, false, Encoding.GetEncoding("shift_jis"));
                    objWriter.Write(strTmp);
                    objWriter.Close();

                    // The caller's working directory is saved only when nothing has been saved
                    // yet, so the handler below can return to it.
                    if (Operators.CompareString(mdlCom.gstrCurrentDirectory, "", false) == 0)
                    {
                        mdlCom.gstrCurrentDirectory = Directory.GetCurrentDirectory();
                    }

                    // win3 becomes the current directory so that the relative LOG=$sqlloader.log
                    // on the command line lands there, where it is read back. The saved directory
                    // is restored only in the error handler.
                    Directory.SetCurrentDirectory(strText);

                    // Removing the previous log ensures that the log read after the run comes from
                    // this run.
                    if (clsSystemIO.Exists(Installer.mdlCom.gstrDrsDir + "\\win3\\$sqlloader.log", 0))
                    {
                        File.Delete(Installer.mdlCom.gstrDrsDir + "\\win3\\$sqlloader.log");
                    }

                    strRun = "";
                    // The executable is searched for only while gstrSqlldr is empty; once found,
                    // it is cached on this instance. The fixed candidate paths on drives c, d and
                    // e are tried in order. SearchFile is tried only after all of them, first for
                    // sqlldr.exe and then for sqlldr80.exe.
                    if (gstrSqlldr == "")
                    {
                        if (clsSystemIO.Exists("c:\\oracle\\ora92\\bin\\sqlldr.exe", 0))
                        {
                            gstrSqlldr = "c:\\oracle\\ora92\\bin\\sqlldr.exe";
                        }
                        else if (clsSystemIO.Exists("d:\\oracle\\ora92\\bin\\sqlldr.exe", 0))
                        {
                            gstrSqlldr = "d:\\oracle\\ora92\\bin\\sqlldr.exe";
                        }
                        else if (clsSystemIO.Exists("e:\\oracle\\ora92\\bin\\sqlldr.exe", 0))
                        {
                            gstrSqlldr = "e:\\oracle\\ora92\\bin\\sqlldr.exe";
                        }
                        else if (clsSystemIO.Exists("c:\\orant\\bin\\sqlldr80.exe", 0))
                        {
                            gstrSqlldr = "c:\\orant\\bin\\sqlldr80.exe";
                        }
                        else if (clsSystemIO.Exists("d:\\orant\\bin\\sqlldr80.exe", 0))
                        {
                            gstrSqlldr = "d:\\orant\\bin\\sqlldr80.exe";
                        }
                        else if (clsSystemIO.Exists("e:\\orant\\bin\\sqlldr80.exe", 0))
                        {
                            gstrSqlldr = "e:\\orant\\bin\\sqlldr80.exe";
                        }
                        else if (clsSystemIO.Exists("c:\\app\\Administrator\\product\\11.2.0\\client_1\\bin\\sqlldr.exe", 0))
                        {
                            gstrSqlldr = "c:\\app\\Administrator\\product\\11.2.0\\client_1\\bin\\sqlldr.exe";
                        }
                        else if (clsSystemIO.Exists("d:\\app\\Administrator\\product\\11.2.0\\client_1\\bin\\sqlldr.exe", 0))
                        {
                            gstrSqlldr = "d:\\app\\Administrator\\product\\11.2.0\\client_1\\bin\\sqlldr.exe";
                        }
                        else if (clsSystemIO.Exists("e:\\app\\Administrator\\product\\11.2.0\\client_1\\bin\\sqlldr.exe", 0))
                        {
                            gstrSqlldr = "e:\\app\\Administrator\\product\\11.2.0\\client_1\\bin\\sqlldr.exe";
                        }
                        else if (clsSystemIO.Exists("c:\\app\\Administrator\\product\\11.2.0\\dbhome_1\\bin\\sqlldr.exe", 0))
                        {
                            gstrSqlldr = "c:\\app\\Administrator\\product\\11.2.0\\dbhome_1\\bin\\sqlldr.exe";
                        }
                        else if (clsSystemIO.Exists("d:\\app\\Administrator\\product\\11.2.0\\dbhome_1\\bin\\sqlldr.exe", 0))
                        {
                            gstrSqlldr = "d:\\app\\Administrator\\product\\11.2.0\\dbhome_1\\bin\\sqlldr.exe";
                        }
                        else if (clsSystemIO.Exists("e:\\app\\Administrator\\product\\11.2.0\\dbhome_1\\bin\\sqlldr.exe", 0))
                        {
                            gstrSqlldr = "e:\\app\\Administrator\\product\\11.2.0\\dbhome_1\\bin\\sqlldr.exe";
                        }
                        else if (clsSystemIO.Exists("c:\\oracle\\product\\11.2.0\\client_1\\bin\\sqlldr.exe", 0))
                        {
                            gstrSqlldr = "c:\\oracle\\product\\11.2.0\\client_1\\bin\\sqlldr.exe";
                        }
                        else if (clsSystemIO.Exists("d:\\oracle\\product\\11.2.0\\client_1\\bin\\sqlldr.exe", 0))
                        {
                            gstrSqlldr = "d:\\oracle\\product\\11.2.0\\client_1\\bin\\sqlldr.exe";
                        }
                        else if (clsSystemIO.Exists("e:\\oracle\\product\\11.2.0\\client_1\\bin\\sqlldr.exe", 0))
                        {
                            gstrSqlldr = "e:\\oracle\\product\\11.2.0\\client_1\\bin\\sqlldr.exe";
                        }
                        else if (clsSystemIO.Exists("c:\\app\\Administrator\\product\\11.2.0\\dbhome_1\\bin\\sqlldr.exe", 0))
                        {
                            gstrSqlldr = "c:\\app\\Administrator\\product\\11.2.0\\dbhome_1\\bin\\sqlldr.exe";
                        }
                        else if (clsSystemIO.Exists("d:\\app\\Administrator\\product\\11.2.0\\dbhome_1\\bin\\sqlldr.exe", 0))
                        {
                            gstrSqlldr = "d:\\app\\Administrator\\product\\11.2.0\\dbhome_1\\bin\\sqlldr.exe";
                        }
                        else if (clsSystemIO.Exists("e:\\app\\Administrator\\product\\11.2.0\\dbhome_1\\bin\\sqlldr.exe", 0))
                        {
                            gstrSqlldr = "e:\\app\\Administrator\\product\\11.2.0\\dbhome_1\\bin\\sqlldr.exe";
                        }
                        else if (clsSystemIO.Exists("C:\\app\\oracleuser\\product\\11.2.0\\dbhome_1\\BIN\\sqlldr.exe", 0))
                        {
                            gstrSqlldr = "C:\\app\\oracleuser\\product\\11.2.0\\dbhome_1\\BIN\\sqlldr.exe";
                        }
                        else
                        {
                            gstrSqlldr = mdlCom.clsSystemIO.SearchFile("sqlldr.exe");
                            if (gstrSqlldr == "")
                            {
                                gstrSqlldr = mdlCom.clsSystemIO.SearchFile("sqlldr80.exe");
                            }
                        }
                        // When no executable is found, the method returns an empty string without
                        // running anything, leaving a log line as the only trace.
                        if (gstrSqlldr == "")
                        {
                            mdlCom.clsLog.Write("sqlldr.exeが見つかりませんでした。");
                            return functionReturnValue;
                        }
                    }
                    if (clsSystemIO.Exists(gstrSqlldr, 0))
                    {
                        // The arguments are user/password@OdbcDrv CONTROL= plus the control copy,
                        // then LOG=$sqlloader.log and CRLF. They are joined with late-bound
                        // AddObject because the INI values are held as object.
                        strRun = Conversions.ToString(Operators.AddObject(strRun, Operators.AddObject(Operators.AddObject(Operators.AddObject(Operators.AddObject(Operators.AddObject(Operators.AddObject(Operators.AddObject(Operators.AddObject(OdbcUID, "/"), OdbcPass), "@"), OdbcDrv), " CONTROL="), strCtl), ", LOG=$sqlloader.log"), "\r\n")));
                        // The logged command line has /password@ replaced by a mask.
                        mdlCom.clsLog.Write(">  " + gstrSqlldr + " " + strRun.Replace("/" + Conversions.ToString(OdbcPass) + "@", "/********@") + "  -----  " + mdlCom.NowDateTime());

                        objShell = Process.Start(gstrSqlldr, strRun);
                        // Waits with no time limit for sqlldr to exit. The outcome of the load
                        // shows up only as its log copied into the installer log; the exit code is
                        // not read.
                        objShell.WaitForExit();
                        if (clsSystemIO.Exists(Installer.mdlCom.gstrDrsDir + "\\win3\\$sqlloader.log", 0))
                        {
                            StreamReader MyReader = new StreamReader(Installer.mdlCom.gstrDrsDir + "\\win3\\$sqlloader.log",
                                                         Encoding.GetEncoding("Shift-JIS"));

                            strTmp = MyReader.ReadToEnd();
                            MyReader.Close();
                            mdlCom.clsLog.Write(strTmp);
                        }
                    }
                    else
                    {
                        // A cached path that no longer exists is cleared, so this call returns
                        // empty and the next call searches again.
                        gstrSqlldr = "";
                    }
                    
                    functionReturnValue = gstrSqlldr;
                }
            }
            catch (Exception exc3)
            {
                ProjectData.SetProjectError(exc3);
                Exception exp = exc3;
                // The saved working directory is restored before the message is shown, and the
                // return value stays empty.
                Directory.SetCurrentDirectory(mdlCom.gstrCurrentDirectory);
                mdlCom.clsMsg.Show(exp.Message, "OraExecSqlLoader()");
                ProjectData.ClearProjectError();
            }
            return functionReturnValue;
        }
        
        /// <summary>
        /// Executes a SQL*Plus-style script over OLE DB, one statement at a time. When strSQL is
        /// given, the text is first saved as gstrDrsDir\win3\$ plus strTargetFile, so that name
        /// must be bare; otherwise strTargetFile is the full path of an existing script. A
        /// statement ends at a line holding only '/' or at any line containing ';'. All statements
        /// share one connection, and a failing statement is logged while the rest still run.
        /// </summary>
        public void OraExecSqlPlus2(string strTargetFile, string strSQL = "")
        {
            try
            {
                String[] varTemp = null;

                if (strSQL != "")
                {
                    strTargetFile = Installer.mdlCom.gstrDrsDir + "\\win3\\$" + strTargetFile;

                    StreamWriter strWriter = new StreamWriter(strTargetFile, false, Encoding.GetEncoding("shift_jis"));
                    strWriter.Write(strSQL);
                    strWriter.Close();
                }

                string strSqlTmpTmp = "";
                String strTmp = "";
                bool blnIgnore = false;
                Int32 lngLineCount = 0;
                using (StreamReader strReader = new StreamReader(strTargetFile, Encoding.GetEncoding("Shift-JIS")))
                {
                    while (strReader.Peek() > -1)
                    {
                        strSqlTmpTmp = strReader.ReadLine();
                        // Only echo commands preceded by a space are skipped, compared in upper
                        // case. Other SQL*Plus commands are not filtered and become part of the
                        // statement text.
                        if ((Strings.InStr(Strings.UCase(strSqlTmpTmp), " SET ECHO ON") != 0 | Strings.InStr(Strings.UCase(strSqlTmpTmp), " SET ECHO OFF") != 0))
                            continue;
                        // SQL * Plusコマンドの判断
                        if ((Strings.Trim(Strings.Replace(strSqlTmpTmp, "\t", "", 1, -1, CompareMethod.Binary)) == "/"))
                        {
                            // A lone '/' (after removing tabs and trimming) closes the statement
                            // gathered so far; the slash line itself is not added.
                            varTemp = (string[])Utils.CopyArray(varTemp, new string[checked(lngLineCount + 1)]);
                            varTemp[lngLineCount] = strTmp;
                            strTmp = "";
                            lngLineCount++;
                        }
                        else if (Strings.InStr(strSqlTmpTmp, ";", CompareMethod.Binary) != 0)
                        {
                            // A line containing ';' closes the statement with that line appended
                            // after all its semicolons are removed. For "create table t ("
                            // followed by "a number);" the statement is "create table t (", CRLF,
                            // "a number)". This test runs before the comment handling, so a ';' on
                            // a comment line also ends a statement.
                            varTemp = (string[])Utils.CopyArray(varTemp, new string[checked(lngLineCount + 1)]);
                            varTemp[lngLineCount] = strTmp + strSqlTmpTmp.Replace(";", "");
                            strTmp = "";
                            lngLineCount++;
                        }
                        else
                        {
                            if ((Strings.Left(Strings.Trim(Strings.Replace(strSqlTmpTmp, "\t", "", 1, -1, CompareMethod.Binary)), 2) == "/*"))
                                blnIgnore = true;
                            if (blnIgnore == false & Strings.Left(Strings.Trim(Strings.Replace(strSqlTmpTmp, "\t", "", 1, -1, CompareMethod.Binary)), 2) != "--")
                            {
                                // A trailing -- comment is cut off unless the line contains !- or
                                // ->; for "select 1 -- note", the kept text is "select 1 ".
                                if (((Strings.InStr(strSqlTmpTmp, "!-", CompareMethod.Binary) == 0) & (Strings.InStr(strSqlTmpTmp, "->", CompareMethod.Binary) == 0) & (Strings.InStr(strSqlTmpTmp, "--", CompareMethod.Binary) != 0)))
                                {
                                    strSqlTmpTmp = Strings.Mid(strSqlTmpTmp, 1, Strings.InStr(strSqlTmpTmp, "--", CompareMethod.Binary) - 1);
                                }
                                strTmp = strTmp + strSqlTmpTmp + "\r\n";
                            }
                            if ((Strings.Right(Strings.Trim(Strings.Replace(strSqlTmpTmp, "\t", "", 1, -1, CompareMethod.Binary)), 2) == "*/"))
                                blnIgnore = false;
                        }
                    }
                }
                // Text after the last terminator is never executed. When no statement was found,
                // the method returns before opening a connection.
                if (varTemp == null)
                {
                    return;
                }

                // One connection serves every statement and is closed after the loop; no explicit
                // transaction is opened.
                OleDbConnection conn = CreateOraOleDbConnection();

                for (int i = 0; i <= Information.UBound(varTemp, 1); i++)
                {
                    mdlCom.clsLog.Write("SQL >  " + varTemp[i]);
                    
                    OleDbCommand cmd;
                    try
                    {
                        cmd = conn.CreateCommand();
                        cmd.CommandText = varTemp[i];

                        cmd.ExecuteNonQuery();
                        cmd.Dispose();
                    }
                    catch (Exception exc)
                    {
                        // A statement's error is logged with the same SQL > prefix, and the loop
                        // moves on to the next statement.
                        ProjectData.SetProjectError(exc);
                        Exception exp = exc;

                        mdlCom.clsLog.Write("SQL >  " + exp.Message);
                        ProjectData.ClearProjectError();
                    }
                }
                conn.Close();
                conn.Dispose();
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                Exception exp = exc;
                mdlCom.clsMsg.Show(exp.Message, "OraExecSqlPlus2()");
                ProjectData.ClearProjectError();
            }
        }
       
        /// <summary>
        /// Loads a CSV into a table without SQL*Loader, issuing one INSERT per line. It takes the
        /// column list and table name from the control file, looks up each column's data type, and
        /// builds literal INSERT statements that quote character and date values. The loop updates
        /// the progress label on frmMain. It returns the number of inserted rows as a string, or an
        /// empty string when any step throws; rows inserted before a failure remain.
        /// </summary>
        public string OraExecSqlLoader2(string strTarget, string strCtlFileName = "", string strCsvFileName = "")
        {
            string functionReturnValue = "";
            try
            {
                double lngInsertCount = 0;
                string strCtlOrg = "";
                string strCsvOrg = "";

                if (strCtlFileName == "" & strCsvFileName == "")
                {
                    switch (strTarget)
                    {
                        case "ku_mast":
                            strCtlFileName = mdlCom.gstrCdDrive + "\\" + mdlCom.clsXml.ReadInstallerXml("ORA_BUILD_CTL_NEW_KUMAST");
                            strCsvFileName = mdlCom.gstrCdDrive + "\\" + mdlCom.clsXml.ReadInstallerXml("ORA_BUILD_CSV_NEW_KUMAST");
                            break;
                            
                        case "logic":
                            strCtlFileName = mdlCom.gstrCdDrive + "\\" + mdlCom.clsXml.ReadInstallerXml("ORA_BUILD_CTL_NEW_LOGIC");
                            strCsvFileName = mdlCom.gstrCdDrive + "\\" + mdlCom.clsXml.ReadInstallerXml("ORA_BUILD_CSV_NEW_LOGIC");
                            break;
                            
                        case "kum_exya":
                            strCtlFileName = mdlCom.gstrCdDrive + "\\server\\dbf\\ora_build_new_kum_exya.ctl";
                            strCsvFileName = mdlCom.gstrCdDrive + "\\server\\dbf\\ora_build_new_kum_exya.csv";
                            break;
                    }
                }

                mdlCom.clsLog.Write("■データのインポート");

                strCtlOrg = Installer.mdlCom.gstrDrsDir + "\\win3\\$" + System.IO.Path.GetFileName(strCtlFileName);
                strCsvOrg = Installer.mdlCom.gstrDrsDir + "\\win3\\$" + System.IO.Path.GetFileName(strCsvFileName);

                mdlCom.clsSystemIO.FileCopy(strCtlFileName, strCtlOrg, "");
                mdlCom.clsSystemIO.FileCopy(strCsvFileName, strCsvOrg, "");

                StreamReader strReader;

                string strCtlFile;
                using (strReader = new StreamReader(strCtlOrg, Encoding.GetEncoding("Shift-JIS")))
                {
                    strCtlFile = strReader.ReadToEnd();
                }

                string strColumn;
                // The column list is the text from the first '(' to the first ')' in the control
                // file, parentheses included. It is reused verbatim in the INSERT, and once
                // stripped of parentheses and split on commas it gives the column names in order.
                strColumn = mdlCom.MidB(strCtlFile, Strings.InStr(strCtlFile, "(", CompareMethod.Binary), Strings.InStr(strCtlFile, ")", CompareMethod.Binary) - Strings.InStr(strCtlFile, "(", CompareMethod.Binary) + 1);
                var strArgs = strColumn.Replace("(", "").Replace(")", "").Split(',');

                string strTableName = "";
                
                using (StreamReader objReader = new StreamReader(strCtlOrg, Encoding.GetEncoding("Shift-JIS")))
                {
                    while (objReader.Peek() > -1)
                    {
                        string strLine = objReader.ReadLine();

                        // The test is case-sensitive: only a line containing lowercase "into table
                        // " supplies the table name, which is the rest of that line, trimmed.
                        if (Strings.InStr(strLine, "into table ", CompareMethod.Binary) != 0)
                        {
                            strTableName = Strings.Trim(strLine.Replace("into table ", ""));
                            break;
                        }
                    }
                }

                String[] strColumnType = null;
                // Each column is looked up separately, and every lookup opens its own connection
                // through OraGetColumnType. A column with no match gets an empty type, and its
                // values are inserted unquoted.
                for (int x = 0; x <= Information.UBound(strArgs, 1); x++)
                {
                    strColumnType = (String[])Utils.CopyArray(strColumnType, new String[(x + 1)]);
                    strColumnType[x] = Strings.UCase(OraGetColumnType(strTableName, strArgs[x]));
                }

                string strInsertSQLPre = "";
                strInsertSQLPre = strInsertSQLPre + " insert into " + strTableName;
                strInsertSQLPre = strInsertSQLPre + " " + strColumn;
                strInsertSQLPre += " values ";
                strInsertSQLPre += " (";

                My.MyProject.Forms.frmMain.lblMsg.Text = "データをインポート中...  ";
                OleDbConnection conn = CreateOraOleDbConnection();
                OleDbCommand cmd;
                
                using (StreamReader objReader = new StreamReader(strCsvOrg, Encoding.GetEncoding("Shift-JIS")))
                {
                    while (objReader.Peek() > -1)
                    {
                        // Fields are expected to be quoted and separated by ",". That separator
                        // becomes a tab, the line is split on tabs, and the remaining quotes are
                        // removed; for "01","ABC" the fields are 01 and ABC.
                        string strLine = objReader.ReadLine().Replace("\",\"", "\t");

                        string strInsertSQL = strInsertSQLPre;

                        String[] strSplitLine = strLine.Split('\t');

                        cmd = conn.CreateCommand();

                        for (int i = 0; i <= Information.UBound(strSplitLine, 1); i++)
                        {
                            strSplitLine[i] = strSplitLine[i].Replace("\"", "");

                            // For KU_MASTE_DBF, single quotes in values become ~ for the insert.
                            // The update after the loop turns ~ back into ' in KU_NAME0C50 only.
                            if (Operators.CompareString(strTableName, "KU_MASTE_DBF", false) == 0)
                            {
                                strSplitLine[i] = strSplitLine[i].Replace("'", "~");
                            }

                            // CHAR, VARCHAR2 and DATE values are quoted, with any single quote
                            // doubled; every other type, such as NUMBER, is inserted as written.
                            // The type array needs an entry for every field in the line, or the
                            // index throws.
                            switch (strColumnType[i])
                            {
                                case "CHAR":
                                case "VARCHAR2":
                                case "DATE":
                                    strInsertSQL = strInsertSQL + "'" + strSplitLine[i].Replace("'", "''") + "',";
                                    break;

                                default:
                                    strInsertSQL = strInsertSQL + strSplitLine[i] + ",";
                                    break;
                            }
                        }

                        // Removes the trailing comma before the values list is closed; ('01',123,
                        // becomes ('01',123 and then ('01',123 ).
                        strInsertSQL = mdlCom.MidB(strInsertSQL, 1, mdlCom.LenB(strInsertSQL) - 1);
                        strInsertSQL += " )";
                        cmd.CommandText = strInsertSQL;
                        cmd.ExecuteNonQuery();
                        cmd.Dispose();

                        lngInsertCount++;

                        My.MyProject.Forms.frmMain.lblMsg.Text = "データをインポート中...  " + lngInsertCount.ToString("#,##0");
                        // DoEvents lets the form repaint the counter during the long loop.
                        Application.DoEvents();
                    }
                }
                My.MyProject.Forms.frmMain.lblMsg.Text = "";

                // The ~ restore runs once, after every row has been inserted, on the same
                // connection.
                if (Operators.CompareString(strTableName, "KU_MASTE_DBF", false) == 0)
                {
                    string strSQL = "update KU_MASTE_DBF set KU_NAME0C50 = REPLACE(KU_NAME0C50, '~', '''')";

                    cmd = conn.CreateCommand();
                    cmd.CommandText = strSQL;
                    cmd.ExecuteNonQuery();
                    cmd.Dispose();
                }

                mdlCom.clsLog.Write("  テーブル名    : " + strTableName);
                mdlCom.clsLog.Write("  csvファイル名 : " + strCsvOrg);
                mdlCom.clsLog.Write("  書き込み件数  : " + lngInsertCount.ToString("#,##0") + "件");
                mdlCom.clsLog.Write("----------------------------------------------------------");

                functionReturnValue = lngInsertCount.ToString();
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                Exception exp = exc;
                mdlCom.clsMsg.Show(exp.Message, "OraExecSqlLoader2()");
                ProjectData.ClearProjectError();
            }
            return functionReturnValue;
        }
        
        /// <summary>
        /// Returns DATA_TYPE from USER_TAB_COLUMNS for one column of a table the connected user
        /// owns, for example VARCHAR2 or NUMBER. It returns an empty string when no row matches or
        /// the query fails. Each call opens and closes its own connection.
        /// </summary>
        public string OraGetColumnType(string strTableName, string strColumnName)
        {
            string functionReturnValue = "";
            try
            {
                OleDbConnection conn = CreateOraOleDbConnection();
                OleDbCommand cmd;
                
                // Command オブジェクトにクエリ文字列を設定
                cmd = conn.CreateCommand();

                // 実行
                OleDbDataReader dr;
                String strSql = "";
                strSql = strSql + " select *";
                strSql = strSql + "   from USER_TAB_COLUMNS";
                // OLE DB parameters are positional. The two ? markers are bound in the order the
                // parameters are added, and the names given to AddWithValue are not matched.
                strSql = strSql + "  where TABLE_NAME  = ?";
                strSql = strSql + "    and COLUMN_NAME = ?";

                cmd.CommandText = strSql;
                cmd.Parameters.AddWithValue("TABLE_NAME", Strings.Trim(strTableName));
                // Tabs and line breaks left over from parsing the control file are stripped and
                // the value is trimmed. The = comparison is exact, so names must match the
                // dictionary's spelling and case.
                cmd.Parameters.AddWithValue("COLUMN_NAME", Strings.Trim(strColumnName.Replace("\t", "").Replace("\r\n", "")));
                dr = cmd.ExecuteReader();
                
                if (dr.Read())
                {
                    functionReturnValue = (dr["DATA_TYPE"].ToString()).Trim();
                }
                dr.Close();
                cmd.Dispose();
                conn.Close();
                conn.Dispose();
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                Exception exp = exc;
                mdlCom.clsMsg.Show(exp.Message, "OraGetColumnType()");
                ProjectData.ClearProjectError();
            }
            return functionReturnValue;
        }
        
        /// <summary>
        /// Same as OraExecSqlPlus2, except that a statement ends only at a line holding a lone '/',
        /// never at ';'. Semicolons stay in the statement text, so a PL/SQL block is sent whole
        /// with its inner semicolons. A statement ended only by ';' and followed by no slash is
        /// gathered but never executed.
        /// </summary>
        public void OraExecSqlPlus3(string strTargetFile, string strSQL = "")
        {
            try
            {
                String[] varTemp = null;
                
                if (strSQL != "")
                {
                    strTargetFile = Installer.mdlCom.gstrDrsDir + "\\win3\\$" + strTargetFile;

                    StreamWriter objWriter = new StreamWriter(strTargetFile, false, Encoding.GetEncoding("shift_jis"));
                    objWriter.Write(strSQL);
                    objWriter.Close();
                }

                string strSqlTmpTmp = "";
                String strTmp = "";
                bool blnIgnore = false;
                Int32 lngLineCount = 0;
                using (StreamReader objReader = new StreamReader(strTargetFile, Encoding.GetEncoding("Shift-JIS")))
                {
                    while (objReader.Peek() > -1)
                    {
                        strSqlTmpTmp = objReader.ReadLine();
                        if ((Strings.InStr(Strings.UCase(strSqlTmpTmp), " SET ECHO ON") != 0 | Strings.InStr(Strings.UCase(strSqlTmpTmp), " SET ECHO OFF") != 0))
                            continue;
                        if ((Strings.Trim(Strings.Replace(strSqlTmpTmp, "\t", "", 1, -1, CompareMethod.Binary)) == "/"))
                        {
                            varTemp = (string[])Utils.CopyArray(varTemp, new string[checked(lngLineCount + 1)]);
                            varTemp[lngLineCount] = strTmp;
                            strTmp = "";
                            lngLineCount++;
                        }
                        else
                        {
                            if ((Strings.Left(Strings.Trim(Strings.Replace(strSqlTmpTmp, "\t", "", 1, -1, CompareMethod.Binary)), 2) == "/*"))
                                blnIgnore = true;
                            if ((blnIgnore == false & Strings.Left(Strings.Trim(Strings.Replace(strSqlTmpTmp, "\t", "", 1, -1, CompareMethod.Binary)), 2) != "--"))
                            {
                                if ((Strings.InStr(strSqlTmpTmp, "!-", CompareMethod.Binary) == 0) & (Strings.InStr(strSqlTmpTmp, "->", CompareMethod.Binary) == 0) & (Strings.InStr(strSqlTmpTmp, "--", CompareMethod.Binary) != 0))
                                {
                                    strSqlTmpTmp = Strings.Mid(strSqlTmpTmp, 1, Strings.InStr(strSqlTmpTmp, "--", CompareMethod.Binary) - 1);
                                }
                                strTmp = strTmp + strSqlTmpTmp + "\r\n";
                            }
                            if ((Strings.Right(Strings.Trim(Strings.Replace(strSqlTmpTmp, "\t", "", 1, -1, CompareMethod.Binary)), 2) == "*/"))
                                blnIgnore = false;
                        }
                    }
                }
                // As in OraExecSqlPlus2, a script with no '/' line results in no connection and no
                // execution.
                if (varTemp == null)
                {
                    return;
                }

                OleDbConnection conn = CreateOraOleDbConnection();

                for (var i = 0; i <= Information.UBound(varTemp, 1); i++)
                {
                    mdlCom.clsLog.Write("SQL >  " + varTemp[i]);
                    
                    OleDbCommand cmd;
                    try
                    {
                        cmd = conn.CreateCommand();
                        cmd.CommandText = varTemp[i];


                        cmd.ExecuteNonQuery();
                        cmd.Dispose();
                    }
                    catch (Exception exc)
                    {
                        ProjectData.SetProjectError(exc);
                        Exception exp = exc;
                        mdlCom.clsLog.Write("SQL >  " + exp.Message);
                        ProjectData.ClearProjectError();
                    }
                }
                conn.Close();
                conn.Dispose();
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                Exception exp = exc;
                mdlCom.clsMsg.Show(exp.Message, "OraExecSqlPlus3()");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Returns the largest count of distinct DBFNAME0C15 values in DRSTBL_INFO among the
        /// prefixes KU_MAST, LOGIC and KUSURI; counts of 3, 5 and 4 give 5. After a failed query it
        /// shows a message and returns 0.
        /// </summary>
        public Int32 getMAX_VER_NUM()
        {
            Int32 functionReturnValue = 0;
            try
            {
                Int32 lngMax = 0;

                OleDbConnection conn = CreateOraOleDbConnection();

                OleDbCommand cmd;

                cmd = conn.CreateCommand();

                OleDbDataReader dr;
                string strSql = "";
                // The inner GROUP BY leaves one row per distinct name, so the outer COUNT counts
                // names, not records.
                strSql = strSql + " select NVL(COUNT(*),0) CNT";
                strSql = strSql + "   from (";
                strSql = strSql + "         select DBFNAME0C15";
                strSql = strSql + "           from DRSTBL_INFO";
                strSql = strSql + "          where UPPER(DBFNAME0C15) like 'KU_MAST%'";
                strSql = strSql + "         group by DBFNAME0C15";
                strSql = strSql + "        )";

                cmd.CommandText = strSql;
                dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    lngMax = checked((int)Math.Round(mdlCom.ToNumber(dr["cnt"].ToString())));
                }
                dr.Close();
                cmd.Dispose();

                // LOGIC
                cmd = conn.CreateCommand();

                strSql = "";
                strSql = strSql + " select NVL(COUNT(*),0) CNT";
                strSql = strSql + "   from (";
                strSql = strSql + "         select DBFNAME0C15";
                strSql = strSql + "           from DRSTBL_INFO";
                strSql = strSql + "          where UPPER(DBFNAME0C15) like 'LOGIC%'";
                strSql = strSql + "         group by DBFNAME0C15";
                strSql = strSql + "        )";

                cmd.CommandText = strSql;
                dr = cmd.ExecuteReader();
                // A later count replaces lngMax only when it is larger.
                if (dr.Read() && (Int32)lngMax < mdlCom.ToNumber(dr["cnt"].ToString()))
                {
                    lngMax = checked((int)Math.Round(mdlCom.ToNumber(dr["cnt"].ToString())));
                }
                dr.Close();
                cmd.Dispose();

                // KUSURI
                cmd = conn.CreateCommand();

                strSql = "";
                strSql = strSql + " select NVL(COUNT(*),0) CNT";
                strSql = strSql + "   from (";
                strSql = strSql + "         select DBFNAME0C15";
                strSql = strSql + "           from DRSTBL_INFO";
                strSql = strSql + "          where UPPER(DBFNAME0C15) like 'KUSURI%'";
                strSql = strSql + "         group by DBFNAME0C15";
                strSql = strSql + "        )";

                cmd.CommandText = strSql;
                dr = cmd.ExecuteReader();
                if (dr.Read() && (Int32)lngMax < mdlCom.ToNumber(dr["cnt"].ToString()))
                {
                    lngMax = checked((int)Math.Round(mdlCom.ToNumber(dr["cnt"].ToString())));
                }
                dr.Close();
                cmd.Dispose();

                conn.Close();
                conn.Dispose();

                functionReturnValue = lngMax;
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                mdlCom.clsMsg.Show(exc.Message, "getMAX_VER_NUM()");
                ProjectData.ClearProjectError();
            }
            return functionReturnValue;
        }

        /// <summary>
        /// Returns true when the connected user owns an index named USER_NDX. It returns false when
        /// no such index exists or when the query fails.
        /// </summary>
        public Boolean OraExistUserNdx()
        {
            Boolean functionReturnValue = false;
            try
            {
                OleDbCommand cmd;

                OleDbConnection conn = CreateOraOleDbConnection();

                OleDbDataReader dr;
                string strSql = "";
                // The column alias and the reader lookup below use the same non-ASCII name, so
                // changing one requires changing the other.
                strSql = strSql + " select count(*) 件数";
                strSql = strSql + "   from USER_INDEXES";
                strSql = strSql + "  where INDEX_NAME = 'USER_NDX'";

                cmd = conn.CreateCommand();
                cmd.CommandText = strSql;
                dr = cmd.ExecuteReader();
                dr.Read();

                if (Int32.Parse(dr["件数"].ToString()) != 0)
                {
                    functionReturnValue = true;
                }
                else
                {
                    functionReturnValue = false;
                }
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                Exception exp = exc;
                mdlCom.clsMsg.Show(exp.Message, "OraExistUserNdx()");
                ProjectData.ClearProjectError();
            }
            return functionReturnValue;
        }

        /// <summary>
        /// Exports the full database to the fixed file c:\test.dmp with the Oracle export tool. The
        /// tool depends on the registry: exp is used when ORACLE_HOME_NAME under
        /// HKLM\SOFTWARE\ORACLE, with OraHome removed, is a number of at least 90; otherwise exp80
        /// is used. The command is written to Backup.bat at the root of the system drive, run to
        /// completion, then deleted.
        /// </summary>
        public void OraExecBackup()
        {
            string strMsg;
            string strFile = "c:\\test.dmp";
            try
            {
                String sysdrive = Path.GetPathRoot(Environment.GetFolderPath(Environment.SpecialFolder.System));
                String strIni = Installer.mdlCom.gstrDrsDir + "\\win3\\drs.ini";
                object odbcDrv = mdlCom.clsIniFile.ReadIni("dbman", "OdbcDrv", strIni);
                object odbcUid = mdlCom.clsIniFile.ReadIni("dbman", "OdbcUID", strIni);
                object odbcPass = mdlCom.clsIniFile.ReadIni("dbman", "OdbcPass", strIni);

                string strKey = "";

                RegistryKey regKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\ORACLE", false);
                if (regKey != null)
                {
                    String strOraKey = Conversions.ToString(regKey.GetValue("ORACLE_HOME_NAME"));
                    // OraHome92 leaves 92, which passes, so exp is used. OraHome81 leaves 81,
                    // which fails, so exp80 is used. A remainder that is not a number makes
                    // Int32.Parse throw, and the handler then ends the backup.
                    if ((strOraKey != null && (Int32.Parse(Strings.Replace(strOraKey, "OraHome", "", 1, -1, CompareMethod.Binary)) >= 90)))
                    {
                        strKey = strOraKey;
                    }
                }

                string drive = sysdrive;

                strMsg = "";
                if (strKey != "")
                {
                    strMsg = strMsg + "exp ";
                }
                else
                {
                    strMsg = strMsg + "exp80 ";
                }
                // The command is user/password@OdbcDrv file = c:\test.dmp full = y, followed by a
                // line holding exit.
                strMsg = Conversions.ToString(Operators.AddObject(strMsg, Operators.AddObject(Operators.AddObject(Operators.AddObject(Operators.AddObject(Operators.AddObject(Operators.AddObject(Operators.AddObject(Operators.AddObject(odbcUid, (object)"/"), odbcPass), (object)"@"), odbcDrv), (object)" file = "), (object)strFile), (object)" full = y"), (object)"\r\n")));
                strMsg = strMsg + "exit";
                // Both the log and the on-screen message use a copy with /password@ masked.
                string strMsgLog = strMsg.Replace("/" + Conversions.ToString(odbcPass) + "@", "/********@");
                mdlCom.clsLog.Write(">  " + strMsgLog + "  -----  " + mdlCom.NowDateTime());
                mdlCom.ShowMsg("バックアップ中...  " + strMsgLog);

                // File.Create makes or empties the file and is closed at once; the StreamWriter
                // then writes the command into it as Shift-JIS.
                FileStream F = File.Create(sysdrive + "Backup.bat");

                F.Close();
                StreamWriter W = new StreamWriter(sysdrive + "Backup.bat", false, Encoding.GetEncoding("Shift_Jis"));
                W.WriteLine(strMsg);
                W.Close();
                Process objShell = Process.Start(sysdrive + "Backup.bat");
                Application.DoEvents();
                // Waits with no time limit for the batch to finish before deleting it.
                objShell.WaitForExit();

                FileInfo objFileInfo = new FileInfo(sysdrive + "Backup.bat");

                objFileInfo.Delete();
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                Exception exp = exc;
                Directory.SetCurrentDirectory(mdlCom.gstrCurrentDirectory);
                mdlCom.clsMsg.Show(exp.Message, "OraExecBackup()");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Restores tables from the copies named in the gstrCreateTableName fields; an empty name
        /// skips every step for its table. ku_mast and logic are emptied and reloaded from their
        /// copies, then all three copies are dropped. Next, the '00' KU_ID0B1 rows of ku_mast and
        /// kusuri and the 0 and 1 TABANELC0I2 rows of logic are set from tables named with a 1
        /// suffix, which are dropped afterwards. All statements share one command, and the first
        /// failure stops the rest.
        /// </summary>
        public void OraExecRecovery()
        {
            try
            {
                OleDbConnection conn = CreateOraOleDbConnection();

                string strSql;
                mdlCom.clsLog.Write("");
                OleDbCommand cmd = conn.CreateCommand();

                switch (gstrCreateTableNameKU_MAST)
                {
                    case "":
                        break;
                    default:
                        strSql = "TRUNCATE TABLE KU_MASTE_DBF";
                        mdlCom.clsLog.Write(strSql + mdlCom.NowDateTime());
                        cmd.CommandText = strSql;
                        cmd.ExecuteNonQuery();
                        // The reload runs before the DROP steps below, which remove the table this
                        // INSERT reads from. TRUNCATE is DDL and takes effect immediately.
                        strSql = "INSERT INTO KU_MASTE_DBF SELECT * FROM " + gstrCreateTableNameKU_MAST;
                        mdlCom.clsLog.Write(strSql + mdlCom.NowDateTime());
                        cmd.CommandText = strSql;
                        cmd.ExecuteNonQuery();
                        break;
                }

                switch (gstrCreateTableNameLOGIC)
                {
                    case "":
                        break;
                    default:
                        strSql = "TRUNCATE TABLE LOGIC_DBF";
                        mdlCom.clsLog.Write(strSql + mdlCom.NowDateTime());
                        cmd.CommandText = strSql;
                        cmd.ExecuteNonQuery();
                        strSql = "INSERT INTO LOGIC_DBF SELECT * FROM " + gstrCreateTableNameLOGIC;
                        mdlCom.clsLog.Write(strSql + mdlCom.NowDateTime());
                        cmd.CommandText = strSql;
                        cmd.ExecuteNonQuery();
                        break;
                }

                switch (gstrCreateTableNameKU_MAST)
                {
                    case "":
                        break;
                    default:
                        strSql = "DROP TABLE " + gstrCreateTableNameKU_MAST;
                        mdlCom.clsLog.Write(strSql + mdlCom.NowDateTime());
                        cmd.CommandText = strSql;
                        cmd.ExecuteNonQuery();
                        break;
                }

                switch (gstrCreateTableNameKUSURI)
                {
                    case "":
                        break;
                    default:
                        strSql = "DROP TABLE " + gstrCreateTableNameKUSURI;
                        mdlCom.clsLog.Write(strSql + mdlCom.NowDateTime());
                        cmd.CommandText = strSql;
                        cmd.ExecuteNonQuery();
                        break;
                }

                switch (gstrCreateTableNameLOGIC)
                {
                    case "":
                        break;
                    default:
                        strSql = "DROP TABLE " + gstrCreateTableNameLOGIC;
                        mdlCom.clsLog.Write(strSql + mdlCom.NowDateTime());
                        cmd.CommandText = strSql;
                        cmd.ExecuteNonQuery();
                        break;
                }

                switch (gstrCreateTableNameKU_MAST)
                {
                    case "":
                        break;
                    default:
                        // The subquery reads KU_KIGEN0I4 from the table named with the 1 suffix
                        // and must return at most one row for the update to succeed.
                        strSql = "UPDATE KU_MASTE_DBF A SET A.KU_KIGEN0I4=(SELECT KU_KIGEN0I4 FROM " + gstrCreateTableNameKU_MAST + "1) WHERE A.KU_ID0B1='00'";
                        mdlCom.clsLog.Write(strSql + mdlCom.NowDateTime());
                        cmd.CommandText = strSql;
                        cmd.ExecuteNonQuery();
                        break;
                }

                switch (gstrCreateTableNameKUSURI)
                {
                    case "":
                        break;
                    default:
                        strSql = "UPDATE KUSURI_DBF A SET A.KU_KIGEN0I4=(SELECT KU_KIGEN0I4 FROM " + gstrCreateTableNameKUSURI + "1) WHERE A.KU_ID0B1='00'";
                        mdlCom.clsLog.Write(strSql + mdlCom.NowDateTime());
                        cmd.CommandText = strSql;
                        cmd.ExecuteNonQuery();
                        break;
                }

                switch (gstrCreateTableNameLOGIC)
                {
                    case "":
                        break;
                    default:
                        // The subquery is correlated on TABANELC0I2, so each of the rows with 0
                        // and 1 takes LOGIC0I2 from the row of the 1-suffixed table with the same
                        // value.
                        strSql = "UPDATE LOGIC_DBF A SET LOGIC0I2=(SELECT LOGIC0I2 FROM " + gstrCreateTableNameLOGIC + "1 WHERE TABANELC0I2=A.TABANELC0I2) WHERE A.TABANELC0I2 IN(0,1)";
                        mdlCom.clsLog.Write(strSql + mdlCom.NowDateTime());
                        cmd.CommandText = strSql;
                        cmd.ExecuteNonQuery();
                        break;
                }

                switch (gstrCreateTableNameKU_MAST)
                {
                    case "":
                        break;
                    default:
                        strSql = "DROP TABLE " + gstrCreateTableNameKU_MAST + "1";
                        mdlCom.clsLog.Write(strSql + mdlCom.NowDateTime());
                        cmd.CommandText = strSql;
                        cmd.ExecuteNonQuery();
                        break;
                }

                switch (gstrCreateTableNameKUSURI)
                {
                    case "":
                        break;
                    default:
                        strSql = "DROP TABLE " + gstrCreateTableNameKUSURI + "1";
                        mdlCom.clsLog.Write(strSql + mdlCom.NowDateTime());
                        cmd.CommandText = strSql;
                        cmd.ExecuteNonQuery();
                        break;
                }

                switch (gstrCreateTableNameLOGIC)
                {
                    case "":
                        break;
                    default:
                        strSql = "DROP TABLE " + gstrCreateTableNameLOGIC + "1";
                        mdlCom.clsLog.Write(strSql + mdlCom.NowDateTime());
                        cmd.CommandText = strSql;
                        cmd.ExecuteNonQuery();
                        break;
                }

                switch (bstrMODIFYTABLE)
                {
                    case "":
                        break;
                    default:
                        // With EXEC_UPDATE_SERVER_MODIFYTABLE set to 1, the recovery setting is
                        // read as '|'-separated statements run one by one. With 2, it is a script
                        // path joined directly to gstrCdDrive, so it must begin with a backslash,
                        // and it runs through OraExecSqlPlus2. Any other value does nothing.
                        double lngWork = mdlCom.ToNumber(mdlCom.clsXml.ReadInstallerXml("EXEC_UPDATE_SERVER_MODIFYTABLE"));
                        if (lngWork == 1d)
                        {
                            String[] strSQLFile = (mdlCom.clsXml.ReadInstallerXml("EXEC_UPDATE_SERVER_MODIFYTABLE_ORA_SQL_RECOVERY")).Split('|');
                            mdlCom.clsLog.Write("");
                            cmd = conn.CreateCommand();
                            foreach (String s in strSQLFile)
                            {
                                strSql = s;
                                mdlCom.clsLog.Write(strSql + mdlCom.NowDateTime());
                                cmd.CommandText = strSql;
                                cmd.ExecuteNonQuery();
                            }
                        }
                        else if (lngWork == 2d)
                        {
                            strSql = mdlCom.clsXml.ReadInstallerXml("EXEC_UPDATE_SERVER_MODIFYTABLE_ORA_SQL_RECOVERY");
                            if (strSql != "")
                            {
                                OraExecSqlPlus2(mdlCom.gstrCdDrive + strSql);
                            }
                        }
                        break;
                }

                cmd.Dispose();
                conn.Close();
                conn.Dispose();
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                Exception exp = exc;
                mdlCom.clsMsg.Show(exp.Message, "OraExecRecovery()");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// One kusuri row as read by the compare methods, keyed by strKey (ID + NCODE + SEQ).
        /// CompareTo orders rows by strKey using String.CompareTo, and Array.Sort and
        /// Array.BinarySearch both rely on it. It needs a non-null key on the instance being
        /// compared, and its argument must be a CompanyStaff or the cast throws.
        /// </summary>
        private struct CompanyStaff : IComparable
        {
            public String strKey;
            public String strID;
            public String strNCODE;
            public String strSEQ;
            public String strNAME;
            public String strYOMI;
            public String strTEN;
            public String strKIGEN;
            public String strLOGIC2;
            public String strMKUBUN;
            public String strDENCD;
            public String strGENKA;
            
            public Int32 CompareTo(Object obj)
            {
                return this.strKey.CompareTo(((CompanyStaff)obj).strKey);
            }
        }

        /// <summary>
        /// One changed row for the CSV: the key fields taken from the old row, plus an old and a
        /// new value for each of the eight compared fields.
        /// </summary>
        private struct udtKusuriCom
        {         
            public String strKey;
            public String strID;
            public String strNCODE;
            public String strSEQ;
            public String strOldName;
            public String strNewName;
            public String strOldYomi;
            public String strNewYomi;
            public String strOldTen;
            public String strNewTen;
            public String strOldKigen;
            public String strNewKigen;
            public String strOldLogic2;
            public String strNewLogic2;
            public String strOldMkubun;
            public String strNewMkubun;
            public String strOldDencd;
            public String strNewDencd;
            public String strOldGenka;
            public String strNewGenka;
        }
    }

}

#pragma warning restore 1591
