/*
 * Handles logic 14635 with no searches or conditions. CalcHP_Core stores result code 321550 for
 * the record on every call and passes the record's MASTER_TEN points to SBL_SANTEI_CK. The other
 * overrides return the class fields or defer to SBLBaseHP.
 */
using System;

using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;
namespace SBLogic
{
	//短期療養介護２０万点超の取扱い（調査事項無し）
	[Guid("A53C46A6-3D86-449d-8B76-DBD99BECF87B"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
	public class SBL14635HP : SBLBaseHP, ISBLogicHP
	{
		private String[] MyLogic = { "0-14635" };
		private String[] MyReadPast = { };
		private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;
		#region original code
		public SBL14635HP()
		{
		}
		public override uint[] GetLogicsHP()
		{
			return ParseMyLogic(MyLogic);
		}
		public override string[] ReadPast() { return MyReadPast; }
		public override void Init(System.Object[] oVT)
		{
			base.Init(oVT);
		}
		public override long STARTDATE()
		{
			return base.STARTDATE();
		}


		public override long ENDDATE()
		{
			return base.ENDDATE();
		}


		public override System.Int16 SBPhase()
		{
			return MySBPhase;
		}

		/// <param name="AlgoHandle"></param>
		/// <param name="AlgoRec"></param>
		/// <param name="Algologic"></param>
		/// <param name="Algo_Hoken_if_buf"></param>
		public override void CalcHP(System.Int32 AlgoHandle, System.Int32 AlgoRec, System.Int32 Algologic, System.Int32 Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		protected override void CalcHP_Core()
		{
			//短期療養介護２０万点超の取扱い（調査事項無し）を算定したときの算定結果コード321550を付加

			SET_HOKEN_KU_DENCD(rec, 321550);
			// The second argument is 4 here, as in SBL14613HP, whereas SBL14603HP and SBL4388HP
			// pass 5. Points are the record's MASTER_TEN unchanged.
			SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, hoken[rec].MASTER_TEN());
		}

		#endregion
	}
}
