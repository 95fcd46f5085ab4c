using System;
using SailBoatLib;

namespace SBLBase
{
	/// <summary>
	/// 点数算定支援プログラムの基礎クラス（2018年4月改定）
	/// </summary>
	public abstract class SBLBaseHP_JALTAZO201804 : SBLBaseHP_JALTAZO201604
	{
		protected const long STARTDATE_201804 = 20180401; //有効開始年月日
		protected const long STARTDATE_201910 = 20191001; //有効開始年月日

		//201804システム設定
		protected static GlobalSettings201804 GS201804 = null;

		#region コンストラクタ
		public SBLBaseHP_JALTAZO201804()
		{
			// Read from drs.ini by the first instance only, as GS and GS202204 are.
			if (GS201804 == null)
			{
				GS201804 = new GlobalSettings201804();

				//初回のみ、drs.iniから取得
				GS201804.ReadDrsIni();
			}
		}
		#endregion //コンストラクタ

		public override long STARTDATE() {return STARTDATE_201804;}
	}
}
