/*
 * Handles logic 4219 in the default phase with no past reads. CalcHP_Core sets the item to
 * HO_MUKOU under a single HOKEN_IF with no else branch. The condition is a calculation date in the
 * range from 0 to H8_START_DATE, or no record found by SBL_SEARCH_1_BY_LC for 1046.
 */
using System.Runtime.InteropServices;

using SailBoatLib;
using SBLBase;

namespace SBLogic
{
	[ClassInterface(ClassInterfaceType.None)]
    [Guid("fcd1d370-6f4a-484f-bde7-9eb1df66b2b4")]
	[AutomationProxy(false)]
	public class SBL4219HP : SBLBaseHP, ISBLogicHP
	{
		public SBL4219HP() : base(){ }
		

		string[] MyLogic = { "0-4219" };
		string[] MyReadPast = { };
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
			base.Init(oVT);		// フレームワーク内では、かならずコール
			// ここから↓はロジック固有の初期化処理
		}
		public override long STARTDATE()
		{
			// ここには、対象とするレセプトの「開始日」を記載
			return base.STARTDATE();
		}
		public override long ENDDATE()
		{
			// ここには、対象とするレセプトの「終了日」を記載
			return base.ENDDATE();
		}
		public override short SBPhase()
		{
			return MySBPhase;
		}

		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);		// フレームワーク内では、かならずコール
		}
		protected override void CalcHP_Core()
		{
			// [4219]
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, (int)HokenDefined.H8_START_DATE) || HOKEN_NOT_EXIST(
						SBL_SEARCH_1_BY_LC( rec, 1046, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));

			// Though indented like the HOKEN_IF line, this is a plain statement that C# runs on
			// every call.
			SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
			HOKEN_END_IF();
		}
	}
}
