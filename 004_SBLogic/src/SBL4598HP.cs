/*
 * Registers logic 4598 and leaves its outcome to the base class's checks. ReadPast supplies two
 * descriptor strings, and CalcHP_Core makes a single SANTEI_CK call keyed on R_NYUINBI with 90 and
 * a two-element array holding the current logic and 0.
 */
using System;
using SBLBase;

namespace SBLogic
{
    // ロジック計算クラス
    [System.Runtime.InteropServices.Guid("3fe61521-0858-48ee-95ae-20791526b5a9")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.AutomationProxy(false)]
    public class SBL4598HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        #region 変数定義
        string[] MyLogic = {"0-4598"};                 // ロジック一覧
        /// <summary>
        /// ReadPast returns these two strings unchanged; they differ only in the fifth
        /// comma-separated field, 4598 versus 4592.
        /// </summary>
        string[] MyReadPast = { "4598,入,0,1,4598,0,0,0,1", "4598,入,0,1,4592,0,0,0,1" };			// 同月複数請求
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT; // 保険を通すフェーズ
        #endregion

        #region 公開メンバ

        /////////////////////////
        // コンストラクタ
        /////////////////////////
        public SBL4598HP() { }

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

        /// <summary>
        /// No points are computed here; the result depends wholly on SANTEI_CK, and the trailing 0
        /// in the uint array follows the current logic value.
        /// </summary>
        protected override void CalcHP_Core()
        {
            // 同月複数ステップ特例を利用する
            SANTEI_CK(HokenDefined.R_NYUINBI, 90, new uint[] { logic, 0 }, 0);
        }
        #endregion
    }
}
