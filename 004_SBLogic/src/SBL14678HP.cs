/*
 * Decides logic 14678 by whether a record with code 14677 is found. If one is found, SBL_SANTEI is
 * called with the master value; otherwise SBL_JYOUTAI_KETUSTEI marks the logic HO_MUKOU.
 * GetLogicsHP, ReadPast and SBPhase return the fixed fields. Init, STARTDATE, ENDDATE and CalcHP
 * hand off to SBLBaseHP.
 */
using System;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// 自動で作ったSBHealthPointロジックです
    /// </summary>
    [System.Runtime.InteropServices.Guid("F6CB82E3-0B9F-450f-AE5D-6A01265E58A6")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.AutomationProxy(false)]
    public class SBL14678HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-14678" };
        /// <summary>
        /// The array is empty, so ReadPast supplies no past-record entries for this logic, unlike
        /// every other class here.
        /// </summary>
        private string[] MyReadPast = new string[] {   };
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
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        #endregion


        #region ロジック固有ＨＰ計算ロジック部分

        protected override void CalcHP_Core()
        {

	        // Apart from the code 14677 and the 6 in the second position, every argument is 0. The
	        // SBL14281HP searches, by contrast, pass a negative value and 208.
	        int _1 = SBL_SEARCH_1_BY_LC( rec, 14677, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
		   
	        HOKEN_IF(HOKEN_EXIST(_1));
                // SBL_SANTEI receives rec for both of its first two arguments and 1 as its last,
                // the same call shape as in SBL14281HP.
                SBL_SANTEI(rec, rec, logic, (int)hoken[rec].MASTER_TEN(), 1);
	        HOKEN_ELSE();
                SBL_JYOUTAI_KETUSTEI(rec, logic, HO_MUKOU);
            HOKEN_END_IF();
        }
        #endregion
    }
}
