/*
 * Logic 14430 either bills the current item at its master point or marks it HO_MUKOU. It counts
 * earlier claims of the same logic, then finds or attaches an ID_SUUJI_SHUSHOKU entry and reads
 * that entry's start date. When 16731 is on the record, the look-back grows from six months to two
 * years. Any earlier claim, a start date on or before the look-back boundary, or a record that
 * fails IS_GAIRAI rejects the item.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using SBLBase;

namespace SBLogic
{
	[ClassInterface(ClassInterfaceType.None),Guid("52E903CB-6A90-4bdb-953B-F245C0B1D4B5"),AutomationProxyAttribute(false)]
	public class SBL14430HP:SBLBaseHP,ISBLogicHP
	{
		private string[] MyLogic={"0-14430"};	
		private string[] MyReadPast={"14430,年,2,0,14430,0,0,0,1"};

		short MySBPhase=HokenDefined.SBPHASE_DEFAULT;
		public override uint [] GetLogicsHP() 
		{
			return ParseMyLogic(MyLogic);
		}
		public override string[] ReadPast()
		{
			return MyReadPast;
		}
		public override void Init(object[] oVT)
		{
			base.Init (oVT);
		}
		public override long STARTDATE()
		{
			return	base.STARTDATE();
		}
		public override long ENDDATE()
		{
			return	base.ENDDATE();
		}
		public override short SBPhase()
		{
			return	MySBPhase;
		}
		public override void CalcHP(int AlgoHandle,int AlgoRec,int Algologic,int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle,AlgoRec,Algologic,Algo_Hoken_if_buf);
		}
		protected override void CalcHP_Core()
		{
			// 初期値
			bool	gai_flag=true;		//	save gairaikanri_kasan flag
			// This flag is set once 16731 is found on the record, and it selects the two-year path
			// below.
			bool	long_term_comp=false;
			Array	ykarray=new int[30];

			// num counts earlier claims. A count of 1 or more alone is enough to reject the item
			// at the end.
			int	num = SBL_SEARCH_BY_LC(rec,logic,3,0,112,0,208,0,0,0,0,0,ref ykarray);		// 当月、他月レセプトのを抽出
			int	id_shushoku = SBL_SEARCH_1_BY_CODE(rec,ID_SUUJI_SHUSHOKU,0,0,6,0,0,0,0,R_MUKOU_MUSHI_REC,0,0,0,0);


			// An entry is attached only when none was found and bit 0x01 of id_hogai is clear.
			// With that bit set, id_shushoku stays missing and the date check is skipped.
			if(HOKEN_NOT_EXIST(id_shushoku) && ((hoken[rec].id_hogai & 0x01) == 0))	// 施設症等のやつ見つからなかったら、紐付けちゃう（但し、要介護であることが分かっているヤツは除く）
			{
				KASAN_AND_SETLOC_LOGIC(ID_SUUJI_SHUSHOKU,(int)0,(long)0 , ref id_shushoku , (int)logic);

				// When HO_FLAG() is set, rec is refreshed from REC(), so the later searches and
				// SET_SUUJI_SHUSHOKU use that record.
				if(HO_FLAG())
				{
					rec = REC();
				}
				SET_SUUJI_SHUSHOKU(id_shushoku,TANNI_JIKOKU,"開始日");
			}

			if(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 16731, 6, 0,0, 0, 0,R_MUKOU_MUSHI_REC,0,0,0,0)))
			{	long_term_comp = true;		}	

			// 介護療養期間＝施設症使用開始日が属する医療療養の６月(or２年)の期間(当月は含まない)
			if(HOKEN_EXIST(id_shushoku))
			{
				int[] kaisisydymd=new int[3];
				// kaisisydymd must hold a valid year, month and day. DateTime throws
				// ArgumentOutOfRangeException on a zero month or day.
				CHECK_KIKANNAI_GETKIKAN(R_ALL_B,id_shushoku,ref kaisisydymd);
				DateTime kaisisyodt=new DateTime(kaisisydymd[0],kaisisydymd[1],kaisisydymd[2]);
				// The stored year is counted from 1900, so 1900 is added back. Month and day are
				// used as stored.
				DateTime hdt=new DateTime(hoken[rec].year+1900,(int)hoken[rec].month,(int)hoken[rec].day);
				// 白血病は27を算定していれば２年ずっと療養介護連携指導料認められる
				if(long_term_comp)
				{
					DateTime sairanst2=hdt.AddYears(-2);
					if(kaisisyodt<=sairanst2)
					{	gai_flag=false;			}	
					// On the two-year path, claims from a second search are added to num, and any
					// hit also forces rejection.
					num += SBL_SEARCH_BY_LC(rec, logic, 1,-2,0, 0, 208, 0,0,0,0,0,ref ykarray);
				}
				else
				{
					// AddMonths clamps the day to the month's end: the 31st minus six months,
					// landing in a 30-day month, gives the 30th. A start on or before that day
					// clears gai_flag.
					DateTime sairanst=hdt.AddMonths(-6);
					if(kaisisyodt<=sairanst)
					{	gai_flag=false;		}	
				}
			}

			if(!gai_flag || (num >= 1) || !IS_GAIRAI(rec))
			{
				SBL_JYOUTAI_KETUSTEI(rec,logic,HO_MUKOU);
			}
			else
			{
				SBL_SANTEI(rec,rec,logic,MASTER_TEN(rec),1);
			}
		}
	}
}
