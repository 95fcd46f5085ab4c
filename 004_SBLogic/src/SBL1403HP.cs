/*
 * Builds a corrected point value for the 0-1403 table, then either hands it on to
 * MI_CHECKANDMAKE_HOKEN_CHIGAI_MUSHI_2 or marks a found 1003 record as HO_MUKOU. CalcHP_Core
 * builds tenStrage in stages. It starts from one GETTEN value. If the 7002 and 6049 records exist,
 * or a 7003 record does, it then either replaces that value or subtracts from it, depending on the
 * calculation date. Three searches then decide the outcome: recCnt for 2302, and IsKenn and IsMusi
 * for 5907 with different final arguments. ReadPast returns three past-record requests keyed on
 * 1403.
 */
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    /// <summary>
    /// H26改定対応 薬剤管理指導料／
    /// HP_がん指導料（在宅患者訪問薬剤管理指導）
    /// </summary>
    [Guid("e9d1bba6-cc18-4737-b392-d4e83adf2fcb")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1403HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        #region プライベートメンバ

        // 対象点数表を示す配列を返します。
        private string[] MyLogic = new string[]{
            "0-1403"	// H26改定対応 薬剤管理指導料／HP_がん指導料（在宅患者訪問薬剤管理指導）
        };

        // 必要過去レコードの情報を表す文字列を返します。
        private string[] MyReadPast = new string[] { 
            "1403,月,0,1,1083,0,0,0,1",	// 前の調剤年月日
            "1403,月,0,1,1403,0,0,0,1",	// 前回歴あり
            "1403,月,0,1,2302,0,0,0,1"	// 前回歴なし
        };

        #endregion  //プライベートメンバ

        #region コンストラクタ

        /// <summary>
        /// H26改定対応 薬剤管理指導料／HP_がん指導料（在宅患者訪問薬剤管理指導）
        /// </summary>
        public SBL1403HP()
        {
        }

        #endregion  //コンストラクタ

        #region パブリック メソッド

        /// <summary>
        /// 対象点数表を示す配列を返します。
        /// </summary>
        /// <returns>点数表のリスト</returns>
        public override UInt32[] GetLogicsHP()
        {
            // ParseMyLogic converts MyLogic, whose only entry is 0-1403.
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 過去レコード照合処理
        /// </summary>
        /// <returns></returns>
        public override string[] ReadPast()
        {
            // Returns the three-entry array field itself, not a copy.
            return MyReadPast;
        }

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
        /// <summary>
        /// 点数処理
        /// </summary>
        protected override void CalcHP_Core()
        {
            // These zeros are only starting values; both variables are overwritten by the searches
            // before HOKEN_EXIST tests them.
            int IsKenn = 0, IsMusi = 0;

            // recCnt holds the 2302 search result, and the final branch requires that search to
            // find nothing.
            int recCnt = 0;

            // tenStrage carries the corrected points through every stage and ends up as the 補正点数
            // argument.
            int tenStrage = 0;

            // The starting value is GETTEN with selector 1, cast to int. The block below may
            // replace it or subtract from it.
            SET_NUM(ref tenStrage, (int)GETTEN(rec, 1403, 72, 1003, 
                        1, SBLBase.HokenDefined.TEN_KEN_HAN_SEIKAGAKU2()));

            // C# gives && priority over ||, so this reads as (7002 and 6049) or 7003. A lone 7003
            // record is enough, but a 7002 record without a 6049 record is not.
            HOKEN_IF(HOKEN_EXIST(
                          SBL_SEARCH_1_BY_LC(rec, 7002, 6,
                              0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) &&
                     HOKEN_EXIST(
                          SBL_SEARCH_1_BY_LC(rec, 6049, 6,
                              0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) ||
                     HOKEN_EXIST(
                          SBL_SEARCH_1_BY_LC(rec, 7003, 6,
                              0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0))
                 );

            // Calculation dates from H10_START_DATE through KEISAN_END_DATE take the replacement
            // below; any other date takes the subtraction instead.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), SBLBase.HokenDefined.H10_START_DATE, SBLBase.HokenDefined.KEISAN_END_DATE));

            // The current total is discarded and replaced by selector 3's GETTEN value.
            SET_NUM(ref tenStrage, GETTEN(rec, 1403, 72, 1003,
                        3, SBLBase.HokenDefined.TEN_KEN_HAN_JYUTEN()));

            HOKEN_ELSE();

            // Selector 2's value is subtracted from the current total. For example, a start of 50
            // and a GETTEN result of 20 leave 30.
            SET_NUM(ref tenStrage, tenStrage - (int)GETTEN(rec, 1403, 72, 1003,
                        2, SBLBase.HokenDefined.TEN_KEN_HAN_DEF()));
            HOKEN_END_IF();

            // Closes the 7002/6049/7003 block. Without those records, tenStrage keeps the starting
            // value from the first SET_NUM.
            HOKEN_END_IF();

            // 算定対象者指導管理料（麻薬・向精神薬・覚せい剤原料調剤）
            recCnt = SBL_SEARCH_1_BY_LC(rec, 2302, 2, 0, 
                                        80, 0, 96, 0, 0, 0, 0, 0);

            // 対象麻薬　該当無し
            IsKenn = SBL_SEARCH_1_BY_LC(rec, 5907, 5, 0,
                                            0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0,
                                                                                1, 1);


            // 対象麻薬無し
            IsMusi = SBL_SEARCH_1_BY_LC(rec, 5907, 5, 0,
                                        0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0,
                                                                        57, 57);


            // This branch needs kasan_handan set, no 2302 record and no IsMusi record. It also
            // needs either no IsKenn record, or one whose MASTER_TEN is not 1. The ||
            // short-circuit means hoken[IsKenn] is read only when IsKenn was found.
            HOKEN_IF(SBLBase.HokenDefined.kasan_handan && HOKEN_NOT_EXIST(recCnt) && (!HOKEN_EXIST(IsKenn) || (hoken[IsKenn].MASTER_TEN() != 1)) && HOKEN_NOT_EXIST(IsMusi));

            ((SailBoatLib.IMCINF04)SBLBase.HokenDefined.HC04).MI_CHECKANDMAKE_HOKEN_CHIGAI_MUSHI_2(PHALGO_STRUCT(),
                                rec,             // [ I]ﾚｾID
                                logic,           // [ I]ﾛｼﾞｯｸNO
                                RET_HO_FLAG(),          // [ I]保険情報発見
                                SBLBase.HokenDefined.R_CAL_1M,
                                SBLBase.HokenDefined.KENTAIHANDAN,
                                1003,    // [ I]検索ｺｰﾄﾞ
                                ((SailBoatLib.IMCINF07)SBLBase.HokenDefined.HC07).GetKUName((short)SBLBase.HokenDefined.KENTAIHANDAN, 1003),     // [ I]検索区分名
                                tenStrage            // [ I]補正点数
            );
            // This is tested only when the condition above fails, so an existing IsMusi record
            // leads here.
            HOKEN_ELSE_IF(HOKEN_EXIST(IsMusi));

            // Although written inside the else-if branch, this is an ordinary statement, so the
            // search runs whichever branch is taken. takki is read only in the block below.
            Int32 takki = SBL_SEARCH_1_BY_CODE(rec,
                                 SBLBase.HokenDefined.KENTAIHANDAN,
                                 1003,
                                 -1,
                                 5,
                              0, 0, 0, 0, 0, 0, 0, 0, 0
                             );

            HOKEN_IF(HOKEN_EXIST(takki));
            // The 1003 KENTAIHANDAN record found by the search is set to HO_MUKOU for this logic.
            SBL_JYOUTAI_KETUSTEI(takki, logic, SBLBase.HokenDefined.HO_MUKOU);
            HOKEN_END_IF();

            // Closes the chain. When neither condition holds, no points are passed on and no
            // record is marked.
            HOKEN_END_IF();
		}

        #endregion
    }
}
