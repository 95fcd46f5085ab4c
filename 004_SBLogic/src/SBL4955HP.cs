/*
 * Registers logic 4955 and settles the current record with a single SBL_SANTEI_CK call; the other
 * methods only pass through to base methods or return the fields.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;



using SBLBase;

namespace SBLogic
{
    //<summary>
    //平成28年3月検査実施料（その５８）
    //&lt;br />＜概要＞
    //&lt;br />個別リハ出来高の緩和
    //&lt;br />tableName : theck_flow
    //&lt;br />group_no : 25
    //&lt;br />line_no : 49
    //&lt;br />col_no : 23
    //</summary>
    //<LI>入院間で同月に同一日に個別リハ病名ある場合の緩和規定</LI>

    [ClassInterface(ClassInterfaceType.None)]

    [Guid("054d0831-320a-4f26-81f1-51ca69bf88e8")]
    [AutomationProxy(false)]
    public class SBL4955HP : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = { "0-4955" };
        /// <summary>
        /// Empty, so ReadPast declares no past records for this logic.
        /// </summary>
        string[] MyReadPast = { };
	    short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL4955HP()
        {
        }

        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }
        public override string[] ReadPast()
        {
            return MyReadPast;
        }
	    //<summary>ロジック単位に呼ばれます</summary>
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
        //<summary>
        //IIS　申し送りで使用　初期値は2（SBPHASE_CAP2）
        //</summary>
        public override short SBPhase()
        {
	        // Returns HokenDefined.SBPHASE_DEFAULT, set at field initialization and not changed
	        // anywhere in the class.
	        return MySBPhase;
        }
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }
        //<summary>
        //★★★★★★★★★★★★★★★★★★★★★★★★★★★★★★★★★★★★★★★★
        //共通規定料算定ロジック(共通規定料算定ロジック一覧.xls)
        //から展開したロジックを記述。必ず！
        //必ずpublic protected の形でメソッドを作成。そうでないと
        //ロジックが呼ばれません
        //</summary>
        protected override void CalcHP_Core()
        {
            // Same argument pattern as the 5640 and 5641 branches of SBL5640HP except that the
            // last argument is 0 instead of MASTER_TEN(rec); no search, condition or
            // HOKEN_KU_DENCD change precedes or follows it.
            SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, 0);
        }
    }
}
