/*
 * Registers a single logic entry, 14792, and evaluates each target record: outpatient records that
 * pass an age test go through the santei check, and all others are set invalid. Once a parent
 * record exists and the visit is out-of-hours, a holiday or late night, or item 6426 is present,
 * it inserts a new parent record. The insert goes right after the block of records sharing the
 * current id_4, and only when no matching record in the same department already exists. The
 * inserted record is then tagged with logic 18456, flagged for query creation and given the source
 * record's department. Setup, dates and the CalcHP entry point are all passed to the base class.
 */
using SBLBase;
using SailBoatLib;

namespace SBLogic
{

    [System.Runtime.InteropServices.ClassInterface(
    System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("C13ECF5D-1627-4007-9D89-5B57CBB8DF0F")]
    [System.Runtime.InteropServices.AutomationProxy(false)]

    public class SBL14792HP_JALTAZO201804 : SBLBaseHP_JALTAZO201804 , ISBLogicHP
    {
        #region ロジック情報

        /// <summary>
        /// 担当ロジック
        /// </summary>
        private string[] MyLogic = new string[]{
            "0-14792"
        };

        /// <summary>
        /// 前回適用
        /// </summary>
        private string[] MyReadPast = new string[]{
            "14792,月,0,1,14792,0,0,0,1"
        };

        /// <summary>
        /// その他情報
        /// </summary>
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        /// <summary>
        /// 加算コード定数
        /// </summary>
        private readonly int NCODE_KINOUKYOUKA_KASAN = 350;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SBL14792HP_JALTAZO201804()
        {

        }

        #endregion

        #region インターフェイスメソッド

        /// <summary>
        /// 担当ロジック取得
        /// </summary>
        /// <returns>ロジック配列</returns>
        public override uint[] GetLogicsHP()
        {
            // The single "0-14792" entry is turned into the numeric logic array by the base class
            // parser.
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 前回ロジック取得
        /// </summary>
        /// <returns>ロジック配列</returns>
        public override string[] ReadPast()
        {
            // The entry is a comma-separated string whose fields are read by the caller, not by
            // this class.
            return MyReadPast;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="oVT"></param>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        /// <summary>
        /// 適用開始日
        /// </summary>
        /// <returns>適用開始日</returns>
        public override long STARTDATE()
        {
            return base.STARTDATE();
        }

        /// <summary>
        /// 適用終了日
        /// </summary>
        /// <returns>適用終了日</returns>
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>
        /// 処理段階
        /// </summary>
        /// <returns>処理段階</returns>
        public override short SBPhase()
        {
            // The phase is fixed to the base default and is never changed in this class.
            return MySBPhase;
        }

        /// <summary>
        /// 計算部分
        /// </summary>
        public override void CalcHP( int AlgoHandle , int AlgoRec , int Algologic , int Algo_Hoken_if_buf )
        {
            base.CalcHP( AlgoHandle , AlgoRec , Algologic , Algo_Hoken_if_buf );
        }

        #endregion

        #region Private関数

        /// <summary>
        /// 計算処理本体
        /// </summary>
        protected override void CalcHP_Core()
        {
            // 対象診療
            SBL_SEARCH_1_BY_LC( rec , logic , 2 , 0 , 80 , 0 , 96 , 0 , 0 , 0 , 0 , 0 );
            // Both outpatient status and CheckPatientAge must hold; otherwise the HOKEN_ELSE
            // branch sets the record to HO_MUKOU.
            HOKEN_IF( IS_GAIRAI( rec ) && CheckPatientAge() ); // 外来且つ、年齢条件を満たす場合は算定
            SBL_SANTEI_CK( rec , 0x04 , 0 , 0 , 0 , 0 , 1 , logic , MASTER_TEN( rec ) );
            HOKEN_ELSE();
            SBL_JYOUTAI_KETUSTEI( rec , logic , SBLBase.HokenDefined.HO_MUKOU );
            HOKEN_END_IF();

            // 親が存在していたら
            if( hoken[rec].id_sum > 0 )
            {
                // 時間外、休日、深夜、もしくは指定項目の算定がある場合にレコード作成
                if( IS_JIKANGAI( rec ) || IS_KYUJITU( rec ) || IS_SHINYA( rec ) || HOKEN_EXIST( SBL_SEARCH_1_BY_LC( rec , 6426u , 5 , 0 , 0 , 0 , 0 , HokenDefined.R_MUKOU_MUSHI_REC , 0 , 0 , 0 , 0 ) ) )
                {
                    int new_Ninkasan;
                    bool isInserted = false;

                    // This is worked out before any insert, so the new record lands after every
                    // record that shares rec's id_4.
                    new_Ninkasan = GetNextOyaIndex( rec );
                    // Treatment codes 20188 and 20190 guard on an existing 1000 record, and all
                    // other codes guard on 1001. Both checks are limited to the same department.
                    if( SHOCHI_NCODE( rec ) == 20188 || SHOCHI_NCODE( rec ) == 20190 )
                    {
                        if( HOKEN_NOT_EXIST( SBL_SEARCH_1_BY_LC( rec ,
                            1000u , 5 , 0 , 0 , 0 , 0 , HokenDefined.R_SAME_SHINRYOUKA | HokenDefined.R_MUKOU_MUSHI_REC , 0 , 0 , 0 , 0 ) ) )
                        {
                            ( ( IMCINF07 )HokenDefined.HC07 ).InsertOya( PHALGO_STRUCT() ,
                                ref rec , ref new_Ninkasan , logic , 1 , 0 , 0 );
                            isInserted = true;
                        }
                    }
                    else
                    {
                        if( HOKEN_NOT_EXIST( SBL_SEARCH_1_BY_LC( rec ,
                            1001u , 5 , 0 , 0 , 0 , 0 , HokenDefined.R_SAME_SHINRYOUKA | HokenDefined.R_MUKOU_MUSHI_REC , 0 , 0 , 0 , 0 ) ) )
                        {
                            // Hospitals and clinics call InsertOya with different arguments; the
                            // rest of the path is the same for both.
                            if( HokenDefined.BYOUIN_OR_SHINRYOU == HokenDefined.HALGO_BYOUIN ) //病院の場合
                            {
                                ( ( IMCINF07 )HokenDefined.HC07 ).InsertOya( PHALGO_STRUCT() ,
                                    ref rec , ref new_Ninkasan , logic , 2 , 1016 , 0 );
                            }
                            else  //診療所の場合
                            {
                                ( ( IMCINF07 )HokenDefined.HC07 ).InsertOya( PHALGO_STRUCT() ,
                                    ref rec , ref new_Ninkasan , logic , 0x02 , 1 , 0 );
                            }
                            // Only set when an insert really happened, so the tagging below is
                            // skipped if a matching record already exists.
                            isInserted = true;
                        }
                    }
                    // 新規点数セットがあった場合
                    if( isInserted )
                    {
                        // InsertOya gets new_Ninkasan by ref, so this uses the index it ends with.
                        ADD_LOGIC_TO_HOKEN_STRUCT( new_Ninkasan , 18456 );
                        hoken[new_Ninkasan].status.query_make = 1;
                        // rec is also passed by ref to InsertOya, so the department is read from
                        // whatever record rec points to afterwards.
                        byte shinryou_ka = hoken[rec].shinryouka;
                        hoken[new_Ninkasan].shinryouka = shinryou_ka;
                    }
                }
            }
        }

        /// <summary>
        /// 3歳未満の場合はTrue、指定項目の算定がある場合は
        /// 7歳未満か、7歳で月が4月より前の場合にTrueを返す
        /// </summary>
        private bool CheckPatientAge()
        {
            const int BASE_AGE = 3; // 基本の年齢基準

            // 指定項目の算定がある場合は基準年齢を切り替える
            if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 19072u, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
            {
                // Item 19072 raises the limit to 7 years and adds a month test. For example, age 7
                // in month 3 passes, but age 7 in month 4 fails.
                const int EXT_AGE = 7;

                // 7歳未満
                if (NENREI(rec) < EXT_AGE)
                {
                    return true;
                }

                // 7歳で、月が4月より前
                if (NENREI(rec) == EXT_AGE && hoken[rec].month < 4)
                {
                    return true;
                }
            }
            else if (NENREI(rec) < BASE_AGE)
            {
                // Without item 19072 only ages 0 to 2 pass, so age 3 returns false.
                return true;
            }

            // An age above the limit that applies also reaches this point.
            return false;
        }

        /// <summary>
        /// 親下位を考慮した、ClaimRecバッファの次のインデックスを返す
        /// </summary>
        /// <param name="rec">確認したいレベルの医科レセプトレコード番号</param>
        /// <returns>次のレセプトレコード番号</returns>
        private int GetNextOyaIndex(int rec)
        {
            int nRecNext;

            // 実際にロジックが当たっているレセから、従属が途切れる場所を「最終行」とする
            nRecNext = rec;
            // The scan is bounded by the range from MI_SBL_GET_RANGE. If every record up to that
            // bound shares id_4, the bound itself is returned.
            for (; nRecNext < ((ISBLFunction)HokenDefined.SBLF).MI_SBL_GET_RANGE(PHALGO_STRUCT()); nRecNext++)
            {
                // For example, with rec = 10, records 10 to 12 sharing id_4 and record 13
                // differing, the loop stops at 13.
                if (hoken[nRecNext].id_4 != hoken[rec].id_4)
                {
                    break;
                }
            }

            // The loop starts at rec itself, which always matches, so the result is never below
            // rec + 1 unless rec is already at or past the range.
            return nRecNext;
        }
        #endregion

    }
}
