/*
 * Decides logic "0-4341". It checks a zero-terminated list of related codes, which here holds only
 * 4343. If a listed code exists in the first record, and its logic result lacks the HO_HYOUKA bit,
 * this logic gets priority 3 in SET_PRITY_LC_INSHOHU and the method returns at once. Otherwise
 * SANTEI_CK is called for this logic with the R_CAL_1M kind and a count of 2. ReadPast supplies
 * one monthly past-read entry keyed to the same code.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SailBoatLib;
using System.Data.OleDb;
using SBLBase;

namespace SBLogic
{
    // ---- ロジックコード生成防止コメント ---- Start ----
    // **** 以下の１行は削除しないでください ****
    // ---- ロジックコード生成防止コメント ---- End ----
	[ClassInterface(ClassInterfaceType.None),
	Guid("d414cce6-6765-4339-8b35-675802a87728"),
	AutomationProxy(false)]
    public class SBL4341HP : SBLBase.SBLBaseHP, ISBLogicHP
	{
        private String[] MyLogic = new String[] { "0-4341" };
        /// <summary>
        /// One past-read specification string for code 4341. Its comma-separated fields are
        /// consumed by code outside this class.
        /// </summary>
        private String[] MyReadPast = new String[] { "4341,月,0,1,4341,0,0,0,1" };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL4341HP()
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
            //<<<<0-4341>>>>
		    Boolean kan_flag;

            //<<<<0-4343>>>>科同意ありを植え込むﾛｼﾞｯｸ
            uint[] LCAry;
		    // The trailing 0 is the sentinel that ends the loop below, so a new code must go
		    // before it.
		    LCAry = new uint[]{
					4343, 0
				  };

		    kan_flag = HokenDefined.FALSE;

		    // Walks LCAry until the 0 entry. For the list {4343, 0}, the body runs once with lc =
		    // 0.
		    for(int lc = 0; LCAry[lc] != 0; ++lc) {
			    if (HOKEN_EXIST(LOCATE_LC(HokenDefined.R_1REC, LCAry[lc]))) {
				    // When HO_FLAG() is false the expression is 0, and 0 & HO_HYOUKA is 0, so an
				    // existing 4343 always takes the priority path. When HO_FLAG() is true, the
				    // stored logic result of the listed code decides.
				    if(((HO_FLAG()
					     ? ((ISBLFunction)HokenDefined.SBLF).MI_SBL_GET_RONRI_KEKKA(PHALGO_STRUCT(), rec, LCAry[lc]) : 0)
						     & HokenDefined.HO_HYOUKA) == 0) {
                        // Two-element array with a trailing zero, the same shape as the LC arrays
                        // in the other logics.
                        UInt32[] LC = { logic, 0 };
                        SET_PRITY_LC_INSHOHU(LC, 3);
					    kan_flag = HokenDefined.TRUE;
                        // Returning here skips the SANTEI_CK call at the end.
                        return;
				    }
			    }
		    }

		    if (kan_flag) {
                return;
            }

            // Reached when no listed code triggered the early return; the two values go to
            // SANTEI_CK with this logic's zero-terminated array.
            int santei_kubun = HokenDefined.R_CAL_1M;
    		int santei_kosu  = 2;
            UInt32[] LCSantei = { logic, 0 };
            SANTEI_CK( santei_kubun, santei_kosu, LCSantei, 0 );
        }
	}
}
