/*
 * Registers logic 14349 in the default phase and reads three months of its history. For each
 * record, CalcHP_Core searches by the record's SHOCHI_ID3 and SHOCHI_NCODE with fixed search
 * arguments. When a match exists, it marks this logic HO_MUKOU on the record. When no match is
 * found, the record is left untouched.
 */
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    #region Assemblyで定義されているインタフェース (14349)
    // A fixed COM class id, exposed only through the class's interfaces.
    [Guid("66D5EC35-CD12-4e81-A0DC-0D721926B00E")]
    [ClassInterface(ClassInterfaceType.None)]
    #endregion
    [AutomationProxy(false)]
    public class SBL14349HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        /// <summary>点数／項目</summary>
        private readonly string[] MyLogic = new string[] { "0-14349" };
        /// <summary>過去履歴参照月</summary>
        private readonly string[] MyReadPast = new string[] { "14349,月,3,1,14349,0,0,0,1" };
        /// <summary>点検フェーズコード</summary>
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;  // 指定無し
        // コンストラクタ
        public SBL14349HP()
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
            // The single entry asks for three months of history for logic 14349.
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
            // e holds the found row, or a value HOKEN_EXIST rejects. Only the existence of a match
            // matters, not which row it is.
            int e = SBL_SEARCH_1_BY_CODE(rec, SHOCHI_ID3(rec), SHOCHI_NCODE(rec), -1, 2,
                -2, 80, 0, 208, 1,
                0, 0, 0, 0);

            // The HOKEN_IF and HOKEN_END_IF calls must stay paired around the invalidation.
            HOKEN_IF(HOKEN_EXIST(e));
            SBL_JYOUTAI_KETUSTEI(rec, logic, SBLBase.HokenDefined.HO_MUKOU);
            HOKEN_END_IF(); // HOKEN_EXIST(e)
        }
    }
}
