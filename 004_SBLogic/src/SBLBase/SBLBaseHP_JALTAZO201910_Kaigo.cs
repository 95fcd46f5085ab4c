using System;
using SailBoatLib;

namespace SBLBase
{
	/// <summary>
	/// 点数算定支援プログラムの基礎クラス（介護 2019年10月改定）
	/// </summary>
	public abstract class SBLBaseHP_JALTAZO201910_Kaigo : SBLBaseHP_JALTAZO201804_Kaigo
	{
		public override long STARTDATE() {return STARTDATE_201910;}
	}
}
