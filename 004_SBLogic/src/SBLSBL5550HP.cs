/*
 * Handles logic 5550 around item 14209. CalcHP_Core searches the current receipt for 14209, and
 * when that item is present it passes the receipt's master points to SBL_SANTEI under the current
 * logic. After the conditional block closes, it calls SET_PRITY_LC_INSHOHU with a two-element
 * array holding 14209 and 0. The other members return fixed values or forward to SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;


using SBLBase;

namespace SBLogic
{
    using targetSBLBaseHP = SBLBaseHP;
    /// <summary>
    /// Guid strings are parsed case-insensitively, so the uppercase letters have no effect. The
    /// value must stay unique among the logic classes.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("8F912C25-0800-4a14-B1A6-97045213CCF8"), AutomationProxy(false)]
    public class SBLSBL5550HP : targetSBLBaseHP, SBLBase.ISBLogicHP
    {

        #region ISBLogicHP メンバ
        private string[] MyLogic = { "0-5550" }; //全体から省くロジック群を記述します（例 "0-1501","0-3931","0-3933"）
        private string[] MyReadPast = { };   // データベースから原符／点検対象レセプトを削除するレセプトのWhere句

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
            //14209:麻薬加算が算定されている場合は、医療保険にて
            //      医療保険が適用されている場合は、医療保険にて(ロジック 5550)
            int e = SBL_SEARCH_1_BY_LC(
                            rec,
                            14209,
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

                            //医療保険あり？
            HOKEN_IF(HOKEN_EXIST(e)); 

                // rec is passed in both position arguments rather than the search hit e, and the
                // points come from hoken[rec].MASTER_TEN().
                SBL_SANTEI(
                                rec,
                                rec,
                                logic,
                                hoken[rec].MASTER_TEN(),
                                1
                );

            HOKEN_END_IF();

            // A new array is allocated on each call, and its first element repeats the item code
            // searched above.
            uint[] lc = new uint[2] { 14209, 0 };
            // This is called after HOKEN_END_IF, outside the block that tests e.
            SET_PRITY_LC_INSHOHU(lc, 1);
           
        }
        #endregion

    }
}
