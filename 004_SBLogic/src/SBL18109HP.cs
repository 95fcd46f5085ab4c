/*
 * Registers one logic entry and one past-read entry. On calculation it passes the current record,
 * the current logic and that record's MASTER_TEN value to one base-class check with fixed numeric
 * arguments. Every other member returns a field or forwards to the base class.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SBLBase;

namespace SBLogic
{
	/// <summary>
	/// SBL18109HP の概要の説明です。
	/// </summary>
	[Guid("1ED0291E-2B1C-468e-B969-4EEA6994F2AC")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL18109HP : SBLBaseHP , ISBLogicHP
	{
		/// <summary>
		/// Each entry is a string that GetLogicsHP hands to ParseMyLogic; this class lists a single
		/// entry.
		/// </summary>
		string[] MyLogic = new string[]{"0-18109"} ;
		string[] MyReadPast = new string[]{"18109,月,0,1,18109,0,0,0,1"};
		short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

		/// <summary>
		/// SBL18109HP の新しいインスタンスを初期化します。
		/// </summary>
		public SBL18109HP()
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
			// rec selects the hoken element whose MASTER_TEN result becomes the last argument,
			// after the current logic value.
			SBL_SANTEI_CK(rec,
				2,0,80,0,96,1,logic,
				hoken[rec].MASTER_TEN());
		}

		#endregion
	}
}
