/*
 * Computes the amount for logic 1255 from the current record's KETUEKI_RYOU() and hands it to
 * SBL_SANTEI. Everything else is fixed configuration or forwarding: GetLogicsHP parses MyLogic,
 * ReadPast returns an empty list and SBPhase returns the default phase. Init, STARTDATE, ENDDATE
 * and CalcHP only pass through to SBLBaseHP. CalcHP_Core reads the base-class fields rec, logic
 * and hoken.
 */
using System;
using System.Runtime.InteropServices;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Data.SqlTypes;
using SBLBase;


namespace SBLogic
{
//血液糞便委託料
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("e7fe8f12-6650-4ee4-9f3a-f8fc0aacf7dd")]
    [AutomationProxy(false)]
    public class SBL1255HP : SBLBaseHP, ISBLogicHP 
    {
        /// <summary>
        /// Parsed by the base ParseMyLogic each time GetLogicsHP is called; the array is not cached
        /// in parsed form here.
        /// </summary>
        private string[] MyLogic =new string[]{"0-1255"};
        private string[] MyReadPast =new string[]{};
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
		
		public SBL1255HP() : base()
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
                    // The cast to double and the 400.0 divisor keep the fraction: a KETUEKI_RYOU()
                    // of 1000 gives 2.5, not the 2 that integer division would give. That value
                    // goes to KIRIAGE and is then multiplied by TEN_KETUEKI_SHOSHA(). The same rec
                    // is passed as both of the first two arguments, with 1 last.
                    SBL_SANTEI(rec, rec, logic, HokenDefined.TEN_KETUEKI_SHOSHA() * KIRIAGE(((double)hoken[rec].KETUEKI_RYOU()) / 400.0), 1);
        }
    }
}
