/*
 * Runs the check for logic 18006 on records taken from rec. It searches rec for LC 1000. An
 * outpatient record (IS_GAIRAI) with no hit is passed to SBL_SANTEI_CK. Any other record, whether
 * inpatient or one where the search found something, is marked invalid (HO_MUKOU). ReadPast
 * returns the single MyReadPast entry, and every other member forwards to the base class.
 */
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
	/// <summary>
	/// 人工腎臓／人工腎臓５４字イ、ロ、ハ、５４字の２／入外別
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), Guid("6B8CF081-2EB0-43bd-A28B-94C8D1FDDF05"), AutomationProxy(false)]
	public class SBL18006HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
	{
		private string[] MyLogic = { "0-18006" };
		/// <summary>
		/// ReadPast returns this one entry as it stands.
		/// </summary>
		private string[] MyReadPast = { "18006,日,0,1,18006,0,0,0,1" };
		private Int16 MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

		/// <summary>
		/// 
		/// </summary>
		public SBL18006HP() { }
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
		/// 人工腎臓／人工腎臓（４～８時間）／入外別
		/// </summary>
		protected override void CalcHP_Core()
		{
			int nSearchRec;

			// The search result is kept in nSearchRec, and only the HOKEN_IF condition below reads
			// it.
			nSearchRec = SBL_SEARCH_1_BY_LC(rec, 1000, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			HOKEN_IF(this.hoken[rec].IS_GAIRAI() && HOKEN_NOT_EXIST(nSearchRec));
			// The outpatient, no-hit case goes to SBL_SANTEI_CK with 4 as its second argument and
			// logic as its eighth.
			SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, 0);
			HOKEN_ELSE();
			// This branch is reached when the record is not outpatient or the search found LC
			// 1000.
			SBL_JYOUTAI_KETUSTEI(rec, logic, SBLBase.HokenDefined.HO_MUKOU);
			HOKEN_END_IF();
		}

	}
}
