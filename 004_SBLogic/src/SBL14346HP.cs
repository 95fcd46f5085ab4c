/*
 * Registers codes 14346 and 14347. In CalcHP_Core it hands the current record, oya_logic and the
 * code one above oya_logic to SBL_MUKOU_KO_LC, with option 5. The other members forward to the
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
     Guid("7E542F76-FE2A-4258-9CB5-F1DEE51DF351")]    
    public class SBL14346HP : SBLBaseHP, ISBLogicHP
    {
        private String[] MyLogic = {"0-14346", "0-14347"};  //My Logic
        private String[] MyReadPast = { };  //PreRead Logic
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;


        public SBL14346HP()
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
            // The second code is not read from MyLogic but computed as oya_logic + 1.
            SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 5, 0, 0, 0, 0, 0);
        }
    }
}
