/*
 * Handles logic 4797 with a single SBL_YUKOU_HI_TEN_LC call on the current record, with an empty
 * ReadPast list and the default phase.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SBLBase;
  /// <summary>    
  /// 名称マスタの参照有効期限の点数式独自の処理  
  /// </summary>    
namespace SBLogic
{
    [GuidAttribute("aa5a805a-014b-4486-9ecb-36065062a94a"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL4797HP : SBLBaseHP, ISBLogicHP
    {
		string[] MyLogic = new string[]{"0-4797"};
		string[] MyReadPast = new string[]{};
		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL4797HP()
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
            // The whole decision and any charge for 4797 happen inside SBL_YUKOU_HI_TEN_LC, which
            // receives rec, the current logic and a final 1.
            SBL_YUKOU_HI_TEN_LC(rec, 6, 0, 0, 0, 0, 0, logic, 1);
        }// CalcHP_Core メソッドの終わり

    }
} // SBLogic の終わり
