/*
 * Handles logic codes 2602 and 2603 through one base-class call, SBL_MUKOU_KO_LC, and declares a
 * ReadPast entry that names 2603 with 2602.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
	/// <summary>
	/// ☆腰部固定帯加算のロジック（コード：2602）
	/// </summary>
	[Guid("ece01a62-20a9-4692-b76e-ae6e85cf979a"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
	public class SBL2602HP : SBLBaseHP, ISBLogicHP
	{
		// ロジック定義
		string[] MyLogic = new string[2] {
			"0-2602",
			"0-2603"
		};

		// 過去参照ロジック
		string[] MyReadPast = new string[] {
			"2603,月,0,1,2602,0,0,0,1"
		};

		// SBフェーズ定義
		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		// コンストラクタ
		public SBL2602HP()
		{
		}

		/// <summary>
		/// ロジックを返す
		/// </summary>
		public override UInt32[] GetLogicsHP()
		{
			// Both codes reach the same CalcHP_Core, and the call there depends on oya_logic, not
			// on which of the two is current.
			return this.ParseMyLogic(MyLogic);
		}

		/// <summary>
		/// 過去参照ロジックを返す
		/// </summary>
		public override string[] ReadPast()
		{
			return MyReadPast;
		}

		/// <summary>
		/// ロジック初期処理
		/// </summary>
		public override void Init(object[] oVT)
		{
			base.Init(oVT);
		}

		/// <summary>
		/// ロジック開始日
		/// </summary>
		public override Int64 STARTDATE()
		{
			return base.STARTDATE();
		}

		/// <summary>
		/// ロジック終了日
		/// </summary>
		public override Int64 ENDDATE()
		{
			return base.ENDDATE();
		}

		/// <summary>
		/// SBフェーズを返す
		/// </summary>
		public override Int16 SBPhase()
		{
			return MySBPhase;
		}

		/// <summary>
		/// 1レコード分の処理
		/// </summary>
		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		// 腰部固定帯加算(１日につき)(2602), 腰部固定帯加算(一連につき)(2603)
		protected override void CalcHP_Core()
		{
			// The pair passed is oya_logic and oya_logic + 1; with oya_logic 2602 that gives 2602
			// and 2603, the two codes in MyLogic. The remaining arguments are fixed constants.
			SBL_MUKOU_KO_LC(rec, 
							 oya_logic, 
							 oya_logic + 1,
							 2,
							 0, 
							 80,
							 0,
							 96, 0);					
		}
	}
}
