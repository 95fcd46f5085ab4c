/*
 * Declares two logic entries and one past-read entry that names both of them. On calculation it
 * runs one base-class call on the current record and the parent logic pair, using fixed numbers.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SBLBase;

namespace SBLogic
{
	/// <summary>
	/// SBL2530HP の概要の説明です。
	/// </summary>
	[Guid("fbf5ef89-a73b-4c5a-8aa4-45bbbfe14871")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL2530HP : SBLBaseHP , ISBLogicHP
	{
		string[] MyLogic = new string[]{"0-2530", "0-2531"} ;
		/// <summary>
		/// A comma-separated entry whose first and fifth fields are this class's two codes, 2531
		/// and 2530.
		/// </summary>
		string[] MyReadPast = new string[]{"2531,月,0,1,2530,0,0,0,1"} ;
		short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

		/// <summary>
		/// SBL2530HP の新しいインスタンスを初期化します。
		/// </summary>
		public SBL2530HP()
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
			// The numbers 2, 0, 80, 0, 96 match the leading arguments of the SBL_SANTEI_CK call in
			// SBL18109HP; the final 0 differs from its 1.
			SBL_MUKOU_KO_LC(rec,oya_logic,oya_logic+1,
				2,
				0,
				80,
				0,96,0);
		}
		#endregion


		#endregion
	}
}
