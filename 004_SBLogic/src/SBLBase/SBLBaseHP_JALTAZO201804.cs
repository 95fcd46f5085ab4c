using System;
using System.Collections.Generic;
using SailBoatLib;

namespace SBLBase
{
	/// <summary>
	/// 点数算定支援プログラムの基礎クラス（2018年4月改定）
	/// </summary>
	public abstract class SBLBaseHP_JALTAZO201804 : SBLBaseHP_JALTAZO201604
	{
		protected readonly long STARTDATE_201804 = 20180401; //有効開始年月日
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

		#region 向精神薬多剤投与（2018年4月改定）
		/// <summary>
		/// 向精神薬多剤投与の判定結果. The drug classes ロ to ホ are the low bits (0x1000F with
		/// FLAG_ANY_YAKUZAI), the exception reasons keep the bits of KOUSEISHIN_TAZAI_FLAG, and the
		/// exceptions found in the receipt are the EXCEPTION_EXIST bits.
		/// </summary>
		public enum KOUSEISHIN_TAZAI_FLAG2018
		{
			FLAG_NONE = 0,
			FLAG_RO = 0x01,
			FLAG_HA = 0x02,
			FLAG_NI = 0x04,
			FLAG_HO = 0x08,

			REIGAI1_OTHER_IRYOUKIKAN = 0x10,
			REIGAI2_KIRIKAE = 0x20,
			REIGAI3_RINJI = 0x40,
			REIGAI4_YAMUWOENAI = 0x80,

			FLAG_EXCEPTION = 0x100,
			REIGAI3_RINJI_OVER14DAY = 0x200,
			REIGAI3_RINJI_FUAN_SUIMIN = 0x400,
			REIGAI4_YAMUWOENAI_FUAN_SUIMIN = 0x800,

			FLAG_RO_IPPAN = 0x1000,
			FLAG_HA_IPPAN = 0x2000,
			FLAG_NI_IPPAN = 0x4000,
			FLAG_HO_IPPAN = 0x8000,

			FLAG_ANY_YAKUZAI = 0x10000,
			FLAG_INRIC = 0x20000,
			FLAG_RINJI_HAYA_OVER = 0x40000,

			EXCEPTION_EXIST_ISHI = 0x100000,
			EXCEPTION_EXIST_KIRIKAE = 0x200000,
			EXCEPTION_EXIST_RINSHI = 0x400000,
			EXCEPTION_EXIST_SUUJI_SHUSHOKU = 0x800000,
			EXCEPTION_EXIST_MASK = EXCEPTION_EXIST_ISHI | EXCEPTION_EXIST_KIRIKAE | EXCEPTION_EXIST_RINSHI | EXCEPTION_EXIST_SUUJI_SHUSHOKU,
		}

		/// <summary>
		/// 判定の指定. The first three keep the values of HokenDefined.KouseishinOption.
		/// </summary>
		public new enum KouseishinOption
		{
			None = 0,
			InsertTotalRecord = 0x01,
			OnlyKouutsuKouseishin = 0x02,
			IshiShinryokaMushi = 0x04,
			NoShohou = 0x08,
			NoIppanmei = 0x10,
			NoDoc = 0x20,
			USE_SAME_HOKEN_MULTI_KOUHI = 0x40,
		}

		public class KouseishinItem2018 : KouseishinItem
		{
			public new KOUSEISHIN_TAZAI_FLAG2018 reigai;	//例外理由
		}

		public class KouseishinDbgInfo2018 : KouseishinDbgInfo
		{
			public new List<KouseishinItem2018> dbgListKI;//デバック用＆公開情報
			public new KOUSEISHIN_TAZAI_FLAG2018 flags;
		}

		//デバック用＆公開情報（来院・ロジックごと）
		public static new List<KouseishinDbgInfo2018> kouseishinDbgInfo = new List<KouseishinDbgInfo2018>();
		#endregion
	}
}
