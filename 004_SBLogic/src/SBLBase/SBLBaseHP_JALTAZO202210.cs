/*
 * Base of the 2022/10 rules, changing only the start date.
 */
using System;
using SailBoatLib;

namespace SBLBase
{
	/// <summary>
	/// 点数算定支援プログラムの基礎クラス（2022年10月改定）
	/// </summary>
	public abstract class SBLBaseHP_JALTAZO202210 : SBLBaseHP_JALTAZO202204
	{
		protected const long STARTDATE_202210 = 20221001; //有効開始年月日

		/// <summary>
		/// Rules built on this class report 20221001.
		/// </summary>
		public override long STARTDATE() {return STARTDATE_202210;}
	}
}
