/*
 * Plugs the rule for logic codes 1067 and 1068 into the SBLBaseHP framework. The overrides return
 * this class's fields or hand off to the base class, and all per-record work is one
 * SBL_YUKOU_HI_TEN_LC call in CalcHP_Core.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
	/// <summary>
	/// □特発性大腿骨頭壊死症（３）、(４)に係る（診療報酬）のロジック（コード：1067）
	/// </summary>
	[Guid("1ea11739-1a9f-4ae3-af27-db29b48275eb"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
	public class SBL1067HP : SBLBaseHP, ISBLogicHP
	{
		// ロジック定義
		string[] MyLogic = new string[2] {
			"0-1067",
			"0-1068"
		};

		// 過去参照ロジック
		string[] MyReadPast = new string[] {
		};

		// SBフェーズ定義
		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		// コンストラクタ
		public SBL1067HP()
		{
		}

		/// <summary>
		/// ロジックを返す
		/// </summary>
		public override UInt32[] GetLogicsHP()
		{
			// Both entries are parsed, so the one CalcHP_Core body serves 1067 and 1068 alike.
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

		protected override void CalcHP_Core()
		{
			// Only rec and logic vary between calls and every other argument is a fixed constant,
			// so the two codes differ solely in the logic value passed.
			SBL_YUKOU_HI_TEN_LC(rec, 
									5, 
									0, 
									0, 
									0, 0, 0,
									logic, 
									1);
		}
	}
}
