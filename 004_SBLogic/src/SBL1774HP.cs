/*
 * Registers code 1774 with one pre-read entry. In CalcHP_Core it passes the current record, option
 * 4 and logic to SBL_YUKOU_HI_TEN_LC. The other members forward to the base class or return fixed
 * fields.
 */
#region

using System;
using System.Runtime.InteropServices;
using SBLBase;

#endregion

namespace SBLogic
{
    /// <summary>
    /// ClassInterfaceType.None exposes this class to COM only through its interfaces, and the fixed
    /// Guid is its COM class identity, so it must stay unchanged and distinct.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None),
     AutomationProxy(false),
     Guid("ff93abcd-ea16-40da-a532-5d8a9dbcf7af")]
    public class SBL1774HP : SBLBaseHP, ISBLogicHP
    {
        

        private String[] MyLogic = {"0-1774"};  //My Logic
        /// <summary>
        /// A single comma-separated entry naming 1774 twice. ReadPast hands it out unchanged, and
        /// its fields are read by the caller, not in this class.
        /// </summary>
        private String[] MyReadPast = {"1774,日,0,1,1774,0,0,0,1"};  //PreRead Logic
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;


        public SBL1774HP()
        {
        }


        public override UInt32[] GetLogicsHP() //Logicﾙｰﾃｨﾝ
        {
           return ParseMyLogic(MyLogic);
        }

        public override String[] ReadPast() //PreReadの特殊イベント判定用の手当処理のリストを渡す為のメソッド
        {            
            return MyReadPast;
        }

        public override void Init(Object[] oVT) //Logic初期化処理ルーティン
        {           
            base.Init(oVT);
        }

        public override Int64 STARTDATE() //算定期間の指定メソッド  
        {
            return  base.STARTDATE();
        }

        public override Int64 ENDDATE() //算定期間の指定メソッド
        {
            return  base.ENDDATE();
        }

        public override Int16 SBPhase() //PreRead終了後Logic実行前に独自にﾌｪｰｽﾞ操作を行いたい場合は返り値を指定
        {   
           return  MySBPhase;
        }

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            // SBL4933HP makes the same call with 5 in place of 4.
            SBL_YUKOU_HI_TEN_LC(rec, 4, 0, 0, 0, 0, 0, logic, 1);
        }
    }
}
