using System.Windows.Forms;
using System.Runtime.InteropServices;

using SailBoatLib;
using SBLBase;


namespace SBLogic
{
	/// <summary>
	/// SBL14160HP_JALTAZO201804 の概要の説明です。
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL14160HP_JALTAZO201804 : SBLBaseHP_JALTAZO201804,ISBLogicHP
	{

		/// <summary>
		/// Logic key handled by this class, in the "0-&lt;code&gt;" form that ParseMyLogic turns
		/// into logic numbers.
		/// </summary>
		private string[] MyLogic={"0-14160"};				//No.14160
		/// <summary>
		/// Past-receipt read spec for code 14160 over a monthly period. The fields are read by the
		/// base class, so keep the same field order as the other classes.
		/// </summary>
		private string[] MyReadPast={"14160,月,0,1,14160,0,0,0,1"};	//過去のレセから該当データを読み込む

		short MySBPhase = HokenDefined.SBPHASE_DEFAULT; //点数; 

		public SBL14160HP_JALTAZO201804()
		{
		}

		#region ISBLogic メンバ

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
			// Only the whole months from MI_SBL_GET_NYUIN_PERIOD decide here; the other two
			// out values are not used. Below 12 the item goes on to the normal count check, and 12
			// or more marks it invalid.
			HOKEN_IF(nyuinMonths < 12);
				SBL_SANTEI_CK(this.rec, 3, 0, 112, 0, 128, 3, this.logic, hoken[this.rec].MASTER_TEN()); // 20170717
			HOKEN_ELSE();
				// Marking the item HO_MUKOU makes it not chargeable for this record.
				SBL_JYOUTAI_KETUSTEI(this.rec, this.logic, HokenDefined.HO_MUKOU);
			HOKEN_END_IF();
		}

		#endregion

		/// <summary>
		/// 点数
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
