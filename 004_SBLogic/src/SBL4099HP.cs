/*
 * Handles logic code 4099 on the SBLBaseHP engine. CalcHP_Core searches from rec for logic codes
 * 5397 and 5466 (kind 6) in turn. For each record found, it calls SBL_SANTEI with that record's
 * own master score. It then passes this logic to SET_PRITY_LC_INSHOHU with count 1.
 */
using System;
using System.Windows.Forms;

using SBLBase;
using SailBoatLib;

namespace SBLogic
{
	[System.Runtime.InteropServices.Guid("8448efd6-b120-4ab0-9337-e73a2c1e4791")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None), System.Runtime.InteropServices.AutomationProxy(false)]
	public class SBL4099HP : SBLBaseHP, ISBLogicHP
	{
		#region "コンストラクタ・プロパティ"
		public SBL4099HP()
		{
		}
		private string[] MyLogic = {"0-4099"};
		private string[] MyReadPast = {};
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
		#endregion

		#region "オーバーライド メソッド"
		public override uint[] GetLogicsHP()
		{
			return this.ParseMyLogic(MyLogic);
		}
		public override string[] ReadPast()
		{
			return MyReadPast;
		}
		public override void Init(object[] oVT)
		{
			base.Init(oVT);
		}
		public override Int64 STARTDATE()
		{
			return base.STARTDATE();
		}
		public override Int64 ENDDATE()
		{
			return base.ENDDATE();
		}
		public override Int16 SBPhase()
		{
			return MySBPhase;
		}
		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}
		protected override void CalcHP_Core()
		{
            int wiHandle;
            // wiHandle is reused, so the 5466 search overwrites the 5397 result. Each SBL_SANTEI
            // call therefore has to stay inside its own HOKEN_IF block, right after its search.
            wiHandle = SBL_SEARCH_1_BY_LC(rec, 5397, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            HOKEN_IF(HOKEN_EXIST(wiHandle));
            {
                SBL_SANTEI(wiHandle, rec, 5397, hoken[wiHandle].MASTER_TEN(), 1);
            }
            HOKEN_END_IF();

            wiHandle = SBL_SEARCH_1_BY_LC(rec, 5466, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            HOKEN_IF(HOKEN_EXIST(wiHandle));
            {
                SBL_SANTEI(wiHandle, rec, 5466, hoken[wiHandle].MASTER_TEN(), 1);
            }
            HOKEN_END_IF();

            // Only slot 0 is filled with this logic; slot 1 stays 0 and the count passed is 1.
            uint[] wiarrAry = new uint[2];

            wiarrAry[0] = logic;
            SET_PRITY_LC_INSHOHU(wiarrAry, 1);
		}
		#endregion
	}
}
