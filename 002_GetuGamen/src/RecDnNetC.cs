using System;

namespace GetuGamen
{
	/// <summary>
	/// 薬局(YAKKYOKU=1)用の RecDnNet の C#ラッパー。RecDn2kh の調剤用クラス RECDN2KH.RecdnC を使います。
	/// 読み込みと対象の作り方は RecDnNetI と同じです。
	/// </summary>
	public class RecDnNetC:RecDnNetI
	{
		public RecDnNetC():base( "RECDN2KH.RecdnC" )
		{
		}
	}
}
