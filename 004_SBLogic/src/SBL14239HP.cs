/*
 * Keeps only one 14239 addition per group of matching records, once the calculation date has
 * reached SBL_H1810_HKVALID. The 14239 records found from the current record are grouped by
 * comeh_no, id_4, SHOCHI_ID3 and SHOCHI_NCODE. The group with the largest id_14 total is chosen,
 * and the current record is marked invalid when it belongs to a different group. The COM-facing
 * overrides only forward to SBLBaseHP or return the fields below.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
	

// 14239 口腔機能向上体制強化加算

namespace SBLogic
{
	[ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    [Guid("0308E164-4548-435e-A1DE-9827452BC5A5")]
    public class SBL14239HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP {

        private string[] MyLogic = { "0-14239" };	//対象ロジック
        private string[] MyReadPast = { };			// パフォーマンス向上の為の過去レコード参照要求SBLogic.aspにて使用
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT; //順番でフェーズを分割し処理する場合の順

        public SBL14239HP()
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
            // Dates before SBL_H1810_HKVALID skip the whole check.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), SBLBase.HokenDefined.GS.SBL_H1810_HKVALID, SBLBase.HokenDefined.KEISAN_END_DATE));			// 加算算定期間判断 18/10～

            // tmp has 30 slots, so each loop below runs at most 30 times, and a -1 entry ends the
            // loop earlier.
            Array tmp = new int[30];
            SBL_SEARCH_BY_LC_ARRAY(rec, new UInt32[] { 14239, 0 }, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref tmp);

            int nsr = -1;
            float nz = 0;
            // For each found record i, the id_14 values of all records sharing its four keys are
            // summed, i included. The first i with a strictly larger total wins.
            foreach (int i in tmp) {
                if (i == -1) {
                    break;
                }
                float SumC = 0;
                foreach (int b in tmp) {
                    if (b == -1) {
                        break;
                    }
                    // Example: A and B share keys with id_14 of 2 and 1, and C differs with 2. A
                    // and B both total 3 and C totals 2, so nsr becomes A, the earlier of the tie.
                    if (hoken[i].comeh_no == hoken[b].comeh_no && hoken[i].id_4 == hoken[b].id_4 && hoken[i].SHOCHI_ID3() == hoken[b].SHOCHI_ID3() && hoken[i].SHOCHI_NCODE() == hoken[b].SHOCHI_NCODE()) {
                        SumC += hoken[b].id_14;
                    }
                }
                // nz starts at 0, so nsr stays -1 when every total is 0 or less.
                if (SumC > nz) {
                    nsr = i;
                    nz = SumC;
                }
            }

            // A record in the chosen group is left alone; only a record whose keys differ from the
            // winner's is invalidated.
            HOKEN_IF(HOKEN_EXIST(nsr) && (hoken[nsr].comeh_no != hoken[rec].comeh_no || hoken[nsr].id_4 != hoken[rec].id_4 || hoken[nsr].SHOCHI_ID3() != hoken[rec].SHOCHI_ID3() || hoken[nsr].SHOCHI_NCODE() != hoken[rec].SHOCHI_NCODE()));
            SBL_JYOUTAI_KETUSTEI(rec, logic, SBLBase.HokenDefined.HO_MUKOU);			// 主レコードで算定済み
            HOKEN_END_IF();
            HOKEN_END_IF();

        }
    }
}
