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

		/// <summary>
		/// サービスコードの単位数を点数にする (令和元年10月から). 見つからなければ orgten のまま.
		/// SBLBaseHP_JALTAZO202104 / 202404 はそれぞれの改定の分を加えた版を持つ.
		/// The 2019/10 care rules built on this class use this one. It has neither the uplift of
		/// 2021/04-2021/10 (id_12 and the deferred logic 18088) nor the message for a service code
		/// missing from kaigosc.dbf, which SBLBaseHP_JALTAZO202104's has for the rules built on it.
		/// </summary>
		public int SetTanisuuFromServiceCode(int rec, int orgten)
		{
			return SetTanisuuFromServiceCode(rec, orgten, true);
		}

		public int SetTanisuuFromServiceCode(int rec, int orgten, bool uwanoseTaisho)
		{
			if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, 20191001))
			{
				return orgten;
			}
			if (!HO_FLAG())
			{
				return orgten;
			}
			CHokenPtr hoken = new CHokenPtr();
			int tensuu = HC07.SetTanisuuFromServiceCode(PHALGO_STRUCT(), rec);
			if (tensuu != 0)
			{
				int ret = (int)hoken[rec].id_sum;
				if (ret > 0)
				{
					hoken[rec].status.tensuu_ga_keisansareta = 1;
				}
				return ret;
			}
			return orgten;
		}
	}
}
