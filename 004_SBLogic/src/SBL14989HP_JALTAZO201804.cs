/*
 * Handles logic 14989 with one conditional registration using the record's MASTER_TEN() points. It
 * derives from SBLBaseHP_JALTAZO201804. Unlike the forwarding STARTDATE of the other classes, its
 * STARTDATE returns STARTDATE_201804, while ENDDATE still comes from the base. ReadPast supplies a
 * single fixed descriptor string.
 */
using System.Runtime.InteropServices;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Data.SqlTypes;
using SBLBase;


namespace SBLogic
{
//未就学者一部負担金軽減      
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL14989HP_JALTAZO201804 : SBLBaseHP_JALTAZO201804, ISBLogicHP 
    {
        private string[] MyLogic =new string[]{"0-14989"};
        /// <summary>
        /// Returned as is by ReadPast. Unlike the empty lists of most classes here, it holds one
        /// entry naming 14989.
        /// </summary>
        private string[] MyReadPast =new string[]{"14989,月,6,1,14989,0,0,0,1"};
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
		
	    public SBL14989HP_JALTAZO201804() : base()
        {}
		//対象ロジックリストの取得
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }
        //レセプトから必要なデータを読み出し
        public override string[] ReadPast()
        {
            return MyReadPast;
        }
        //----------------------------------------
        //  初期処理
        //----------------------------------------
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }
		//----------------------------------------
        //  開始年月日
        //----------------------------------------
        public override long STARTDATE()
        {
            // Returns the inherited constant rather than base.STARTDATE(), so this class keeps
            // STARTDATE_201804 even if the base method returns something else.
            return STARTDATE_201804;
        }
		
        //----------------------------------------
        //  終了年月日
        //----------------------------------------
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }
        //----------------------------------------
        //  SBphase
        //----------------------------------------
        public override short SBPhase()
        {
            return MySBPhase;
        }

        //----------------------------------------
        //  計算
        //  算定登録
        //----------------------------------------
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }
        //--------------------------------------------------------------------------------
        //説明：計算
        //	算定登録。SANTEI_CK：ロジック名を条件付けで算定登録する。
        //
        //戻り値：なし
        //--------------------------------------------------------------------------------
        protected override void CalcHP_Core()
        {

            // Passes 2, 0, 0, 5, 96 and 1 ahead of logic and points. The 202004 class makes the
            // same call with 80 in the third place and 0 in the fourth.
            SBL_SANTEI_CK(rec, 2,0, 0,5, 
                          96, 1, logic, hoken[rec].MASTER_TEN());
        }
    }

}
