/*
 * Computes the result of the current record in CalcHP_Core. The method is split into two parts by
 * the library calls HOKEN_IF, HOKEN_ELSE and HOKEN_END_IF. The first part marks the record
 * HO_MUKOU through SBL_JYOUTAI_KETUSTEI when it is inpatient or a logic code 1000 record exists.
 * The second part makes an SBL_MUKOU_KO_LC_ID1_REI_REIS call and then visits the logic code 1058
 * hits with MI_SETRONRIKEKKA writes. A CM_KASAN / 355 search closes that part. ReadPast reports
 * two fixed entries, and CalcHP only forwards to the base class.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic {
    
    
    /// <summary>
    /// ClassInterfaceType.None: COM callers reach the object only through its interfaces, such as
    /// ISBLogicHP.
    /// </summary>
    [AutomationProxy(false)]
    [ClassInterface(ClassInterfaceType.None)]
    public class SBL14887HP_JALTAZO202204 : SBLBaseHP_JALTAZO202204, ISBLogicHP {
        
        #region 各SBLごとに設定が必要な項目
        /// <summary>
        /// One entry, parsed by ParseMyLogic each time GetLogicsHP runs.
        /// </summary>
        private string[] MyLogic = new string[] {
                "0-14887"};
        
        /// <summary>
        /// Two entries, each a comma-separated string of nine fields, returned unchanged by
        /// ReadPast.
        /// </summary>
        private string[] MyReadPast = new string[] {
                "4709,月,0,1,1000,0,0,0,1",
                "14887,月,0,1,5895,0,0,0,1"};
        
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        #endregion
        
        // 
        // 2020年4月HPオンライン資格確認パッケージ
        // 
        public SBL14887HP_JALTAZO202204() {
        }
        
        public override uint[] GetLogicsHP() {
            return ParseMyLogic(MyLogic);
        }
        
        public override string[] ReadPast() {
            return MyReadPast;
        }
        
        //----------------
        // SBLogic生成時の初期化用関数
        //----------------
        public override void Init(object[] oVT) {
            base.Init(oVT);
        }
        
        public override long ENDDATE() {
            // Defers to the base. STARTDATE is inherited without an override.
            return base.ENDDATE();
        }
        
        public override short SBPhase() {
            return this.MySBPhase;
        }
        
        
        #region 処理
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf) {
            // Forwards all four values to the base untouched.
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }
        
        // 2020年4月版
        protected override void CalcHP_Core() {
            // The -1 start value is overwritten at once by the 1000 search. The variable is reused
            // later for the 355 search.
            int w_index = -1;
            // 1000が存在したら、無資格や無料等はどうでも良いので処理はしない
            w_index = SBL_SEARCH_1_BY_LC(rec, 1000u, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            // 入院またはLC1000が存在したら無効
            HOKEN_IF(IS_NYUIN(rec) || HOKEN_EXIST(w_index));
            // This write is tied to the inpatient-or-1000 test, combined with || so either case
            // alone is enough. HOKEN_IF, HOKEN_ELSE and HOKEN_END_IF are ordinary method calls,
            // not C# branches, so C# runs every statement between them in order. Any branching
            // they express is up to those methods, and the three calls must stay paired in this
            // order.
            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            // Everything from here to HOKEN_END_IF forms the second part of the HOKEN_IF pair.
            HOKEN_ELSE();
            //
            // 何れのレセプトにも受診歴がない場合
            //
            SBL_MUKOU_KO_LC_ID1_REI_REIS(rec, logic,
                                     992,
                                     new uint[] { logic, 981, 997, 4731, 4873, 1942, 14928,
                                    4709, 1841, 14087, 16753, 16387, 16388, 0 },
                                    new uint[] { 4731, 5895, 1000, 1001, 1058, 1510, logic, 0 },
                                     null,
                                     2, 0, 80, 0, 96,
                                     HokenDefined.R_GAIRAI_REC | HokenDefined.R_SAME_HOKEN3);
            //
            // 同一受診日に更正医療の処置が存在する場合
            //
            // 2020年7月対応(0-14887_ver32.0)　その他１、２で未就学時特例が算定できない問題の対応
            Array w_recs = new int[10];
            int w_i;
            // w_recs is a 10-slot buffer filled by reference. w_j is the count of logic code 1058
            // hits under the 2, 0, 80, 0, 96 outpatient filter.
            int w_j = SBL_SEARCH_BY_LC(rec, 1058u,
                                    2, 0, 80, 0, 96, HokenDefined.R_GAIRAI_REC,
                                    0, 0, 0, 0, ref w_recs);
            // No hits means no loop writes, and only the 355 search remains.
            for (w_i = 0; w_i < w_j; w_i++) {
                // Unboxes the hit record. A hit that passes the checks below gets the 992 write
                // whenever no 5895 R_MUKOU_MUSHI_REC record exists. It gets an extra write first
                // if the CM_KASAN search also hits.
                int w_s_rec = (int)w_recs.GetValue(w_i);
                //
                // 01/330605 レセプトの保険者が生保ではない場合
                //
                if (CheckHokenChigai(rec) == 1) {
                    // ver33.6対応　食い違いが発生したのは主保険。
                    //レセプトの保険IDが入っていると違うにかっていされるのを防ぐ
                    if (hoken[rec].id_ko != hoken[w_s_rec].id_ko) {
                        continue;
                    }
                }
                else if (CheckHokenChigai(rec) == 2) {
                    // Result 2 of CheckHokenChigai compares main handles. Result 1 compares id_ko.
                    // Other results filter nothing.
                    if (GetMainHohandle(rec) != GetMainHohandle(w_s_rec)) {
                        continue;
                    }
                }
                //
                // 無料・無資格レセプトが存在していない場合
                //
                if (HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(w_s_rec,
                                             5895u,
                                             6, 0, 0, 0, 0,
                                             HokenDefined.R_MUKOU_MUSHI_REC,
                                             0, 0, 0, 0))) {
                    //
                    // 未就学時特例以外を取得
                    //
                    int w_srch_hoken_id = SBL_SEARCH_1_BY_CODE_ARRAY(
                               w_s_rec,
                               new int[] {
                                       HokenDefined.CM_KASAN,
                                       HokenDefined.CM_KASAN,
                                       0},
                               new int[] {
                                       HokenDefined.CM_IPPANMEI_KASAN1,
                                       HokenDefined.CM_IPPANMEI_KASAN2,
                                       0},
                               new int[] {
                                       -1,
                                       -1,
                                       0},
                               6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                    //
                    // 未就学時特例以外が取得できた場合
                    //
                    if (HOKEN_EXIST(w_srch_hoken_id)) {
                        //
                        // 診療行為レコードに取得した保険IDをセット
                        //
                        ((IMCINF07)HokenDefined.HC07).MI_SETRONRIKEKKA(PHALGO_STRUCT(), rec,
                                              RET_HO_FLAG(), w_srch_hoken_id,
                                              ((int)(hoken[w_srch_hoken_id].logic_code2)), // 互換性論理
                                              HokenDefined.HO_MUKOU);
                    }
                    //
                    // 診療行為レコードに未就学時特例の保険IDをセット
                    //
                    ((IMCINF07)HokenDefined.HC07).MI_SETRONRIKEKKA(PHALGO_STRUCT(), rec,
                                          RET_HO_FLAG(), w_s_rec, 992,
                                          HokenDefined.HO_MUKOU);
                }
            }
            //
            // 算定マスター2回以上クリア
            //
            w_index = SBL_SEARCH_1_BY_CODE_ARRAY(
                       rec,
                       new int[] {
                               HokenDefined.CM_KASAN,
                               HokenDefined.CM_KASAN,
                               0},
                       new int[] {
                               355,
                               0},
                       new int[] {
                               -1,
                               -1,
                               0},
                       5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            // Runs after the loop whatever its hits. Only a found record is written, using its
            // logic_code2.
            if (HOKEN_EXIST(w_index)) {
                ((IMCINF07)HokenDefined.HC07).MI_SETRONRIKEKKA(PHALGO_STRUCT(), rec,
                                      RET_HO_FLAG(), w_index,
                                      ((int)(hoken[w_index].logic_code2)), // 互換性論理
                                      HokenDefined.HO_MUKOU);
            }
            // Closes the pair begun by HOKEN_IF and HOKEN_ELSE.
            HOKEN_END_IF();
        }
        #endregion
    }
}
