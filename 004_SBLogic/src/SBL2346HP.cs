/*
 * Builds a status mask from two searches and applies it to the parent logic pair, then may
 * redirect to logic 4007. If a 1416 record exists and no insert is running, it searches for a
 * previous record and checks each record found for the parent logic for a 1416 entry. If any
 * record lacks one, it inserts a record after the previous one and queues a deferred call. It then
 * sets status results on the related records and redirects the calculation. bInserting is set
 * around the insert, so a call that reaches this method during the insert returns early.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Data;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
	/// <summary>
	/// SBL2346HP の概要の説明です。
	/// </summary>
	[Guid("7216dbba-10d3-4d44-bcdf-7cc185897097")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL2346HP : SBLBaseHP , ISBLogicHP
	{
		/// <summary>
		/// True only while MI_SBL_INSERT_NOREDO runs; it is checked before the insertion path, so a
		/// nested call on this instance does not insert again.
		/// </summary>
		bool bInserting;
		string[] MyLogic = new string[]{"0-2346","0-2347"} ;
		string[] MyReadPast = new string[]{"2347,月,0,1,2346,0,0,0,1",
											  "2347,月,0,1,1060,0,0,0,1"};
		short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

		/// <summary>
		/// SBL2346HP の新しいインスタンスを初期化します。
		/// </summary>
		public SBL2346HP()
		{
		}

		#region ISBLogicHP メンバ

		#region ISBLogicHP メンバ

		public override uint[] GetLogicsHP()
		{
			return (ParseMyLogic(MyLogic));
		}
		public override string[] ReadPast()
		{
			return (MyReadPast);
		}

		public override void Init(object[] oVT)
		{
			base.Init (oVT);
		}

		public override long STARTDATE()
		{
			return (base.STARTDATE ());
		}

		public override long ENDDATE()
		{
			return (base.ENDDATE ());
		}

		public override short  SBPhase()
		{
			return (MySBPhase);
		}

		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		protected override void CalcHP_Core()
		{
			int Koban = 0;
			int hoken_if_buf = 0;
			
			Array topRonriProcess = new int[5];
			int topRonriProcess_cnt = 0;
			int zenkaiHoken = -1;
			// The mask starts as two flags combined by bitwise OR; later steps only add
			// R_MUKOU_MUSHI_REC and never clear a flag.
			int yakuzai_genbutsu_status = (int)HokenDefined.R_1RAIIN | (int)HokenDefined.R_MUKOUWL992_MUSHI_REC;

			HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec,2818,5, 0, 0, 0, 0,(int)HokenDefined.R_MUKOU_MUSHI_REC,0,0,0,0)));
			
			// Adds R_MUKOU_MUSHI_REC to the mask when the logic 2818 search finds a record.
			SET_NUM(ref yakuzai_genbutsu_status, yakuzai_genbutsu_status | (int)HokenDefined.R_MUKOU_MUSHI_REC);
			HOKEN_END_IF();

			// The Koban result of this search becomes the starting record of the next search, so
			// the second result depends on the first.
			Koban = SBL_SEARCH_1_BY_LC(rec,2814,2,0,80,0,96,0,0,0,0,0);
			hoken_if_buf = SBL_SEARCH_1_BY_LC(Koban,2814,4,-2,0,0,144,0,0,0,0,0);

			//２回目投与以降が無効される
			HOKEN_IF(HOKEN_EXIST(hoken_if_buf) && hoken[rec].month > hoken[hoken_if_buf].month);
                SET_NUM(ref yakuzai_genbutsu_status, yakuzai_genbutsu_status | (int)HokenDefined.R_MUKOU_MUSHI_REC);
			HOKEN_END_IF();
			
            // Applies the final mask to the parent logic pair, with H5895_LOGIC in a list that
            // ends in 0.
            YUKOU_KO_LC_REIS(yakuzai_genbutsu_status, this.oya_logic, this.oya_logic + 1,
                             new uint[] { HokenDefined.H5895_LOGIC, 0 });

            Koban = SBL_SEARCH_1_BY_LC(this.rec, HokenDefined.H4007_LOGIC,
				5,0,0,0,0,0,0,0,0,0);
			// Redirects to 4007 only when that record is found and the current record's status,
			// masked with HO_YUMU_MA, equals HO_MUKOU.
			if(HOKEN_EXIST(Koban) && 
				(CK_HOKEN_REC_STATUS(rec) & HokenDefined.HO_YUMU_MA) == HokenDefined.HO_MUKOU)
				RedirectLogicHP(this.PHALGO_STRUCT(), Koban, (int)this.logic, 4007);

			// Without a 1416 record the method stops here, so nothing below runs.
			if(HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec,HokenDefined.H1416_LOGIC,
				5,0,
				0,0,0,(int)HokenDefined.R_MUKOU_MUSHI_REC,0,0,0,0)))
				return;

			// Stops while an insert is in progress or when an 18050 record is found.
			if(bInserting ||
				HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec,
				HokenDefined.H18050_LOGIC,5,
				0,0,0,0,
				(int)HokenDefined.R_MUKOU_MUSHI_REC,0,0,0,0)))
				return;

			// zenkaiHoken is assigned inside the condition and reused as both a search start and
			// the insert position.
			if(HOKEN_EXIST(zenkaiHoken = SBL_SEARCH_1_BY_LC(rec,
				this.oya_logic+1,5,
				0,0,0,0,0,0,0,0,0)))
			{
				// Records whether the previous record carries H5895 with R_MUKOU_MUSHI_REC; the
				// value is only used after the insert.
				bool bPluraircSaseInactive = 
					HOKEN_EXIST(SBL_SEARCH_1_BY_LC(zenkaiHoken,
					HokenDefined.H5895_LOGIC,6,
					0,0,0,0,(int)HokenDefined.R_MUKOU_MUSHI_REC,0,0,0,0));

				// topRonriProcess has room for 5 positions, and the returned count bounds the loop
				// below.
				if((topRonriProcess_cnt = SBL_SEARCH_BY_LC(this.rec,
					this.oya_logic,
					5,
					0,0,0,0,0,0,0,0,0,ref topRonriProcess)) > 0)
				{
                    bool isKobanNG = false;
                    // One record without 1416 is enough: with three records where the second lacks
                    // it, the loop breaks and the third is never checked.
                    for (int i = 0; i < topRonriProcess_cnt; i++)
					{
						int Kob = (int)topRonriProcess.GetValue(i);

						if(HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(Kob,
							HokenDefined.H1416_LOGIC,
							6,
							0,0,0,0,(int)HokenDefined.R_MUKOU_MUSHI_REC,0,0,0,0)))
                        {
							isKobanNG = true;
                            break;
                        }
                    }

                    if(isKobanNG)
					{
						bInserting = true;
						// 挿入
						int pKoban = zenkaiHoken;
						((ISBLFunction)HokenDefined.SBLF).MI_SBL_INSERT_NOREDO(this.PHALGO_STRUCT(),
							ref zenkaiHoken,this.oya_logic+1,ref pKoban,HokenDefined.KENTAIHANDAN,1000,0,0,0);
						bInserting = false;
						((IMCINF07)HokenDefined.HC07).DeferCall(this.PHALGO_STRUCT(),(int)this.oya_logic+1,18050,1);
						// pKoban, passed by ref to the insert, is the record on which 5895 is
						// added and 14928 is re-evaluated.
						if(bPluraircSaseInactive)
						{
							this.ADD_LOGIC_TO_HOKEN_STRUCT(pKoban,5895);

							// The 14928 result is rewritten as HO_HYOUKA only when it has the
							// HO_MUKOU bit.
							if((this.GETRONRIKEKKA(pKoban,HokenDefined.H14928_LOGIC) & HokenDefined.HO_MUKOU) != 0)
								((IMCINF07)HokenDefined.HC07).MI_SETRONRIKEKKA(this.PHALGO_STRUCT(),this.rec,this.RET_HO_FLAG(),
									pKoban,(int)HokenDefined.H14928_LOGIC,HokenDefined.HO_HYOUKA);
						}


						// Sets 18050 on the previous record to HO_MUKOU.
						SBL_JYOUTAI_KETUSTEI(zenkaiHoken,HokenDefined.H18050_LOGIC,HokenDefined.HO_MUKOU);

                        Array loc2 = new int[5];
                        // Every 1416 record found from rec is set to HO_YUKOU; loc2 holds up to 5
                        // positions.
                        int count2 = SBL_SEARCH_BY_LC(rec, HokenDefined.H1416_LOGIC,
							5,
							0,0,0,0,(int)HokenDefined.R_MUKOU_MUSHI_REC,
							0,0,0,0,ref loc2);
						if(count2 > 0)
						{
							for(int i = 0;i < count2;i++)
							{
								int loc2Val = (int)loc2.GetValue(i);
								SBL_JYOUTAI_KETUSTEI(loc2Val,HokenDefined.H1416_LOGIC,
									HokenDefined.HO_YUKOU);
							}

							int loc3 = SBL_SEARCH_1_BY_LC(rec, HokenDefined.H1405_LOGIC,
								5,
								0,0,0,0,0,0,0,0,0);
							if(HOKEN_EXIST(loc3))
								RedirectLogicHP(this.PHALGO_STRUCT(), loc3,
									(int)this.logic, 1405);
							// The redirect to 1416 uses the first found record, loc2[0], and comes
							// after the optional 1405 redirect.
							RedirectLogicHP(this.PHALGO_STRUCT(), (int)loc2.GetValue(0),
								(int)this.logic, 1416);
						}
					}


				}
			}
		}


		#endregion


		#endregion
	}
}
