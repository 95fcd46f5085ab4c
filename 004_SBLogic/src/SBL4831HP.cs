using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
	/// <summary>
	/// Logic module registered under logic number 4831; its only step writes the record's own
	/// master points through the base check-and-record call.
	/// </summary>
	[
    ClassInterface(ClassInterfaceType.None),
    Guid("2c0b90b0-ad66-4562-8fee-34746d277f8d"),
    AutomationProxy(false)
    ]

    /// <summary>
    /// 計算_介護国保_訂正
    /// </summary>
    public class SBL4831HP : SBLBaseHP, ISBLogicHP
	{
        /// <summary>
        /// My Logic
        /// </summary>
		private string[] MyLogic = {"0-4831"};
        
        /// <summary>
        /// My ReadPast
        /// </summary>
		private string[] MyReadPast = {};
		
        /// <summary>
        /// My SBPhase
        /// </summary>
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
		
        /// <summary>
        /// コンストラクタ
        /// </summary>
		public SBL4831HP()
		{

		}

        /// <summary>
        /// Gets logics from this SBLogic.
        /// </summary>
        /// <returns>logics of this SBLogic.</returns>
		public override uint[] GetLogicsHP()
		{
			// MyLogic lists the logic numbers this module answers to; changing "0-4831" changes
			// which items dispatch here.
			return(ParseMyLogic(MyLogic));
		}
		
        /// <summary>
        /// ロジックが何を参照するか
        /// </summary>
        /// <returns>As String method</returns>
		public override string[] ReadPast()
		{
			// Empty list: this module asks for no past records before it runs.
			return(MyReadPast);
		}

		
        /// <summary>
        /// 初期処理
        /// </summary>
        /// <param name="oVT">In Parameter</param>
		public override void Init(object[] oVT)
		{
			base.Init(oVT);
		}

        /// <summary>
        /// 施行開始日
        /// </summary>
        /// <returns>施行開始日</returns>
		public override long STARTDATE()
		{
			return(base.STARTDATE());
		}

        /// <summary>
        /// 施行終了日
        /// </summary>
        /// <returns>施行終了日</returns>
		public override long ENDDATE()
		{
			return(base.ENDDATE());
		}

        /// <summary>
        /// 実行条件フェイズ
        /// </summary>
        /// <returns>As Short method</returns>
		public override short SBPhase()
		{
			return(MySBPhase);
		}
	

        /// <summary>
        /// 実行条件、自己を登録
        /// </summary>
        /// <param name="AlgoHandle">A Integer parameter.</param>
        /// <param name="AlgoRec">A Integer parameter.</param>
        /// <param name="Algologic">A Integer parameter.</param>
        /// <param name="Algo_Hoken_if_buf">A Integer parameter.</param>
		public override void  CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

        /// <summary>
        /// 計算処理
        /// </summary>
        protected override void CalcHP_Core()
		{
    	

    	// The record is scored with its own master points, unchanged; the constants 4, 0, 0, 0, 0,
    	// 1 are passed as the base call expects and should be kept as they are.
    	SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, hoken[rec].MASTER_TEN());
}
	}
}
