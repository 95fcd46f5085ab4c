/*
 * Registers logics 14338 and 14339 in the default phase with no past history. For each record,
 * CalcHP_Core calls SBL_MUKOU_KO_LC on the pair oya_logic and oya_logic + 1 with calculation
 * division 5. All other overrides forward to the base or return fixed fields.
 */
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    #region Assemblyで定義されているインタフェース (14338)
    // A stable COM class id. With ClassInterfaceType.None, COM reaches the class only through its
    // interfaces.
    [Guid("FA22E815-B611-460e-A9E1-7F26F0BDF8CB")]
    [ClassInterface(ClassInterfaceType.None)]
    #endregion
    [AutomationProxy(false)]
    public class SBL14338HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        /// <summary>点数／項目</summary>
        private readonly string[] MyLogic = new string[] { "0-14338", "0-14339" };
        /// <summary>過去履歴参照月</summary>
        private readonly string[] MyReadPast = new string[0];
        /// <summary>点検フェーズコード</summary>
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;  // 指定無し
        // コンストラクタ
        public SBL14338HP()
        {
        }
        // ロジック一括取得
        public override uint[] GetLogicsHP()
        {
            // Turns the MyLogic strings into logic numbers via the base ParseMyLogic.
            return ParseMyLogic(MyLogic);
        }
        // 過去履歴参照
        public override string[] ReadPast()
        {
            return MyReadPast;
        }
        // 初期化
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }
        // 次回診療からの登録起点(Default:月初日)
        public override long STARTDATE()
        {
            return base.STARTDATE();
        }
        // 次回診療からの登録終点(Default:7ヶ月より長かった場合に)
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }
        // 点検モードを返す（SBPHASE_XXXXXX）
        public override short SBPhase()
        {
            return MySBPhase;
        }
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }
        protected override void CalcHP_Core()
        {
            // Uses the inherited oya_logic field, whereas SBL14306HP calls GetParentLogic. If
            // oya_logic were 14338, the pair would be 14338 and 14339.
            uint lLogic0 = oya_logic;
            uint lLogic1 = oya_logic + 1;
            int lRec = rec;
            // Division 5 here, while SBL14306HP uses 4 for the same call.
            int keisankbn = 5;
            SBL_MUKOU_KO_LC(lRec, lLogic0, lLogic1, keisankbn);
        }
    }
}
