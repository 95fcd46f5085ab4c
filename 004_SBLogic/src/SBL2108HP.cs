/*
 * Declares two logic entries and no past-read entries. On calculation it makes one base-class call
 * with the current record, the parent logic and the logic after it. The remaining members return
 * fields or forward to the base class unchanged.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SBLBase;

namespace SBLogic
{
	/// <summary>
	/// SBL2108 の概要の説明です。
	/// </summary>
	[Guid("def8b3e4-06cc-4dd3-817a-c3f98b5c818d")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL2108HP : SBLBaseHP , ISBLogicHP
	{
		string[] MyLogic = new string[]{"0-2108", "0-2109"};
		/// <summary>
		/// Empty array, so ReadPast returns no entries for this logic pair.
		/// </summary>
		string[] MyReadPast = new string[]{} ; //UPDATE_HANDAN
		short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

		/// <summary>
		/// SBL2108HP の新しいインスタンスを初期化します。
		/// </summary>
		public SBL2108HP()
		{
		}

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
			// oya_logic and oya_logic+1 are passed as a pair of adjacent codes; the remaining
			// numeric arguments are fixed.
			SBL_MUKOU_KO_LC(rec,oya_logic,oya_logic+1,
				5,
				0,0,0,0,0);
		}

		#endregion
	}
}
