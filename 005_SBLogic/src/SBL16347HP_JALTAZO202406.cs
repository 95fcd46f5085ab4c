/*
 * Totals the points of records that share this logic and picks one of three results by how many
 * were found. CalcHP_Core may stop early on a deferred-phase check. It then decides a
 * same-insurance filter (pArg0) and whether the marume form applies, and uses both in three
 * SBL_COUNT_SUM_LC_MARUME calls that give counts and point sums under three filters. In late-phase
 * settings 1 and 2, a count mismatch can defer logic 16364 and end the run there. Otherwise the
 * first count chooses between two fixed GETTEN values and the summed points, and the
 * MAKE_TOTAL_MARUME result is passed to a KENSAKOUMOKUNUMSTR call.
 */
using System;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.AutomationProxy(false)]
    public class SBL16347HP_JALTAZO202406 : SBLBaseHP_JALTAZO202406, ISBLogicHP
    {
        private string[] MyLogic = { "0-16347" };
        private string[] MyReadPast = new string[] { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        // 呼出し側
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        public override short SBPhase()
        {
            return MySBPhase;
        }

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        // ロジック
        protected override void CalcHP_Core()
        {
            int pArg0 = 0;
            int rtcode = 0;
            int reccode = 0;
            int reccode2 = 0;  //マル有同一保険で同一識別データのレコードの件数を保持 
            int reccode3 = 0; //▲有同一保険で同一識別データのレコードの件数を保持 
            float tensa = 0;
            float tensa2 = 0;
            float tensa3 = 0;

            int ret;

            //ターミナル側でチェック項目の抑制指示を受けた場合
            if ((HokenDefined.GB01.GB_G_DPCDataMode == 2) &&
                (HokenDefined.HC07.CurrentPhaseInDeferCall == 1))
            {
                ret = GETRONRIKEKKA(rec, 992u);
                if ((ret & HokenDefined.HO_MUKOU) != 0)
                {
                    return;
                }
            }

            //◆
            //◆処理(START)
            //◆

            //◆ マル有 (点数対象外レコードは除く)
            /*------------------*/
            /*▼ 点数横比較対象▼*/
            /*------------------*/
            pArg0 = HokenDefined.R_SAME_HOKEN;
            if (HokenDefined.GS.SBL_KENSA_BUNTEN_LATEPHASE == 1 || HokenDefined.GS.SBL_KENSA_BUNTEN_LATEPHASE == 2)
            {
                //マル点のレコードが存在せず、補充は遅延対象外レセプトと補充遅延マル点点数分割対象レセプトにあったもののみを対象とする。
                if (!(KENSA_MARUME2(rec)))
                {
                    // The filter is dropped only when the late-phase setting is 1 or 2,
                    // KENSA_MARUME2 is false, and CheckHokenChigai returns neither 1 nor 2; with
                    // pArg0 at 0, the first count and MAKE_TOTAL_MARUME below run without it.
                    if (CheckHokenChigai(rec) != 1 && CheckHokenChigai(rec) != 2)
                    {
                        pArg0 = 0; //遅延対象外または補充遅延点数分割対象レコードは点数横比較対象外とする。
                    }
                }
            }

            // marume is true when KENSA_MARUME2 holds or logic 19132 is found at search level 6;
            // it selects level 6 over 5 for all three counts and R_1SHOHOU over R_1RAIIN for the
            // totals.
            bool marume = KENSA_MARUME2(rec) || HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 19132u, 6/*S2*/, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0));

            //◆▲ と ▲
            SBL_COUNT_SUM_LC_MARUME(rec, new UInt32[] { logic, 0 }, 2,
                                                                    marume ? 6 : 5/*S1*/,
                0, 0, 0, 0, pArg0,
                out reccode,
                out tensa);
            //▲
            SBL_COUNT_SUM_LC_MARUME(rec, new UInt32[] { logic, 0 }, 2,
                                                                        marume ? 6 : 5/*S1*/,
                0, 0, 0, 0, HokenDefined.R_SAME_HOKEN2,
                out reccode2,
                out tensa2);
            //▼
            SBL_COUNT_SUM_LC_MARUME(rec, new UInt32[] { logic, 0 }, 2,
                                                                        marume ? 6 : 5/*S1*/,
                0, 0, 0, 0, HokenDefined.R_SAME_HOKEN3,
                out reccode3,
                out tensa3);

            /*------------------*/
            /*▲ 点数横比較対象▲*/
            /*------------------*/
            if (HokenDefined.GS.SBL_KENSA_BUNTEN_LATEPHASE == 1 || HokenDefined.GS.SBL_KENSA_BUNTEN_LATEPHASE == 2)
            {
                if (!(KENSA_MARUME2(rec)))
                {
                    if (reccode != reccode2) //マル点点数以下のマル有点数のレセが存在する。
                    {
                        // The test passes when CheckHokenChigai returns something other than 0, 1
                        // or 2, or when it returns 0 or 2 and the first and third counts agree.
                        // Example: result 0 with reccode 3, reccode2 2 and reccode3 3 passes, so
                        // DeferCall runs, and in setting 2 the method returns if
                        // HOKEN_HOUBETSU_IsShuhoken returns 0.
                        if ((!(CheckHokenChigai(rec) == 0 || CheckHokenChigai(rec) == 2) || (reccode == reccode3))  //レセが補充遅延分割対象レセ以外またはマル有が2件以上ある
                           && (!(CheckHokenChigai(rec) == 1)))  //補充レセ数分割のレセ
                        {
                            HokenDefined.HC07.DeferCall(PHALGO_STRUCT(), (int)logic, 16364, 1);
                            if ((HokenDefined.GS.SBL_KENSA_BUNTEN_LATEPHASE == 1 && HOKEN_HOUBETSU_IsShuhoken(rec) == 1) ||
                            (HokenDefined.GS.SBL_KENSA_BUNTEN_LATEPHASE == 2 && HOKEN_HOUBETSU_IsShuhoken(rec) == 0))
                                return;
                        }
                    }
                }
            }

            // HOKEN_IF, HOKEN_ELSE_IF, HOKEN_ELSE and HOKEN_END_IF are ordinary calls, so C# runs
            // every statement down to HOKEN_END_IF; which of the three results takes effect is not
            // decided by C# control flow here.
            HOKEN_IF(reccode >= 3);  //▲が3件以上

            //◆ 適合
            rtcode = MAKE_TOTAL_MARUME(((marume ? HokenDefined.R_1SHOHOU : HokenDefined.R_1RAIIN) | pArg0), new UInt32[] { logic, 0 }, HokenDefined.CM_KASAN, HokenDefined.TOTAL_KENSA1_BASE, reccode,
                                        GETTEN(rec, 16347, 71, 15000, 2, 12000));
                                
            KENSAKOUMOKUNUMSTR_IJYOU(rtcode, 3);

            //◆ 遅延通知
            HOKEN_ELSE_IF(reccode == 2);  //▲が2件
            rtcode = MAKE_TOTAL_MARUME(((marume ? HokenDefined.R_1SHOHOU : HokenDefined.R_1RAIIN) | pArg0), new UInt32[] { logic, 0 }, HokenDefined.CM_KASAN, HokenDefined.TOTAL_KENSA1_BASE, reccode,
                                                                                                                                        GETTEN(rec, 16347, 71, 15000, 1, 8000));
                                      
            KENSAKOUMOKUNUMSTR_KOUMOKU(rtcode, 2);

            //◆ 未ｾｯﾄ
            HOKEN_ELSE();  //それ以外
            // For fewer than two records, the summed points from the first count are used instead
            // of a GETTEN value, and the range call is given -1 for both bounds.
            rtcode = MAKE_TOTAL_MARUME(((marume ? HokenDefined.R_1SHOHOU : HokenDefined.R_1RAIIN) | pArg0), new UInt32[] { logic, 0 }, HokenDefined.CM_KASAN, HokenDefined.TOTAL_KENSA1_BASE, reccode, tensa);
            KENSAKOUMOKUNUMSTR_HANI(rtcode, -1, -1);

            HOKEN_END_IF();

            //◆
            //◆処理(END)
            //◆
        }
    }
}
