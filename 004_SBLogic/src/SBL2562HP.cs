/*
 * Counts matches for the logic after the parent logic on the current record. Only when at least
 * two are found does it run the base-class call on the parent logic pair. No past-read entries are
 * declared, and the other members forward to the base class.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SBLBase;

namespace SBLogic
{
	/// <summary>
	/// SBL2562HP の概要の説明です。
	/// </summary>
	[Guid("483497de-a2c8-41c6-935a-e4e3783e7741")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL2562HP : SBLBaseHP , ISBLogicHP
	{
		string[] MyLogic = new string[]{"0-2562", "0-2563"} ;
		string[] MyReadPast = new string[]{} ; //UPDATE_HANDAN
		short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

		/// <summary>
		/// SBL2562HP の新しいインスタンスを初期化します。
		/// </summary>
		public SBL2562HP()
		{
		}

		#region ISBLogicHP メンバ

		#region ISBLogicHP メンバ

		public override uint[] GetLogicsHP()
		{
			return (ParseMyLogic(MyLogic));
		}
		public override string[] ReadPast()
		{
			return (MyReadPast);
		}

		public override void Init(object[] oVT)
		{
			base.Init (oVT);
		}

		public override long STARTDATE()
		{
			return (base.STARTDATE ());
		}

		public override long ENDDATE()
		{
			return (base.ENDDATE ());
		}

		public override short  SBPhase()
		{
			return (MySBPhase);
		}

		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		protected override void CalcHP_Core()
		{
			// L_NUM receives, through an out parameter, the count that the condition below tests.
			int L_NUM = 0;
			float L_VALUE = 0;
			// The uint list holds oya_logic+1 followed by 0.
			SBL_COUNT_SUM_LC(rec,new uint[]{oya_logic+1, 0},
				2,6,0,0,0,0,0,out L_NUM,out L_VALUE);
			// A count of 0 or 1 leaves the threshold unmet; 2 or more meets it and lets the call
			// run.
			HOKEN_IF(L_NUM >= 2);
            SBL_MUKOU_KO_LC(rec,oya_logic,oya_logic+1,
				3,
				0,
				112,
				0,128,0);
			HOKEN_END_IF();
		}

		#endregion


		#endregion
	}
}
