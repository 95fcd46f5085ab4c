/*
 * Registers logic 14407 with the record's MASTER_TEN() points only when logic 6186 is found and
 * 6185 is not, then calls SBL_MUKOU_KO_LC for logics 1941, 1018 and 14405. Otherwise it marks
 * 14407 HO_MUKOU. Both searches pass R_MUKOU_MUSHI_REC in the same position. The other overrides
 * return fixed fields or forward to SBLBaseHP. The COM attributes give the class a fixed Guid and
 * no generated class interface.
 */
using System;
using System.Runtime.InteropServices;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Data.SqlTypes;
using SBLBase;


namespace SBLogic
{
//慢性腎臓病透析予防指導管理料
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("5BB0AB20-3829-43b2-BC6F-B63E00EF360D")]
    [AutomationProxy(false)]
    public class SBL14407HP : SBLBaseHP, ISBLogicHP 
    {
        private string[] MyLogic =new string[]{"0-14407"};
        private string[] MyReadPast =new string[]{};
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
		
		public SBL14407HP() : base()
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

            // Because of &&, the 6185 search runs only when HOKEN_EXIST accepts the 6186 result.
            // Both searches use the same positional arguments apart from the logic number.
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec,6186,6,0,0,0,0,HokenDefined.R_MUKOU_MUSHI_REC,0,0,0,0)) && 
                    HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec,6185,6,0,0,0,0,HokenDefined.R_MUKOU_MUSHI_REC,0,0,0,0)));
                    SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);
                    // These three calls sit in the same branch as SBL_SANTEI. Each passes 5 where
                    // the searches above pass 6.
                    SBL_MUKOU_KO_LC(rec, logic, 1941, 5, 0, 0, 0, 0, 0);
                    SBL_MUKOU_KO_LC(rec, logic, 1018, 5, 0, 0, 0, 0, 0);
                    SBL_MUKOU_KO_LC(rec, logic, 14405, 5, 0, 0, 0, 0, 0);
                HOKEN_ELSE();
                    // Failing either search condition leaves 14407 unregistered and marked
                    // HO_MUKOU, with no SBL_MUKOU_KO_LC calls in this arm.
                    SBL_JYOUTAI_KETUSTEI(rec,logic,HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }
    }
}
