/*
 * One class serves three codes, 14126, 14127 and 14117, and reconciles the quantity totals of
 * 14126 and 14127 against each other. For records that fail the isRousai test, it sums 14126 into
 * fsu and 14127 into fssu, and adds the id_14 of a found 14117 row to the 14127 side. Whichever of
 * 14126 and 14127 is being run is then set to HO_MUKOU in two cases: when its total is smaller, or
 * when the totals match and the other code appears at a lower position than rec.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;
using static SBLBase.HokenDefined;

namespace SBLogic.halgo9 {
    /// <remarks>酸素濃淡化ガス設備 入力管理</remarks>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("54876FE9-B036-4208-B141-81F45DD834E9")]
    [AutomationProxy(false)]
    public class SBL14126HP : SBLBaseHP , ISBLogicHP {
        private readonly string[] MyLogic = new string[] { "0-14126", "0-14127" , "0-14117" };
        private readonly string[] MyReadPast = new string[] { };
        private short MySBPhase = SBPHASE_DEFAULT;
        public SBL14126HP() { }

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

        //  洗浄液は14126,14127の履歴から正しいものを探してあるはずなので、ここでは依頼内容欄にのみ記入するだけにする。
        protected override void CalcHP_Core() {
            int l;
            int ll, lll;
            float fsu, fssu;

            fsu = fssu = 0;

            HOKEN_IF(!HOKEN_HOUBETSU_isRousai(rec));
            // The counting and comparison run only inside this C# if. The HOKEN_END_IF at the end
            // closes the isRousai test.
            if (HO_FLAG()) {
                // ﾏｽﾀｰ件数ｶｳﾝﾄ（健保）
                SBL_COUNT_SUM_LC(rec, new uint[] { 14126, 0 }, 1, 5, 0, 0, 0, 0, R_SAME_HOKEN3 | R_MUKOU_MUSHI_REC, out ll, out fsu);
                // Both sums use the same mask, R_SAME_HOKEN3 | R_MUKOU_MUSHI_REC, and fsu and fssu
                // are the values the branches below compare.
                SBL_COUNT_SUM_LC(rec, new uint[] { 14127, 0 }, 1, 5, 0, 0, 0, 0, R_SAME_HOKEN3 | R_MUKOU_MUSHI_REC, out lll, out fssu);

                // 特殊加算（14117)回数チェック
                l = SBL_SEARCH_1_BY_LC(rec, 14117, 5, 0, 0, 0, 0, R_SAME_HOKEN3 | R_MUKOU_MUSHI_REC, 0, 0, 0, 0);

                HOKEN_IF(HOKEN_EXIST(l));
                if (HO_FLAG()) {
                    // A found 14117 row counts on the 14127 side. For example, fsu 2, fssu 1 and
                    // id_14 1 give equal totals of 2.
                    fssu += hoken[l].id_14;
                    lll++;
                }
                HOKEN_END_IF();

                // 15.7.1 ヨウチュウキンヲ使う設備とそうでない設備（開放型）があるため、洗浄液ごとのチェックに変更
                HOKEN_IF(logic == 14126);
                    HOKEN_IF(fsu == fssu);                      // 依頼は適正

                        // ll is reused as a position. With equal totals, rec is set to HO_MUKOU
                        // only if a 14127 row sits at a lower position.
                        ll = SBL_SEARCH_1_BY_LC(rec, 14127, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);    // 一回は出ていないかどうか
                        HOKEN_IF(HOKEN_EXIST(ll) && ll < rec);
                            SBL_JYOUTAI_KETUSTEI(rec, logic, HO_MUKOU);
                        HOKEN_END_IF();

                    // A smaller 14126 total sets the current row to HO_MUKOU.
                    HOKEN_ELSE_IF(fsu < fssu);
                        SBL_JYOUTAI_KETUSTEI(rec, logic, HO_MUKOU);

                        // 依頼が取れているのがおかしいが・・・
                        HOKEN_IF(HOKEN_EXIST(l) && (((ISBLFunction)HokenDefined.SBLF).MI_SBL_GET_RONRI_KEKKA(PHALGO_STRUCT(), l, 2167) & HO_YUMU_MA) == HO_MUKOU);
                            SBL_JYOUTAI_KETUSTEI(l, 2167, HO_YUKOU);
                        HOKEN_END_IF();
                    HOKEN_END_IF();
                    
                // Mirror of the 14126 branch with the roles swapped. Equal totals look for a 14126
                // row at a lower position, and a smaller 14127 total sets the current row to
                // HO_MUKOU; there is no 2167 step on this side.
                HOKEN_ELSE_IF(logic == 14127);
                    // ヨウチュウキンが正しく取れている。ロジックの方が間違えていない
                    HOKEN_IF(fsu == fssu);
                        ll = SBL_SEARCH_1_BY_LC(rec, 14126, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                        HOKEN_IF(HOKEN_EXIST(ll) && ll < rec);
                            SBL_JYOUTAI_KETUSTEI(rec, logic, HO_MUKOU);
                        HOKEN_END_IF();

                    HOKEN_ELSE_IF(fsu > fssu);                   // 依頼の方が正しい。
                        SBL_JYOUTAI_KETUSTEI(rec, logic, HO_MUKOU);
                    HOKEN_END_IF();
                HOKEN_END_IF();
            }
            HOKEN_END_IF();
        }
    }
}
