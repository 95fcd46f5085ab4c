/*
 * Declares logic entry "0-1434" and, in CalcHP_Core, makes a single SBL_SANTEI_CK call on the
 * current record rec with that record's MASTER_TEN points. Init, STARTDATE, ENDDATE and CalcHP
 * only forward to SBLBaseHP, and GetLogicsHP, ReadPast and SBPhase hand back data from the three
 * fixed fields, so any change in behaviour belongs in CalcHP_Core or in those fields.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("e60c4d40-e1b1-4078-af3d-fc301d860265")]
	// HP(1434)：テンプレート
	[AutomationProxy(false)]
	public class SBL1434HP : SBLBaseHP, ISBLogicHP
	{
		/// <summary>
		/// Passed to ParseMyLogic on each GetLogicsHP call.
		/// </summary>
		string[]   MyLogic = {"0-1434"}; // 固定
		/// <summary>
		/// Empty, so ReadPast hands back a zero-length array rather than null.
		/// </summary>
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
			SBL_SANTEI_CK(rec,5,0,0,0,0,1,logic,hoken[rec].MASTER_TEN() );
		}
	};
}
