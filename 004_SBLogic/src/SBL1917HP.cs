/*
 * Charges the current record's own MASTER_TEN under its logic, then a 5276 record found beneath
 * it, then each 5277 record reached by a chain of searches. Every SBL_SANTEI call passes rec as
 * its second argument, so all these charges are tied to rec whichever record supplies the points.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SBLBase;
  /// <summary>    
  /// 親子機器　点数適用先について  
  /// </summary>    
namespace SBLogic
{
    [GuidAttribute("bee5e346-d597-4338-8fa1-5c90eeff612b"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL1917HP : SBLBaseHP, ISBLogicHP
    {
		string[] MyLogic = new string[]{"0-1917"};
		string[] MyReadPast = new string[]{};
		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL1917HP()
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
            int rec1 = 0;                 // カーソル変数

            // rec is charged first and unconditionally, using the master points of its own record.
            SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);

            rec1 = SBL_SEARCH_1_BY_LC(rec, 5276u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            HOKEN_IF(HOKEN_EXIST(rec1));
                SBL_SANTEI(rec1, rec, 5276u, hoken[rec1].MASTER_TEN(), 1);
            HOKEN_END_IF();

            // 子機器であればマスタＴＥＮを適用する
            rec1 = rec;
            // The loop ends as soon as a search returns a record that does not exist; rec1 starts
            // at rec, so the first pass searches from rec itself.
            while (HOKEN_EXIST(rec1))
            {
                int rec2;                 // カーソル変数
                // On the first pass the search starts at rec; on later passes it starts at the
                // 5277 record found last, so the chain walks from match to match.
                if (rec1 == rec)
                {
                    rec2 = rec1;
                }
                else
                {
                    rec2 = rec1;
                    rec1 = rec2 + 1;
                }
                // The extra 208 argument is what separates this search from the 5276 search above.
                rec1 = SBL_SEARCH_1_BY_LC(rec2, 5277u, 6, 0, 208, 0, 0, 0, 0, 0, 0, 0);
                HOKEN_IF(HOKEN_EXIST(rec1));
                    SBL_SANTEI(rec1, rec, 5277u, hoken[rec1].MASTER_TEN(), 1);
                HOKEN_END_IF();
            }

        }// CalcHP_Core メソッドの終わり

    }
} // SBLogic の終わり
