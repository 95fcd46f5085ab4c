/*
 * Books the logic-1097 item on the current record at points looked up through GETTEN. The GETTEN
 * variant depends on the calculation date and, for earlier dates, on whether the record is billed
 * by the hour and how long the treatment took. The COM-facing overrides only forward to SBLBaseHP
 * or return the fields below.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
	

namespace SBLogic
{
	[ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    [Guid("2c06eeb3-9dfd-414b-b95f-6318d529ea7c")]
    public class SBL1097HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP {

        /// <summary>
        /// The single logic code that GetLogicsHP parses and returns.
        /// </summary>
        private string[] MyLogic = { "0-1097" };	//対象ロジック
        /// <summary>
        /// Left empty, so ReadPast returns a zero-length array.
        /// </summary>
        private string[] MyReadPast = { };			// パフォーマンス向上の為の過去レコード参照要求SBLogic.aspにて使用
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT; //順番でフェーズを分割し処理する場合の順

        public SBL1097HP()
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
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core() {
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), SBLBase.HokenDefined.H14_START_DATE, SBLBase.HokenDefined.KEISAN_END_DATE));			// 算定日 H14/4/1～
            // From H14_START_DATE on, variant 3 with TEN_NOUHAKENSA1 is used, whatever the unit or
            // duration.
            SBL_SANTEI(rec, rec, logic, (int)GETTEN(rec, 1097, 173, 6601, 3, SBLBase.HokenDefined.TEN_NOUHAKENSA1()), 1);
            HOKEN_ELSE();		//(H14/4 ~ )ここから従来通りの処理
            // Dates before H14_START_DATE pick the variant by billing unit.
            HOKEN_IF(hoken[rec].TANI_HOUR());			// 時間単位
            // The limit 0.5 is inclusive: a SHOCHI_JIKAN of 0.5 takes variant 1, while 0.75 takes
            // variant 2 with TEN_NOUHAKENSA2.
            HOKEN_IF(hoken[rec].SHOCHI_JIKAN() <= 0.5);	// 30分以内
            SBL_SANTEI(rec, rec, logic, (int)GETTEN(rec, 1097, 173, 6601, 1, SBLBase.HokenDefined.TEN_NOUHAKENSA1()), 1);
            HOKEN_ELSE();		// 30分超
            SBL_SANTEI(rec, rec, logic, (int)GETTEN(rec, 1097, 173, 6601, 2, SBLBase.HokenDefined.TEN_NOUHAKENSA2()), 1);
            HOKEN_END_IF();			// 30分超
            HOKEN_ELSE();		// 時間単位以外
            // Records not billed by the hour get variant 3, the same lookup as the H14-onward
            // branch.
            SBL_SANTEI(rec, rec, logic, (int)GETTEN(rec, 1097, 173, 6601, 3, SBLBase.HokenDefined.TEN_NOUHAKENSA1()), 1);
            HOKEN_END_IF();			// 時間単位
            HOKEN_END_IF();		//(H14/4 ~ )
        }
    }
}
