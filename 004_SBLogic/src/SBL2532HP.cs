/*
 * Registers codes 2532 and 2533. In CalcHP_Core it passes the current record, oya_logic and
 * oya_logic + 1 to SBL_MUKOU_KO_LC with its own option values. The other members forward to the
 * base class or return fixed fields.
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
     Guid("d521550e-aa02-408f-9099-c0913e30d896")]
    public class SBL2532HP : SBLBaseHP, ISBLogicHP
    {

        private String[] MyLogic = { "0-2532", "0-2533" };  //My Logic
        private String[] MyReadPast = { };  //PreRead Logic
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL2532HP()
        {
        }


        public override UInt32[] GetLogicsHP() //Logicﾙｰﾃｨﾝ
        {
           return ParseMyLogic(MyLogic);
        }

        public override String[] ReadPast() //PreReadの特殊イベント判定用の手当処理のリストを渡す為のメソッド
        {            
            // Returns the field's own empty array, not a copy.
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
            // Same helper as SBL14346HP, but with options 3, 0, 0, 1, 144, 0 instead of 5 followed
            // by zeros.
            SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 3, 0, 0, 1, 144, 0);
        }
    }
}
