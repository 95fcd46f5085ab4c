/*
 * Registers logic 1569 with a single SBL_SANTEI_CK call using the record's MASTER_TEN() points,
 * checking no condition in this class. ReadPast returns one fixed descriptor string for 1569,
 * GetLogicsHP parses MyLogic and SBPhase returns the default phase. Init, STARTDATE, ENDDATE and
 * CalcHP forward unchanged to SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Data.SqlTypes;
using SBLBase;


namespace SBLogic
{
//放射線医療等従事者にかかる費用負担の軽減
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("caf30563-7610-4f9d-a13e-dbef378df179")]
    [AutomationProxy(false)]
    public class SBL1569HP : SBLBaseHP, ISBLogicHP 
    {
        private string[] MyLogic =new string[]{"0-1569"};
        /// <summary>
        /// Returned unchanged by ReadPast. Its second field differs from the one in the descriptors
        /// of the 14989 classes.
        /// </summary>
        private string[] MyReadPast =new string[]{"1569,日,0,1,1569,0,0,0,1"};
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
		
	    public SBL1569HP() : base()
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
                    // The numeric options are 4, 0, 0, 0, 0, 1, placed before logic and points.
                    // Any condition on registration lies with SBL_SANTEI_CK in the base class.
                    SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, hoken[rec].MASTER_TEN());
        }
    }
}
