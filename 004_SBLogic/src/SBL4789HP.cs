/*
 * Searches the current record for logic 6124 and, when that search finds nothing, calls GENNGAKU
 * with 0.8 and 1. One logic entry and no past-read entries are declared; the other members forward
 * to the base class or return fields.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SBLBase;

namespace SBLogic
{
	/// <summary>
	/// SBL4789HP の概要の説明です。
	/// </summary>
	[Guid("26310c84-0fa4-4e4a-81c5-dd39586b5dd4")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL4789HP : SBLBaseHP , ISBLogicHP
	{
		string[] MyLogic = new string[]{"0-4789"} ;
		string[] MyReadPast = new string[]{} ; //UPDATE_HANDAN
		short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

		/// <summary>
		/// SBL4789HP の新しいインスタンスを初期化します。
		/// </summary>
		public SBL4789HP()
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
			int loc = 0;

			// loc holds the search result and is tested with HOKEN_NOT_EXIST, the reverse of the
			// HOKEN_EXIST tests used elsewhere.
			loc = SBL_SEARCH_1_BY_LC(this.rec, 6124, 6,0,0,0,0,0,0,0,0,0);
			HOKEN_IF(HOKEN_NOT_EXIST(loc));
			// The values 0.8 and 1 are passed as given, inside the block that HOKEN_END_IF closes.
			GENNGAKU(0.8, 1);
			HOKEN_END_IF();
		}

		#endregion


		#endregion
	}
}
