/*
 * Handles logic "0-14881" with the same pattern as the sibling logic that searches for code 6344,
 * but this one searches for code 6342. The base class receives CalcHP, and CalcHP_Core does the
 * one check. If code 6342 under a six-digit department ID is absent from the current record, this
 * logic's state is set to HO_MUKOU. Otherwise the logic is left as it is. All other members
 * forward to the base class or return the fixed fields.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Data.OleDb;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
    // ---- ロジックコード生成防止コメント ---- Start ----
    // **** 以下の１行は削除しないでください ****
    // ---- ロジックコード生成防止コメント ---- End ----
	[GuidAttribute("C0686005-8EDC-41d5-899A-33F071943F17"),
	ClassInterface(ClassInterfaceType.None),
	AutomationProxy(false)]
	public class SBL14881HP : SBLBaseHP, ISBLogicHP
	{
        /// <summary>
        /// Single logic entry parsed by GetLogicsHP; no past-read specifications are declared.
        /// </summary>
        private String[] MyLogic = new String[] { "0-14881" };
        private String[] MyReadPast = new String[] { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
   		
		public SBL14881HP()
		{
		}

        public override UInt32[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        public override String[] ReadPast()
        {
            return MyReadPast;
        }
        public override void Init(object[] oVT)
        {
            base.Init( oVT );
        }

        public override Int64 STARTDATE()
        {
            return base.STARTDATE();
        }
        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
        }

        public override short SBPhase()
        {
            return MySBPhase;
        }

	    public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
            base.CalcHP( AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}


        /// <summary>
        /// ロジック計算本体
        /// </summary>
        override protected void CalcHP_Core()
		// ---- SBLogic記述領域 ---- Start ----
		{
           // The state change inside runs only when the search for 6342, with zero for every ward
           // filter, finds no entry. HOKEN_END_IF below closes the block.
           HOKEN_IF(HOKEN_NOT_EXIST(
                    SBL_SEARCH_1_BY_LC(
				    rec,				    //	対象レコード
					6342u,                      //	文字コード
					HokenDefined.ID_6,			//	科別識別コード（６桁）
					0,0,0,0,                    //	病棟略称１～４
					0,0,0,0,0                   //	病棟略称５～９
                )));
			
                // 紹介返書作成不可は画面へ表示しない
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);

            // Ends the HOKEN_IF block; every HOKEN_IF in these files is paired with one of these.
            HOKEN_END_IF();

        }
   }
}
