/*
 * Decides the state of logic 14280 for the current record from its time-related flags and the
 * calculation date, and records it through SBL_JYOUTAI_KETUSTEI as HO_YUKOU or HO_MUKOU; no amount
 * is computed. The class is internal and carries no COM attributes, unlike the public classes
 * beside it. Apart from CalcHP_Core, every override returns a fixed field or forwards to
 * SBLBaseHP.
 */
using System.Data.OleDb;
using System.Windows.Forms;
using System.Data.SqlTypes;
using SBLBase;


namespace SBLogic
{
//小児慢性特定疾病指導管理料
    internal class SBL14280HP : SBLBaseHP, ISBLogicHP 
    {
        private string[] MyLogic =new string[]{"0-14280"};
        private string[] MyReadPast =new string[]{};
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
		
	    public SBL14280HP() : base()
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
            
            // HOKEN_IF, HOKEN_ELSE_IF, HOKEN_ELSE and HOKEN_END_IF are plain method calls, so C#
            // itself runs every statement between them. Any branching they give rests on state the
            // base class keeps between these calls, so keep their order and pairing intact when
            // editing.
            HOKEN_IF(hoken[rec].IS_JIKANGAI() || hoken[rec].IS_KYUJITU() || hoken[rec].IS_SHINYA());
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_YUKOU);
            // This argument is evaluated even when the first branch applies. The && skips
            // IS_YAKAN_SOUCHOU() whenever CHECK_KEISAN_HANNI rejects the date against
            // H2804_START_DATE and KEISAN_END_DATE.
            HOKEN_ELSE_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2804_START_DATE, HokenDefined.KEISAN_END_DATE) &&
                          hoken[rec].IS_YAKAN_SOUCHOU());
                    SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_YUKOU);
                HOKEN_ELSE();
                    // Reached only when neither earlier condition holds; both earlier branches
                    // record the same HO_YUKOU result.
                    SBL_JYOUTAI_KETUSTEI(rec,logic,HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }
    }
}
