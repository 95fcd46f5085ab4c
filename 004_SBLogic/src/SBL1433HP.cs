/*
 * Registers logic 1433 in the default phase with no past history. For each record, CalcHP_Core
 * calls SBL_SANTEI_CK with calculation division 5, this logic and the record's master points. The
 * other overrides forward to the base or return fixed fields.
 */
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    #region Assemblyで定義されているインタフェース (1433)
    // A fixed COM class id. Changing it gives the class a different identity to COM clients.
    [Guid("a8ef9ae2-0a7a-4a89-9a64-f040e73e4fcb")]
    [ClassInterface(ClassInterfaceType.None)]
    #endregion
    [AutomationProxy(false)]
    public class SBL1433HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        /// <summary>点数／項目</summary>
        private readonly string[] MyLogic = new string[] { "0-1433" };
        /// <summary>過去履歴参照月</summary>
        private readonly string[] MyReadPast = new string[0];
        /// <summary>点検フェーズコード</summary>
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;  // 指定無し
        // コンストラクタ
        public SBL1433HP()
        {
        }
        // ロジック一括取得
        public override uint[] GetLogicsHP()
        {
            // Parses MyLogic through the base ParseMyLogic.
            return ParseMyLogic(MyLogic);
        }
        // 過去履歴参照
        public override string[] ReadPast()
        {
            // Empty array, so no history months are read.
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
            // Same call as SBL1443HP except for the division: 5 here and 4 there. The point value
            // comes from hoken[rec].MASTER_TEN().
            SBL_SANTEI_CK(lRec, 5, 0, 0, 0, 0, 1, logic, hoken[rec].MASTER_TEN());
        }
    }
}
