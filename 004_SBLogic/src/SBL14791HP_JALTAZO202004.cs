/*
 * Computes the result of the current record in CalcHP_Core, where each step writes through
 * MI_SETRONRIKEKKA with HO_MUKOU. The steps are an SBL_MUKOU_KO_LC_ID1_REI_REIS call with two
 * zero-terminated code lists, an optional switch of rec to another record, a pass over the records
 * found by logic code 1058, and a final CM_KASAN / 355 search. CalcHP only forwards its arguments
 * to the base class. GetLogicsHP, ReadPast and SBPhase report the fixed setting fields.
 */
using System;
using System.Runtime.InteropServices;

using SBLBase;
using SailBoatLib;


namespace SBLogic
{
    /// <summary>
    /// With ClassInterfaceType.None no class interface is generated, so COM callers use the object
    /// through ISBLogicHP.
    /// </summary>
    [AutomationProxy(false)]
    [ClassInterface(ClassInterfaceType.None)]
    public class SBL14791HP_JALTAZO202004 :
        SBLBaseHP_JALTAZO202004, ISBLogicHP
    {
        #region 各SBLごとに設定が必要な項目
        /// <summary>
        /// GetLogicsHP parses this one entry with ParseMyLogic on every call, since nothing here
        /// modifies it.
        /// </summary>
        private String[] MyLogic = { "0-14791" };
        /// <summary>
        /// Returned unchanged by ReadPast: an array holding one empty string.
        /// </summary>
        private String[] MyReadPast = { "" };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        #endregion

        #region コンストラクタ・粒度情報返却
        //
        // 2020年4月HPオンライン資格確認パッケージ
        //
        public SBL14791HP_JALTAZO202004()
        { }

        public override uint[] GetLogicsHP()
        { return ParseMyLogic(MyLogic); }

        public override string[] ReadPast()
        { return MyReadPast; }
        #endregion

        #region 刷新から継承した関数
        //----------------
        // SBLogic生成時の初期化用関数
        //----------------
        public override void Init(object[] oVT)
        { base.Init(oVT); }
        #endregion


        #region 算定フェーズ情報
        public override long ENDDATE()
        {
            // Only ENDDATE is overridden here, and it just defers to the base. STARTDATE is
            // inherited as is.
            return base.ENDDATE();
        }

        public override short SBPhase()
        {
            return MySBPhase;
        }
        #endregion

        #region 処理
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            // Passes all four values to the base without changes.
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        // 2020年4月版
        protected override void CalcHP_Core()
        {
            int w_i;
            int w_j;
            Array w_recs;
            int w_s_rec;
            int w_srch_hoken_id;
            int w_index;
            // Records the hoken location first. The comparison after the next call then detects
            // whether that call moved either side.
            SET_ALGO_HOKEN_LOC(GET_HOKEN_REC(rec));
            //
            //何れのレセプトにも受診歴がない場合
            //
            SBL_MUKOU_KO_LC_ID1_REI_REIS(rec, logic,
                                     992,
                                     new uint[] { logic, 981, 997, 4731, 4873, 1942, 14928,
                                              4709, 1841, 14087, 16753, 0 },
                                    new uint[] { 4731, 5895, 1000, 1001, 1058, 1510, logic, 0 },
                                     null,
                                     2, 0, 80, 0, 96,
                                     HokenDefined.R_GAIRAI_REC | HokenDefined.R_SAME_HOKEN3);
            // If the location changed, rec is replaced by the record SRCH_HOKEN_LOC chooses. From
            // here on, every search and write uses the new rec.
            if (HOKEN_LOC() != GET_HOKEN_REC(rec))
            {
                SET_ALGO_REC(SRCH_HOKEN_LOC(rec));
                rec = REC();
            }
            // A 10-slot buffer, filled by reference by the search below.
            w_recs = new int[10];
            // w_j gets the number of records found with logic code 1058 under the same 2, 0, 80,
            // 0, 96 outpatient filter as the first call.
            w_j = SBL_SEARCH_BY_LC(rec, 1058u,
                                    2, 0, 80, 0, 96, HokenDefined.R_GAIRAI_REC,
                                    0, 0, 0, 0, ref w_recs);

            // With no hits the loop is skipped and only the final search remains.
            for (w_i = 0; w_i < w_j; w_i++)
            {
                // Unboxes the hit from the Array returned by reference.
                w_s_rec = (int)w_recs.GetValue(w_i);
                //
                // 01/330605 レセプトの保険者が生保ではない場合
                //
                if (CheckHokenChigai(rec) == 1)
                {
                    // Mode 1 of CheckHokenChigai compares the id_ko of rec and of the hit. A
                    // mismatch skips the hit with no write.
                    int idKo = hoken[rec].id_ko;
                    int idKoSearch = hoken[w_s_rec].id_ko;
                    if (idKo != idKoSearch)
                    {
                        continue;
                    }
                }
                else if (CheckHokenChigai(rec) == 2)
                {
                    // Mode 2 compares the main handles instead. Other modes let every hit through
                    // to the 5895 check.
                    if (GetMainHohandle(rec) != GetMainHohandle(w_s_rec))
                    {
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
                                               0, 0, 0, 0)))
                {
                    //
                    // 未就学時特例以外を取得
                    //
                    w_srch_hoken_id = SBL_SEARCH_1_BY_CODE_ARRAY(
                               w_s_rec,
                               new int[] { HokenDefined.CM_KASAN,
                                           HokenDefined.CM_KASAN, 0 },
                               new int[] { 
                                           HokenDefined.CM_IPPANMEI_KASAN1,
                                           HokenDefined.CM_IPPANMEI_KASAN2, 0 },
                               new int[] { -1, -1, 0 },
                               6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                    //
                    // 未就学時特例以外が取得できた場合
                    //
                    if (HOKEN_EXIST(w_srch_hoken_id))
                    {
                        //
                        // 診療行為レコードに取得した保険IDをセット
                        //
                        ((IMCINF07)HokenDefined.HC07).MI_SETRONRIKEKKA(PHALGO_STRUCT(), rec,
                                              RET_HO_FLAG(), w_srch_hoken_id,
                                              (int)hoken[w_srch_hoken_id].logic_code2, // 互換性論理
                                              HokenDefined.HO_MUKOU
                                              );
                    }
                    //
                    // 診療行為レコードに未就学時特例の保険IDをセット
                    //
                    ((IMCINF07)HokenDefined.HC07).MI_SETRONRIKEKKA(PHALGO_STRUCT(), rec,
                                          RET_HO_FLAG(), w_s_rec, 992,
                                          HokenDefined.HO_MUKOU
                                          );
                }
            }
            //
            // 算定マスター2回以上クリア
            //
            w_index = SBL_SEARCH_1_BY_CODE_ARRAY(
                       rec,
                       new int[] { HokenDefined.CM_KASAN,
                                   HokenDefined.CM_KASAN, 0 },
                       new int[] {
                               355, 0 },
                       new int[] { -1, -1, 0 },
                       5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            // Runs after the loop regardless of its hits. A found record is written with its own
            // logic_code2, and a miss writes nothing.
            if (HOKEN_EXIST(w_index))
            {
                ((IMCINF07)HokenDefined.HC07).MI_SETRONRIKEKKA(PHALGO_STRUCT(), rec,
                                      RET_HO_FLAG(), w_index,
                                      (int)hoken[w_index].logic_code2, // 互換性論理
                                      HokenDefined.HO_MUKOU
                                      );
            }
        }
        #endregion
    }
}
