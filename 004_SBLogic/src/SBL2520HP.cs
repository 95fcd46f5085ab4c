/*
 * Declares two logic entries and no past-read entries. On calculation it makes one base-class call
 * on the current record with the parent logic and the logic after it. Other members forward to the
 * base class or return fields.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SBLBase;

namespace SBLogic
{
	/// <summary>
	/// SBL2520HP の概要の説明です。
	/// </summary>
	[Guid("94ad7779-b99b-4d72-b75d-592089284e1f")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL2520HP : SBLBaseHP , ISBLogicHP
	{
		string[] MyLogic = new string[]{"0-2520", "0-2521"} ;
		/// <summary>
		/// Empty array, so ReadPast yields no entries for this pair.
		/// </summary>
		string[] MyReadPast = new string[]{} ; //UPDATE_HANDAN
		short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

		/// <summary>
		/// SBL2520HP の新しいインスタンスを初期化します。
		/// </summary>
		public SBL2520HP()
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
			// Passes 5 followed by zeros, the same arguments that SBL2108HP uses in its identical
			// call.
			SBL_MUKOU_KO_LC(rec,oya_logic,oya_logic+1,
				5,
				0,
				0,
				0,0,0);
		}

		#endregion


		#endregion
	}
}
