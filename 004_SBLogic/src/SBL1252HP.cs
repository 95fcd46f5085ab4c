/*
 * Bills logic 1252 on the current record at that record's MASTER_TEN with a count of 1, leaving
 * setup, phase and dates to the base class.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
	/// <summary>
	/// SBL1252HP の概要の説明です。
	/// </summary>
	[Guid("ba0d4770-2f0a-42f1-bc0d-2e868b339b34")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL1252HP : SBLBase.SBLBaseHP,ISBLogicHP
    {
	//	提供ロジック定義
    private string[] MyLogic = new string[]{"0-1252"};
        /// <summary>
        /// ParseMyLogic turns the "0-1252" entry into the logic number list. ReadPast returns an
        /// empty list, so no earlier billing history is requested.
        /// </summary>
        public override UInt32[] GetLogicsHP(){  return this.ParseMyLogic(MyLogic); }

	//	過去の算定状況読み込みを要求するロジック定義
	    private string[] MyReadPast = {};
	    public override string[] ReadPast() { return MyReadPast; }

	// フェーズ定義
	    private Int16 MySBPhase = (Int16)HokenDefined.SBPHASE_DEFAULT;
		public override Int16 SBPhase() { return MySBPhase; }

		public override void Init(Object[] oVT)
		{
            base.Init(oVT);
        }
		public override long STARTDATE() { return base.STARTDATE();}
		public override long ENDDATE() { return base.ENDDATE();}

        public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

		//****************************
		//	HP1用算定ロジック
		//****************************
		protected override void CalcHP_Core(){
			// The same record is passed as both record arguments, with no condition and no
			// scaling.
			SBL_SANTEI(rec,rec,logic,hoken[rec].MASTER_TEN(),1);
		}
	}
}
