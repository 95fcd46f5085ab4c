using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
	/// <summary>
	/// HP記録条件仕様情報(14902)月途中終了
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("74093113-5AE8-4d83-A01D-2233E730F29F")]
	[AutomationProxy(false)]
	public class SBL14902HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
	{
		#region "private data"

		/// <summary>
		/// ロジック保持配列
		/// </summary>
		private string[] MyLogic =
		{ 
			// 0-14902 月途中終了 
			"0-14902", 
		};

		/// <summary>
		///遡り月を加えた情報
		/// </summary>
		private string[] MyReadPast = 
		{
			// 月途中終了の遡り
			"14902,月,0,1,14902,0,0,0,1", 
		};

		/// <summary>
		/// The phase stays at the default for the life of this object, since nothing here reassigns
		/// it.
		/// </summary>
		private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

		#endregion

		#region "コンストラクタ"
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SBL14902HP()
		{
		}
		#endregion

		#region "ISBLogicHP Members"
		/// <summary>
		/// ロジックを返す
		/// </summary>
		/// <returns></returns>
		public override uint[] GetLogicsHP()
		{
			// Each entry in MyLogic becomes one logic number for the engine, so adding or removing
			// an entry changes which rules this class answers for.
			return ParseMyLogic(MyLogic);
		}

		/// <summary>
		/// 遡りを返す
		/// </summary>
		/// <returns></returns>
		public override string[] ReadPast()
		{
			// Returning the same array each time means a caller that edits it changes what later
			// calls get.
			return MyReadPast;
		}

		/// <summary>
		/// 相対処理情報初期化処理
		/// </summary>
		/// <param name="oVT"></param>
		public override void Init(object[] oVT)
		{
			// Only the base initialisation runs here, so dates come from whatever the base stored
			// from oVT.
			base.Init(oVT);
		}

		/// <summary>
		/// 開始日を返す
		/// </summary>
		/// <returns></returns>
		public override long STARTDATE()
		{
			return base.STARTDATE();
		}

		/// <summary>
		/// 終了日を返す
		/// </summary>
		/// <returns></returns>
		public override long ENDDATE()
		{
			return base.ENDDATE();
		}

		/// <summary>
		/// MySBPhseを返す
		/// </summary>
		/// <returns></returns>
		public override short SBPhase()
		{
			return MySBPhase;
		}

		/// <summary>
		/// 記録条件仕様情報毎のロジック実行処理
		/// </summary>
		/// <param name="AlgoHandle">ハンドル</param>
		/// <param name="AlgoRec">レセプト情報のカレントレコード</param>
		/// <param name="Algologic">仕様情報のカレントレコード</param>
		/// <param name="Algo_Hoken_if_buf">選択肢内容格納バッファ(本体未使用引数)</param>
		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			// All handle and record setup is left to the base, which is expected to reach
			// CalcHP_Core with rec and logic set.
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		/// <summary>
		/// 記録条件仕様情報毎のロジック実行処理の本体
		/// </summary>
		protected override void CalcHP_Core()
		{
			// 上書限度点数のチェック
			SBL_SANTEI_CK(rec, 2, 0, 80, 0, 96, 2, logic, hoken[rec].MASTER_TEN());
		}

		#endregion
	}
}
