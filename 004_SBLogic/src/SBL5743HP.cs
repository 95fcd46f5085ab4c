/*
 * Registers logic 5743 with the record's MASTER_TEN() points when a logic 14825 record is found,
 * then calls SET_PRITY_LC_INSHOHU for 14825. Unlike several classes here, no HO_MUKOU state is set
 * when the search fails. The other overrides return fixed fields or forward to SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Data.SqlTypes;
using SBLBase;


namespace SBLogic
{
//救急搬送における心肺停止状態の患者に対し使用した場合

    [ClassInterface(ClassInterfaceType.None)]
    [Guid("015EBD45-9E22-4c03-893A-E4146819066F")]
    [AutomationProxy(false)]
    public class SBL5743HP : SBLBaseHP, ISBLogicHP 
    {
        private string[] MyLogic =new string[]{"0-5743"};
        private string[] MyReadPast =new string[]{};
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
		
		public SBL5743HP() : base()
        {
        
        }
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
        //  適用の開始年月日
        //----------------------------------------
        public override long STARTDATE()
        {
            return base.STARTDATE();
        }
        //----------------------------------------
        //  適用の終了年月日
        //----------------------------------------
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        //----------------------------------------
        //  自ポイントのＳＢpphase
        //----------------------------------------
        public override short SBPhase()
        {
            return MySBPhase;
        }

        //----------------------------------------
        //  算定登録の判断処理
        //----------------------------------------

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        //チェック
        protected override void CalcHP_Core()
        {
            int searchOk = 0;

            // searchOk holds the search result only for the HOKEN_EXIST below.
            searchOk = SBL_SEARCH_1_BY_LC(rec, 14825, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            HOKEN_IF(HOKEN_EXIST(searchOk));
                SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);
            HOKEN_END_IF();
            // This call comes after HOKEN_END_IF, outside the HOKEN_IF block, so it runs whether
            // or not 14825 was found. It names 14825 rather than logic, with 0 in the second slot
            // and 1 as the second argument.
            uint[] prLogic = new uint[2]{14825, 0};
            SET_PRITY_LC_INSHOHU(prLogic, 1);
        }
    }
}
