/*
 * Plugs the single logic "0-1420" into the SBLBaseHP framework as a COM-visible class that the
 * base class drives through CalcHP. Most of its members either forward to the base class or return
 * the fixed fields below. The only logic-specific work is in CalcHP_Core. There, SBL_SANTEI_CK is
 * called for the current record with the ID_5 department code and the R_YUKOU_HI_ARI_SHOFIN
 * option, passing the record's own master points unchanged.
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
	[ClassInterface(ClassInterfaceType.None),
	Guid("8a972551-626e-4e54-94f4-40e41d60884c"),
	AutomationProxy(false)]
    public class SBL1420HP : SBLBaseHP, ISBLogicHP
	{
        /// <summary>
        /// One logic entry, turned into numeric logic IDs by ParseMyLogic in GetLogicsHP; the text
        /// matches the tag written at the top of CalcHP_Core.
        /// </summary>
        private String[] MyLogic = new String[] { "0-1420" };
        /// <summary>
        /// Empty, so ReadPast hands back no past-read specifications for this logic.
        /// </summary>
        private String[] MyReadPast = new String[] { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL1420HP()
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
            base.Init(oVT);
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
            // Passes all four arguments straight to the base class, which sets up the state that
            // CalcHP_Core reads, such as rec, logic and hoken.
            base.CalcHP( AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}


        /// <summary>
        /// ロジック計算本体
        /// </summary>
        override protected void CalcHP_Core()
		// ---- SBLogic記述領域 ---- Start ----
		{
			//<<<<0-1420>>>>//栄養管理実施加算（有床診療所入院基本料の場合）
			SBL_SANTEI_CK( rec, HokenDefined.ID_5, 0, 0, 0, 0,
							HokenDefined.R_YUKOU_HI_ARI_SHOFIN,
							logic, hoken[rec].MASTER_TEN());
	    }
	}
}
