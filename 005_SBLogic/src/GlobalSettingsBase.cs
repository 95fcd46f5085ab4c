/*
 * Wraps three exports of cdrs_ini.dll (read a string, read an integer, write a string) in public
 * instance methods so subclasses can read and write profile values. The protected static fields
 * give the file name and the section names that callers pass in. ReadDrsIni is an empty virtual
 * hook: a subclass overrides it to load its own values, and the base does nothing when it is
 * called.
 */
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SailBoatLib;

/// <summary>
/// ini ファイルの設定値を扱う基底クラス
/// </summary>
public abstract class GlobalSettingsBase
{
    /// <summary>
    /// drs.ini
    /// </summary>
    protected static readonly string drsini = "drs.ini";
    /// <summary>
    /// getu
    /// </summary>
    protected static readonly string getu = "getu";
    /// <summary>
    /// madoguchi
    /// </summary>
    protected static readonly string madoguchi = "madoguchi";

    /// <summary>
    /// noInterface
    /// </summary>
    protected static bool noInterface = false;

    /// <summary>
    /// MCINF07 HC07
    /// </summary>
    public MCINF07 HC07;

    /// <summary>
    /// EntryPoint binds each extern to the named export, so the managed name can differ. No CharSet
    /// is given, so strings marshal with the DllImport default, which is ANSI.
    /// </summary>
    [DllImport("cdrs_ini.dll", EntryPoint = "DRS_GetProfileString")]
    private static extern uint CDRSINI_DRSGetProfileString(string lpFileName, string lpAppName, string Key, string defStr, StringBuilder retStr, uint lpSize);

    [DllImport("cdrs_ini.dll", EntryPoint = "DRS_GetProfileInt")]
    private static extern int CDRSINI_DRSGetProfileInt(string lpFileName, string lpAppName, string Key, int defaultval);

    [DllImport("cdrs_ini.dll", EntryPoint = "DRS_WriteProfileString")]
    private static extern int CDRSINI_DRSWriteProfileString(string lpFileName, string lpAppName, string lpKeyName, string lpString);

    /// <summary>
    /// DRSGetProfileInt
    /// </summary>
    public int DRSGetProfileInt(string lpFileName, string lpAppName, string Key, int defaultval)
    {
        // Passes every argument straight through, including defaultval, and returns the native
        // integer unchanged.
        return (CDRSINI_DRSGetProfileInt(lpFileName, lpAppName, Key, defaultval));
    }

    /// <summary>
    /// DRSGetProfileString
    /// </summary>
    public void DRSGetProfileString(string lpFileName, string lpAppName, string Key, string defStr, StringBuilder retStr, uint lpSize)
    {
        // The native return value is dropped. The caller gets the value only through retStr, and
        // lpSize is forwarded exactly as the caller gave it.
        CDRSINI_DRSGetProfileString(lpFileName, lpAppName, Key, defStr, retStr, lpSize);
    }

    /// <summary>
    /// DRSWriteProfileString
    /// </summary>
    public void DRSWriteProfileString(string lpFileName, string lpAppName, string Key, string ValStr)
    {
        // The native result is dropped, so the caller is not told whether the write succeeded.
        CDRSINI_DRSWriteProfileString(lpFileName, lpAppName, Key, ValStr);
    }

    /// <summary>
    /// ReadDrsIni
    /// </summary>
    public virtual void ReadDrsIni()
    {
    }
}
