/*
 * Billing logic for code 14432. STARTDATE returns STARTDATE_201804 instead of the base value.
 * CalcHP_Core bills tier 1 for patients under fifteen and tier 2 otherwise.
 */
using System.Windows.Forms;
using SailBoatLib;
using SBLBase;
using System.Runtime.InteropServices;

namespace SBLogic
{
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL14432HP_JALTAZO201804 : SBLBaseHP_JALTAZO201804, ISBLogicHP
	{
		//算定ロジック
		//一　15歳未満の者

		//算定パターン
		private string[] MyLogic = { "0-14432" };//if naka
		private string[] MyReadPast = new string[0];
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;


		public override uint[] GetLogicsHP()
		{
			return ParseMyLogic(MyLogic);
		}
		public override string[] ReadPast()
		{
			return MyReadPast;
		}
		public override void Init(object[] oVT)
		{
			base.Init(oVT);
		}

		public override long STARTDATE()
		{
			return STARTDATE_201804;		// H30.4-
		}
		public override long ENDDATE()
		{
			return base.ENDDATE();
		}
		public override short SBPhase()
		{
			return MySBPhase;
		}
		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}


		//代替。パターン計算(保険ごとに異なる処理を実行)
		protected override void CalcHP_Core()
		{

			// Points come from GETTEN_LOC with the tier number, and SET_HOKEN_SEQ2 stores the same
			// number. For example, age 14 gives tier 1 and age 15 gives tier 2.
			HOKEN_IF(hoken[rec].NENREI() < 15);
			SBL_SANTEI(rec, rec, logic, (int)GETTEN_LOC(rec, 1));
			SET_HOKEN_SEQ2(rec, 1);
			HOKEN_ELSE();
			SBL_SANTEI(rec, rec, logic, (int)GETTEN_LOC(rec, 2));
			SET_HOKEN_SEQ2(rec, 2);
			HOKEN_END_IF();
		}




	}
}
