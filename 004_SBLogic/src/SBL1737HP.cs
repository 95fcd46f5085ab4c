/*
 * Runs a single check: CalcHP_Core makes one SBL_YUKOU_HI_TEN_LC_WITHOUT_ID call on the current
 * receipt, with no search or date test beforehand. The other members either return the fixed logic
 * list, an empty ReadPast list and the default phase, or forward to SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;


using SBLBase;

namespace SBLogic
{
    using targetSBLBaseHP = SBLBaseHP;
    /// <summary>
    /// The Guid is this class's COM identity and must stay unique among the logic classes.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("1ab663c5-2b85-4af8-8fd6-a775fa1241a2"), AutomationProxy(false)]
    public class SBL1737HP : targetSBLBaseHP, SBLBase.ISBLogicHP
    {

        #region ISBLogicHP メンバ
        private string[] MyLogic = { "0-1737" }; //全体から省くロジック群を記述します（例 "0-1501","0-3931","0-3933"）
        private string[] MyReadPast = { };   // データベースから原符／点検対象レセプトを削除するレセプトのWhere句

        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// MyReadPast is never reassigned, so this returns the same empty array on every call.
        /// </summary>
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
            // The arguments are the receipt, 5, five zeros, the current logic and 1. logic sits in
            // the eighth position, so the order must follow the base method's parameter list.
            SBL_YUKOU_HI_TEN_LC_WITHOUT_ID(
                                        rec,
                                        5,
                                        0,
                                        0,
                                        0,
                                        0,
                                        0,
                                        logic,
                                        1
                                        );
        }
        #endregion

    }
}
