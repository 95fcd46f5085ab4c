/*
 * Declares two logic entries and one past-read entry. On calculation it runs a single base-class
 * call on the current record and the parent logic pair, enclosed in two nested conditions. The
 * outer condition combines a hoken-kind check, made through the shared SBLF function object, with
 * an age check on the record. The inner condition checks the calculation date against a start-date
 * constant.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
	/// <summary>
	/// SBL2240HP の概要の説明です。
	/// </summary>
	[Guid("95cc2c84-6788-420e-84c5-368939de6f89")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL2240HP : SBLBaseHP , ISBLogicHP
	{
		string[] MyLogic = new string[]{"0-2240","0-2241"} ;
		string[] MyReadPast = new string[]{"2241,日,0,1,2240,0,0,0,1"};
		short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

		/// <summary>
		/// SBL2240HP の新しいインスタンスを初期化します。
		/// </summary>
		public SBL2240HP()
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
			// Because of the ||, either test alone satisfies the outer condition; the value 4 is
			// passed as given.
			HOKEN_IF(((ISBLFunction)HokenDefined.SBLF).MI_SBL_HAS_HOKENSHURUI(this.PHALGO_STRUCT(), 4) || SEIHO_AGE70OVER(rec));
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),0,HokenDefined.H1804_START_DATE));

			SBL_MUKOU_KO_LC(rec,oya_logic,oya_logic+1,
				5,
				0,0,0,0,0);
			// The two HOKEN_END_IF calls close the two HOKEN_IF calls opened above, inner one
			// first; dropping either would leave the nesting unbalanced.
			HOKEN_END_IF();
			HOKEN_END_IF();
		}
		#endregion


		#endregion
	}
}
