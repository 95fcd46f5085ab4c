/*
 * Registers code 1784 with one pre-read entry. In CalcHP_Core it passes the current record, logic
 * and hoken[rec].MASTER_TEN() to SBL_SANTEI_CK. The other members forward to the base class or
 * return fixed fields.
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
     Guid("edf09035-7178-4ee0-b0ed-da7dde41b487")]
    public class SBL1784HP : SBLBaseHP, ISBLogicHP
    {

        private String[] MyLogic = {"0-1784"};  //My Logic
        /// <summary>
        /// Same layout as SBL1774HP's entry, with 月 in the second field; ReadPast returns it
        /// unchanged.
        /// </summary>
        private String[] MyReadPast = {"1784,月,0,1,1784,0,0,0,1"};  //PreRead Logic
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL1784HP()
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
            // The points come from the record's master value at call time and are not computed in
            // this class.
            SBL_SANTEI_CK(rec, 2, 0, 80, 0, 96, 1, logic, hoken[rec].MASTER_TEN());
        }
    }
}
