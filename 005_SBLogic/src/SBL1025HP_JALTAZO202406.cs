/*
 * A home-care receipt logic for a single processing number that hands initialisation and the main
 * calculation call to the base class and supplies its own past-record queries and item rule in
 * CalcHP_Core. CalcHP_Core counts earlier matching records that lack item 5827, then opens a
 * conditional block. When the block applies, it charges points from a located line or the master
 * table, with a surcharge under age 6; otherwise it marks the record invalid.
 */
using System;
using System.Runtime.InteropServices;

using SBLBase;

namespace SBLogic {
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]                        // VBからのIDispach参照不可,C#クライアントの場合は速くなる
    public class SBL1025HP_JALTAZO202406 : SBLBaseHP_JALTAZO202406, ISBLogicHP {
        
        // 処理No，略，名称
        private string[] MyLogic = { "0-1025" };

        /// <summary>
        /// The three entries share the same layout and differ only in the item code looked up in
        /// past records.
        /// </summary>
        private string[] MyReadPast = {
            "1025,週,0,1,1025,0,0,0,1",         // 合理的計画作成
            "1025,週,0,1,5827,0,0,0,1",         // 合理的計画評価
            "1025,週,0,1,5907,0,0,0,1"          // 治療用装具　おむつ使用
        };

        /// <summary>
        /// Never changed here, so SBPhase always reports the default phase.
        /// </summary>
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;
        
        // コンストラクタ
        public SBL1025HP_JALTAZO202406() {
        }

        // *****************************************************************
        // 戻り値： 処理一覧
        // *****************************************************************
        public override uint[] GetLogicsHP() {
            return (base.ParseMyLogic(MyLogic));
        }

        // ***********************************
        // [在宅診療用]
        // * 過去検索レコードの取得
        // *
        // * 戻り: SQL文字列配列
        // * SQL詳細：特になし
        // ***********************************
        public override string[] ReadPast() {
            return (MyReadPast);
        }

        //  初期化
        public override void Init(object[] oVT) {
            base.Init(oVT);         // ロジック初期化メインルーチンの呼び出し
            return;
        }
        
        // [総点数取得]
        public override long ENDDATE() {
            return (base.ENDDATE());
        }

        // 点数設定フェーズ取得
        public override short SBPhase() {
            return (MySBPhase);
        }
        
        // 処理のメイン
        // *****************************************************************
        // 機能： レセプトに対する演算処理を行う。
        // *****************************************************************
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf) {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);        // 演算呼び出しメインルーチンを呼び出し
            return;
        }

        // ***********************************
        // [在宅診療用]
        // *
        // * 戻り：
        // * SQL詳細：特になし
        // ***********************************
        protected override void CalcHP_Core() {
            
            int ret = 0;
            int found = 0;
            // The seven slots are filled by the search below and read until a -1 entry or the
            // current record.
            System.Array recs = new int[7];

            SET_NUM(ref ret, 0);

            // 1025,同一施設における2科目以上の診療科を標榜する保険医療機関において、2科目以上の受診が合理的かつ妥当であると認められない場合
            // 5827,患者の病状等から判断して、2科目以上の受診が合理的かつ妥当であると厚生（支）局長が認める場合

            ret = base.SBL_SEARCH_BY_LC(rec, logic, 3, 0, 112, 0, 0, 0, 0, 0, 0, 0, ref recs);    // 該当件数取得
            // Without the flag, ret keeps the raw search result from the line above.
            if (base.HO_FLAG()) {   // 健保のみ
                ret = 0;
                foreach (int r in recs) {
                    // Stopping at rec counts only records listed before the current one.
                    if (r == -1 || r == rec) {
                        break;
                    }
                    
                    found = base.SBL_SEARCH_1_BY_LC(r, 5827, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                    // E.g. recs {4, 7, rec}: if neither 4 nor 7 has 5827 and neither has id_9 of
                    // 255, ret is 2.
                    if (!base.HOKEN_EXIST(found) && hoken[r].id_9 != 255) {
                        ret++;      // 該当数
                    }
                }
            }
            
            // Opens the block when fewer than three were counted or the current record carries
            // 5827 or 5907.
            base.HOKEN_IF(ret < 3 || base.HOKEN_EXIST(base.SBL_SEARCH_1_BY_LC(rec, 5827, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)) || base.HOKEN_EXIST(base.SBL_SEARCH_1_BY_LC(rec, 5907, 6, 0, 0, 0, 0, 0, 0, 0, 43, 43)));
            
            // Points come from the located line only when GETTEN_LOC finds one; otherwise from the
            // master.
            if (base.HOKEN_EXIST(base.SBL_SEARCH_1_BY_LC(rec, 5907, 6, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 97, 97)) && base.GETTEN_LOC(rec, 1, -1) != -1) {
                base.SBL_SANTEI(rec, rec, logic, (int)base.GETTEN_LOC(rec, 1, 0), 1);
                base.SET_HOKEN_SEQ3(rec, 1);
            }
            else {
                base.SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);
            }
            
            // A nested block; its END_IF must come before the outer ELSE.
            base.HOKEN_IF(hoken[rec].NENREI() < 6);
            base.KASAN_AND_SETLOC(SBLBase.HokenDefined.CM_KASAN, 252, base.GETTEN_CODE(SBLBase.HokenDefined.CM_KASAN, 252, 0, 200), ref found);
            base.HOKEN_END_IF();
            // Runs when the outer condition failed, marking the record invalid.
            base.HOKEN_ELSE();
            base.SBL_JYOUTAI_KETUSTEI(rec, logic, SBLBase.HokenDefined.HO_MUKOU);
            base.HOKEN_END_IF();
        }
    }
}
