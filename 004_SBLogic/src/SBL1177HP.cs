using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using SailBoatLib;
using SBLBase;


namespace SBLogic
{
	/// <summary>	
	/// SBL1177HP の 概要の説明です。
	/// </summary>
	[Guid("3e759550-14fc-4673-8baf-acd84ee35931")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL1177HP : SBLBaseHP,ISBLogicHP
	{

		private string[] MyLogic={"0-1177"};				//No.1177		脾臓摘出術_１_開腹によるもの
		/// <summary>
		/// Reads past receipts carrying code 1177 over a monthly period, so the limit of 1 below
		/// also counts earlier claims.
		/// </summary>
		private string[] MyReadPast={"1177,月,0,1,1177,0,0,0,1"};	//過去のレセから該当データを読み込む
		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL1177HP()
		{
		}




		#region ISBLogic メンバ

		/// <summary>
		/// 必要な課算ロジックを返す
		/// </summary>
		/// <returns></returns>
		public override uint[] GetLogicsHP()
		{
			return (this.ParseMyLogic(this.MyLogic));
		}

		/// <summary>
		/// 算定回数をチェックする
		/// </summary>
		protected override void CalcHP_Core()
		{

			// Billing target 3 with classification codes 0/112/0/128. The priority is the item's
			// own master point value, so items worth more rank first.
			SBL_SANTEI_CK(
				this.rec								//課算対象レセプト配列
				, 3										//参照先請求先
				, 0, 112, 0, 128						//保険分別コード
				, 1										//課算数
				, this.logic							//算定ロジック番号
				, hoken[this.rec].MASTER_TEN()			//優先順位
				);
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
		/// 検索の開始日を返す
		/// </summary>
		/// <returns></returns>
		public override long STARTDATE()
		{
			return base.STARTDATE();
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
