/*
 * Runs the same check as SBL1209HP under its own COM identity. The receipt's master points go to
 * SBL_SANTEI, and the receipt is searched for items 5004 and 5005. A computation date from
 * H14_START_DATE to KEISAN_END_DATE resets the 5004 result to NOT_EXIST. Then whichever of 5004 or
 * 5005 is found, with 5004 tested first, has its points passed to SBL_SANTEI. The class differs in
 * handing two logic codes, 1727 and 1974, to ParseMyLogic.
 */
using System;
using System.Runtime.InteropServices;


using SBLBase;

namespace SBLogic
{
    using targetSBLBaseHP = SBLBaseHP;
    /// <summary>
    /// The Guid is this class's COM identity and must not match that of any other logic class.
    /// ClassInterfaceType.None limits COM access to ISBLogicHP.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("eca7bbf6-ec10-4446-a96f-c7092174bd32"), AutomationProxy(false)]
    public class SBL1727HP : targetSBLBaseHP, SBLBase.ISBLogicHP
    {

        #region ISBLogicHP メンバ
        /// <summary>
        /// GetLogicsHP hands both entries to ParseMyLogic, so this logic covers two codes rather
        /// than one.
        /// </summary>
        private string[] MyLogic = { "0-1727", "0-1974" }; //全体から省くロジック群を記述します（例 "0-1501","0-3931","0-3933"）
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
            int d = 0;
            int i = 0;

            // This call passes rec as both the position and the receipt argument, unlike the later
            // calls that pass a search hit first.
            SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);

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
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H14_START_DATE, HokenDefined.KEISAN_END_DATE)); 

                //判定フラグを「×」に対応する値で更新する
                SET_NUM(ref i, HokenDefined.NOT_EXIST);

            // This closes the date condition. Because SET_NUM changed i by ref, the precedence
            // test below reads the reset value.
            HOKEN_END_IF();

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

            // i is tested first, so a 5004 hit takes precedence over a 5005 hit.
            HOKEN_IF(HOKEN_EXIST(i));

            SBL_SANTEI(i, rec, 5004, (int)GETTEN(i, 5004, 56, 2986, 2, 2000), 1);

            HOKEN_ELSE_IF(HOKEN_EXIST(d));

            SBL_SANTEI(d, rec, 5005, (int)GETTEN(d, 5005, 56, 2987, 1, 2000), 1);
            // This ends the i/d chain, and nothing follows it in CalcHP_Core.
            HOKEN_END_IF();


        }
        #endregion

    }
}
