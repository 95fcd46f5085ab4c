/*
 * Sets the current record's state to HO_YUKOU or HO_MUKOU depending on whether a record with a
 * code derived from its parent's ID3 can be found beneath it. Nothing is charged here, only the
 * state is decided.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SBLBase;
  /// <summary>    
  /// 親子機器は子機器の有効化　適用について  
  /// </summary>    
namespace SBLogic
{
    [GuidAttribute("ee8ef1c5-d24b-4d15-a9ed-498841f834ac"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL1959HP : SBLBaseHP, ISBLogicHP
    {
		string[] MyLogic = new string[]{"0-1959"};
		string[] MyReadPast = new string[]{};
		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL1959HP()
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
            // The searched code is hoken[rec].OYA_ID3() plus 100 with both other code parts at -1;
            // for an OYA_ID3 of 25 the search looks for code 125, and a miss leads to HO_MUKOU.
            HOKEN_IF(HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_CODE(rec, hoken[rec].OYA_ID3() + 100, -1, -1, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_ELSE();
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_YUKOU);
            HOKEN_END_IF();
        }// CalcHP_Core メソッドの終わり

    }
} // SBLogic の終わり
