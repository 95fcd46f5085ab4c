/*
 * Registers logic 1777 in the default phase and requests same-day history of its own logic. For
 * each record, CalcHP_Core calls SBL_YUKOU_HI_TEN_LC with calculation division 4 and this logic.
 * No other arguments are set, and no master points are passed, unlike the SBL_SANTEI_CK classes
 * above. The remaining overrides forward to the base or return fixed fields.
 */
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    #region Assemblyで定義されているインタフェース (1777)
    // A stable COM class id. ClassInterfaceType.None exposes the class only through its
    // interfaces.
    [Guid("548546c8-e67f-4ae6-907c-94dffc3f736c")]
    [ClassInterface(ClassInterfaceType.None)]
    #endregion
    [AutomationProxy(false)]
    public class SBL1777HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        /// <summary>点数／項目</summary>
        private readonly string[] MyLogic = new string[] { "0-1777" };
        /// <summary>過去履歴参照月</summary>
        private readonly string[] MyReadPast = new string[] { "1777,日,0,1,1777,0,0,0,1" };
        /// <summary>点検フェーズコード</summary>
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;  // 指定無し
        // コンストラクタ
        public SBL1777HP()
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
            // One entry, using the 日 unit with a value of 0, for logic 1777 itself.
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
            int keisankbn = 4;
            // Division 4 and this logic are the only varying arguments. The other five values are
            // 0, and the last is fixed at 1.
            SBL_YUKOU_HI_TEN_LC(lRec, keisankbn, 0, 0, 0, 0, 0, logic, 1);
        }
    }
}
