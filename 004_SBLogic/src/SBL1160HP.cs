/*
 * Registers a single logic entry, 0-1160, that asks for no past data and uses the default phase.
 * Its core step prints the current record with its master points, with no date or condition check
 * around it. The other overrides either return these fields or hand straight to the base class.
 */
using System;
using SailBoatLib;
using System.Runtime.InteropServices;

using SBLBase;

namespace SBLogic
{
	/// <summary>
	/// あん摩・マッサージ等の施療報酬不適用
	/// </summary>
	[Guid("29794f8c-7728-4798-bd8b-81b872b49003"),
	ClassInterface(ClassInterfaceType.None),
	AutomationProxy(false)]
	public class SBL1160HP : SBLBaseHP , ISBLogicHP
	{
		// ロジックリスト
		private string[] MyLogic = new string[] {"0-1160"};

		// 過去データ (SHERPROC用)
		private string[] MyReadPast = new string[0];

		// null:柔整判断　1:算定　2:算定関わらず表示　3:表示　4:印字
		// 5:表示(科目テーブル・出力科目取得無し)　6:出力のみ(科目テーブル取得無し)
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL1160HP()
		{
		}

		/// <summary>
		/// 使用ロジックリスト
		/// </summary>
		public override uint[] GetLogicsHP()
		{
			// The string list goes through ParseMyLogic to produce the numeric logic ids the
			// caller receives.
			return ParseMyLogic(MyLogic);
		}

		/// <summary>
		/// 過去データ判定用ロジックリストを返す
		/// </summary>
		public override string[] ReadPast()
		{
			return MyReadPast;
		}

		/// <summary>
		/// 初期化垂れ流し
		/// </summary>
		public override void Init(object[] oVT)
		{
			base.Init(oVT);
		}

		/// <summary>
		/// 開始日取得垂れ流し
		/// </summary>
		public override long STARTDATE()
		{
			return base.STARTDATE();
		}

		/// <summary>
		/// 終了日取得垂れ流し
		/// </summary>
		public override long ENDDATE()
		{
			return base.ENDDATE();
		}

		public override short SBPhase()
		{
			return MySBPhase;
		}

		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		/// <summary>
		/// あん摩マッサージ等（12年4月診療分）
		/// </summary>
		protected override void CalcHP_Core()
		{
			#region 条件設定
			#region 不適用であるならば印字
			// No HOKEN_IF wraps this call, so every record that reaches this logic takes the print
			// path.
			SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, hoken[rec].MASTER_TEN());
			#endregion
			#endregion
		}
	}
}
