/*
 * Base of the 2018/04 care rules; it only restates STARTDATE.
 */
using System;
using SailBoatLib;

namespace SBLBase
{
	/// <summary>
	/// 点数算定支援プログラムの基礎クラス（介護 2018年4月改定）
	/// </summary>
	public abstract class SBLBaseHP_JALTAZO201804_Kaigo : SBLBaseHP_JALTAZO201804
	{
		/// <summary>
		/// Same 20180401 as the base class.
		/// </summary>
		public override long STARTDATE() {return STARTDATE_201804;}
	}
}
