using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
	/// <summary>
	/// Logic module registered under logic number 4820. Its core step is empty, so an item routed
	/// here gets no code or points from this module.
	/// </summary>
	[
    ClassInterface(ClassInterfaceType.None),
    Guid("834cc78c-3038-468c-a042-ecb876ad6125"),
    AutomationProxy(false)
    ]

    /// <summary>
    /// 計算_介護国保_滞留
    /// </summary>
    public class SBL4820HP : SBLBaseHP, ISBLogicHP
	{
		/// <summary>
		/// Registers this module for logic 4820 only.
		/// </summary>
		private string[] MyLogic = {"0-4820"};
		/// <summary>
		/// Empty: no past records are read.
		/// </summary>
		private string[] MyReadPast = {};
		/// <summary>
		/// Default phase, so this module runs in the ordinary order with the others.
		/// </summary>
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
		
		/// <summary>
		/// Constructor
		/// </summary>
		public SBL4820HP()
		{
		}

        /// <summary>
        /// ロジック解釈
        /// </summary>
        /// <returns>Uint() method</returns>
		public override uint[] GetLogicsHP()
		{
			return(ParseMyLogic(MyLogic));
		}
		
        /// <summary>
        /// ロジックが何を参照するか
        /// </summary>
        /// <returns>As String method</returns>
		public override string[] ReadPast()
		{
			return(MyReadPast);
		}

		
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="oVT">オブジェクトパラメータ</param>
		public override void Init(object[] oVT)
		{
			base.Init(oVT);
		}

        /// <summary>
        /// 開始日
        /// </summary>
        /// <returns>開始日</returns>
		public override long STARTDATE()
		{
			return(base.STARTDATE());
		}

        /// <summary>
        /// 終了日
        /// </summary>
        /// <returns>終了日</returns>
		public override long ENDDATE()
		{
			return(base.ENDDATE());
		}

        /// <summary>
        /// フェーズ
        /// </summary>
        /// <returns>Short method</returns>
		public override short SBPhase()
		{
			return(MySBPhase);
		}
	

        /// <summary>
        /// 計算命令
        /// </summary>
        /// <param name="AlgoHandle">Int パラメータ</param>
        /// <param name="AlgoRec">Int パラメータ</param>
        /// <param name="Algologic">Int パラメータ</param>
        /// <param name="Algo_Hoken_if_buf">Int パラメータ</param>
		public override void  CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			// All work goes through the base class, which in turn calls CalcHP_Core; with the
			// empty core nothing is written.
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

        /// <summary>
        /// コア計算処理
        /// </summary>
		protected override void CalcHP_Core()
		{
	

		}
	}
}
