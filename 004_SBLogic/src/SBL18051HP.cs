using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
	/// <summary>
	///  共同指導料／共同指導料２の入院のみ判定　入院日-00
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), Guid("BD2F548C-9EB2-4757-B4D9-C170E2829A66"), AutomationProxy(false)]
	public class SBL18051HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
	{
		/// <summary>
		/// 
		/// </summary>
		private string[] MyLogic = { "0-18051" };
		/// <summary>
		/// 
		/// </summary>
		private string[] MyReadPast = { "18051,入,1,0,18051,0,0,0,1" };
		/// <summary>
		/// 
		/// </summary>
		private Int16 MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

		/// <summary>
		/// 
		/// </summary>
		public SBL18051HP() { }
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
		/// 共同指導料／共同指導料２の入院のみ判定　入院日-00
		/// </summary>
		protected override void CalcHP_Core()
		{
			// The validity check is tied to the admission date, so the item counts only in an
			// inpatient context.
			YUKOU_HI_TEN_LC(SBLBase.HokenDefined.R_NYUINBI, logic, 1);
		}

	}
}
