/*
 * Decides logic 14904 for records that pass IS_GAIRAI(rec) and also have a code 6237 record found
 * by SBL_SEARCH_1_BY_LC. Such records go to SBL_SANTEI_CK with the master value, and all others
 * get HO_MUKOU. The remaining members return fixed fields or hand off to SBLBaseHP, and the
 * interop attributes give the class a fixed Guid.
 */
using System;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// 自動で作ったSBHealthPointロジックです
    /// </summary>
    [System.Runtime.InteropServices.Guid("3CECD37E-1441-4ce4-A081-AF0C438D0B97")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.AutomationProxy(false)]
    public class SBL14904HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-14904" };
        /// <summary>
        /// One entry with 14904 in the first and fifth fields and 0 in the third. ReadPast hands it
        /// back unchanged.
        /// </summary>
        private string[] MyReadPast = new string[] { "14904,月,0,1,14904,0,0,0,1" };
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

            // C# && short-circuits, so the 6237 search is skipped when IS_GAIRAI(rec) is false.
            // This search passes 8 in the second position, where the other searches here pass 4 or
            // 6.
            HOKEN_IF(IS_GAIRAI(rec) && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6237, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                // These arguments (2, 0, 80, 0, 96, 1) match the unconditional call in SBL14926HP.
                // They differ from SBL14408HP, which passes 0 and 11 in the third and fourth
                // positions.
                SBL_SANTEI_CK(rec, 2, 0, 80, 0, 96, 1, logic, (int)hoken[rec].MASTER_TEN());
            HOKEN_ELSE();
                SBL_JYOUTAI_KETUSTEI(rec, logic, HO_MUKOU);
            HOKEN_END_IF();

        }
        #endregion
    }
}
