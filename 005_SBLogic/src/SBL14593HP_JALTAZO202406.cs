/*
 * Computes points for logic 14593 by counting same-day entries of this logic under three
 * insurance-state arguments, then building a summary total whose points depend on the first count.
 * The interface members return the fixed logic list, an empty past-read list and the default
 * phase, or pass straight through to the base. CalcHP_Core can stop early in two places. The first
 * is a deferred DPC pass in which result 992u carries HO_MUKOU. The second is the late-phase
 * split, where it may request a deferred call for 14594 and return before any total is built.
 */
using System;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// 14593:クラリスロマイシン感受性測定
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.AutomationProxy(false)]
    public class SBL14593HP_JALTAZO202406 : SBLBaseHP_JALTAZO202406, ISBLogicHP
    {
        /// 自身の対象ロジック
        private string[] MyLogic = new string[1] { "0-14593" };

        /// 読み込み済みのロジック
        private string[] MyReadPast = new string[0];

        /// 自身のフェーズ情報
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        #region ISBLogicHP メンバ

        /// 処理対象ロジック番号
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        /// 参照済みのロジック番号
        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        /// インスタンスの初期化を行う
        public override void Init(Object[] oVT)
        {
            base.Init(oVT);
        }

        /// 処理を終了する日付
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        /// フェーズ情報
        public override short SBPhase()
        {
            return MySBPhase;
        }

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        #endregion

        protected override void CalcHP_Core()
        {
            int sbMarumeTotal = 0;
            int sbHokenState = 0;
            int i14593Count = 0;
            int i14594Count = 0;
            int i14595Count = 0;
            float l14593Ten = 0.0f;
            float l14594Ten = 0.0f;
            float l14595Ten = 0.0f;
            // The 992u check runs only when GB_G_DPCDataMode is 2 and CurrentPhaseInDeferCall is
            // 1. A set HO_MUKOU bit then ends the calculation with nothing scored.
            if (((IGBINF01)HokenDefined.GB01).GB_G_DPCDataMode == 2 && ((IMCINF07)HokenDefined.HC07).CurrentPhaseInDeferCall == 1)
            {
                if ((GETRONRIKEKKA(rec, 992u) & HokenDefined.HO_MUKOU) != 0)
                {
                    return;
                }
            }

            // sbHokenState starts as R_SAME_HOKEN and is reset to 0 only in the late-phase branch
            // below. It feeds the first count and every MAKE_TOTAL_MARUME call.
            sbHokenState = R_SAME_HOKEN;

            if (HokenDefined.GS.SBL_KENSA_BUNTEN_LATEPHASE == 1 || HokenDefined.GS.SBL_KENSA_BUNTEN_LATEPHASE == 2)
            {
                //一次判定のときは、包括対象検査か、ワーキング保険以外である場合は
                //保険状態を一致状態ではなく秒X/保険外あり状態にしておく
                if (!KENSA_MARUME2(rec) && CheckHokenChigai(rec) != 1 && CheckHokenChigai(rec) != 2)
                {
                    sbHokenState = 0;
                }
            }

            // sbMarume_80 is true when KENSA_MARUME2 holds for rec or when 19132u is found with
            // R_MUKOU_MUSHI_REC. It switches the count argument from 5 to 6 and the total flag
            // from R_1RAIIN to R_1SHOHOU. All three counts use this same logic number and differ
            // only in the state argument: sbHokenState, R_SAME_HOKEN2 or R_SAME_HOKEN3.
            bool sbMarume_80 = KENSA_MARUME2(rec) || HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec,
                                                        19132u, 6,
                                                        0, 0, 0, 0,
                                                        R_MUKOU_MUSHI_REC, 0, 0, 0, 0));
            // 14593:クラリスロマイシン感受性測定
            SBL_COUNT_SUM_LC_MARUME(rec, new uint[2] { logic, 0 },
                                         2,
                                         sbMarume_80 ? 6 : 5, 0, 0, 0, 0,
                                         sbHokenState,
                                         out i14593Count, out l14593Ten);

            // 14594:ＭＩＣセンテストによる感受性測定
            SBL_COUNT_SUM_LC_MARUME(rec, new uint[2] { logic, 0 },
                                         2,
                                         sbMarume_80 ? 6 : 5, 0, 0, 0, 0,
                                         R_SAME_HOKEN2,
                                         out i14594Count, out l14594Ten);

            // 14595:検査判断料
            SBL_COUNT_SUM_LC_MARUME(rec, new uint[2] { logic, 0 },
                                         2,
                                         sbMarume_80 ? 6 : 5, 0, 0, 0, 0,
                                         R_SAME_HOKEN3,
                                         out i14595Count, out l14595Ten);

            if (HokenDefined.GS.SBL_KENSA_BUNTEN_LATEPHASE == 1 ||
               HokenDefined.GS.SBL_KENSA_BUNTEN_LATEPHASE == 2)
            {
                // A DeferCall for 14594 needs three things: the first two counts differ,
                // CheckHokenChigai is not 1, and either CheckHokenChigai is neither 0 nor 2 or the
                // first and third counts are equal. Example: counts 3, 2, 3 with CheckHokenChigai
                // 0 pass through the equal-count test, so the call is made.
                if (!KENSA_MARUME2(rec) && i14593Count != i14594Count)
                {
                    //14593と14594の同日実施日数が異なるときで、保険外あり以外の場合は再度審査をさせる
                    if ((CheckHokenChigai(rec) != 0 && CheckHokenChigai(rec) != 2) || i14593Count == i14595Count)
                    {
                        //保険外混合審査は２次で審査した結果は保証するので２次への再計算は行わないように
                        if (CheckHokenChigai(rec) != 1)
                        {
                            ((IMCINF07)HokenDefined.HC07).DeferCall(PHALGO_STRUCT(), (int)logic, 14594, 1);
                            // After the deferral, the calculation stops only when setting 1 meets
                            // IsShuhoken 1 or setting 2 meets IsShuhoken 0. Any other pairing
                            // falls through and still builds the totals now.
                            if ((HokenDefined.GS.SBL_KENSA_BUNTEN_LATEPHASE == 1 && HOKEN_HOUBETSU_IsShuhoken(rec) == 1) ||
                                (HokenDefined.GS.SBL_KENSA_BUNTEN_LATEPHASE == 2 && HOKEN_HOUBETSU_IsShuhoken(rec) == 0))
                            {
                                return;
                            }
                        }
                    }
                }
            }

            // 回数の審査を行う
            HOKEN_IF(i14593Count >= 4);
            {
                // サマリ回数を満たしている場合
                sbMarumeTotal = MAKE_TOTAL_MARUME((sbMarume_80 ? R_1SHOHOU : R_1RAIIN) |
                                                                            sbHokenState,
                                                 new uint[2] { logic, 0 }, CM_KASAN,
                                                 TOTAL_KENSA1_BASE,
                                                 i14593Count,
                                                 GETTEN(rec,14593,71,11001,3,8000));
                // Four or more counts ask GETTEN for arguments 3 and 8000, three counts for 2 and
                // 6000, and two counts for 1 and 4000. Fewer counts pass the summed l14593Ten
                // directly.
                KENSAKOUMOKUNUMSTR_IJYOU(sbMarumeTotal, 4);
            }
            // The braces after each HOKEN_ call are plain C# blocks, so all four run in sequence.
            // Each block is paired with the count condition given to the HOKEN_ call just before
            // it.
            HOKEN_ELSE_IF(i14593Count == 3);
            {
                // サマリ回数を満たしている場合
                sbMarumeTotal = MAKE_TOTAL_MARUME((sbMarume_80 ? R_1SHOHOU : R_1RAIIN) |
                                                                            sbHokenState,
                                                 new uint[2] { logic, 0 }, CM_KASAN,
                                                 TOTAL_KENSA1_BASE,
                                                 i14593Count,
                                                 GETTEN(rec, 14593, 71, 11001, 2, 6000));
                KENSAKOUMOKUNUMSTR_IJYOU(sbMarumeTotal, 3);
            }
            HOKEN_ELSE_IF(i14593Count == 2);
            {
                // サマリ回数を満たしている場合
                sbMarumeTotal = MAKE_TOTAL_MARUME((sbMarume_80 ? R_1SHOHOU : R_1RAIIN) |
                                                                            sbHokenState,
                                                 new uint[2] { logic, 0 }, CM_KASAN,
                                                 TOTAL_KENSA1_BASE,
                                                 i14593Count,
                                                 GETTEN(rec, 14593, 71, 11001, 1, 4000));
                KENSAKOUMOKUNUMSTR_KOUMOKU(sbMarumeTotal, 2);
            }
            HOKEN_ELSE();
            {
                sbMarumeTotal = MAKE_TOTAL_MARUME((sbMarume_80 ? R_1SHOHOU : R_1RAIIN) |
                                                                            sbHokenState,
                                                 new uint[2] { logic, 0 }, CM_KASAN,
                                                 TOTAL_KENSA1_BASE,
                                                 i14593Count,
                                                 l14593Ten);
                // Here the range call gets -1,-1, whereas the other branches pass their count to
                // the _IJYOU or _KOUMOKU variant.
                KENSAKOUMOKUNUMSTR_HANI(sbMarumeTotal, -1, -1);
            }
            // HOKEN_END_IF closes the chain opened by HOKEN_IF, after the last block.
            HOKEN_END_IF();
        }
    }
}
