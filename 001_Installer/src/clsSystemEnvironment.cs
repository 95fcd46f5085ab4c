/*
 * Builds a display name for the running operating system from the platform and the major and minor
 * version numbers in Environment.OSVersion, then appends the service pack text. It also sets a
 * value under the Explorer key in HKEY_LOCAL_MACHINE. Both methods catch their errors and report
 * them through mdlCom.clsMsg.Show. When that happens, the OS name comes back as an empty string
 * and the registry method returns false.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Installer
{
    public class clsSystemEnvironment
    {

    public clsSystemEnvironment()
    { }

    /// <summary>
    /// A version pair that is not listed leaves osName empty, so the result is a space followed by
    /// the service pack text. NT 6.1 with "Service Pack 1" gives "Windows 7 Service Pack 1".
    /// </summary>
    public string GetOsVersion()
    {
        string strRet;
        // OSのプラットフォームとバージョンを取得
        OperatingSystem os = System.Environment.OSVersion;
        string osName = "";
        strRet = "";
        try
        {
            switch (os.Platform)
            {
                case PlatformID.Win32Windows:
                    //メジャー番号は "4"
                    if (os.Version.Major >= 4)
                    {
                        // The minor version alone decides the name; minor numbers other than 0, 10
                        // and 90 leave it empty.
                        switch (os.Version.Minor)
			            {
				            case  0:
					            osName = "Windows 95";
					            break;
				            case  10:
					            osName = "Windows 98";
					            break;
				            case  90:
					            osName = "Windows Me";
					            break;
			            }
                    }
                    break;
                case PlatformID.Win32NT:
                    //メジャー番号でデータを格納
                    switch (os.Version.Major)
                    {
                        case 3:
                            // NT 3.51 reports minor version 51, not 5, so the two cases are
                            // separate.
                            switch (os.Version.Minor)
                            {
                                case 0:
                                    osName = "Windows NT 3";
                                    break;
                                case 1:
                                    osName = "Windows NT 3.1";
                                    break;
                                case 5:
                                    osName = "Windows NT 3.5";
                                    break;
                                case 51:
                                    osName = "Windows NT 3.51";
                                    break;
                            }
                            break;
                        case 4:
                            switch (os.Version.Minor)
                            {
                                case 0:
                                    osName = "Windows NT 4.0";
                                    break;
                            }
                            break;
                        case 5:
                            switch (os.Version.Minor)
			                {
				                case 0:
					                osName = "Windows 2000";
					                break;
				                case 1:
					                osName = "Windows XP";
					                break;
				                case 2:
					                osName = "Windows Server 2003";
					                break;
			                }
                            break;
                        // Major 6 names Vista (6.0), 7 (6.1), 8 (6.2) and 8.1 (6.3).
                        case 6:
                             switch (os.Version.Minor)
                            {
                                case 0:
                                    osName = "Windows Vista";
                                    break;
                                case 1:
                                    osName = "Windows 7";
                                    break;
                                case 2:
                                    osName = "Windows 8";
                                    break;
                                case 3:
                                    osName = "Windows 8.1";
                                    break;
                            }
                            break;
                        // Major version 10 is named without checking the minor version.
                        case 10:
                            osName = "Windows 10";
                            break;
                        // Major version 7 is named only with minor version 0.
                        case 7:
                             switch (os.Version.Minor)
                            {
                                case 0:
                                    osName = "Windows 7";
                                    break;
                            }
                            break;
                    }
                    break;
                case PlatformID.Win32S:
                    osName = "Win32s";
                    break;
                // Platforms other than these three fall to this fallback label.
                default:
                    osName = "不明";
                    break;
            }
            // When there is no service pack, ServicePack is empty and the name ends with a single
            // trailing space, as in "Windows 10 ".
            osName = osName + " " + Environment.OSVersion.ServicePack; 
            strRet = osName;
        }
        catch (Exception ex)
        {
            mdlCom.clsMsg.Show(ex.Message, "clsSystemEnvironment.GetOsVersion()", MessageBoxButtons.OK, MessageBoxIcon.Warning, "", 0, true);
        }
        return strRet;
    }

    /// <summary>
    /// Writing under HKEY_LOCAL_MACHINE needs administrator rights; without them an exception leads
    /// to the message path and a false result.
    /// </summary>
    public bool AddRegistryKey()
        {
            bool blnRet;
            blnRet = false;
            try
            {
                // CreateSubKey opens the key if it already exists. It runs inside the try block, so
                // an access error here is reported through clsMsg.
                RegistryKey regKey = Registry.LocalMachine.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Explorer");
                // An int value is stored as a DWORD of 1.
                regKey.SetValue("UseSystemForSystemFolders", 1);
                    
                if (regKey != null)
                {
                    regKey.Close();
                }
                // Reached only when the key was opened and the value was written without an
                // exception.
                blnRet = true;
            }
            catch (Exception ex)
            {
                mdlCom.clsMsg.Show(ex.Message, "clsSystemEnvironment.AddRegistryKey()", MessageBoxButtons.OK, MessageBoxIcon.Warning, "", 0, true);
            }
            return blnRet;
        }
    }
}
