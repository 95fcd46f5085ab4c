/*
 * Declares logic entries "0-2420" and "0-2421". CalcHP_Core makes one SBL_MUKOU_KO_LC call on the
 * current record, using the inherited oya_logic and the code just after it. The remaining members
 * only forward to SBLBaseHP or return data from the fixed fields.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("eaa7537b-bc19-41c2-8670-3bf665542ab5")]
	// HP(2420)：食道ドレナージチューブ法
	[AutomationProxy(false)]
	public class SBL2420HP : SBLBaseHP, ISBLogicHP
	{
		string[]   MyLogic = {"0-2420", "0-2421"}; // 固定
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

			// oya_logic + 1 is derived, not listed: if oya_logic holds 2420, the third argument is
			// 2421, the other MyLogic entry.
			SBL_MUKOU_KO_LC(rec, oya_logic , oya_logic+1,5,0,0,0,0,0);
		}
	};
}
