using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
	/// <summary>
	/// 医科点数表区分違い移行期間数チェック
	/// 新旧同時一部
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), Guid("7024812B-EBFB-4112-B2C3-D38372DFB733"), AutomationProxy(false)]
	public class SBL14217HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
	{
		// ロジック配列
		private string[] MyLogic = { "0-14217" };
		// 過去参照すべきレコード配列
		private string[] MyReadPast = { "14217,入,0,1,14217,0,0,0,1" };
		private Int16 MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;
		public SBL14217HP() { }
		/// <summary>
		/// このロジックで必要なロジック列挙
		/// </summary>
		/// <returns></returns>
		public override UInt32[] GetLogicsHP()
		{
			return ParseMyLogic(MyLogic);
		}
		/// <summary>
		/// 過去参照すべき点数項目 
		/// </summary>
		/// <returns></returns>
		public override string[] ReadPast() 
		{
			return MyReadPast;
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="oVT"></param>
		public override void Init(object[] oVT)
		{
			base.Init(oVT);
		}
		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		public override Int64 STARTDATE()
		{
			return base.STARTDATE();
		}
		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		public override Int64 ENDDATE()
		{
			return base.ENDDATE();
		}
		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		public override Int16 SBPhase()
		{
			return MySBPhase;
		}


		/// <summary>
		/// 
		/// </summary>
		/// <param name="AlgoHandle"></param>
		/// <param name="AlgoRec"></param>
		/// <param name="Algologic"></param>
		/// <param name="Algo_Hoken_if_buf"></param>
		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}
		/// <summary>
		/// 
		/// </summary>
		protected override void CalcHP_Core()
		{
			// The period check is based on the admission date.
			int nRec = SBLBase.HokenDefined.R_NYUINBI;
			int nClass = 1;
			// The trailing 0 ends the logic list passed to SANTEI_CK.
			UInt32[] nLogics = { logic, 0 };

			//分類間の移行期間の処理
			SANTEI_CK(nRec, nClass, nLogics, hoken[rec].MASTER_TEN());
		}

	}
}
