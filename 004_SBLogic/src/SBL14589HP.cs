/*
 * Scores the current record as half the master points of a code 16607 record, found by
 * SBL_SEARCH_1_BY_LC. When no such record exists, nothing is settled. The other members return
 * this class's own logic list, an empty past-read list and the default phase, or pass straight to
 * the base class.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
    [
    AutomationProxy(false),
    Guid("C8A1F45B-F688-4426-B7EF-11D3B39D73EA"),
    ClassInterface(ClassInterfaceType.None),
    ]
    public class SBL14589HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-14589" };
        private string[] MyReadPast = new string[] { };

        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;	// 大分類フェーズ
        #region 初期化

        //コンストラクタ
        public SBL14589HP() { }

        //探索設定VB：32ビットの整数
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        public override long STARTDATE()
        {
            return base.STARTDATE();
        }

        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        #endregion

        #region 大分類フェーズ決定処理

        public override short SBPhase()
        {
            return MySBPhase;
        }

        #endregion

        #region 点数計算

        public override void CalcHP(
            [In] Int32 AlgoHandle,
            [In] Int32 AlgoRec,
            [In] Int32 Algologic,
            [In] Int32 Algo_Hoken_if_buf
            ) 
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            // Searches from rec for a code 16607 record, and the result is only used after
            // HOKEN_EXIST confirms it.
            int hadd_frm = SBL_SEARCH_1_BY_LC(rec, 16607, 6);
            HOKEN_IF(HOKEN_EXIST(hadd_frm));
            // The int cast truncates the half toward zero, so master points of 75 give 37, not 38.
            SBL_SANTEI(rec, rec, logic, (int)(hoken[hadd_frm].MASTER_TEN() * 0.5));
            HOKEN_END_IF();
        }

        #endregion
    }
}
