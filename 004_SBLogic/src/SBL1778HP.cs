/*
 * Declares logic entry "0-1778" with one ReadPast entry. CalcHP_Core makes one SBL_YUKOU_HI_TEN_LC
 * call on the current record, with the same fixed parameters as SBL1767HP. The other members only
 * forward to SBLBaseHP or return data from the fixed fields.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("92c57caa-902e-4894-ab6f-f743ca0faddf")]
	// HP(1778)：テンプレート
	[AutomationProxy(false)]
	public class SBL1778HP : SBLBaseHP, ISBLogicHP
	{
		string[]   MyLogic = {"0-1778"}; // 固定
		/// <summary>
		/// Returned unchanged by ReadPast; nothing in this class reads its parts.
		/// </summary>
		string[]   MyReadPast = {"1778,日,0,1,1778,0,0,0,1"}; // 固定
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
            // The argument order matches SBL1767HP's call, so the two logics differ here only in
            // the logic value and their ReadPast entry.
            SBL_YUKOU_HI_TEN_LC(rec, 4, 0, 0, 0, 0, 0, logic, 1);
        }
	};
}
