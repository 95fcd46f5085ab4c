/*
 * Handles the logic codes 2116 and 2117 by passing the current record to SBL_MUKOU_KO_LC with the
 * parent logic and the code after it. Only the two-code MyLogic list shapes the work, and ReadPast
 * returns nothing.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SBLBase;
  /// <summary>    
  /// 有効期限超え時点数式独自の処理  
  /// </summary>    
namespace SBLogic
{
    [GuidAttribute("870718ea-4f09-4fb8-944d-5cc4344d4d12"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL2116HP : SBLBaseHP, ISBLogicHP
    {
		string[] MyLogic = new string[]{"0-2116","0-2117"};
		string[] MyReadPast = new string[]{};
		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL2116HP()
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
            // oya_logic + 1u names the second code of the pair: with oya_logic 2116 this is 2117;
            // the 5 here is the value SBL2126HP replaces with 4.
            SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1u, 5, 0, 0, 0, 0, 0);
        }// CalcHP_Core メソッドの終わり

    }
} // SBLogic の終わり
