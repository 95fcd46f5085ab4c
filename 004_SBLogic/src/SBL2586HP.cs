/*
 * Registers twelve consecutive codes, 2586 through 2597. CalcHP_Core runs SBL_MUKOU_KO_LC on the
 * current record with oya_logic, oya_logic + 1 and option 5. The other members forward to the base
 * class or return fixed fields.
 */
#region

using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

#endregion

namespace SBLogic
{
    /// <summary>
    /// ClassInterfaceType.None exposes this class to COM only through its interfaces, and the fixed
    /// Guid is its COM class identity, so it must stay unchanged and distinct.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None),
     AutomationProxy(false),
     Guid("90e9292a-dc45-48d8-96b7-4ae565779766")]
    public class SBL2586HP : SBLBaseHP, ISBLogicHP
    {

        /// <summary>
        /// GetLogicsHP parses all twelve entries through ParseMyLogic. CalcHP_Core names no code
        /// itself and works only from oya_logic.
        /// </summary>
        private String[] MyLogic = { "0-2586", "0-2587", "0-2588", "0-2589", "0-2590", "0-2591", "0-2592", "0-2593", "0-2594", "0-2595", "0-2596", "0-2597" };  //My Logic
        private String[] MyReadPast = { };  //PreRead Logic
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;


        public SBL2586HP()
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

            // The second code is computed as oya_logic + 1, not looked up in MyLogic.
            SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 5, 0, 0, 0, 0, 0);
            
        }
    }
}
