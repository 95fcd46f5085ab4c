/*
 * Registers codes 3000, 3001 and 3002. CalcHP_Core passes all three codes directly, with R_1RAIIN
 * twice, to JYOUKEN_MUKOU_KO_LC, and uses neither rec, logic nor oya_logic. The other members
 * forward to the base class or return fixed fields.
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
     Guid("6486d5d6-bb2f-4bfe-b5bb-c3da0ab1dc1d")]
    public class SBL3000HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// The order here matches the order of the codes in the JYOUKEN_MUKOU_KO_LC call.
        /// </summary>
        private String[] MyLogic = {"0-3000", "0-3001", "0-3002"};  //My Logic
        private String[] MyReadPast = { };  //PreRead Logic
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL3000HP()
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
            // 3000 follows the first R_1RAIIN, and 3001 and 3002 follow the second.
            JYOUKEN_MUKOU_KO_LC(HokenDefined.R_1RAIIN, 3000, HokenDefined.R_1RAIIN, 3001, 3002);
        }

    }
}
