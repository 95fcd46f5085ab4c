/*
 * Computes an amount for codes 14935, 14936 and 14937, but only on records whose HOKEN_HOUBETSU is
 * 227. CalcHP_Core reads a base amount through KenshinYen and scales it per code, using
 * percentages held in id_14 of code-5984 records picked out by their id_12. An id_12 == 2 record,
 * if found, then replaces the result outright. When HO_FLAG() is true, each same-logic record the
 * search places in ho8 is set to HO_MUKOU. Finally the negated amount is posted through
 * MAKE_TOTAL, and the unscaled base amount is stored in the total's id_14.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;
using SBLogic;

namespace SBLogic
{
	[Guid("9CB865E5-C6CA-420a-ACF3-7812BE7ED695")]
	[ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL14935HP : SBLBaseHP , ISBLogicHP
	{
		private string[] MyLogic = new string[]{"0-14935", "0-14936", "0-14937"};
		private string[] MyReadPast = new string[]{"14937,月,6,1,14935,0,0,0,1", "14937,月,6,1,5984,0,0,0,1"};
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL14935HP()
		{					
		}   

		public static readonly int TOTAL_KENSA_TOKUTEIHOKENSIDOU = 30132;  // 特定検診・特定保健指導


		public override uint[] GetLogicsHP()
		{
			return ParseMyLogic(MyLogic);
		}

		public override string[] ReadPast()
		{
			return MyReadPast;
		}


		public override void Init(Object[] oVT)
		{
			base.Init(oVT);
		}

		public override long STARTDATE()
		{
			return base.STARTDATE();
		}

		public override long ENDDATE()
		{
			return base.ENDDATE();
		}

		public override short SBPhase()
		{
			return MySBPhase;
		}

		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		//
		//特定保健指導および特定健康診査の費用率により按分（本レセ）
		//
		int SBL_SEARCH_1_BY_LC_ID_12(int rec,
		uint lc,
		int unit,
		int start,
		int start_edge,
		int end,
		int end_edge,
		int option,
		int minid13,
		int maxid13,
		int minid14,
		int maxid14,
		int id_12 )
		{
			// Matching record indices are written into this ten-slot array, and a -1 entry ends
			// the list. Among existing records with the wanted id_12 the last one wins, so
			// duplicates resolve to the final match and no match returns -1.
			Array ho = new int[10];
			int ret_buf = -1;
			SBL_SEARCH_BY_LC( rec, lc, unit, start, start_edge, end, end_edge, option, minid13, maxid13, minid14, maxid14, ref ho );
			foreach( int i in ho)
			{
				if( i == -1) break;
				if( HOKEN_EXIST( i ) && hoken[i].id_12 == id_12 ) ret_buf = i;
			}
			ho = null;		
			return( ret_buf );
		}

		protected override void CalcHP_Core()
		{
			int ret, st_rec;
			double kingaku = 0;
			double yakuhin_ryokin = 0;

			if( HOKEN_HOUBETSU( rec ) == 227 )
			{
				KenshinYen kenshinYen = new KenshinYen();
				CPerson person = new CPerson();
				Array ho8 = new int[10];
				kenshinYen.ReadKenshinYenKind((int)person.k_no, hoken[rec].id_ko, 4, hoken[rec].comeh_no, out yakuhin_ryokin);

				kingaku = yakuhin_ryokin;


				if( logic == 14935 )		// 厚生労働省保健局
				{
					// 特定保健指導，特定健診の計算有無によって，按分
					ret = SBL_SEARCH_1_BY_LC_ID_12( rec, 5984, 5, 0, 0, 0, 0, HokenDefined.R_SAME_HOKEN3, 0, 0, 0, 0, 3 );	// 厚労省保健局が同一ＲＥＣ
					if( HOKEN_EXIST( ret ) )
					{
						// Example: a base of 10000 with id_14 = 30 gives 10000 * 30 / 100.0 = 3000
						// before R4SHA5NYU. Without the id_12 == 3 record the base amount stays
						// unchanged.
						kingaku = R4SHA5NYU( yakuhin_ryokin * hoken[ret].id_14 / 100.0 );			
					}
				}
				else if( logic == 14936 )
				{
					ret = SBL_SEARCH_1_BY_LC_ID_12( rec, 5984, 5, 0, 0, 0, 0, HokenDefined.R_SAME_HOKEN3, 0, 0, 0, 0, 5 );	// 特定保健指導の費用率
					st_rec = SBL_SEARCH_1_BY_LC_ID_12( rec, 5984, 5, 0, 0, 0, 0, HokenDefined.R_SAME_HOKEN3, 0, 0, 0, 0, 6 );	// 特定人間ドックの費用率
					if( HOKEN_EXIST( ret ) && HOKEN_EXIST( st_rec ) )
					{
						double yEx = hoken[ret].id_14;
						double tEx = hoken[st_rec].id_14;
						// Guards the division; when tEx is zero or negative, kingaku keeps the
						// full base amount.
						if( tEx > 0)
						{
							double keisu = 1;
							
							ret = SBL_SEARCH_1_BY_LC_ID_12( rec, 5984, 5, 0, 0, 0, 0, HokenDefined.R_SAME_HOKEN3, 0, 0, 0, 0, 4);	// 特定健康診査の割合
							if( HOKEN_EXIST( ret ) )	keisu = hoken[ret].id_14 / 100f;
	
							// Example: base 10000, yEx 20, tEx 40 and keisu 0.5 give 10000 * 20 /
							// 40 * 0.5 = 2500.
							kingaku = R4SHA5NYU( yakuhin_ryokin * yEx / tEx * keisu );
						}
					}
				}
				else if( logic == 14937 )	// 事務費
				{
					Array ho = new int[10];
					kingaku = yakuhin_ryokin;

					ret = SBL_SEARCH_1_BY_LC( rec, 14935, 2, -6, 80, 0, 0, HokenDefined.R_SAME_HOKEN3 | HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0 );
					if( HOKEN_EXIST( ret ) )
					{
						double keisu = 1;
						SBL_SEARCH_BY_LC( ret, 5984, 5, 0, 0, 0, 0, HokenDefined.R_SAME_HOKEN3, 0, 0 ,0, 0, ref ho );
						double WRiyoritsu = yakuhin_ryokin;
						foreach( int i in ho)
						{
							if( i == -1) break;
							if( hoken[i].id_12 == 3 ) keisu = hoken[i].id_14 / 100f;
						}
						// WRiyoritsu equals the base amount. With id_14 = 30 on an id_12 == 3
						// record the result is 10000 - 3000 = 7000. Without such a record keisu
						// stays 1 and kingaku drops to 0.
						kingaku -= WRiyoritsu * keisu ;
					}
				}

				// Runs for all three codes after the branches. When a record is found, it replaces
				// kingaku with the raw id_14 value rather than a percentage of the base.
				ret = SBL_SEARCH_1_BY_LC_ID_12( rec, 5984, 5, 0, 0, 0, 0, HokenDefined.R_SAME_HOKEN3, 0, 0, 0, 0, 2 );	// 特定保健指導の割合
				if( HOKEN_EXIST( ret ) )
				{
					kingaku = hoken[ret].id_14;
				}	


				//
				//無効保険ＲＥＣのバックアップ
				//
				SBL_SEARCH_BY_LC( rec, logic, 5, 0, 0, 0, 0, HokenDefined.R_SAME_HOKEN3, 0, 0, 0, 0, ref ho8 );
				if(HO_FLAG())
				{
					foreach( int i in ho8) 
					{
						if( i == -1) break;
						SBL_JYOUTAI_KETUSTEI( i , logic, HokenDefined.HO_MUKOU );
					}
				}

				//
				//金額計
				//
				int ENS_LC_BUF = HokenDefined.R_1RAIIN;

				{
					uint[] lc ={logic, 0};
					ret = MAKE_TOTAL( ENS_LC_BUF, lc , HokenDefined.CM_KASAN, TOTAL_KENSA_TOKUTEIHOKENSIDOU, 1 , -kingaku ); 
					if( HOKEN_EXIST( ret ) ) 
					{
						hoken[ret].id_14 = (float)yakuhin_ryokin;
					}

					kenshinYen = null;
				}
			}
		}
	}
}
