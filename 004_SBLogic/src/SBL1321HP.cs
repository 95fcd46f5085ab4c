/*
 * Logic 1321 keeps the same SBLBaseHP wrapper as the other logic classes and does its work in
 * CalcHP_Core. That method starts ten at the record's master points. It then adds an amount chosen
 * by whether the calculation date lies in the H8_START_DATE to KEISAN_END_DATE range. Finally it
 * sets 5250 as the priority logic and submits ten through SBL_SANTEI_CK. The priority call and the
 * final check sit outside every HOKEN_IF, after all additions.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;
using static SBLBase.HokenDefined;

namespace SBLogic {
    /// <remarks>遠隔連携診療補助行為（静脈注射に限る。）</remarks>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("bb2810bf-70c6-4c1a-9e4c-a4c2b069ef61")]
    [AutomationProxy(false)]
    public class SBL1321HP : SBLBaseHP , ISBLogicHP {
        private readonly string[] MyLogic = new string[] { "0-1321" };
        private readonly string[] MyReadPast = new string[] { "1321,日,0,1,1321,0,0,0,1" };
        private short MySBPhase = SBPHASE_DEFAULT;
        public SBL1321HP() { }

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
            int p1;
            int ten;

            const int santei1 = 5250; 

            // p1 stays 0 and is used only as the first argument to GETTEN in the out-of-range
            // branch.
            p1 = 0;

            ten = hoken[rec].MASTER_TEN();

            // In range, the addition comes from GETTEN_LOC on the record itself when
            // MI_SBL_HAS_HOKENSHURUI with 4 or SEIHO_AGE70OVER holds. YAKAN_KINMU_KANGO sits
            // outside that inner test.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H8_START_DATE, KEISAN_END_DATE));
                HOKEN_IF(((ISBLFunction)SBLF).MI_SBL_HAS_HOKENSHURUI(PHALGO_STRUCT(), 4) || SEIHO_AGE70OVER(rec));
                    // 外来管減１診療所・７０歳超
                    ADD(ref ten, (int)GETTEN_LOC(rec, 1, 10));
                HOKEN_END_IF();

                YAKAN_KINMU_KANGO(rec, (int)logic);

            // Out of range, a hit for santei1 is needed first. Then 6063 and 6064 are tested
            // through HOKEN_ELSE_IF, so 6063 is tested first and 6064 only in the else branch.
            // Each uses a different column and TEN_KANGO_YAKAN value.
            HOKEN_ELSE();
                // 算定期間外の場合も、他に検索ヒットする行為がアルゴ9上にあるかどうか判定
                // 遠隔の時で外来管理加算等があれば、加算
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, santei1, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                    HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6063, 6, 0, 0, 0, 0, R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
                        // 外来管減１診療所
                        ADD(ref ten, (int)GETTEN(p1, santei1, 113, 1081, 1, TEN_KANGO_YAKAN1()));
                    HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6064, 6, 0, 0, 0, 0, R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
                        // 外来管理加算
                        ADD(ref ten, (int)GETTEN(p1, santei1, 113, 1081, 2, TEN_KANGO_YAKAN2()));
                    HOKEN_END_IF();
                HOKEN_END_IF();
            HOKEN_END_IF();
            
            // 遠隔医療で静脈注射が実施されている場合、高＞低 同月のため、5250を優先する
            uint[] lo = { 5250, 0 };
            SET_PRITY_LC_INSHOHU(lo, 1);

            // ten here is the master points plus whatever ADD contributed in the branches above.
            SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, ten);
        }
    }
}
