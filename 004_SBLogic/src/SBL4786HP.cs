/*
 * Handles logic 4786 with a single SBL_SANTEI_CODE_CK call on the current record, charging its own
 * MASTER_TEN. The one ReadPast entry names 4786 twice, with 2 in its third field where SBL1906HP
 * has 0.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SBLBase;

  /// <summary>    
  /// 難病入院は月１回のみ算定する。条件を満たしていない場合は物理削除。補足（４１２５）
  /// </summary>    
namespace SBLogic
{
    [GuidAttribute("8a54b176-6e15-4adf-91c2-5a39a61502c8"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL4786HP : SBLBaseHP, ISBLogicHP
    {
		string[] MyLogic = new string[]{"0-4786"};
		string[] MyReadPast = new string[]{"4786,月,2,1,4786,0,0,0,1"};
		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL4786HP()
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
            // Compared with the call in SBL1906HP, the third to fifth arguments are 0, 0, 2
            // instead of 0, 80, 0, the points come straight from MASTER_TEN rather than GETTEN,
            // and no search guards the call.
            SBL_SANTEI_CODE_CK(rec, 2, 0, 0, 2, 96, 1, logic, hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), hoken[rec].MASTER_TEN());
        }// CalcHP_Core メソッドの終わり

    }
} // SBLogic の終わり
