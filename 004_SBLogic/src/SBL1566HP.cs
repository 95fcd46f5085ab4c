/*
 * Bills logic 1566 while NYUIN_NICHI is 7 or less and marks it HO_MUKOU after that. The billed
 * value is MASTER_TEN times a factor. The factor starts at 1, becomes 1.2 when
 * HOKEN_HOUBETSU_IsShinJibai holds for the record, and returns to 1.0 when logic 6143 is also
 * found.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

//**************************************************
//　200番台第１章第２部第１０節地域医療体制確保加算
//**************************************************
namespace SBLogic
{
	//********************
	//	1566 のHPSB
	//********************
	[Guid("ab75589f-bd21-4600-9760-dd38e7c4b57c")]
	[AutomationProxy(false)]
	[ClassInterface(ClassInterfaceType.None)]
	public class SBL1566HP : SBLBase.SBLBaseHP, ISBLogicHP
	{
		//	提供ロジック定義
		private string[] MyLogic = new string[]{ "0-1566" };
		public override UInt32[] GetLogicsHP() { return this.ParseMyLogic(MyLogic); }

		//	過去の算定状況読み込みを要求するロジック定義
		private string[] MyReadPast = new string[]{ "1566,日,0,1,1566,0,0,0,1" };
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
		public override Int16 SBPhase(){  return  MySBPhase; }

		public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
		{
			base.CalcHP( AlgoHandle,  AlgoRec,  Algologic,  Algo_Hoken_if_buf);
		}

		//****************************
		//	HP1用算定ロジック
		//****************************
		protected override void CalcHP_Core()
		{
			double buff = 0;		//	一時変数

			// buff must be 1 before the checks, so that records outside the IsShinJibai case bill
			// plain MASTER_TEN.
			buff = 1;
			HOKEN_IF(HOKEN_HOUBETSU_IsShinJibai(rec));
				SET_NUM(ref buff,1.2);						//	再診時加算1.2倍
				HOKEN_IF( HOKEN_EXIST( SBL_SEARCH_1_BY_LC(rec, 6143,8,0,0,0,0,0,0,0,0,0) ) );
					SET_NUM(ref buff,1.0);					//	通信再診時加算1倍
				HOKEN_END_IF();
			HOKEN_END_IF();
			// Day 7 still bills, and day 8 is the first day marked HO_MUKOU.
			HOKEN_IF(hoken[rec].NYUIN_NICHI() <= 7);
				// The Int32 cast drops the fraction: MASTER_TEN 13 at 1.2 gives 15.6, which is
				// billed as 15.
				SBL_SANTEI_CK( rec,
				4,					// Logic番号で判定
				0,					// モード設定無
				0,					// 上位Logic番号無
				0,					// 加算番号無
				0,					// 取消番号無
				1,					// Logic番号
				logic,				// 入力Logic番号
				(Int32)(hoken[rec].MASTER_TEN()*buff));		// HP1アルゴリズム用 HP2アルゴリズム使用時と統一化できない //20060315 共通
			HOKEN_ELSE();
				SBL_JYOUTAI_KETUSTEI(rec,logic,HokenDefined.HO_MUKOU);	// 2006.10.11 MSB MUSHI作成			
			HOKEN_END_IF();
		}
	}
}
