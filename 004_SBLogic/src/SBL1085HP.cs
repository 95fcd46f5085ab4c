/*
 * Registered for logics 1085, 14370, 14380 and 14381. For 1085 and 14370, CalcHP_Core only queues
 * a DeferCall to 14380 or 14381 and returns. For any other logic, it first compares the record's
 * MASTER_TEN with its id_sum. When id_sum is zero or not below MASTER_TEN, it picks, among rows
 * sharing the record's parent codes, the one with the smallest visit number and largest id_sum. If
 * the current record is not that row and no 5867 record exists, GENNGAKU(0.9, 3) is applied. The
 * remaining members return fixed fields or forward to SBLBaseHP.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    [Guid("27d5d3d8-034b-4d95-a874-12e57ad0ccfc")]
    public class SBL1085HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        ///   {log}
        /// </summary>
        string[] MyLogic = { "0-1085", "0-14370", "0-14380", "0-14381" };

        /// <summary>
        ///   {読み込み過去日}
        /// </summary>
        string[] MyReadPast = { "1085,月,0,1,1085,0,0,0,1", "1085,月,0,1,2125,0,0,0,1", "14370,月,0,1,14370,0,0,0,1"};

        /// <summary>
        /// SB局面番号
        /// </summary>
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        //---------------------------------------------------------
        /// <summary>
        ///
        /// </summary>
        //---------------------------------------------------------
        public SBL1085HP() : base() { }

        //---------------------------------------------------------
        /// <summary>
        ///
        /// </summary>
        /// <returns>logic番号配列</returns>
        //---------------------------------------------------------
        public override UInt32[] GetLogicsHP()
        {
            //logic番号を配列に格納して返す
            return ParseMyLogic(MyLogic);
        }

        //---------------------------------------------------------
        /// <summary>
        ///
        /// </summary>
        /// <returns>読取過去日配列</returns>
        //---------------------------------------------------------
        public override string[] ReadPast()
        {
            // Two entries start with 1085 (with 1085 and 2125 in the fifth field) and one with
            // 14370. No entry starts with 14380 or 14381.
            return MyReadPast;
        }

        //---------------------------------------------------------
        /// <summary>
        ///
        /// </summary>
        /// <param name="oVT">引数</param>
        //---------------------------------------------------------
        public override void Init(object[] oVT)
        {
            //送られた引数をもとに適用開始日を初期化。MCに送るのは最後。
            base.Init(oVT);
        }

        //---------------------------------------------------------
        /// <summary>
        ///
        /// </summary>
        /// <returns>適用開始日</returns>
        //---------------------------------------------------------
        public override Int64 STARTDATE()
        {
            return base.STARTDATE();
        }

        //---------------------------------------------------------
        /// <summary>
        ///
        /// </summary>
        /// <returns>適用終了日</returns>
        //---------------------------------------------------------
        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
        }

        //---------------------------------------------------------
        /// <summary>
        ///
        /// </summary>
        /// <returns>SB局面番号</returns>
        //---------------------------------------------------------
        public override Int16 SBPhase()
        {
            return MySBPhase;
        }

        //---------------------------------------------------------
        /// <summary>
        ///
        /// </summary>
        /// <param name="AlgoHandle">パフォーマンス測定用：アルゴハンドル</param>
        /// <param name="AlgoRec">パフォーマンス測定用：アルゴレコード</param>
        /// <param name="Algologic">パフォーマンス測定用：アルゴロジック</param>
        /// <param name="Algo_Hoken_if_buf">パフォーマンス測定用：アルゴ保険判定バッファ</param>
        //---------------------------------------------------------
        public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        #region 机上計算用

        //---------------------------------------------------------
        /// <summary>
        ///
        /// </summary>
        //---------------------------------------------------------
        protected override void CalcHP_Core()
        {
            //机上計算用
            Int32 voh = 0;

            // 1085 maps to 14380 and 14370 maps to 14381. The return keeps the reduction logic
            // below from running under the queuing logic number.
            if (logic == 1085)
            {
                ((IMCINF07)HokenDefined.HC07).DeferCall(PHALGO_STRUCT(), 1085, 14380, 1);
                return;
            }
            else if (logic == 14370)
            {
                ((IMCINF07)HokenDefined.HC07).DeferCall(PHALGO_STRUCT(), 14370, 14381, 1);
                return;
            }

            // True only when id_sum is non-zero and below MASTER_TEN. For example, MASTER_TEN 500
            // with id_sum 300 sets it and skips the whole search. An id_sum of 0 or 500 leaves it
            // false.
            Boolean IsLocSame = hoken[rec].MASTER_TEN() > hoken[rec].id_sum && hoken[rec].id_sum != 0;
            if (!IsLocSame)
            {
                Array Loc = new Int32[10];
                // Fills Loc with matching row indexes and returns how many were found. The loop
                // reads only the first CountOfrec entries of Loc.
                Int32 CountOfrec = SBL_SEARCH_BY_LC(rec, logic, 2, 0, 80, 0, 96, 0, 0, 0, 0, 0, ref Loc);
                Int32 MinRow = -1;
                Int64 MaxKenSekisan = 0;
                // 999999 and 0 seed the running minimum visit number and maximum id_sum. The first
                // same-parent row with a non-zero id_sum therefore always replaces them.
                UInt32 MinCome = 999999;
                Byte myOyaID3 = hoken[rec].OYA_ID3();
                Int32 myOyaNCode = hoken[rec].OYA_NCODE();

                for (Int32 i = 0; i < CountOfrec; i++)
                {
                    voh = (Int32)Loc.GetValue(i);
                    if (myOyaID3 == hoken[voh].OYA_ID3() && myOyaNCode == hoken[voh].OYA_NCODE())
                    {
                        // A row replaces the pick only if its visit number is no larger and its
                        // id_sum is strictly larger. Row A (visit 3, sum 100) followed by row B
                        // (visit 2, sum 50) keeps A, since 50 is not above 100. An equal id_sum
                        // keeps the earlier row.
                        if (MinCome >= hoken[voh].comeh_no)
                        {
                            if (MaxKenSekisan < hoken[voh].id_sum)
                            {
                                MinRow = voh;
                                MaxKenSekisan = hoken[voh].id_sum;
                                MinCome = hoken[voh].comeh_no;
                            }
                        }
                    }
                }

                // MinRow stays -1 when no row qualified. -1 also differs from rec, so the
                // reduction can still apply in that case.
                if (MinRow != rec && HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 5867, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
                {
                    GENNGAKU(0.9, 3);
                }
            }

            return;
        }

        #endregion
    }
}
