/*
 * Registers codes 2500 and 2501. In CalcHP_Core it hands the current record, oya_logic and
 * oya_logic + 1 to SBL_MUKOU_KO_LC_ID1_REI_REIS, with a 5895 list and option 5. The other members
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
     Guid("ac47b8cd-42c1-44f8-acf5-c5371bbcdf27")]
    public class SBL2500HP : SBLBaseHP, ISBLogicHP
    {
        private String[] MyLogic = {"0-2500", "0-2501"};  //My Logic
        private String[] MyReadPast = { };  //PreRead Logic
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL2500HP()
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
            // Only the middle of the three list arguments gets a list, { 5895, 0 }; the first and
            // last are passed as null.
            SBL_MUKOU_KO_LC_ID1_REI_REIS(rec, oya_logic, oya_logic + 1, null, new uint[]{5895, 0}, null, 5, 0, 0, 0, 0, 0);
        }

    }
}
