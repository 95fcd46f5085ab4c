/*
 * Registers logic 14666 through SBL_SANTEI_CK with the record's MASTER_TEN() points. This happens
 * when IS_GAIRAI() holds, at least one of IS_JIKANGAI, IS_KYUJITU, IS_SHINYA or IS_YAKAN_SOUCHOU
 * is true, and no record of logic 4872 is found. Otherwise it marks the logic HO_MUKOU. The
 * remaining overrides return fixed fields or forward to SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Data.SqlTypes;
using SBLBase;


namespace SBLogic
{
        // 白内障の手術前に他の保険医療機関又は他の保険医療機関と連携した保険薬局が費用を算定した場合（再診料等を含む）
        
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("AA80AF58-C2A9-4a59-BA73-98071268988D")]
    [AutomationProxy(false)]
    public class SBL14666HP : SBLBaseHP, ISBLogicHP 
    {
        private string[] MyLogic =new string[]{"0-14666"};
        private string[] MyReadPast =new string[]{};
        private short MySBPhase =HokenDefined.SBPHASE_DEFAULT;
		
	    public SBL14666HP() : base()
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

                // C# short-circuiting decides which calls run. If IS_GAIRAI() is false, none of
                // the four flags and not the 4872 search are evaluated. The search runs only once
                // some flag is true: IS_GAIRAI() true with only IS_SHINYA() true still reaches it.
                HOKEN_IF(hoken[rec].IS_GAIRAI() && ( hoken[rec].IS_JIKANGAI() || hoken[rec].IS_KYUJITU() ||
                                                      hoken[rec].IS_SHINYA() || hoken[rec].IS_YAKAN_SOUCHOU()) &&
                    HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec,4872,5,0,0,0,0,0,0,0,0,0)));
                   
                                // The numeric options 5, 0, 0, 0, 0, 1 come before logic and
                                // points in this call, the reverse of the SBL_SANTEI order used in
                                // other classes here.
                                SBL_SANTEI_CK(rec,5,0,0,0,0,1,
                                                    logic, hoken[rec].MASTER_TEN());
                HOKEN_ELSE();
                    // Any record failing one of the three conditions ends here, marked HO_MUKOU
                    // with no points registered.
                    SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
                HOKEN_END_IF();

        }
    }
}
