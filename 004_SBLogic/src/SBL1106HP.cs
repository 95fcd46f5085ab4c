/*
 * Decides for the logic-1106 item on the current record whether it is booked or marked invalid.
 * Inpatient records are always marked invalid. Outpatient records are marked invalid only when the
 * result-return setting is on, CheckSaiketu finds no sign of a returned result, and no 2818 record
 * exists; otherwise they are booked through SBL_SANTEI_CODE_CK. ReadPast hands the base class one
 * past-record request string.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
	


namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    [Guid("1aa94327-4ea0-4cbd-80f8-b362eed1bff5")]
    public class SBL1106HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP {

        private string[] MyLogic = { "0-1106" };	//対象ロジック
        /// <summary>
        /// Returned unchanged by ReadPast as the single past-record request.
        /// </summary>
        private string[] MyReadPast = { "1106,日,0,1,1106,0,0,0,1" }; // パフォーマンス向上の為の過去レコード参照要求SBLogic.aspにて使用
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT; //順番でフェーズを分割し処理する場合の順

        public SBL1106HP()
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

            HOKEN_IF(hoken[rec].IS_GAIRAI());
            // The && chain short-circuits. CheckSaiketu runs only when SBL_KENSA_SAIKETSU is 1,
            // and the 2818 search runs only when CheckSaiketu returns false.
            HOKEN_IF(SBLBase.HokenDefined.GS.SBL_KENSA_SAIKETSU == 1 && !CheckSaiketu(rec) && HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 2818, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));	// 検査結果が回収済の場合のみ　早出し機能使用の場合で結果を返却しない可能性有り
            SBL_JYOUTAI_KETUSTEI(rec, logic, SBLBase.HokenDefined.HO_MUKOU);			// 無効レコード処理
            HOKEN_ELSE();		// 外来
            // The outpatient record is booked by code at its own master points.
            SBL_SANTEI_CODE_CK(rec, 4, 0, 0, 0, 0, 1, logic, hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), hoken[rec].MASTER_TEN());
            HOKEN_END_IF();		// 外来
            // Inpatient records are marked invalid with no further checks.
            HOKEN_ELSE();		// 入院
            SBL_JYOUTAI_KETUSTEI(rec, logic, SBLBase.HokenDefined.HO_MUKOU);			// 無効レコード処理
            HOKEN_END_IF();		// 入院
        }

        /// <summary>
        /// Returns true as soon as any one of the checks finds a sign of a result, and false only
        /// when none does. The record's 3024 records are checked in search order first, then a
        /// 18293 record is looked for.
        /// </summary>
        public bool CheckSaiketu(int rec) {
            Array tmp = new int[10];
            // The search fills tmp with record numbers and returns how many it found; tmp is sized
            // for 10.
            var SOYA_list = SBL_SEARCH_BY_LC(rec, 3024, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref tmp);
            for (int i = 0; i < SOYA_list; i++) {
                int b = (int)tmp.GetValue(i);
                // A 3024 record with a positive id_14 counts as a result at once.
                if (hoken[b].id_14 > 0) {
                    return true;
                } else if (OYA_REC(b) == b) {
                    if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(b, 14928, 6, 0, 208, 0, 0, 0, 0, 0, 0, 0)) == true) {
                        return true;
                    }
                }
            }
            // Reached only when no 3024 record qualified. A 18293 record found from rec is the
            // last sign that counts as a result.
            if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 18293, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0))) {
                return true;
            }
            return false;
        }
    }
}
