/*
 * Runs logic 1182 for the current record: first a two-way SBL_SANTEI_CK choice, then, if
 * GS.SBL_SEISHIN_DAYCARE_CHECK is 1, a sweep over earlier items of the same logic that are still
 * billable, handing them to logic 4335 or 2326. CalcHP_Core reads rec and logic, which it inherits
 * and never sets. The other overrides only forward to SBLBaseHP or return this class's fields.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using SBLBase;

namespace SBLogic
{
	[ClassInterface(ClassInterfaceType.None),Guid("c53ab480-4948-493f-8b6a-ebd1b0d7fa86"),AutomationProxyAttribute(false)]
	public class SBL1182HP:SBLBaseHP,ISBLogicHP
	{
		private string[] MyLogic={"0-1182"};	
		/// <summary>
		/// Ten past-read entries, all led by 1182 and the period word 週; they differ in the other
		/// logic number and some numeric fields. ReadPast returns this same array instance.
		/// </summary>
		private string[] MyReadPast={"1182,週,0,1,1182,0,0,0,1",
						"1182,週,0,1,5374,0,0,0,1",
						"1182,週,4,0,2201,0,0,0,1",
						"1182,週,4,0,4592,0,0,0,1",
						"1182,週,4,0,4070,0,0,0,1",
						"1182,週,4,0,2816,0,0,0,1",
						"1182,週,0,1,5517,0,0,0,1",
						"1182,週,0,1,4339,0,0,0,3",
						"1182,週,0,1,4960,0,0,0,3",
						"1182,週,0,1,4961,0,0,0,3",	};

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
			int		num = 0;	// カウントバッファ
			int		id = 0;		// SEARCH用

			// id must be found before HOKEN_IF, because both CHECK_KIKANNAI tests below use it;
			// they look at the 4-week and 1-week ranges.
			id=SBL_SEARCH_1_BY_CODE(rec,ID_SUUJI_SHUSHOKU,3,-1,6,0,0,0,0,R_MUKOU_MUSHI_REC,0,0,0,0);
			// HOKEN_IF, HOKEN_ELSE and HOKEN_END_IF are plain calls, so C# runs both SBL_SANTEI_CK
			// lines; any choice between them is made in the base class. The calls must stay paired
			// in this order. The two calls differ only in the seventh argument, 2 against 1.
			HOKEN_IF(CK_INAI(R_4WEEK,TAIIN_RAIIN_NO)
				|| CHECK_KIKANNAI(R_4WEEK,id) == 1
				|| CHECK_KIKANNAI(R_CAL_1W,id) == 1);
				SBL_SANTEI_CK(rec,3,0,112,0,128,2,logic,0);
			HOKEN_ELSE();
				SBL_SANTEI_CK(rec,3,0,112,0,128,1,logic,0);
			HOKEN_END_IF();

			// 当月・他月の事故2か3が立っているものを検索
			if(GS.SBL_SEISHIN_DAYCARE_CHECK==1)
			{
				Array	buf=new int[5];
				// The loop reads buf at indexes 0 to num-1. buf is passed by ref, so the search
				// may replace the five-slot array.
				num =SBL_SEARCH_BY_LC(rec, logic, 3, 0, 112, 0, 128, R_MUKOU_MUSHI_REC,0,0,0,0,ref buf);
				for(int i=0;i<num;i++)
				{
					id=(int)buf.GetValue(i);
					int algorec=GETRONRIKEKKA(id,logic);
					//	レセプト上で算定可能はロジックのみ
					if((algorec & HO_MUKOU)==0)
					{
						// The 4335 and 2326 checks are independent. An item that matches both is
						// redirected twice, once to each logic.
						if(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(id, 4335, 8,0,0,0, 0,R_MUKOU_MUSHI_REC,0,0,0,0)))
						{
							RedirectLogicHP(	PHALGO_STRUCT(),
												id,
												1182,
												4335 
												);
						}
						if(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(id, 2326, 8,0,0,0, 0,R_MUKOU_MUSHI_REC,0,0,0,0)))
						{
							RedirectLogicHP(	PHALGO_STRUCT(),
								id,
								1182,
								2326 
								);
						}
					}
				}
			}

		}
	}
}
