using System;
using System.Windows.Forms;

namespace SBLogic
{
    /// <summary>
    /// 査定ロジック「14060　精神科デイ・ケア」の反映処理を行います。
    /// </summary>
    public class SBL14060HP_JALTAZO202406 : SBLBase.SBLBaseHP_JALTAZO202406, SBLBase.ISBLogicHP
    {
        /// <summary>
        /// この査定ロジックが使用する待避しておく過去レセロジックのリスト
        /// </summary>
        private string[] MyLogic = new string[] { "0-14060" };

        /// <summary>
        /// 複数月にわたる医療行為について今月分と先月以前分を別の医療行為として抽出する処理を行う査定ロジックのリスト
        /// </summary>
        private string[] MyReadPast = new string[] { "14060,年,1,0,14060,0,0,0,1" };


        /// <summary>
        /// 算定フェーズの定義
        /// </summary>
        private Int16 MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        /// <summary>
        /// <see cref="SBLogic.SBL14060HP_JALTAZO202406"/> クラスのインスタンスを初期化します。
        /// </summary>
        /// <remarks>
        /// プログラマ向け。<see cref="SBLogic.SBL14060HP_JALTAZO202406"/> クラスのインスタンスが COM を介して作成される時は <see cref="SBLogic.SBL14060HP_JALTAZO202406"/> のインスタンスが作成されます。
        /// </remarks>
        public SBL14060HP_JALTAZO202406()
        {
        }

        /// <summary>
        /// 査定ロジックが使用するロジック番号のリストを取得する関数
        /// </summary>
        /// <returns>査定ロジックが使用するロジック番号のリスト</returns>
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// このロジックで使用する待避しておく過去レセロジックのリストを取得する関数
        /// </summary>
        /// <returns>このロジックで使用する待避しておく過去レセロジックのリスト</returns>
        public override string[] ReadPast()
        {
            return this.MyReadPast;
        }

        /// <summary>
        /// 介護Dataロジック初期化関数
        /// </summary>
        /// <param name="oVT">介護Dataから渡される引数</param>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        /// <summary>
        /// 適用終了日を返す
        /// </summary>
        /// <returns>適用終了日</returns>
        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>
        /// 算定フェーズを返す
        /// </summary>
        /// <returns></returns>
        public override Int16 SBPhase()
        {
            return this.MySBPhase;
        }

        /// <summary>
        /// 医科の過去レセロジックに共通する処理を行います。
        /// </summary>
        /// <param name="AlgoHandle">処理中のブロックを表す識別番号</param>
        /// <param name="AlgoRec">医療行為の ID</param>
        /// <param name="Algologic">過去レセの査定ロジック番号</param>
        /// <param name="Algo_Hoken_if_buf">反映処理で使用する一時的な変数(診療識別)。</param>
        public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// 過去レセロジック固有の処理を行います。
        /// </summary>
        protected override void CalcHP_Core()
        {
            // The search below writes into numReturn, so the array is sized with room beyond what
            // one hit needs; shrinking it risks overrunning the buffer on a larger result.
            Array numReturn = new Int32[8]; // 取得数が 4 よりも大きい可能性に備えて多めに確保する
            Int32 i = 3;

            // 1.「上限回数の設定」
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 16844, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            // The session ceiling is 7 when logic 16844 exists on this record and 3 otherwise; s
            // is compared against it in step 4.
            SET_NUM(ref i, 7);
            HOKEN_ELSE();
            SET_NUM(ref i, 3);
            HOKEN_END_IF();

            // 2.「検索」
            Int32 s = SBL_SEARCH_BY_LC(rec, this.logic, 1, -1, 0, 0, 208, 0, 0, 0, 0, 0, ref numReturn);

            // A count of 0 uses the first fee location; a count from 1 up to the ceiling uses the
            // second. With ceiling 3, s = 3 takes the second fee and s = 4 marks the record
            // invalid.
            if (s == 0)
            {
                // 3.「点数設定」
                SBL_SANTEI(rec, rec, this.logic, (int)GETTEN_LOC(rec, 1), 1);
                // The billing code is set from the same location as the fee just applied, so
                // locations 1 and 2 must stay paired in both branches.
                SETDENCD_LOC(rec, 1);
            }
            else if (s >= 1 && s <= i)
            {
                // 4.「点数設定」
                SBL_SANTEI(rec, rec, this.logic, (int)GETTEN_LOC(rec, 2), 1);
                SETDENCD_LOC(rec, 2);
            }
            else
            {
                // 対象外
                // 5.「状態決定」
                SBL_JYOUTAI_KETUSTEI(rec, this.logic, SBLBase.HokenDefined.HO_MUKOU);
            }
        }

    }
}
