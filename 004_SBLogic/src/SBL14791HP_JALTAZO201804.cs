/*
 * Marks the result of the current record through a fixed series of library searches and
 * MI_SETRONRIKEKKA writes, all in CalcHP_Core. CalcHP only forwards its arguments to the base
 * class. The other overrides return the three setting fields or defer to the base. CalcHP_Core
 * makes one SBL_MUKOU_KO_LC_ID1_REI_REIS call and may then move rec to another record. It then
 * visits each record found by logic code 1058 and writes results for those that pass the insurer
 * and 5895 checks. Finally it writes one more result if a CM_KASAN / 355 search finds a record.
 */
using System;
using System.Runtime.InteropServices;

using SBLBase;
using SailBoatLib;


namespace SBLogic
{
    /// <summary>
    /// The Guid fixes the COM identity. ClassInterfaceType.None means no class interface is
    /// generated, so COM clients reach the object only through the interfaces it implements, such
    /// as ISBLogicHP.
    /// </summary>
    [Guid("A61A16F2-E4FA-4e57-B387-B75DA8B277A2")]
    [AutomationProxy(false)]
    [ClassInterface(ClassInterfaceType.None)]
    public class SBL14791HP_JALTAZO201804 :
        SBLBaseHP_JALTAZO201804, ISBLogicHP
    {
        #region 各SBLごとに設定が必要な項目
        /// <summary>
        /// Holds one entry, which GetLogicsHP turns into the uint array through ParseMyLogic.
        /// Nothing in this class changes it, so every call parses the same entry.
        /// </summary>
        private String[] MyLogic = { "0-14791" };
        /// <summary>
        /// ReadPast hands this array back as is: one empty string, not an empty array.
        /// </summary>
        private String[] MyReadPast = { "" };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        #endregion

        #region コンストラクタ・粒度情報返却
        public SBL14791HP_JALTAZO201804()
        { }

        /// <summary>
        /// All parsing is left to the base method ParseMyLogic.
        /// </summary>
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
        /// <summary>
        /// STARTDATE and ENDDATE are overridden only to defer to the base class, so the validity
        /// period comes from SBLBaseHP_JALTAZO201804.
        /// </summary>
        public override long STARTDATE()
        {
            return base.STARTDATE();
        }

        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        public override short SBPhase()
        {
            return MySBPhase;
        }
        #endregion

        #region 処理
        //----------------
        //　算定のentrypoint
        //----------------
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            // Does no work of its own: the four values go to the base CalcHP unchanged.
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        //----------------
        // 本体処理
        //----------------

        protected override void CalcHP_Core()
        {
            int w_i;
            int w_j;
            Array w_recs;
            int w_s_rec;
            int w_srch_hoken_id;
            int w_index;

            // The record's hoken location is stored before the first library call. Because of
            // that, the HOKEN_LOC() test below is false unless that call changes one side of the
            // comparison.
            SET_ALGO_HOKEN_LOC(GET_HOKEN_REC(rec));
            //
            //何れのレセプトにも受診歴がない場合
            //
            SBL_MUKOU_KO_LC_ID1_REI_REIS(rec, logic,
                                     992,
                                     new uint[] { logic, 981, 997, 4731, 4873, 1942, 14928,
                                              4709, 1841, 14087, 0 },
                                    new uint[] { 4731, 5895, 1000, 1001, 1058, 1510, logic, 0 },
                                     null,
                                     2, 0, 80, 0, 96,
                                     HokenDefined.R_GAIRAI_REC | HokenDefined.R_SAME_HOKEN3);
            //２０１１年６月以降
            if (HOKEN_LOC() != GET_HOKEN_REC(rec))
            {
                // When the location differs, the algorithm record is moved to SRCH_HOKEN_LOC(rec)
                // and rec is reloaded from REC(). Every search and write after this point then
                // works on that record.
                SET_ALGO_REC(SRCH_HOKEN_LOC(rec));
                rec = REC();
            }
            //
            // 同一受診日に更正医療の処置が存在する場合
            //
            w_recs = new int[10];
            // w_recs is a 10-slot int array passed by ref. The call returns the hit count in w_j
            // and fills w_recs with the hit records. The filter values 2, 0, 80, 0, 96 repeat
            // those of the first call.
            w_j = SBL_SEARCH_BY_LC(rec, 1058u,
                                    2, 0, 80, 0, 96, HokenDefined.R_GAIRAI_REC,
                                    0, 0, 0, 0, ref w_recs);
            // If w_j is zero the loop body never runs, and only the final 355 search can still
            // write a result.
            for (w_i = 0; w_i < w_j; w_i++)
            {
                // GetValue returns object, so the cast unboxes the stored int. A hit that passes
                // the filters below gets up to two writes on rec. The first, with the found
                // record's logic_code2, happens only if the CM_KASAN search hits. The second, with
                // w_s_rec and 992, happens whenever no 5895 R_MUKOU_MUSHI_REC record is found.
                w_s_rec = (int)w_recs.GetValue(w_i);
                //
                // 01/330605 レセプトの保険者が生保ではない場合
                //
                if (CheckHokenChigai(rec) == 1)
                {
                    // ver33.6対応　食い違いが発生したのは主保険。
                    //レセプトの保険IDが入っていると違うにかっていされるのを防ぐ
                    if (hoken[rec].id_ko != hoken[w_s_rec].id_ko)
                    {
                        // With result 1 from CheckHokenChigai, a hit whose id_ko differs from
                        // rec's is skipped and gets no write.
                        continue;
                    }
                }
                else if (CheckHokenChigai(rec) == 2)
                {
                    // Result 2 compares the main handles of rec and the hit. Any other result
                    // applies neither filter.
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
            // This search runs after the loop whatever the loop did. Only a hit leads to a write,
            // and it uses the found record's logic_code2 cast to int.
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
