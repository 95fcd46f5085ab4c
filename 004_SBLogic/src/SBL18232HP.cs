/*
 * Handles codes 18232, 18234 and 18235, each with its own pre-read entry. For 18232, CalcHP_Core
 * posts the master points with the record's HOKEN_KU_DENCD through SBL_SANTEI_CK_DENCD. For the
 * other two codes it counts earlier uses of the same code and finds one such record. It then
 * passes HO_MUKOU to SBL_JYOUTAI_KETUSTEI when the count reaches 2 and CK_INAI accepts that
 * record's HOK_COMEH_NO under R_CAL_6M.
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
     Guid("64BA88B9-6A02-4292-9B3B-A05B9A766BC8")]
    public class SBL18232HP : SBLBaseHP, ISBLogicHP
    {

        private String[] MyLogic = { "0-18232", "0-18234", "0-18235"};
        /// <summary>
        /// One entry per code in MyLogic, in the same order, with identical fields apart from the
        /// code.
        /// </summary>
        private String[] MyReadPast = {"18232,月,6,1,18232,0,0,0,1", "18234,月,6,1,18234,0,0,0,1",
        "18235,月,6,1,18235,0,0,0,1"};  //PreRead Logic
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL18232HP()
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
            int x_value_yugokin = 0;
            int tmp;
            float spare;
             HOKEN_IF(logic == 18232);
                 // 算定
                 SBL_SANTEI_CK_DENCD(rec, 2, 0, 0, 5, 96, 1, logic, hoken[rec].MASTER_TEN(), (int)hoken[rec].HOKEN_KU_DENCD());
             HOKEN_ELSE();
                 // 過去の算定回数を求める
                 SBL_COUNT_SUM_LC(rec, new uint[] { logic, 0 }, 2, 2, -5, 80, 0, 0, 0, out tmp, out spare);

                 // Uses the same code and the same leading 2, -5, 80 arguments as the count above.
                 x_value_yugokin = SBL_SEARCH_1_BY_LC(rec, logic, 2, -5, 80, 0, 0, 0, 0, 0, 0, 0);
             
                 // Because && short-circuits, hoken[x_value_yugokin] is read only when tmp is at
                 // least 2. A count of 1 skips CK_INAI; a count of 2 or more makes HO_MUKOU depend
                 // on it.
                 HOKEN_IF((tmp >= 2 && CK_INAI(HokenDefined.R_CAL_6M, (int)hoken[x_value_yugokin].HOK_COMEH_NO())));
                     SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
                 HOKEN_END_IF();
             HOKEN_END_IF();
        }
    }
}
