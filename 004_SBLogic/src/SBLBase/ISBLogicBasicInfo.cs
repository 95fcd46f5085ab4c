using System;
using System.Runtime.InteropServices;

namespace SBLBase
{
	/// <summary>
	/// What each rule DLL tells the engine about itself (SBLogicBasicInfo): its start date
	/// (yyyymmdd), its title and its file name.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface ISBLogicBasicInfo
	{
		[DispId(1)]
		Int64 STARTDATE();

		[DispId(2)]
		String NBTITLE();

		[DispId(3)]
		String DLLNAME();
	}
}
