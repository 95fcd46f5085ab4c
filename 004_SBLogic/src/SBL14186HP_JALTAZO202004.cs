/*
 * Implements one ISBLogicHP check whose logic list, read-ahead spec and phase come from fixed
 * fields, while Init, ENDDATE and CalcHP defer to the base class. CalcHP_Core looks back for a
 * matching record and either settles the receipt state as HO_MUKOU or, with no match and
 * NENREI(rec) under 6, sets code 1125.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SBLogic
{
    #region 医療	

    /// <summary>
    /// ClassInterfaceType.None gives COM clients no class interface, so they reach this class only
    /// through ISBLogicHP.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.AutomationProxy(false)]
    public class SBL14186HP_JALTAZO202004 : SBLBase.SBLBaseHP_JALTAZO202004, SBLBase.ISBLogicHP
    {
        //**********************************************************************//
        // シート設定 ////
        ////////////////*****************( 医療 H25 )*****************////////////////
        // 101-114186‥後期高齢後期 - チェック用
        // 101-部位-コード
        string[] MyLogic = { "0-14186" };

        /// <summary>
        /// ReadPast returns this array unchanged, so this is its only entry.
        /// </summary>
        string[] MyReadPast = { "14186,月,6,1,14186,0,0,0,1" }; // 先ヨミ
        short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT; // 省レセプト情報更新レコードステータス

        public SBL14186HP_JALTAZO202004() { }

        public override UInt32[] GetLogicsHP()
        {   // 禁忌リスト
            return ParseMyLogic(MyLogic);
        }

        public override String[] ReadPast()
        {   // 先ヨミ
            return MyReadPast;
        }

        // 前処理
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        // 対象期間	(終了)
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        // 更新レコードステータス
        public override Int16 SBPhase()
        {
            return (Int16)MySBPhase;
        }

        // レセプト処理
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            int wHoken;    // 処方開始日

            int short_ago = 5;
            // The look-back is 2 while NENREI(rec) is under 6 and 5 from 6 up, so NENREI 4
            // searches with -2 and NENREI 10 with -5.
            if (NENREI(rec) < 6) short_ago = 2;

            wHoken = SBL_SEARCH_1_BY_LC(rec, logic, 2, -short_ago, 80, 0, 208, 0, 0, 0, 0, 0);
            // When the wide search hits a record whose NENREI is under 6, the result is replaced
            // by a -2 search, so for NENREI 10 only a hit inside the narrow window counts.
            if (NENREI(rec) >= 6 && HOKEN_EXIST(wHoken) && NENREI(wHoken) < 6)
                wHoken = SBL_SEARCH_1_BY_LC(rec, logic, 2, -2, 80, 0, 208, 0, 0, 0, 0, 0);

            // 処方開始日が有るか
            if (HOKEN_EXIST(wHoken))
            {
                // レセプト状態確定
                SBL_JYOUTAI_KETUSTEI(rec, logic, SBLBase.HokenDefined.HO_MUKOU);
                return;
            }

            else if (NENREI(rec) < 6)
            {
                // Reached only when no match exists, so a record with NENREI 6 or more and no
                // match is left unchanged.
                SETDENCD_CODE(rec, 4, 1125, 1);
            }
        }
    }

    #endregion // 医療
}
