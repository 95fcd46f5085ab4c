/*
 * Registers logic 14194 with the engine without adding a rule. CalcHP_Core is empty, ReadPast asks
 * for no past receipts, and every other override forwards to the base class. Whether the item is
 * counted is therefore settled only by the base class and the engine. There is no order of calls
 * to keep beyond what the base class requires.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;

using SailBoatLib;
using SBLBase;

namespace SBLogic
{
	/// <summary>
	/// SBL14194HP_JALTAZO202004 の概要の説明です。
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL14194HP_JALTAZO202004 : SBLBaseHP_JALTAZO202004, ISBLogicHP
	{
		/// <summary>
		/// GetLogicsHP hands this string to ParseMyLogic to get the logic numbers this class
		/// answers for.
		/// </summary>
		private string[] MyLogic = {"0-14194"};//No.14194					
		/// <summary>
		/// An empty array means no earlier receipts are loaded for this logic.
		/// </summary>
		private string[] MyReadPast={};//過去のレセから該当データを読み込む
		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;//点数

		/// <summary>
		/// コンストラクター
		/// </summary>
		public SBL14194HP_JALTAZO202004()
		{
		}


		#region ISBLogic メンバ

		/// <summary>
		/// 参照割当区分不使用の課算ロジックを返す
		/// </summary>
		/// <returns></returns>
		public override uint[] GetLogicsHP()
		{
			return (this.ParseMyLogic(this.MyLogic));
		}

		/// <summary>
		/// この措置自体は参照先のレセ数で算定判断してもらってたので調整はなし
		/// </summary>
		protected override void CalcHP_Core()
		{
		}
		
		#endregion
		
		/// <summary>
		/// 点数表を返します。
		/// </summary>
		/// <returns></returns>
		public override short SBPhase()
		{
			return MySBPhase;
		}

		/// <summary>
		/// The override only forwards and adds no behavior of its own.
		/// </summary>
		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}


		/// <summary>
		/// 請求先によって読み込むレセプトを返します。
		/// </summary>
		public override string[] ReadPast()
		{
			return MyReadPast;
		}

		public override void Init(object[] oVT)
		{
			base.Init(oVT);
		}

		/// <summary>
		/// 検索の終了日を返す
		/// </summary>
		/// <returns></returns>
		public override long ENDDATE()
		{
			return base.ENDDATE();
		}
	}
}
