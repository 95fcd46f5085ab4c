/*
 * Registers logics 14306 and 14307 in the default phase. For each record, CalcHP_Core passes the
 * parent logic and the number after it to SBL_MUKOU_KO_LC with calculation division 4. The other
 * overrides forward to the base or return fixed fields, and no past history is read.
 */
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    #region Assemblyで定義されているインタフェース (14306)
    // The fixed Guid together with ClassInterfaceType.None exposes the class to COM only through
    // its interfaces under a stable class id. Changing the Guid changes that id.
    [Guid("52217BC6-7F40-42be-96A3-3CD463BF41CA")]
    [ClassInterface(ClassInterfaceType.None)]
    #endregion
    [AutomationProxy(false)]
    public class SBL14306HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        /// <summary>点数／項目</summary>
        private readonly string[] MyLogic = new string[] { "0-14306", "0-14307" };
        /// <summary>過去履歴参照月</summary>
        private readonly string[] MyReadPast = new string[0];
        /// <summary>点検フェーズコード</summary>
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;  // 指定無し
        // コンストラクタ
        public SBL14306HP()
        {
        }
        // ロジック一括取得
        public override uint[] GetLogicsHP()
        {
            // Converts the MyLogic strings through the base ParseMyLogic.
            return ParseMyLogic(MyLogic);
        }
        // 過去履歴参照
        public override string[] ReadPast()
        {
            // Empty array, so no past months are requested.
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
            // The pair is always consecutive. If GetParentLogic returned 14306, the call would
            // receive 14306 and 14307, which are the two logics listed in MyLogic.
            uint oyalogic = GetParentLogic();
            // Division 4 is passed here, whereas SBL14338HP passes 5 for the same call.
            SBL_MUKOU_KO_LC(rec, oyalogic, oyalogic + 1, 4);
        }
    }
}
