/*
 * Decides whether logic 14972 is billed for the current record, based on a record found by a code
 * search. If that record exists, 14972 is marked HO_MUKOU when CHECK_KIKANNAI with R_1MONTH
 * returns 0, or when more than two records with this logic are found; otherwise it is billed at
 * MASTER_TEN. If no such record exists, 14972 is still billed and a warning is raised.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

//**************************************************
//　retlas経過管理連携加算
//**************************************************
namespace SBLogic
{
	//********************
	//	14972　retlas経過管理連携加算
	//********************
	[Guid("F6C579CC-2511-42b5-8B44-1F1E468AC40A")]
	[AutomationProxy(false)]
	[ClassInterface(ClassInterfaceType.None)]
	public class SBL14972HP : SBLBase.SBLBaseHP, ISBLogicHP
	{
		//	提供ロジック定義
		private string[] MyLogic = new string[]{ "0-14972"};
		public override UInt32[] GetLogicsHP() { return this.ParseMyLogic(MyLogic); }

		//	過去の算定状況読み込みを要求するロジック定義
		private string[] MyReadPast = new string[]{ "14972,月,1,0,14972,0,0,0,1" };
		/// <summary>
		/// Unlike 1252, this class requests past billing of 14972, with 月 in its entry.
		/// </summary>
		public override string[] ReadPast() { return MyReadPast; }

		// 開始終了日付
		public override void Init(Object[] oVT)
		{
			base.Init(oVT);
		}
		public override long STARTDATE(){ return base.STARTDATE();}
		public override long ENDDATE(){ return base.ENDDATE();}

		// フェーズ定義
		private Int16 MySBPhase = (Int16)HokenDefined.SBPHASE_DEFAULT;
		public override Int16 SBPhase(){ return MySBPhase; }

		public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		//****************************
		//	HP1用算定ロジック
		//****************************
		protected override void CalcHP_Core(){
			Int32	kbn = -1;		//	Work変数
			Int32	hit;			//	Work変数
			Array	kbnlist = new int[5];

			kbn = SBL_SEARCH_1_BY_CODE(rec,HokenDefined.ID_SUUJI_SHUSHOKU,19,-1,6,0,0,0,0,HokenDefined.R_MUKOU_MUSHI_REC,0,0,0,0);
			if( HOKEN_EXIST(kbn)){
				if(CHECK_KIKANNAI(HokenDefined.R_1MONTH,kbn) == 0 ){
					SBL_JYOUTAI_KETUSTEI(rec,logic , HokenDefined.HO_MUKOU);
				}else{
					hit = SBL_SEARCH_BY_LC(rec,logic,2,-1, 0,0,0,0,0,0,0,0,ref kbnlist);
					// hit > 2 means three or more matches; with exactly two matches the logic is
					// still billed.
					if(hit > 2){
						SBL_JYOUTAI_KETUSTEI(rec,logic,HokenDefined.HO_MUKOU);
					}else{
						SBL_SANTEI(rec,rec,logic,MASTER_TEN(rec),1);
					}
				}
			}else{
				SBL_SANTEI(rec,rec,logic,MASTER_TEN(rec),1);
				// 警告メッセージ発生
				string KU_NAME= (( SailBoatLib.IMCINF07 )HokenDefined.HC07).GetKU_NAME(PHALGO_STRUCT(),rec);
				OUT_WARNINGMSG(KU_NAME + "に実施日が入力されていません。");
			}
		}
	}
}
