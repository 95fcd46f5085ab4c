/*
 * Gives settings classes shared access to the native profile routines of cdrs_ini.dll. Three
 * private P/Invoke declarations are exposed through public instance wrappers that pass every
 * argument straight through. Shared static names for the settings file and its sections sit
 * alongside, and ReadDrsIni is the hook a subclass overrides to do its own reading.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SailBoatLib;
//telnetプログラム用で「getu」「drs.ini」等、関連処理を共通化してみました
//将来含む、保険種別関連で設定ファイルを使用するクラスをこのクラスを継承して使えるかもしれません。
public abstract class GlobalSettingsBase
{
	protected static bool noInterface = false;
	/// <summary>
	/// These names are static and readonly, so every subclass sees the same values, and they are
	/// fixed once the class is loaded.
	/// </summary>
	protected static readonly string drsini = "drs.ini";
	protected static readonly string getu = "getu";
	protected static readonly string madoguchi = "madoguchi";
	[
	DllImport("cdrs_ini.dll", EntryPoint = "DRS_GetProfileString")
	]
	private static extern UInt32
	CDRSINI_DRSGetProfileString(
	string lpFileName,
	string lpAppName,
	string Key,
	string defStr,
	System.Text.StringBuilder retStr,
	UInt32 lpSize );

	[
	DllImport("cdrs_ini.dll", EntryPoint = "DRS_GetProfileInt")
	]
	private static extern Int32
	CDRSINI_DRSGetProfileInt(
	string lpFileName,
	string lpAppName,
	string Key,
	Int32 defaultval );

	[
	DllImport("cdrs_ini.dll", EntryPoint = "DRS_WriteProfileString")
	]
	private static extern Int32
	CDRSINI_DRSWriteProfileString(
	string lpFileName,
	string lpAppName,
	string lpKeyName,
	string lpString );

	public Int32 DRSGetProfileInt(string lpFileName,
		string lpAppName,
		string Key,
		Int32 defaultval )
	{
		return CDRSINI_DRSGetProfileInt( lpFileName, lpAppName, Key, defaultval );
	}

	/// <summary>
	/// The native return value is dropped, so the text comes back only through retStr. The caller
	/// supplies that buffer along with lpSize.
	/// </summary>
	public void DRSGetProfileString(string lpFileName,
		string lpAppName,
		string Key,
		string defStr,
		System.Text.StringBuilder retStr,
		UInt32 lpSize )
	{
		CDRSINI_DRSGetProfileString( lpFileName, lpAppName, Key, defStr, retStr, lpSize );

	}

	public void DRSWriteProfileString( string lpFileName,
		string lpAppName,
		string Key,
		string ValStr )
	{
		// The native Int32 result is discarded, so a caller of this wrapper cannot tell whether
		// the write succeeded.
		CDRSINI_DRSWriteProfileString( lpFileName, lpAppName, Key, ValStr);

	}


	public MCINF07 HC07;//用途38番号関連

	/// <summary>
	/// This base version does nothing, so a subclass that needs drs.ini values must override it.
	/// </summary>
	virtual public void ReadDrsIni()
	{
		//drsIni読み込み
	}
}
