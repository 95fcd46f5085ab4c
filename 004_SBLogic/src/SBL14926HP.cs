/*
 * Applies logic 14926 with no condition. CalcHP_Core makes a single SBL_SANTEI_CK call and has no
 * HOKEN_IF block and no HO_MUKOU path, so every record reaching it gets the same call. The other
 * members return fixed fields or hand off to SBLBaseHP, and the COM interop attributes give the
 * class a fixed Guid.
 */
using System;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// 自動で作ったSBHealthPointロジックです
    /// </summary>
    [System.Runtime.InteropServices.Guid("DDB62BA6-529F-4e03-8822-962838AFB453")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.AutomationProxy(false)]
    public class SBL14926HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-14926" };
        /// <summary>
        /// One entry with 14926 in the first and fifth fields and 0 in the third, the same layout
        /// as in SBL14904HP.
        /// </summary>
        private string[] MyReadPast = new string[] { "14926,月,0,1,14926,0,0,0,1"  };
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        #region ロジック固有ＨＰ計算ロジックではない部分

        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        //前レコードチェックする場合はこうしてください
        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        //SBLogicインターフェイスのInit()をオーバーライドして自分の
        //ロジックで初期化したいメンバ変数等あったら初期化してください
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        //ＨＰのスタート日取得ロジックです。
        public override long STARTDATE()
        {
            return base.STARTDATE();
        }

        //ＨＰのエンド日取得ロジックです。
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        //どのフェイズでその計算結果が使われるかを返すメソッドです。
        public override short SBPhase()
        {
            return MySBPhase;
        }

        //実際のＨＰ計算呼び出しメソッドです。ロジックID戻したり外来起点で計算したり
        //その計算結果を保存したりします。
        public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
        {
            // All four arguments pass to the base class unchanged.
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        #endregion


        #region ロジック固有ＨＰ計算ロジック部分

        protected override void CalcHP_Core()
        {
            // Here the master value comes from MASTER_TEN(rec) instead of
            // (int)hoken[rec].MASTER_TEN(). Every other argument matches the conditional
            // SBL_SANTEI_CK call in SBL14904HP.
            SBL_SANTEI_CK(rec, 2, 0, 80, 0, 96, 1, logic, MASTER_TEN(rec));
        }
        #endregion
    }
}
