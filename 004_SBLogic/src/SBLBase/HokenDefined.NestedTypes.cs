/*
 * Holds the data shapes HokenDefined uses for kouseishin checks, ippanmei counting and shippu
 * ordering, and the bit-flag enums they carry. KouseishinDbgInfo keeps one KouseishinTenItem per
 * shohouno and creates it on first lookup. IppanmeiInfo counts its list by the 0x80 and 0x40 bits
 * of zoro, and its date decides whether 0x40 counts.
 */
using System;
using System.Collections.Generic;

namespace SBLBase
{
	public abstract partial class HokenDefined
	{
		/// <summary>
		/// 向精神薬の処方チェックの結果を持つ  
		/// </summary>
		public class KouseishinItem
		{
			public string kuName;
			public int loc;    //リストもどき場所
			public uint glc;
			public uint logic;  //結果
			public double yakka;   //処方の時のみ
			public int shohouno;
			public KOUSEISHIN_TAZAI_FLAG reigai;	//例外理由
		}

		/// <summary>
		/// 表示に向精神薬の処方の点数を見せる  
		/// </summary>
		public class KouseishinTenItem
		{
			public double kouseishinTenBefore;		//後発処方の場合の置き換え前(先発)点数
			public double kouseishinTen;
			public double genzanTen;
			public double otherTenBefore;      //後発処方の場合の置き換え前(先発)点数
			public double otherTen;     //向精神薬以外
			public double shohouno;
			public double nisuu;
		}

		public class KouseishinDbgInfo
		{
			public List<KouseishinItem> dbgListKI;//デバック用＆公開情報
			public List<KouseishinTenItem> dbgListTen = new List<KouseishinTenItem>();
			/// <summary>
			/// Scans dbgListTen in order and returns the first record whose shohouno equals id_4 at
			/// rec of a new CHokenPtr. With no match it appends a new record keyed by that id_4, so
			/// later calls for the same id reuse it.
			/// </summary>
			public KouseishinTenItem GetItem(int rec)
			{
				CHokenPtr wPtr = new CHokenPtr();
				foreach (KouseishinTenItem wd in dbgListTen)
					if (wd.shohouno == wPtr[rec].id_4) return wd;
				KouseishinTenItem wt = new KouseishinTenItem();
				dbgListTen.Add(wt);
				wt.shohouno = wPtr[rec].id_4;
				return wt;
			}
			public int[] dbgCount;
			public KOUSEISHIN_TAZAI_FLAG flags;
			public bool doGenzan;
			public uint cvisit;
			public uint logic;   //全体の結果
		}


		public class IppanmeiItem
		{
			public string kuName;
			public int loc;    //リストもどき場所
			public int zoro;
			public string YJCode;
			public bool isIppanmei; //一般名処方か
		}
		
		public class IppanmeiInfo
		{
			private int date;

			/// <summary>
			/// The date stays fixed for the object's life.
			/// </summary>
			public IppanmeiInfo(int date)
			{
				this.date = date;
			}

			public List<IppanmeiItem> list = new List<IppanmeiItem>();
			public uint cvisit;
			public string santeiKasanStr;
			public int ippanmeiShuruiCount;
			public int zoroYukouRec;
			
			/// <summary>
			/// From H2904_START_DATE on, an item is eligible if zoro has 0x80 or 0x40; before that
			/// date, only 0x80 makes it eligible. Example: zoro 0x40 with isIppanmei set counts on
			/// or after that date and is skipped before it.
			/// </summary>
			public int IppanmeiCount
			{
				get
				{
					int i = 0;
					foreach (var ii in list)
					{
						if (date >= H2904_START_DATE)
						{
							if ((ii.zoro & (0x80 | 0x40)) == 0) continue;
						}
						else
						{
							if ((ii.zoro & 0x80) == 0) continue;
						}
						if (ii.isIppanmei) i++;
					}
					return i;
				}
			}
			/// <summary>
			/// Uses the same eligibility as IppanmeiCount, so the two counts always sum to
			/// IppanmeiTaishoCount.
			/// </summary>
			public int ShouhinmeiCount
			{
				get
				{
					int i = 0;
					foreach (var ii in list)
					{
						if (date >= H2904_START_DATE)
						{
							if ((ii.zoro & (0x80 | 0x40)) == 0) continue;
						}
						else
						{
							if ((ii.zoro & 0x80) == 0) continue;
						}
						if (!ii.isIppanmei) i++;
					}
					return i;
				}
			}

			public int IppanmeiTaishoCount
			{
				get
				{
					int i = 0;
					foreach (var ii in list)
					{
						if (date >= H2904_START_DATE)
						{
							if ((ii.zoro & (0x80 | 0x40)) != 0) i++;
						}
						else
						{
							if ((ii.zoro & 0x80) != 0) i++;
						}
					}
					return i;
				}
			}
			/// <summary>
			/// Ignores the date: only the 0x80 bit qualifies here.
			/// </summary>
			public int Ippanmei2TaishoCount
			{
				get
				{
					int i = 0;
					foreach (var ii in list)
						if ((ii.zoro & 0x80) != 0 && ii.isIppanmei) i++;
					return i;
				}
			}
			/// <summary>
			/// Counts every item with the 0x40 bit, whatever the date or isIppanmei.
			/// </summary>
			public int KouhatsuNashiCount
			{
				get
				{
					int i = 0;
					foreach (var ii in list)
						if ((ii.zoro & 0x40) != 0) i++;
					return i;
				}
			}

		}

		public class ShippuItem : IComparable
		{
			public ShippuItem(int loc, decimal tanka, int suuryo) { this.loc = loc; this.tanka = tanka; this.suuryo = suuryo; }
			public int loc;//リストもどき場所
			public decimal tanka;   //単価
			public int suuryo;  //数量
			/// <summary>
			/// Sorts by ascending tanka, and equal tanka by ascending loc; an argument that is not
			/// a ShippuItem makes the cast throw.
			/// </summary>
			public int CompareTo(object obj)
			{
				ShippuItem o = (ShippuItem)obj;
				if (o.tanka != tanka) return (tanka < o.tanka) ? -1 : 1;
				else return loc - o.loc;
			}
		}

		/// <summary>
		/// Each member is a single bit, so values can be OR-combined and tested with masks.
		/// </summary>
		public enum KOUSEISHIN_TAZAI_FLAG
		{
			KOUFUAN_YAKU = 0x01,
			SUIMIN_YAKU = 0x02,
			KOUUTSU_YAKU = 0x04,
			KOUSEISHINBYOU_YAKU = 0x08,

			REIGAI1_OTHER_IRYOUKIKAN = 0x10,
			REIGAI2_KIRIKAE = 0x20,
			REIGAI3_RINJI = 0x40,
			REIGAI4_YAMUWOENAI = 0x80,

			KOUSEISHIN_TOUYO = 0x100,
			REIGAI3_RINJI_OVER14DAY = 0x200,
			REIGAI3_RINJI_FUAN_SUIMIN = 0x400,
			REIGAI4_YAMUWOENAI_FUAN_SUIMIN = 0x800,

			KOUFUAN_YAKU_1 = 0x1000,
			SUIMIN_YAKU_1 = 0x2000,
			KOUUTSU_YAKU_1 = 0x4000,
			KOUSEISHINBYOU_YAKU_1 = 0x8000,
		}

		public enum KouseishinOption
		{
			None = 0,
			InsertTotalRecord = 0x01,
			OnlyKouutsuKouseishin = 0x02,
		}
	}
}
