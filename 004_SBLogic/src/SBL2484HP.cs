/*
 * Declares logic entries "0-2484" and "0-2485". CalcHP_Core makes one SBL_MUKOU_KO_LC call on the
 * current record, with the inherited oya_logic and its successor, exactly as SBL2420HP does. The
 * other members only forward to SBLBaseHP or return data from the fixed fields.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("5ced99c4-a699-478f-953a-cce545b6c129")]
	// HP(2484)：算定対象外腎（胸管）ドレナージ充填法
	[AutomationProxy(false)]
	public class SBL2484HP : SBLBaseHP, ISBLogicHP
	{
		string[]   MyLogic = {"0-2484", "0-2485"}; // 固定
		string[]   MyReadPast = {}; // 固定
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

			// The second code is computed from oya_logic: if oya_logic holds 2484, the third
			// argument is 2485, matching the second MyLogic entry.
			SBL_MUKOU_KO_LC( rec, oya_logic , oya_logic+ 1,5,0,0,0,0,0);
		}
	};
}
