using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using SailBoatLib;
using SBLBase;


namespace SBLogic
{
	/// <summary>	
	/// SBL1372HP の 概要の説明です。
	/// </summary>
	[Guid("ee513af3-7bf9-45a8-8c6d-d6e7420be919")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL1372HP : SBLBaseHP,ISBLogicHP
	{

		private string[] MyLogic={"0-1372"};				//No.1372	在宅訪問リハビリテーション指導管理料
		/// <summary>
		/// An empty read spec means no past receipts are loaded, so the count check below sees only
		/// what is already in the current data.
		/// </summary>
		private string[] MyReadPast={};	//過去のレセから該当データを読み込む
		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL1372HP()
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
		/// 注45 の場合は算定不可
		/// </summary>
		protected override void CalcHP_Core()
		{

			// A limit of 1 with all classification codes zero and priority zero; the count is
			// checked against receipts of billing target 4.
			SBL_SANTEI_CK(
				this.rec								//課算対象レセプト配列
				, 4										//参照先請求先
				, 0, 0, 0, 0							//保険分別コード
				, 1										//課算数
				, this.logic							//算定ロジック番号
				, 0										//優先順位
				);	// 20170717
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
