/*
 * Logic 1830 charges up to two items found from the current record, 5241 and 5249, and then makes
 * itself the priority logic. It first makes sure a numeric-qualifier row exists; if none is found,
 * it creates one with KASAN_AND_SETLOC, marks it as made here and labels it with a time unit. That
 * row's position l then drives CHECK_KIKANNAI_GETKIKAN with two-week and thirty-day windows.
 * Together with an age split at 6 and the H2604_START_DATE check, this picks which point column of
 * the 5241 row, or its master points, is charged.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;
using static SBLBase.HokenDefined;

namespace SBLogic {
    /// <remarks>慢性腎臓病透析患者専門医療機関</remarks>
    [Guid("9202fab2-7e73-4a05-b78d-95010dd51913")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1830HP : SBLBaseHP , ISBLogicHP {
        private readonly string[] MyLogic = new string[] { "0-1830" };
        private readonly string[] MyReadPast = new string[] { };
        private short MySBPhase = SBPHASE_DEFAULT;
        public SBL1830HP() { }

        public override uint[] GetLogicsHP() {
            return ParseMyLogic(MyLogic);
        }
        public override string[] ReadPast() {
            return MyReadPast;
        }

        public override void Init(Object[] oVT) {
            base.Init(oVT);
        }

        //========Property=========
        public override Int64 STARTDATE() {
            return base.STARTDATE();
        }

        public override Int64 ENDDATE() {
            return base.ENDDATE();
        }

        public override short SBPhase() {
            // アルゴリズムフェーズ指定。デフォルトは主作用。「no」を指定で、終了ロジックとなる
            // ここは変えない
            return MySBPhase;
        }

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf) {
            base.CalcHP(AlgoHandle,AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core() {
            int l, ll;
            // Three-element output buffer for CHECK_KIKANNAI_GETKIKAN; its contents are not read
            // afterwards.
            int[] fugo = new int[3];

            l = ll = -1;
            l = SBL_SEARCH_1_BY_CODE(rec, ID_SUUJI_SHUSHOKU, 0, -1, 6, 0, 0, 0, 0, R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            HOKEN_IF(HOKEN_NOT_EXIST(l));
            // The creation steps run only when HO_FLAG() is true. l is passed by ref, so the
            // following HOKEN_EXIST test sees whatever KASAN_AND_SETLOC stored in it.
            if (HO_FLAG()) {
                KASAN_AND_SETLOC(ID_SUUJI_SHUSHOKU, 0, 0, ref l);
                HOKEN_IF(HOKEN_EXIST(l));
                if (HO_FLAG()) {
                    // rec is reloaded from REC() here, and the later searches for 5241 and 5249
                    // start from this value.
                    rec = REC();
                    hoken[l].status.make_de_tukurareta = 1;
                    SET_SUUJI_SHUSHOKU(l, TANNI_JIKOKU, "腹膜灌流開始日");
                }
                HOKEN_END_IF();
            }
            HOKEN_END_IF();

            const int santei = 5241;

            ll = SBL_SEARCH_1_BY_LC(rec, (uint)santei, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H2604_START_DATE, KEISAN_END_DATE));
                HOKEN_IF(HOKEN_EXIST(ll));
                    // Under 6, column 2 is charged when there is no qualifier row or it falls
                    // within two weeks. Otherwise column 3 applies when it falls within thirty
                    // days. SET_HOKEN_SEQ2 is given the same column number that GETTEN_LOC reads.
                    HOKEN_IF(hoken[REC()].NENREI() < 6);
                        HOKEN_IF(HOKEN_NOT_EXIST(l) || CHECK_KIKANNAI_GETKIKAN(R_2WEEK, l, ref fugo) == 1);
                            SET_HOKEN_SEQ2(ll, 2);
                            SBL_SANTEI_CK(ll, 4, 0, 0, 0, 0, 1, (uint)santei, (int)GETTEN_LOC(ll, 2));
                        HOKEN_ELSE_IF(CHECK_KIKANNAI_GETKIKAN(R_30DAYS, l, ref fugo) == 1);
                            SET_HOKEN_SEQ2(ll, 3);
                            SBL_SANTEI_CK(ll, 4, 0, 0, 0, 0, 1, (uint)santei, (int)GETTEN_LOC(ll, 3));
                        HOKEN_END_IF();
                    HOKEN_ELSE();
                        // Age 6 and over has only the two-week case, using column 1, with no
                        // thirty-day alternative.
                        HOKEN_IF(HOKEN_NOT_EXIST(l) || CHECK_KIKANNAI_GETKIKAN(R_2WEEK, l, ref fugo) == 1);
                            SET_HOKEN_SEQ2(ll, 1);
                            SBL_SANTEI_CK(ll, 4, 0, 0, 0, 0, 1, (uint)santei, (int)GETTEN_LOC(ll, 1));
                        HOKEN_END_IF();
                    HOKEN_END_IF();
                HOKEN_END_IF();
            HOKEN_ELSE();
                // 平成26年4月前の算定があれば、ロジックに付けたマスターの点数
                HOKEN_IF(HOKEN_EXIST(ll) && (!HOKEN_EXIST(l) || CHECK_KIKANNAI_GETKIKAN(R_2WEEK, l, ref fugo) == 1));
                    SBL_SANTEI_CK(ll, 4, 0, 0, 0, 0, 1, (uint)santei, hoken[ll].MASTER_TEN());
                HOKEN_END_IF();
            HOKEN_END_IF();

            const int santei2 = 5249;
            // ll is reused for 5249, which is charged with its master points through SBL_SANTEI
            // rather than SBL_SANTEI_CK and with no date test.
            ll = SBL_SEARCH_1_BY_LC(rec, (uint)santei2, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            HOKEN_IF(HOKEN_EXIST(ll));
                SBL_SANTEI(ll, rec, (uint)santei2, hoken[ll].MASTER_TEN(), 1);
            HOKEN_END_IF();

            // logic is the code being run, so this names 1830 itself as the priority entry, with
            // the same trailing 0 as the other arrays passed here.
            uint[] lo = { logic, 0 };
            SET_PRITY_LC_INSHOHU(lo, 1);        // 1830と、優先するロジック 

        }
    }
}
