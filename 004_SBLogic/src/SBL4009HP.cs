/*
 * Handles logic 4009 with a single SBL_SANTEI_CK call on the current record; the other members
 * keep the base behaviour or return this class's fixed lists.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SBLBase;
  /// <summary>    
  /// 一つ以上補助金の「１８６６又は１８６７」掛算定で、入院基本料がなければ掛け対象から外す。  
  /// </summary>    
namespace SBLogic
{
    [GuidAttribute("85536972-9db6-4d8b-a566-54df19dfaf36"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL4009HP : SBLBaseHP, ISBLogicHP
    {
		string[] MyLogic = new string[]{"0-4009"};
		string[] MyReadPast = new string[]{};
		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL4009HP()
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
            // All decisions for 4009 are made inside SBL_SANTEI_CK; the values 5 and 2 and the
            // current logic are passed in, and nothing is searched or set beforehand.
            SBL_SANTEI_CK(rec, 5, 0, 0, 0, 0, 2, logic, 0);
        }// CalcHP_Core メソッドの終わり

    }
} // SBLogic の終わり
