/*
 * Evaluates logic 4275 in two steps that do not depend on each other. First, when logic 6127 is
 * absent, it applies GENNGAKU(0.80, 3). Outside Hoken7Mode, and when a GAZOUMAX code for
 * NCODE_GAZOU_GENGAKU exists, it also adds that code and may replace rec. Second, when 16508 is
 * present, it adds the "CT造影剤使用加算" item under CM_KASAN/CM_GA_ZOU_HO if 144 is present and 5907,
 * 16512 and the Check16513All result are absent. After that addition, when HO_FLAG() is set, it
 * links 1140/14968 and redirects 1140/14969 if that logic is found.
 */
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("55bfe00e-b3f6-44c9-b1cd-6b4a0b63a3fb")]
    [AutomationProxy(false)]
    public class SBL4275HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        string[] MyLogic = new string[] { "0-4275" };
        string[] MyReadPast = new string[] { };           //読込済ロジックで保存が必要なロジックを配列で設定

        //医保組み合わせ条件
        short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        /// <summary>
        /// This one constant is passed to both GETDENCD_CODE and SBL_KASAN_AND_SETLOC, so the
        /// existence test and the addition refer to the same code.
        /// </summary>
        const int NCODE_GAZOU_GENGAKU = 1037;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SBL4275HP() :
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
        {   // CTを撮影した場合
            int e = 0;
            int i = 0;
            int l = 0;
            int n = 0;

            // n is reused throughout: first for the 6127 search, later for the 5907 search, and
            // finally for the location written by KASAN_AND_SETLOC_STR.
            n = SBL_SEARCH_1_BY_LC(rec, 6127, 6);
            HOKEN_IF(HOKEN_NOT_EXIST(n));
            {
                // The braces around this block are plain C# scope, not a condition. GENNGAKU runs
                // as an ordinary call inside the HOKEN_IF bracket.
                GENNGAKU(0.80d, 3);

                // Hoken7Mode is read through the HokenDefined type, so it is a shared static value
                // and gives the same result for every record. GETDENCD_CODE returning non-zero
                // serves as the existence test.
                HOKEN_IF(!SBLBase.HokenDefined.Hoken7Mode && GETDENCD_CODE(SBLBase.HokenDefined.GAZOUMAX, NCODE_GAZOU_GENGAKU, 0) != 0);
                // e and rec are passed by ref, so this call may change rec for the rest of
                // CalcHP_Core, including the 16508 search that follows.
                SBL_KASAN_AND_SETLOC(SBLBase.HokenDefined.GAZOUMAX, NCODE_GAZOU_GENGAKU, 0, ref e, ref rec);
                HOKEN_END_IF();
            }
            HOKEN_END_IF();

            // e is reassigned here, which discards any location SBL_KASAN_AND_SETLOC wrote into it
            // above.
            e = SBL_SEARCH_1_BY_LC(rec, 16508, 6);
            HOKEN_IF(HOKEN_EXIST(e));
            {
                // This search passes 22 and 22 in its last two arguments, where the other searches
                // here pass zeros.
                n = SBL_SEARCH_1_BY_LC(rec, 5907, 6, 0, 0, 0, 0, 0, 0, 0, 22, 22);
                // i is -1 whenever the first 144 entry is -1 or any listed 144 record lacks 16513.
                // Otherwise i is the last listed record.
                i = Check16513All(rec);
                l = SBL_SEARCH_1_BY_LC(rec, 16512, 6);
                // The four tests are joined with C# && inside a single HOKEN_IF argument, so all
                // the searches above have already run. Short-circuiting affects only the
                // HOKEN_EXIST and HOKEN_NOT_EXIST checks.
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 144, 6))
                         && HOKEN_NOT_EXIST(n)
                         && HOKEN_NOT_EXIST(i)
                         && HOKEN_NOT_EXIST(l));
                {
                    // GETTEN_CODE receives 1 and 500d for CM_KASAN/CM_GA_ZOU_HO. The resulting
                    // points are added with the label string, and n receives the new location
                    // through ref.
                    KASAN_AND_SETLOC_STR(SBLBase.HokenDefined.CM_KASAN, SBLBase.HokenDefined.CM_GA_ZOU_HO
                                         , GETTEN_CODE(SBLBase.HokenDefined.CM_KASAN, SBLBase.HokenDefined.CM_GA_ZOU_HO, 1, 500d), ref n
                                         , "CT造影剤使用加算");
                    // This is a real C# if: the steps inside run only when HO_FLAG() is true.
                    if (HO_FLAG())
                    {
                        // rec is reloaded from REC() after the addition, so the rest of the method
                        // works on the engine's current record.
                        rec = REC();
                        ADD_LOGIC_TO_HOKEN_STRUCT(n, (int)SBLBase.LogicPair.GetLogic(1140, 14968));
                        // ADD_LOGIC_TO_HOKEN_STRUCT has already used the location from the
                        // addition. The search then starts from that same location before
                        // overwriting n with its result.
                        n = SBL_SEARCH_1_BY_LC(n, SBLBase.LogicPair.GetLogic(1140, 14969), 4);
                        if (HOKEN_EXIST(n))
                        {
                            // Both logic arguments are the same 1140/14969 value cast to int.
                            RedirectLogicHP(PHALGO_STRUCT(), n, (int)SBLBase.LogicPair.GetLogic(1140, 14969), (int)SBLBase.LogicPair.GetLogic(1140, 14969));
                        }

                    }
                }
                HOKEN_END_IF();
            }
            HOKEN_END_IF();
        }
        /// <summary>
        /// Returns the last record listed for logic 144 when every listed record has logic 16513,
        /// and -1 otherwise. The -1 case covers a record without 16513 and a first entry of -1.
        /// SBL_SEARCH_BY_LC fills ary through ref, and a -1 entry ends the list. For example, {7,
        /// 9, -1, …} with 16513 on both records gives 9, but if record 9 lacks 16513 the result is
        /// -1.
        /// </summary>
        private int Check16513All(int rec)
        {
            // Starting at -1 means an empty list, where the first entry is -1, also yields -1.
            int e = -1;
            Array ary = new int[5];
            //ロジックが存在するか
            SBL_SEARCH_BY_LC(rec, 144, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref ary);
            foreach (int i in ary)
            {
                // -1 marks the end of the filled entries; nothing after it is examined.
                if (i == -1)
                {
                    break;
                }
                if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(i, 16513, 8)))
                {
                    // Overwritten on each success, so the result is the last record checked rather
                    // than the first.
                    e = i;
                }
                else
                {
                    // A single record without 16513 makes the whole check fail and stops the loop.
                    e = -1;
                    break;
                }
            }
            return e;
        }
    }
}
