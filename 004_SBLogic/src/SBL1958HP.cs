/*
 * Applies logic 0-1958 to the current record through nested HOKEN_IF levels over the calculation
 * date and over related records found by SBL_SEARCH_1_BY_LC and SBL_SEARCH_1_BY_CODE. Depending on
 * the path, it makes a KENTAIHANDAN 1022 item at 200.0 or 240.0 or a 1014 item through
 * CHECKANDMAKE_HOKEN_CHIGAI_MUSHI, inserts a KENTAIHANDAN 1021 record after the current comeh_no
 * group, or sets a found 1014 item to HO_MUKOU. Plain C# steps inside the chain are wrapped in
 * HO_FLAG().
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SBLogic;

namespace SBLogic
{
    /// <summary>
    /// 切迫
    /// </summary>
    [Guid("98a55008-8006-44db-bb00-548bea6013ce") /*uuidgen.exe で GUID を生成可能*/]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1958HP : SBLBaseHP, ISBLogicHP
    {
        // 実施したロジック番号
        private string[] MyLogic = { "0-1958"};
        // Past引数を使用する親ロジックを登録
        private string[] MyReadPast = { "1958,月,0,1,1907,0,0,0,1" };
        // １か月イベントの実施ステージを登録
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;


        public SBL1958HP()
        {
        }

        /// <summary>
        /// ロジック番号取得
        /// </summary>
        /// <returns>ロジック番号</returns>
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// Past 引数使用の親ロジック取得
        /// </summary>
        /// <returns>親ロジックの登録</returns>
        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        /// <summary>
        /// 初期処理
        /// </summary>
        /// <param name="oVT"></param>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        /// <summary>
        /// 計算範囲の開始日
        /// </summary>
        /// <returns>YYYYMMDD</returns>
        public override long STARTDATE()
        {
            return base.STARTDATE();
        }

        /// <summary>
        /// 計算範囲の終了日
        /// </summary>
        /// <returns>YYYYMMDD</returns>
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>
        /// 実施ステージ取得
        /// </summary>
        /// <returns>実施ステージ</returns>
        public override short SBPhase()
        {
            return MySBPhase;
        }

        /// <summary>
        /// 計算
        /// </summary>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// 計算
        /// </summary>
        protected override void CalcHP_Core()
        {
            int s1 = 0;
            int s2 = 0;
            int kouninsi_rec = 0;
            int cnt = 0;
            int cnt2 = 0;
            Array algorec = new int[5];

            // 既往歴欄に記載あり（状態なし）
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6067, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));

            // 現病歴欄「切迫早産の診断を受け現在治療中」
            s1 = SBL_SEARCH_1_BY_LC(rec, 5907, 5, 0, 0, 0, 0, 0, 0, 0, 1, 1);
            s2 = SBL_SEARCH_1_BY_LC(rec, 5907, 5, 0, 0, 0, 0, 0, 0, 0, 57, 57);

            // Second level: it needs kasan_handan, no s2 hit, and an s1 that is either missing or
            // has a MASTER_TEN other than 1. The first level, opened by the 6067 search, continues
            // at HOKEN_ELSE_IF far below.
            HOKEN_IF(HokenDefined.kasan_handan && ((!HOKEN_EXIST(s1)) || hoken[s1].MASTER_TEN() != 1) && HOKEN_NOT_EXIST(s2));
            // Dates outside H2204_START_DATE to KEISAN_END_DATE go to the HOKEN_ELSE that makes
            // item 1014.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2204_START_DATE, HokenDefined.KEISAN_END_DATE));

            kouninsi_rec = SBL_SEARCH_1_BY_LC(rec, 14690, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            // cnt bounds the loop over algorec, which has five slots.
            cnt = SBL_SEARCH_BY_LC(rec, logic, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref algorec);

            // s1 is reused: from here it holds the chosen algorec entry, or NOT_EXIST if none
            // qualifies.
            s1 = HokenDefined.NOT_EXIST;

            if (HO_FLAG())
            {
                for (int idx = 0; idx < cnt; idx++)
                {
                    int n = (int)algorec.GetValue(idx);
                    // The first entry that has no 14690 item of its own and a make_de_tukurareta
                    // of 0 is taken; later entries are not examined.
                    if (HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(n, 14690, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)) && hoken[n].status.make_de_tukurareta == 0)
                    {
                        s1 = n;
                        break;
                    }
                }
            }

            s2 = SBL_SEARCH_1_BY_LC(rec, 6290, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);    // 状態なし
            // cnt2 holds a record here, not a count: the result of the 6291 search.
            cnt2 = SBL_SEARCH_1_BY_LC(rec, 6291, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);    // 状態なし

            HOKEN_IF(HOKEN_EXIST(kouninsi_rec) && HOKEN_NOT_EXIST(cnt2));
            // From H2404_START_DATE on, the 1022 item is made at 200.0; for earlier dates, the
            // HOKEN_ELSE below uses 240.0.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2404_START_DATE, HokenDefined.KEISAN_END_DATE));

                CHECKANDMAKE_HOKEN_CHIGAI_MUSHI(HokenDefined.R_CAL_1M, HokenDefined.KENTAIHANDAN, 1022, HokenDefined.HC07.GetKUName((short)HokenDefined.KENTAIHANDAN, 1022), GETTEN_CODE(HokenDefined.KENTAIHANDAN, 1022, 1, 200.0));

            HOKEN_ELSE();
                CHECKANDMAKE_HOKEN_CHIGAI_MUSHI(HokenDefined.R_CAL_1M, HokenDefined.KENTAIHANDAN, 1022, HokenDefined.HC07.GetKUName((short)HokenDefined.KENTAIHANDAN, 1022), GETTEN_CODE(HokenDefined.KENTAIHANDAN, 1022, 1, 240.0));

            HOKEN_END_IF();
            HOKEN_END_IF();

            HOKEN_IF(HOKEN_EXIST(s1) && HOKEN_NOT_EXIST(s2));

            // 080 is a decimal literal in C#, so 80 is passed. 1021 is inserted only when this
            // search finds none.
            HOKEN_IF(HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_CODE(rec, HokenDefined.KENTAIHANDAN, 1021, 0, 2, 0, 080, 0, 0, 0, 0, 0, 0, 0)));

            if (HO_FLAG())
            {
                // cnt2 walks forward from rec + 1 past the records that share rec's comeh_no,
                // stopping at the first one that differs or at the range end. For example, if
                // records 5 and 6 share record 4's comeh_no and record 7 does not, cnt2 ends at 7.
                cnt2 = rec + 1;
                for (; cnt2 < HokenDefined.SBLF.MI_SBL_GET_RANGE(PHALGO_STRUCT()); ++cnt2)
                {
                    if (hoken[cnt2].comeh_no != hoken[rec].comeh_no)
                    {
                        break;
                    }
                }

                // rec and cnt2 are passed by ref, so the 1014 search under HOKEN_ELSE_IF reads rec
                // as this call leaves it.
                HokenDefined.SBLF.MI_SBL_INSERT(PHALGO_STRUCT(), ref rec, logic, ref cnt2, HokenDefined.KENTAIHANDAN, 1021, 0, 0, 0);
            }

            HOKEN_END_IF();

            HOKEN_END_IF();

            HOKEN_ELSE();

                CHECKANDMAKE_HOKEN_CHIGAI_MUSHI(HokenDefined.R_CAL_1M, HokenDefined.KENTAIHANDAN, 1014, HokenDefined.HC07.GetKUName((short)HokenDefined.KENTAIHANDAN, 1014), GETTEN_CODE(HokenDefined.KENTAIHANDAN, 1014, 1, HokenDefined.TEN_KEN_HAN_BYOURI()));

            HOKEN_END_IF();

            HOKEN_END_IF();

            // By now s2 holds the result of the 6290 search, since every C# statement above runs
            // whatever the HOKEN_IF state.
            HOKEN_ELSE_IF(HOKEN_EXIST(s2));

            cnt2 = SBL_SEARCH_1_BY_CODE(rec, HokenDefined.KENTAIHANDAN, 1014, -1, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);

            HOKEN_IF(HOKEN_EXIST(cnt2));

                SBL_JYOUTAI_KETUSTEI(cnt2, logic, HokenDefined.HO_MUKOU);

            HOKEN_END_IF();

            HOKEN_END_IF();
        }
    }
}
