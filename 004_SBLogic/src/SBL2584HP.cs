/*
 * Searches the current record for logic 16400. When the search finds it and HO_FLAG is true, it
 * runs the base-class call on the parent logic pair. Two past-read entries are declared, and the
 * other members forward to the base class or return fields.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SBLBase;

namespace SBLogic
{
	/// <summary>
	/// SBL2584HP の概要の説明です。
	/// </summary>
	[Guid("2D167F85-AF17-4c19-B3CC-B77A217B14FA")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL2584HP : SBLBaseHP , ISBLogicHP
	{
		string[] MyLogic = new string[]{"0-2584","0-2585"} ;
		/// <summary>
		/// Both entries start with 2585 and differ in their second field; the fifth field is 2585
		/// in the first entry and 2584 in the second.
		/// </summary>
		string[] MyReadPast = new string[]{"2585,月,0,1,2585,0,0,0,1",
											  "2585,週,0,1,2584,0,0,0,1"};
		short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

		/// <summary>
		/// SBL2584HP の新しいインスタンスを初期化します。
		/// </summary>
		public SBL2584HP()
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
			HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec,16400,6,
		        0,0,0,0,0,0,0,0,0)));
			// HO_FLAG is tested as a plain if inside the HOKEN_IF block, so both conditions wrap
			// the call.
			if (HO_FLAG())
            {
				SBL_MUKOU_KO_LC(rec,oya_logic,oya_logic+1,3,0,0,1,144,0);
            }
			HOKEN_END_IF();
		}
		#endregion


		#endregion
	}
}
