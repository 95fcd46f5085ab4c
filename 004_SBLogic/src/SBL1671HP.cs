/*
 * Registers logics 1671 and 2931 in the default phase. It reads same-day history of logic 2930
 * under the key 2931. For each record, CalcHP_Core calls SBL_MUKOU_KO_LC with division 5 on the
 * fixed pair 1671 and 2931, whichever of the two logics triggered the call. The other overrides
 * forward to the base or return fixed fields.
 */
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    #region Assemblyで定義されているインタフェース (1671)
    // A fixed COM class id, reachable only through the implemented interfaces.
    [Guid("1c54d708-c1b4-4021-bc6a-74dcb541dc21")]
    [ClassInterface(ClassInterfaceType.None)]
    #endregion
    [AutomationProxy(false)]
    public class SBL1671HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        /// <summary>点数／項目</summary>
        private readonly string[] MyLogic = new string[] { "0-1671", "0-2931" };
        /// <summary>過去履歴参照月</summary>
        private readonly string[] MyReadPast = new string[] { "2931,日,0,1,2930,0,0,0,1" };
        /// <summary>点検フェーズコード</summary>
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;  // 指定無し
        // コンストラクタ
        public SBL1671HP()
        {
        }
        // ロジック一括取得
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }
        // 過去履歴参照
        public override string[] ReadPast()
        {
            // The entry is keyed by 2931 but names logic 2930 as the history to read.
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
            int lRec = rec;
            // Uses literal logic numbers rather than logic or oya_logic, so the pair is the same
            // for both registered logics.
            SBL_MUKOU_KO_LC(lRec, 1671, 2931, 5);
        }
    }
}
