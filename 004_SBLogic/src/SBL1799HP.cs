/*
 * Declares logic entry "0-1799". CalcHP_Core makes one SBL_MUKOU_KO_LC_SHOHOU_ID1 call, pairing
 * logic 1799 on the current record with a list holding code 5256 and a list of the GAZOU and KENSA
 * categories. The other members only forward to SBLBaseHP or return data from the fixed fields.
 */
using SBLBase;
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("28ee09b1-d2da-4e0c-ac1c-de15d5f79c6a")]
	// HP(1799)：骨盆腔によるＸＰ読影
	[AutomationProxy(false)]
	public class SBL1799HP : SBLBaseHP, ISBLogicHP
	{
		string[]   MyLogic = {"0-1799"}; // 固定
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
			int rc1 = rec;
			// Fixed at 1799 rather than read from logic, so the call uses 1799 whatever logic
			// holds.
			uint logic1 = 1799;

			// Cast to uint to match the array type; like the other lists in these calls, it ends
			// with 0.
			uint[] arg_no = new uint[] {
				(uint)HokenDefined.GAZOU,
				(uint)HokenDefined.KENSA,
				0
			};

			SBL_MUKOU_KO_LC_SHOHOU_ID1(
				rc1,
				logic1,
				992,
				new uint[] {
					5256,
					0
				},
				arg_no,
				5,
				0,
				0,
				0,
				0,
				0);
		}
	};
}
