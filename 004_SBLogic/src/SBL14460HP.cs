/*
 * Declares logics 14460 and 14461 for the calculation framework but computes nothing for them,
 * since CalcHP_Core returns at once. GetLogicsHP parses both entries of MyLogic, ReadPast returns
 * an empty list and SBPhase the default phase. Init, STARTDATE, ENDDATE and CalcHP forward
 * unchanged to SBLBaseHP, so any effect for these logics comes from the base class.
 */
using System;
using System.Runtime.InteropServices;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Data.SqlTypes;
using SBLBase;


namespace SBLogic
{
//難病患者一部負担金軽減
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("EBD62E8C-6C83-4ef1-87E1-65A8CE12E44E")]
    [AutomationProxy(false)]
    public class SBL14460HP : SBLBaseHP, ISBLogicHP 
    {
        /// <summary>
        /// Both logics share the same CalcHP_Core, which never looks at logic to tell them apart.
        /// </summary>
        private string[] MyLogic =new string[]{"0-14460", "0-14461"};
        private string[] MyReadPast =new string[]{};
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
		
	    public SBL14460HP() : base()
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
            // No calls are made, so neither logic gets an amount or a HO_YUKOU or HO_MUKOU state
            // from this class.
            return;
        }
    }
}
