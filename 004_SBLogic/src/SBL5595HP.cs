/*
 * Decides logic 5595 with one search and one date check. CalcHP_Core looks up 14471 with
 * LC_RECEIPTS_RANK_KASAN. When the result exists, the record is inpatient and the calculation date
 * falls in the range from 0 to H2004_START_DATE, SBL_SANTEI_CK is called with the record's master
 * points; otherwise SBL_JYOUTAI_KETUSTEI sets the logic's state to HO_MUKOU.
 */
using System;
using SBLBase;

namespace SBLogic
{
    // ロジック計算クラス
    [System.Runtime.InteropServices.Guid("768F56C0-B5D4-4788-A4E5-BF7AAE5CF760")]
    [System.Runtime.InteropServices.AutomationProxy(false)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class SBL5595HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        #region 変数定義
        string[] MyLogic = {"0-5595"};                  // ロジック一覧
        string[] MyReadPast = { };			            // 同月複数請求
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT; // 保険を通すフェーズ
        #endregion

        #region 公開メンバ

        /////////////////////////
        // コンストラクタ
        /////////////////////////
        public SBL5595HP() { }

        /////////////////////////
        // ISBLogicHPの実装
        /////////////////////////

        // 1. SBLogicを束ねるクラスのLogic集合章デフォルト
        public override uint[] GetLogicsHP() { return ParseMyLogic(MyLogic); }

        // 2. 同月複数請求ステップの特例で実装する
        public override string[] ReadPast() { return MyReadPast; }

        // 3. 初期化

        public override void Init(object[] oVT)
        { base.Init(oVT); }

        public override long STARTDATE()
        {
            //  算定可能日チェックを行うロジックのみ以下の開始日、終了日金関数を使用する。
            return base.STARTDATE();
        }

        public override long ENDDATE()
        {
            //  算定可能日チェックを行うロジックのみ以下の開始日、終了日金関数を使用する。
            return base.ENDDATE();
        }

        public override short SBPhase()
        { return MySBPhase; } // ロジック規定のフェーズを返す

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        { base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf); }

        protected override void CalcHP_Core()
        {
            int santei = 0;

            // santei holds the search result that HOKEN_EXIST tests below.
            santei = SBL_SEARCH_1_BY_LC(rec, 14471, LC_RECEIPTS_RANK_KASAN, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            // All three conditions must hold; an outpatient record, a missing search result or a
            // calculation date outside the range falls to the HO_MUKOU branch.
            HOKEN_IF(
                HOKEN_EXIST(santei) &&
                hoken[rec].IS_NYUIN() &&
                CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H2004_START_DATE)
            );
            // Passes hoken[rec].MASTER_TEN() as the points, together with rec and logic; the
            // remaining arguments are fixed values.
            SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, Convert.ToInt32(HokenDefined.TRUE), logic, hoken[rec].MASTER_TEN());
            HOKEN_ELSE();
            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }
        #endregion
    }
}
