/*
 * Handles logic codes 1878 and 18685 for one record. It first registers both codes and one
 * past-data read rule with the base class. When logic is 1878 and the DPC data mode is 2,
 * CalcHP_Core defers the work to 18685 and stops. Otherwise it searches the record for five other
 * account codes and redirects this logic onto each matching item. It then runs one validity check
 * against a list of other codes. The rec, logic and hoken members it reads are inherited from
 * SBLBaseHP_JALTAZO202406.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
    /// <summary>
    /// 1878)(緩和ケア相談支援加算)
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1878HP_JALTAZO202406 : SBLBaseHP_JALTAZO202406 , ISBLogicHP
    {
        #region ロジック構築
        // ロジック構築用配列
        // {"検索鍵語勘定コード-掛け、足し、引き算ロジック", "4567-34", ・・・}
        // 詳細なやり方はSBLBase.CalcHPコメント参照
        private string[] MyLogic = 
        {
            "0-1878",
            "0-18685",
        };

        // ロジック過去読込用配列
        // {"過去を読み込むロジック,過去データ評価方法", "4569,日,0,1", ・・・}
        // 詳細なやり方はSBLBase.CalcHPコメント参照
        private string[] MyReadPast =
        {
            "1878,週,0,1,1878,0,0,0,1",
        };

        /// <summary>
        /// Returned unchanged by SBPhase; nothing in this class reassigns it.
        /// </summary>
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SBL1878HP_JALTAZO202406()
        {
            return;
        }

        /// <summary>
        /// 起動中にこのロジックで使用するロジックを設定する
        /// </summary>
        /// <returns></returns>
        public override uint[] GetLogicsHP()
        {
            // Both entries are handed to the base ParseMyLogic, and CalcHP_Core tells the two
            // codes apart by the inherited logic field.
            return this.ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 起動中にこのロジックで過去を参照するか設定する
        /// </summary>
        /// <returns></returns>
        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        /// <summary>
        /// 起動時初期処理
        /// </summary>
        /// <param name="oVT"></param>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);

            return;
        }

        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
        }

        public override short SBPhase()
        {
            return this.MySBPhase;
        }

        /// <summary>
        /// パラメータを渡された少ない情報から点数を計算します。
        /// </summary>
        /// <param name="AlgoHandle"></param>
        /// <param name="AlgoRec"></param>
        /// <param name="Algologic"></param>
        /// <param name="Algo_Hoken_if_buf"></param>
        /// <returns></returns>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// 実際の計算ロジックです。
        /// </summary>
        /// <returns></returns>
        protected override void CalcHP_Core()
        {
            int i, j;

            // SBL_SEARCH_BY_LC fills this through ref with the locations of the hits, and its
            // return value says how many leading entries are valid.
            Array sArrLoc = new int[5];

            // 18685経由の対応
            if (logic == 1878 && (HokenDefined.GB01 as IGBINF01).GB_G_DPCDataMode == 2)
            {
                (HokenDefined.HC07 as IMCINF07).DeferCall(PHALGO_STRUCT(), (int)logic, 18685, 1);
                return;
            }

            //他科受診の再診は除外
            uint[] sArrLC = { 1024, 1027, 4215, 14168, 14169 };

            // Codes are handled in array order, and each one gets its own search with the same
            // filter arguments.
            foreach (uint arrLC in sArrLC)
            {
                // A count of 0 skips both inner loops for this code.
                i = SBL_SEARCH_BY_LC(rec, arrLC, 3, 0, 112, 0, 128, 0, 0, 0, 0, 0, ref sArrLoc);
                //明細が1枚も無い場合は抜ける
                if (i != 0)
                {
                    //明細書枚数分のレコード配列
                    int[] rec_hoken = new int[i];
                    //枚数分の勘定科目レコード分取得
                    for (j = 0; j < i; j++)
                    {
                        // Every GET_HOKEN_REC value is read in this first pass, before the second
                        // pass starts calling SET_ALGO_HOKEN_LOC.
                        int rec2 = (int)sArrLoc.GetValue(j);
                        //レコードからホケモン取得用に変数を取っておく
                        rec_hoken[j] = GET_HOKEN_REC(rec2);
                    }
                    //枚数分実施
                    for (j = 0; j < i; j++)
                    {
                        SET_ALGO_HOKEN_LOC(rec_hoken[j]);
                        // rec2 is recomputed from the same found location through SRCH_HOKEN_LOC
                        // after the location is set, and that value both indexes hoken and is the
                        // record that gets redirected.
                        int rec2 = SRCH_HOKEN_LOC((int)sArrLoc.GetValue(j));
                        //短縮コード除外はチェックが入らなくなってしまうので対象レコード内でチェック
                        if (hoken[rec2].SHOCHI_ID3() != 255)
                        {
                            // This block closes at the HOKEN_END_IF below, and inside it the
                            // redirect also needs HO_FLAG() to be true.
                            HOKEN_IF(HOKEN_EXIST(rec2));
                            if (HO_FLAG())
                            {
                                // Passes the current logic together with the matched code, for
                                // example 1878 and 1027 for a hit on 1027.
                                RedirectLogicHP(PHALGO_STRUCT(), rec2, (int)logic, (int)arrLC);
                            }

                            HOKEN_END_IF();
                        }
                    }
                }
            }

            // Runs for the current rec after all five codes have been scanned; both uint code
            // lists end with 0.
            SBL_MUKOU_KO_LC_ID1_REI_REIS(rec, logic, 7015, new uint[] { 1879, 5895, 997, 5336, 16317, 14174, 14585, 16605, 16629, 16387, 16388, 18687, 16457, 0 }, new uint[] { 5895, 0 }, null, 3, 0, 112, 0, 128, 0);
        }
    }
}
