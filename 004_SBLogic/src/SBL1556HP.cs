/*
 * Bills logic 1556 for the current record through SBL_SANTEI_CK at the record's MASTER_TEN, with
 * no condition in this class. Past 1556 billing is requested through ReadPast, and everything else
 * is left to the base class.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

//**************************************************
//	第２部第１０節　医療ＤＸ推進体制整備加算
//************************************************* 
namespace SBLogic
{
	//********************
	//	1556 のHPSB
	//********************
	[Guid("b6fc1396-1c90-49fa-ac06-214472ab8474")]
	[AutomationProxy(false)]
	[ClassInterface(ClassInterfaceType.None)]
	public class SBL1556HP : SBLBase.SBLBaseHP, ISBLogicHP
	{
			//	提供ロジック定義
		private string[] MyLogic = new string[]{ "0-1556" };
		public override UInt32[] GetLogicsHP() { return this.ParseMyLogic(MyLogic); }

		//	過去の算定状況読み込みを要求するロジック定義
		private string[] MyReadPast = new string[]{ "1556,日,0,1,1556,0,0,0,1" };
		/// <summary>
		/// ReadPast returns a single entry for 1556 with the 日 unit, so earlier billing of this
		/// logic is requested.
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
			// Unlike plain SBL_SANTEI, this variant takes the check arguments first; only the last
			// argument carries the points.
			SBL_SANTEI_CK( rec,
				4,					// Logic番号で判定
				0,					// モード設定無
				0,					// 上位Logic番号無
				0,					// 加算番号無
				0,					// 取消番号無
				1,					// Logic番号
				logic , 			// 入力Logic番号
				hoken[rec].MASTER_TEN());		// HP1アルゴリズム用 HP2アルゴリズム使用時と統一化できない //20060315 共通  
		}
	}
}
