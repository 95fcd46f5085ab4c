/*
 * Books the logic-1408 item on the current record through SBL_SANTEI_CK at its master points, with
 * the overrides only forwarding to SBLBaseHP or returning the fields below.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
	


namespace SBLogic
{
	[ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    [Guid("bf1b4403-846e-46aa-9465-760c930268f3")]
    public class SBL1408HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP {

        /// <summary>
        /// The single logic code that GetLogicsHP parses and returns.
        /// </summary>
        private string[] MyLogic = { "0-1408" };	//対象ロジック
        /// <summary>
        /// Left empty, so ReadPast returns a zero-length array rather than null.
        /// </summary>
        private string[] MyReadPast = { };			// パフォーマンス向上の為の過去レコード参照要求SBLogic.aspにて使用
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT; //順番でフェーズを分割し処理する場合の順

        public SBL1408HP()
        {
        }

        // 対象ロジック納品依頼
        public override UInt32[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        // 過去レコード参照要求
        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        // レセコン初期化
        public override void Init(Object[] oVT)
        {
            base.Init(oVT);
        }

        // 本体メール作成区切り開始
        public override Int64 STARTDATE()
        {
            return base.STARTDATE();
        }

        // 本体メール作成区切り終了
        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
        }

        public override short SBPhase()
        {
            return MySBPhase;
        }


        // 保険チェック
        // カウント判定処理
        public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
        {
            // All four arguments go unchanged to the base implementation.
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core() {
            // The single step: SBL_SANTEI_CK is called with 6 in the second argument, count 1, and
            // the record's own master points.
            SBL_SANTEI_CK(rec, 6, 0, 0, 0, 0, 1, logic, hoken[rec].MASTER_TEN());
        }
    }
}
