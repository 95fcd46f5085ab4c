using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using SailBoatLib;
using SBLBase;


namespace SBLogic
{
	/// <summary>	
	/// SBL14160HP の 概要の説明です。
	/// </summary>
	[Guid("FD23917F-6DD7-4217-9DA3-E7BFD8772A4A")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL14160HP : SBLBaseHP,ISBLogicHP
	{

		/// <summary>
		/// Same logic key and read spec as the JALTAZO201804 variant, so both classes answer for code
		/// 14160.
		/// </summary>
		private string[] MyLogic={"0-14160"};				//No.14160
		private string[] MyReadPast={"14160,月,0,1,14160,0,0,0,1"};	//過去のレセから該当データを読み込む

		short MySBPhase = HokenDefined.SBPHASE_DEFAULT; //点数; 

		public SBL14160HP()
		{
		}




		#region ISBLogic メンバ

		/// <summary>
		/// 参照割当区分不使用の課算ロジックを返す
		/// </summary>
		/// <returns></returns>
		public override uint[] GetLogicsHP()
		{
			return (this.ParseMyLogic(this.MyLogic));
		}

		/// <summary>
		/// 入院期間により算定可否を判断する
		/// </summary>
		protected override void CalcHP_Core()
		{
			int nyuinMonths;
			int nyuinDays = 0;
			int nyuinNissuu = 0;

			((ISBLFunction)HokenDefined.SBLF).MI_SBL_GET_NYUIN_PERIOD(PHALGO_STRUCT(), this.rec, out nyuinMonths, out nyuinDays, out nyuinNissuu);
			// The threshold here is 1, so a stay of a whole month or more makes
			// the item invalid. The JALTAZO201804 variant allows up to 11 months, so the two differ
			// only in this number.
			HOKEN_IF(nyuinMonths < 1);
				// The count check arguments are identical to the JALTAZO201804 variant.
				SBL_SANTEI_CK(this.rec, 3, 0, 112, 0, 128, 3, this.logic, hoken[this.rec].MASTER_TEN());
			HOKEN_ELSE();
				// Marks the item invalid for this record.
				SBL_JYOUTAI_KETUSTEI(this.rec, this.logic, HokenDefined.HO_MUKOU);
			HOKEN_END_IF();

		}

		#endregion

		/// <summary>
		/// 点数表を返します。
		/// </summary>
		/// <returns></returns>
		public override short SBPhase()
		{
			return MySBPhase;
		}

		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		/// <summary>
		/// 請求先によって読み込むレセプトを返します。
		/// </summary>
		public override string[] ReadPast()
		{
			return MyReadPast;
		}

		public override void Init(object[] oVT)
		{
			base.Init(oVT);
		}

		/// <summary>
		/// 検索の開始日を返す
		/// </summary>
		/// <returns></returns>
		public override long STARTDATE()
		{
			return base.STARTDATE();
		}

		/// <summary>
		/// 検索の終了日を返す
		/// </summary>
		/// <returns></returns>
		public override long ENDDATE()
		{
			return base.ENDDATE();
		}
	}
}
