/*
 * Declares logic entry "0-1767" with one ReadPast entry. CalcHP_Core makes a single
 * SBL_YUKOU_HI_TEN_LC call for the current record. Init, STARTDATE, ENDDATE and CalcHP only
 * forward to SBLBaseHP, and GetLogicsHP, ReadPast and SBPhase return data from the fixed fields.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("e969bba3-7292-46e7-8f77-e685837d2e3e")]
	// HP(1767)：テンプレート
	[AutomationProxy(false)]
	public class SBL1767HP : SBLBaseHP, ISBLogicHP
	{
		string[]   MyLogic = {"0-1767"}; // 固定
		/// <summary>
		/// Returned as-is by ReadPast; nothing in this class parses it.
		/// </summary>
		string[]   MyReadPast = {"1767,日,0,1,1767,0,0,0,1"}; // 固定
		short       MySBPhase        = HokenDefined.SBPHASE_DEFAULT;  // 検査包括判定で使用するＳＢフェーズ
		
		///////////////////////////////////////////////////////////////////
		//  ＳＢ番号を返す関数
		///////////////////////////////////////////////////////////////////
		public override uint[] GetLogicsHP()
		{ return(ParseMyLogic(MyLogic)); }

		// 固定
		public override string[] ReadPast()
		{ return(MyReadPast); }

		// 初期設定
		public override void Init(object[] oVT) 
		{
			base.Init(oVT);
		}
		public override long STARTDATE()
		{	return base.STARTDATE();
		}

		public override long ENDDATE()
		{
			return base.ENDDATE();
		}

		public override short SBPhase()
		{ return(MySBPhase); }

		//------------------------------------------------------------------
		// SailBoatLib.ISBLogicHP
		//------------------------------------------------------------------
		public override void CalcHP(Int32 AlgoHandle,Int32 AlgoRec,Int32 Algologic,Int32 Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle,AlgoRec,Algologic,Algo_Hoken_if_buf);
		}

		// ロジックを記述
		protected override void CalcHP_Core()
		{	
			// Unlike the SBL_SANTEI_CK logics, no MASTER_TEN value is passed here; only rec, logic
			// and fixed parameters are handed over.
			SBL_YUKOU_HI_TEN_LC(rec,4,0,0,0,0,0,logic,1 );
		}
	};
}
