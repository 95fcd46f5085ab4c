/*
 * Registers codes 1795 and 1794. In CalcHP_Core it passes both codes explicitly, with a list
 * holding 5994, to SBL_MUKOU_KO_LC_SHOHOU. The other members forward to the base class or return
 * fixed fields.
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
     Guid("c5f03b20-58cb-470c-b668-3c18f185b3f4")]
    public class SBL1795HP : SBLBaseHP, ISBLogicHP
    {

        /// <summary>
        /// 1795 is listed first, the same order as the two codes written out in CalcHP_Core.
        /// </summary>
        private String[] MyLogic = {"0-1795", "0-1794"};  //My Logic
        private String[] MyReadPast = { };  //PreRead Logic
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL1795HP()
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
            // Both codes are written out here rather than derived from oya_logic. The uint list
            // ends in 0, like every code list passed to the base helpers in these classes.
            SBL_MUKOU_KO_LC_SHOHOU(rec, 1795, 1794, new uint[] { 5994, 0 }, 5, 0, 0, 0, 0, 0);
        }
    }
}
