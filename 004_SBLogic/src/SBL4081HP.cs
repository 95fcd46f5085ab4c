/*
 * Evaluates logic 4081 by invalidating against logic 7110 with a REI_REIS call whose logic lists
 * depend on the calculation date. Two date windows are tested in order: H2404_START_DATE to
 * KEISAN_END_DATE first, then H14_START_DATE to H2404_START_DATE. Each ends with a return, so a
 * later window never runs once an earlier one matches. Inside the newer window, the presence of
 * logic 17005 adds one more LogicPair entry to the first list. Any date neither check accepts
 * falls through to a shorter pair of lists.
 */
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("fdcb0f4a-e905-4020-af47-91bf3d3c8992")]
    [AutomationProxy(false)]
    public class SBL4081HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        string[] MyLogic = new string[] { "0-4081" };
        string[] MyReadPast = new string[] { };           //読込済ロジックで保存が必要なロジックを配列で設定

        //医保組み合わせ条件
        short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SBL4081HP() :
            base()
        {
        }

        /// <summary>
        /// 読込ロジック一覧取得
        /// </summary>
        /// <returns>数値ロジック一覧</returns>
        public override uint[] GetLogicsHP()
        {
            return (ParseMyLogic(MyLogic));
        }

        /// <summary>
        /// 読込ロジック保存配列取得
        /// </summary>
        /// <returns>読込済ロジック</returns>
        public override string[] ReadPast()
        {
            return (MyReadPast);
        }

        /// <summary>
        /// 初期設定用
        /// </summary>
        /// <param name="oVT">初期化を示すコード</param>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        /// <summary>
        /// 算定開始日取得
        /// </summary>
        /// <returns>算定開始日</returns>
        public override long STARTDATE()
        {
            return base.STARTDATE();
        }

        /// <summary>
        /// 算定終了日取得
        /// </summary>
        /// <returns>算定終了日</returns>
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>
        /// 医保組み合わせ条件取得
        /// </summary>
        /// <returns>医保組み合わせ条件を示す数値</returns>
        public override short SBPhase()
        {
            return (MySBPhase);
        }

        /// <summary>
        /// インターフェース用ロジック → 基底クラスロジック
        /// （I/F変更となったため、とりあえずのベタ返し）
        /// </summary>
        /// <param name="AlgoHandle">プロパティ取得・設定バッファの識別子</param>
        /// <param name="AlgoRec">データバッファのレコード</param>
        /// <param name="Algologic">ロジック</param>
        /// <param name="Algo_Hoken_if_buf">情報バッファの識別子</param>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// コアロジック
        /// </summary>
        protected override void CalcHP_Core()
        {
            // e holds the 17005 search result and is used only inside the newest window.
            int e = 0;
            // H2404_START_DATE bounds both windows. Because this window is tested first, a date on
            // that boundary goes here whenever CHECK_KEISAN_HANNI accepts it for this range.
            if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), SBLBase.HokenDefined.H2404_START_DATE, SBLBase.HokenDefined.KEISAN_END_DATE))
            {
                // The search uses 8 as its second argument, unlike the 6 or 5 used by the other
                // searches in these classes.
                e = SBL_SEARCH_1_BY_LC(rec, 17005, 8);
                HOKEN_IF(HOKEN_EXIST(e));
                // The first list starts with this instance's logic, then fixed logics, then two
                // LogicPair.GetLogic values, (1419, 17000) and (1425, 17000). The second list is
                // {5895, 1925, 4702, 4704, 4705, 4708, logic}, null fills the third slot, and
                // R_NYUIN_REC and R_REIS_KO_YUKOU are joined with OR.
                SBL_MUKOU_KO_LC_ID1_REI_REIS
                    (
                    rec, logic, 7110,
                    new uint[] { logic, 5469, 5400, 981, 989, 997, 5507, 1925, 4702, 4704, 4705, 4708, 4881, 5503, 5508, 5509, 5510, 5512, 5505, 5525, 5529, 5793, SBLBase.LogicPair.GetLogic(1419, 17000), SBLBase.LogicPair.GetLogic(1425, 17000), 0 },
                    new uint[] { 5895, 1925, 4702, 4704, 4705, 4708, logic, 0 }
                    ,
                    null,
                    4, 0, 0, 0, 0,
                    SBLBase.HokenDefined.R_NYUIN_REC | SBLBase.HokenDefined.R_REIS_KO_YUKOU
                    );

                HOKEN_ELSE();
                // This call is the same as the one above except that (1425, 17000) is dropped from
                // the first list. Both calls are plain statements, so the base helpers decide
                // which one applies.
                SBL_MUKOU_KO_LC_ID1_REI_REIS
                    (
                    rec, logic, 7110,
                    new uint[] { logic, 5469, 5400, 981, 989, 997, 5507, 1925, 4702, 4704, 4705, 4708, 4881, 5503, 5508, 5509, 5510, 5512, 5505, 5525, 5529, 5793, SBLBase.LogicPair.GetLogic(1419, 17000), 0 },
                    new uint[] { 5895, 1925, 4702, 4704, 4705, 4708, logic, 0 }
                    ,
                    null,
                    4, 0, 0, 0, 0,
                    SBLBase.HokenDefined.R_NYUIN_REC | SBLBase.HokenDefined.R_REIS_KO_YUKOU
                    );
                HOKEN_END_IF();
                // Returning here keeps the older window and the fallback call from also running.
                return;
            }

            // This window is reached only when the newest window's check failed.
            if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), SBLBase.HokenDefined.H14_START_DATE, SBLBase.HokenDefined.H2404_START_DATE))
            {
                // The arguments are identical to the else branch of the newest window. A date in
                // this window is therefore handled as if 17005 were absent.
                SBL_MUKOU_KO_LC_ID1_REI_REIS
                    (
                    rec, logic, 7110,
                    new uint[] { logic, 5469, 5400, 981, 989, 997, 5507, 1925, 4702, 4704, 4705, 4708, 4881, 5503, 5508, 5509, 5510, 5512, 5505, 5525, 5529, 5793, SBLBase.LogicPair.GetLogic(1419, 17000), 0 },
                    new uint[] { 5895, 1925, 4702, 4704, 4705, 4708, logic, 0 }
                    ,
                    null,
                    4, 0, 0, 0, 0,
                    SBLBase.HokenDefined.R_NYUIN_REC | SBLBase.HokenDefined.R_REIS_KO_YUKOU
                    );
                // Returning here stops the fallback call below from running for dates in this
                // window.
                return;
            }

            // The fallback first list has seven logics, with 1925 first and then this logic. The
            // second list is {5895, 1925}, and neither list contains a LogicPair entry. All other
            // arguments match the windowed calls.
            SBL_MUKOU_KO_LC_ID1_REI_REIS
                (
                rec, logic, 7110,
                new uint[] { 1925, logic, 5469, 5400, 989, 997, 4881, 0 },
                new uint[] { 5895, 1925, 0 }
                ,
                null,
                4, 0, 0, 0, 0,
                SBLBase.HokenDefined.R_NYUIN_REC | SBLBase.HokenDefined.R_REIS_KO_YUKOU
                );
        }
    }
}
