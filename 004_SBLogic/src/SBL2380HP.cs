/*
 * Applies one check, SBL_MUKOU_KO_LC, to the current receipt and pairs oya_logic with the code
 * just after it. MyLogic lists 2380 and 2381 for ParseMyLogic. The remaining members return fixed
 * values or forward to SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;


using SBLBase;

namespace SBLogic
{
    using targetSBLBaseHP = SBLBaseHP;
    /// <summary>
    /// The Guid is this class's COM identity, and ClassInterfaceType.None leaves ISBLogicHP as the
    /// only COM view of it.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("b283dc27-7fd1-40ac-83be-089ca47d862c"), AutomationProxy(false)]
    public class SBL2380HP : targetSBLBaseHP, SBLBase.ISBLogicHP
    {

        #region ISBLogicHP メンバ
        private string[] MyLogic = { "0-2380", "0-2381" }; //全体から省くロジック群を記述します（例 "0-1501","0-3931","0-3933"）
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
            // The second logic is derived as oya_logic + 1 and then cast to uint, with the cast
            // applied after the addition. For example, an oya_logic of 2380 gives 2381, which is
            // the other code in MyLogic.
            SBL_MUKOU_KO_LC(
                    rec,
                    oya_logic,
                    (uint)(oya_logic + 1),
                    5,
                    0,
                    0,
                    0,
                    0,
                    0
                    );
          
        }
        #endregion

    }
}
