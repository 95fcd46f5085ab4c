/******************************************************************************
 * シェア照合　順位爆発　改造済み
 * 2014/02/25  新規作成
 ******************************************************************************/
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    /// <summary>
    /// A COM class serving three table IDs. ReadPast pairs 14955 with 1123 and 14958 with 1687, the
    /// same codes that CalcHP_Core searches for. Logic 14034 has no entry and runs no search.
    /// </summary>
    [Guid("49F07FB9-C11A-421f-87CC-F94889D8FF76")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL14955HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        /// <summary>
        /// The same code, 1037, is used with GAZOUMAX for both the GETDENCD_CODE test and
        /// SBL_KASAN_AND_SETLOC.
        /// </summary>
        static readonly int NCODE_GAZOU_GENGAKU = 1037;

        /// <summary>
        /// シェア照合　順位爆発　改造済み
        /// </summary>
        public SBL14955HP()
        {

        }

        #region パブリック メソッド

        // 対象点数表を示す配列を返します。
        private string[] MyLogic = new string[]{"0-14955"        //100% ｼｪｱ照合点数
                                               ,"0-14958"        //100% ｼｪｱ照合点数・改造なし
                                               ,"0-14034"};      //削除一括告示⑥→14034;
        /// <summary>
        /// 対象点数表を示す配列を返します。
        /// </summary>
        /// <returns>点数表のリスト</returns>
        public override UInt32[] GetLogicsHP() { return ParseMyLogic(MyLogic); }

        // 必要過去レコードの情報を表す文字列を返します。
        private string[] MyReadPast = new string[]{"14955,月,0,1,1123,0,0,0,1"
                                                  ,"14958,月,0,1,1687,0,0,0,1"};

        /// <summary>
        /// 過去レコード照合処理
        /// </summary>
        /// <returns></returns>
        public override string[] ReadPast()
        {
            // Returns the two-entry array field itself, not a copy.
            return MyReadPast;
        }

        // 初期化メソッド
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="oVT">ブースターから呼び出し時のパラメータ</param>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }


        /// <summary>
        /// テーブルが有効となり始める診療・調剤年月日
        /// </summary>
        /// <returns>年月日</returns>
        public override Int64 STARTDATE()
        {
            return base.STARTDATE();
        }


        /// <summary>
        /// テーブルが無効となる診療・調剤年月日
        /// </summary>
        /// <returns>年月日</returns>
        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
        }

        // HP対策点数処理フェーズの取得
        private Int16 MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;
        /// <summary>
        /// 点数処理フェーズが設定されます。
        /// </summary>
        /// <returns></returns>
        public override Int16 SBPhase()
        {
            // MySBPhase is never reassigned here, so the phase is always SBPHASE_DEFAULT.
            return MySBPhase;
        }

        // オプション設定
        /// <summary>
        /// 点数制御を行います。
        /// </summary>
        /// <param name="AlgoHandle">２号精神用患者情報ハンドル</param>
        /// <param name="AlgoRec">レセプトID</param>
        /// <param name="Algologic">ロジックID</param>
        /// <param name="Algo_Hoken_if_buf">保険点数情報ハンドル</param>
        public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
        {
            // ※ロジック固有の処理の前にOptionFunc()を呼ぶことで、
            //   オプション設定が有効になるように準備しています。
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        #endregion

        #region ロジック カスタマイズ部

        // HP対策点数表固有処理
        private readonly int[,] E1013_TBL = new int[,]{
            {1034, 1032},
            {1035, 1033},
            {1040, 1033}
        };

        /// <summary>
        /// 点数処理
        /// </summary>
        protected override void CalcHP_Core()
        {
            // These are the points to book. They start as MASTER_TEN and are replaced only when
            // both the past-record search and the table lookup succeed.
            Int32 ihosyuForTen;
            // For logic 14034, neither branch below runs, so tmpIndex stays -1 for both later
            // HOKEN_EXIST tests. kasanIndex is filled only by reference in SBL_KASAN_AND_SETLOC.
            Int32 tmpIndex = -1, kasanIndex = -1, setIndex = -1;
            Int32 E1013_HumanityCode = 0;        // E1013 人道的取扱い実施区分コード
            Int32 E1013_HumanityTen = 0;         // E1013 人道的取扱い実施区分対応点数

            ihosyuForTen = hoken[rec].MASTER_TEN();
            #region 該当レセ内に相当するものがあれば、その値をコピーする。

            if (logic == 14955)
            {
                // 適用条件：
                // ロジックが 14955 ならば、「1123 過去レセ照合 2 0 80 0 176 0 0 0」 を探す
                tmpIndex = SBL_SEARCH_1_BY_LC(rec, 1123, 2, 0, 80, 0, 176, 0, 0, 0, 0, 0);

            }
            else if (logic == 14958)
            {
                // 適用条件：
                // ロジックが14958ならば 1687 過去レセ照合 2 0 80 0 176 0 0 0 を探す
                tmpIndex = SBL_SEARCH_1_BY_LC(rec, 1687, 2, 0, 80, 0, 176, 0, 0, 0, 0, 0);
            }
            if ((HOKEN_EXIST(tmpIndex) == true))
            {
                // The code and the id_3_5 value are read from rec, the current record, not from
                // the record found at tmpIndex.
                E1013_HumanityCode = (Int32)hoken[rec].id_3;
                E1013_HumanityTen = 0;
                Int32 id_3_5 = (Int32)hoken[rec].id_3_5;
                // The loop scans every row without a break. The first-column values are distinct,
                // so at most one row matches. For example, id_3_5 of 1040 gives 1033, 1034 gives
                // 1032, and any value not in the table leaves 0.
                for (int i = 0; i < E1013_TBL.GetLength(0); ++i)
                {
                    if (E1013_TBL[i, 0] == id_3_5)
                    {
                        E1013_HumanityTen = E1013_TBL[i, 1];
                    }
                }
                // Zero means no row matched, so the master points stand.
                if (E1013_HumanityTen > 0)
                {
                    // The table-based value replaces ihosyuForTen, which also goes in as
                    // GETTEN_CODE's last argument.
                    ihosyuForTen = (Int32)GETTEN_CODE(E1013_HumanityCode, E1013_HumanityTen, 0, ihosyuForTen);
                }
            }

            #endregion

            // The points are booked once here, before the 6127 reduction block below.
            SBL_SANTEI(rec, rec, logic, ihosyuForTen, 1);

            //セット品減額
            setIndex = SBL_SEARCH_1_BY_LC(rec, 6127, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            // The reduction applies only when no 6127 record exists. The braces that follow are a
            // plain C# block, not a condition, so the nesting rests on the HOKEN_ calls alone.
            HOKEN_IF(HOKEN_NOT_EXIST(setIndex));
            {
                GENNGAKU(0.8d, 3);  //8掛け
                //減額増加パック（関連公費）の加算（７種考慮の場合のみ）
                HOKEN_IF(!SBLBase.HokenDefined.Hoken7Mode
                            && GETDENCD_CODE(SBLBase.HokenDefined.GAZOUMAX, NCODE_GAZOU_GENGAKU, 0) != 0);
                {
                    // This runs only when Hoken7Mode is off and GETDENCD_CODE returns a nonzero
                    // value. rec is passed by ref, so if the call changes it, the final
                    // SETDENCD_CODE2 uses the new index.
                    SBL_KASAN_AND_SETLOC(SBLBase.HokenDefined.GAZOUMAX, NCODE_GAZOU_GENGAKU, 0, ref kasanIndex, ref rec);
                }
                HOKEN_END_IF();
            }
            // Closes the 6127 block. Whether or not the reduction ran, the restore step below
            // still depends only on tmpIndex and the table fee.
            HOKEN_END_IF();

            // tmpIndex still holds the past-record search, so the E1013 code is restored whenever
            // that record and a table fee were found, with or without the discount.
            if ((HOKEN_EXIST(tmpIndex) == true) && (E1013_HumanityTen > 0))
            {
                // 該当点数のE1013コードを印刷エリアに復元します
                SETDENCD_CODE2(rec, E1013_HumanityCode, (UInt16)E1013_HumanityTen, 0);
            }
        }

        #endregion
    }
}
