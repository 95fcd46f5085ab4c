/*
 * Runs one receipt-check logic. First it passes the receipt's master points to SBL_SANTEI under
 * the current logic, then it searches the receipt for items 5004 and 5005. Between the two
 * searches, a computation date from H14_START_DATE through KEISAN_END_DATE resets the 5004 result
 * to NOT_EXIST. After that, whichever of the two items is found has its points sent to SBL_SANTEI,
 * and 5004 is tested before 5005. The public members either return the fixed lists and phase or
 * forward to SBLBaseHP, so the work happens in CalcHP_Core.
 */
using System;
using System.Runtime.InteropServices;


using SBLBase;

namespace SBLogic
{
    using targetSBLBaseHP = SBLBaseHP;
    /// <summary>
    /// ClassInterfaceType.None exposes the class to COM only through ISBLogicHP. The Guid is its
    /// fixed COM class identity, so it must stay distinct from the Guid of every other logic class.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("908ee0b6-cae3-41a4-b4bc-a37769648516"), AutomationProxy(false)]
    public class SBL1209HP : targetSBLBaseHP, SBLBase.ISBLogicHP
    {

        #region ISBLogicHP メンバ
        private string[] MyLogic = { "0-1209" }; //全体から省くロジック群を記述します（例 "0-1501","0-3931","0-3933"）
        private string[] MyReadPast = { };   // データベースから原符／点検対象レセプトを削除するレセプトのWhere句

        /// <summary>
        /// SBPhase returns this value unchanged, so the class runs in the default phase.
        /// </summary>
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        public override void Init(System.Object[] oVT)
        {
            //先頭２つを基底に渡す（ハンドルとレセプトバッファポインタ）
            //３カラム目はバージョンを返却する
            base.Init(oVT);
            //それ以降はこのロジック内で使用するデータを受け取る
        }

        #region "継承、必須"
        public override long STARTDATE()
        {
            return base.STARTDATE();
        }
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }
        #endregion

        public override short SBPhase()
        {
            return MySBPhase;
        }

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        //実際の処理はこれ以下
        protected override void CalcHP_Core()
        {
            // Both search results start at 0, and SBL_SEARCH_1_BY_LC overwrites them before any
            // test: i holds the 5004 hit and d holds the 5005 hit.
            int d = 0;
            int i = 0;

            //適応条件を判定側に名称を与えてから打つこと
            #region 判定名称付与

            SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);

            #endregion

            #region I001
            //「０１」レセプトに対して
            i = SBL_SEARCH_1_BY_LC(
                rec,
                5004,
                6,
                0,
                0,
                0,
                0,
                0,
                0,
                0,
                0,
                0
                );

            //診療年月日の範囲が平成１４年４月～での場合
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H14_START_DATE, HokenDefined.KEISAN_END_DATE)) ; 

                //判定フラグを「×」に対応する値で更新する
                SET_NUM(ref i, HokenDefined.NOT_EXIST);

            // This closes the date condition opened above. SET_NUM takes i by ref, so the SAN009
            // block below sees the value it set.
            HOKEN_END_IF();

            #endregion

            #region SAN009

            //「０１」レセプトに対して
            d = SBL_SEARCH_1_BY_LC(
                rec,
                5005,
                6,
                0,
                0,
                0,
                0,
                0,
                0,
                0,
                0,
                0
            );

            // i is tested before d, so when both searches find an item, 5004 takes precedence over
            // 5005.
            HOKEN_IF(HOKEN_EXIST(i)); 

            // GETTEN's result is cast to int for SBL_SANTEI's points argument. The first argument
            // is the search hit i, not rec.
            SBL_SANTEI(i, rec, 5004, (int)GETTEN(i, 5004, 56, 2986, 2, 2000), 1);

            HOKEN_ELSE_IF(HOKEN_EXIST(d)); 

            // This is the same call shape as the 5004 branch, but it passes d, 5005 and GETTEN's
            // 5005-specific arguments.
            SBL_SANTEI(d, rec, 5005, (int)GETTEN(d, 5005, 56, 2987, 1, 2000), 1);

            HOKEN_END_IF(); 
            #endregion

        }
        #endregion

    }
}
