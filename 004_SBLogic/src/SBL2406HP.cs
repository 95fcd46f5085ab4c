/*
 * Handles the codes 2406 and 2407 with one unconditional call to SBL_YUKOU_KO_LC_REIS, the call
 * SBL2354HP makes on its valid path, but here with 0 where that class passes
 * R_MUKOUWL992_MUSHI_REC.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SBLBase;
  /// <summary>    
  /// 有効期限超え時点数式独自の処理  
  /// </summary>    
namespace SBLogic
{
    [GuidAttribute("2af00d37-5e70-4d76-ac8e-b23f8dccc00e"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL2406HP : SBLBaseHP, ISBLogicHP
    {
		string[] MyLogic = new string[]{"0-2406","0-2407"};
		/// <summary>
		/// Same two-entry shape as in SBL2354HP, one entry naming 2406 and one naming 1060, both
		/// for 2407.
		/// </summary>
		string[] MyReadPast = new string[]{ "2407,月,0,1,2406,0,0,0,1", "2407,月,0,1,1060,0,0,0,1"};
		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL2406HP()
            : base()
        {
        }

		public override uint[] GetLogicsHP()
		{
			return this.ParseMyLogic(MyLogic);
		}
		public override string[] ReadPast()
		{
			return this.MyReadPast;
		}
		public override void Init(object[] oVT)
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
		
		public override short SBPhase()
		{
			return MySBPhase;
		}
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }
        protected override void CalcHP_Core()
        {
            // With oya_logic 2406 the child code is 2407; the list 5895u, 0u and the 5 match the
            // call in SBL2354HP.
            SBL_YUKOU_KO_LC_REIS(rec, oya_logic, oya_logic + 1u, new uint[] { 5895u, 0u }, 5, 0, 0, 0, 0, 0);
        }// CalcHP_Core メソッドの終わり

    }
} // SBLogic の終わり
