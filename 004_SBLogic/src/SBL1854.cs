using System;
using SailBoatLib;
using System.Runtime.InteropServices;

using SBLBase;

namespace SBLogic
{
	/// <summary>
	/// あん摩・マッサージ等の施療報酬不適用
	/// </summary>
	[Guid("8f787245-764e-4c2b-9652-ea7e6c291e3c"),
	ClassInterface(ClassInterfaceType.None),
	AutomationProxy(false)]
	public class SBL1837HP : SBLBaseHP , ISBLogicHP
	{
		// ロジックリスト
		private string[] MyLogic = new string[] {"0-1837"};

		// 過去データ (SHERPROC用)
		private string[] MyReadPast = new string[]{"1837,月,0,1,1837,0,0,0,1"};

		// null:柔整判断　1:算定　2:算定関わらず表示　3:表示　4:印字
		// 5:表示(科目テーブル・出力科目取得無し)　6:出力のみ(科目テーブル取得無し)
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL1837HP()
		{
		}

		/// <summary>
		/// 使用ロジックリスト
		/// </summary>
		public override uint[] GetLogicsHP()
		{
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
		/// あん摩マッサージ等（16年4月診療分）
		/// </summary>
		protected override void CalcHP_Core()
		{
			#region 条件設定
			// Applies only when the calculation date falls between H14_START_DATE and
			// KEISAN_END_DATE; outside that range the else branch runs instead of the monthly
			// charge.
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H14_START_DATE, HokenDefined.KEISAN_END_DATE));
			#region 不適用でないならば月単位で算定
			// Charges the master point value once for this record; the last argument is the count,
			// so one charge per month.
			SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);
			#endregion

			#region 不適用ならば、不適用レセ摘要欄記載の摘要を印字
			HOKEN_ELSE();
			// Outside the date range no fee is charged; the exclusion note for the claim summary
			// is printed through SBL_SANTEI_CK instead.
			SBL_SANTEI_CK(rec, 2, 0, 80, 0, 96, 4, logic, hoken[rec].MASTER_TEN());
			// Every HOKEN_IF must be closed by HOKEN_END_IF, or later rules see an unbalanced
			// condition stack.
			HOKEN_END_IF();
			#endregion
			#endregion
		}
	}

	/// <summary>
	/// 診療年月が入院月の場合不適用エラー発生
	/// </summary>
	[Guid("c7188110-18b9-4cbe-834a-b841b7198c05"),
	ClassInterface(ClassInterfaceType.None),
	AutomationProxy(false)]
	public class SBL1826HP : SBLBaseHP , ISBLogicHP
	{
		// ロジックリスト
		private string[] MyLogic = new string[] {"0-1826"};

		// 過去データ (SHERPROC用)
		private string[] MyReadPast = new string[0];

		// null:柔整判断　1:算定　2:算定関わらず表示　3:表示　4:印字
		// 5:表示(科目テーブル・出力科目取得無し)　6:出力のみ(科目テーブル取得無し)
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL1826HP()
		{
		}

		/// <summary>
		/// 使用ロジックリスト
		/// </summary>
		public override uint[] GetLogicsHP()
		{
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
		/// あん摩マッサージ等（16年4月診療分）
		/// </summary>
		protected override void CalcHP_Core()
		{
			int nyuinNissuu = 0;
			int nyuinMonths = 0;
			int nyuinDays = 0;
			#region 条件設定

			// nyuinMonths stays 0 when HO_FLAG is false, so the nyuinMonths < 12 test below then holds and the
			// record is marked invalid.
			if (HO_FLAG())
			{
				// 入院開始日から起算した月数による
				((ISBLFunction)HokenDefined.SBLF).MI_SBL_GET_NYUIN_PERIOD(PHALGO_STRUCT(), rec, out nyuinMonths, out nyuinDays, out nyuinNissuu);
			}

			// The print path is taken only for inpatient records whose stay is 12 whole months
			// or more; every other record falls to the else branch.
			HOKEN_IF(hoken[rec].IS_NYUIN() && !(nyuinMonths < 12));
			#region 起算月は満フル行う
			SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, hoken[rec].MASTER_TEN());
			#endregion

			#region 起算月未満は料金表（摘要）印字
			HOKEN_ELSE();
			// Marks the record HO_MUKOU, which raises the inpatient exclusion error for this
			// claim.
			SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
			HOKEN_END_IF();
			#endregion
			#endregion
		}
	}
}
