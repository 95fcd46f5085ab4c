/*
 * Builds a record-selection mask for codes 2348 and 2349, applies it, and may then redirect to
 * 4007. The mask starts as R_1RAIIN with R_MUKOUWL992_MUSHI_REC. It gains R_MUKOU_MUSHI_REC when a
 * 2818 record exists or when a 2814 record from an earlier month is found. YUKOU_KO_LC_REIS
 * applies the mask with a 5895 list. A found 4007 record then triggers RedirectLogicHP if rec's
 * status is HO_MUKOU.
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
     Guid("48168f02-468b-4ea5-b576-e717f0bbe9b8")]
    public class SBL2348HP : SBLBaseHP, ISBLogicHP
    {

        private String[] MyLogic = {"0-2348", "0-2349"};  //My Logic
        /// <summary>
        /// Both entries start with 2349 and differ in the fifth field, 2348 versus 1060.
        /// </summary>
        private String[] MyReadPast = { "2349,月,0,1,2348,0,0,0,1", "2349,月,0,1,1060,0,0,0,1" };  //PreRead Logic
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;


        public SBL2348HP()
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
            int ortho_rec = 0;
            
            int rec_now;
            int x_value1_m = 0;
            int LC_CAL6_REC = HokenDefined.R_1RAIIN | HokenDefined.R_MUKOUWL992_MUSHI_REC;     // ﾘｱﾙﾀｲﾑ OR 無効のﾚｺｰﾄ

            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 2818, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));  
                // Bitwise OR is idempotent, so if both this test and the 2814 test below hold, the
                // mask ends the same as if one did.
                SET_NUM(ref LC_CAL6_REC, LC_CAL6_REC | HokenDefined.R_MUKOU_MUSHI_REC);  // 医科 6ヶ月固有の無効手当あり
            HOKEN_END_IF();

            ortho_rec = SBL_SEARCH_1_BY_LC(rec, 2814, 2, 0, 80, 0, 96, 0, 0, 0, 0, 0);  // 整形
            // Searches from ortho_rec, the record found on the line above, not from rec.
            x_value1_m = SBL_SEARCH_1_BY_LC(ortho_rec, 2814, 4, -2, 0, 0, 144, 0, 0, 0, 0, 0); // 整形の全部位
            // && keeps hoken[x_value1_m] from being read when nothing was found. If rec is in
            // month 7 and the found record in month 5, the flag is added; equal months add
            // nothing.
            HOKEN_IF(HOKEN_EXIST(x_value1_m) && (hoken[rec].month > hoken[x_value1_m].month));   // 整形の実施期間に存在
                SET_NUM(ref LC_CAL6_REC, LC_CAL6_REC | HokenDefined.R_MUKOU_MUSHI_REC);    // 6ヶ月固有の無効手当てを追加
            HOKEN_END_IF();
             
            // Runs after both mask tests, so it sees the final LC_CAL6_REC; the second code is
            // oya_logic + 1.
            YUKOU_KO_LC_REIS(LC_CAL6_REC, oya_logic, oya_logic + 1, new uint[] { 5895, 0 } ); 
            
            rec_now = SBL_SEARCH_1_BY_LC(rec, 4007, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0); // 4007 病診で再来料算定     
            // A plain C# if, placed after YUKOU_KO_LC_REIS, so it reads rec's status as it stands
            // at that point. Only the HO_YUMU_MA bits are compared with HO_MUKOU.
            if (HOKEN_EXIST(rec_now) && ((CK_HOKEN_REC_STATUS(rec) & HokenDefined.HO_YUMU_MA) == HokenDefined.HO_MUKOU))
            {
                RedirectLogicHP(PHALGO_STRUCT() , rec_now, (int)logic, 4007);
            }
        }

    }
}
