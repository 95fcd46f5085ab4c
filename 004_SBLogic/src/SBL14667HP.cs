/*
 * Decides logic 14667 from hoken[rec].IS_NYUIN() alone. When it is true, SANTEI_CK is called with
 * R_NYUINBI and the master value; otherwise SBL_JYOUTAI_KETUSTEI marks the logic with HO_MUKOU. No
 * other record is searched. The remaining members return fixed fields or hand off to SBLBaseHP,
 * and the interop attributes give the class a fixed Guid.
 */
using System;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// 自動で作ったSBHealthPointロジックです
    /// </summary>
    [System.Runtime.InteropServices.Guid("5C3DA0F4-B8DA-475c-909B-9276C3DF8578")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.AutomationProxy(false)]
    public class SBL14667HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-14667" };
        /// <summary>
        /// A single entry with 14667 in the first and fifth fields and 0 in the third. ReadPast
        /// returns it as is.
        /// </summary>
        private string[] MyReadPast = new string[] { "14667,入,0,1,14667,0,0,0,1"  };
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
            // The condition reads only the current record, so nothing found elsewhere affects the
            // result. As with every HOKEN_IF, C# runs both branch statements, and the pairing with
            // HOKEN_ELSE and HOKEN_END_IF depends on call order.
            HOKEN_IF(hoken[rec].IS_NYUIN());  
                // This calls SANTEI_CK rather than SBL_SANTEI_CK. It takes R_NYUINBI, 2, a
                // two-element uint array holding logic followed by 0, and the master value cast to
                // int.
                SANTEI_CK(R_NYUINBI, 2, new uint[] { logic, 0 }, (int)hoken[rec].MASTER_TEN());
            HOKEN_ELSE();
                // Every record for which IS_NYUIN() is false gets HO_MUKOU for this logic.
                SBL_JYOUTAI_KETUSTEI(rec, logic, HO_MUKOU);
            HOKEN_END_IF();

        }
        #endregion
    }
}
