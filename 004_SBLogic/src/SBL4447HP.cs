/*
 * Computes the service fee item for one record under logic 4447 and several related logic numbers.
 * CalcHP only forwards to the base class; the calculation itself is in CalcHP_Core, which works on
 * the inherited rec, logic and hoken members. CalcHP_Core builds an item code in hrmaxindex from
 * the care level and picks a base point value in temp_ten. If one of six linked items is on the
 * same record, it remaps the code and cuts the points. It then books separate add-on items found
 * by other logic codes. Finally it either charges the service fee with the code offset by 530000
 * or, when no points remain, marks the record with HO_MUKOU.
 */
namespace SBLogic
{
    using System;
    using SBLBase;
    using System.Runtime.InteropServices;

    /// <summary>
    /// <para>4447：40歳以上の者に対する加算-介護予防認知症対応型通所介護</para>
    /// <para></para>
    /// <para>行政資料等で指定されているロジック</para>
    /// <para>'0'-any</para>
    /// <para>'4'-サービス費</para>
    /// <para>'5'-訪問</para>
    /// <para>'9'-給付額</para>
    /// <para></para>
    /// <para>ロジック一覧</para>
    /// <para>4431：2　４０歳以上の者に対する加算　有Ⅶš006介護予防（予防）認知症対応型通所HI介護老人保健施設   4405</para>
    /// <para>4433：4　２１　４０歳以上の者に対する加算　有ＨⅩⅦš006介護予防（予防）認知症対応型通所 HI介護老健　4407</para>
    /// <para>4446：0　２４　４０歳以上の者に対する加算　有Ⅶ介護予防（予防）認知症対応型通常HI介護医療院　　　4413</para>
    /// <para>4447：A　４０歳以上の者に対する加算　有Ⅶ介護療養（療養）認知症対応型通常HI療養型　4414</para>
    /// <para>4460：2　４０歳以上の者に対する加算　有Ⅶ介護予防（予防）認知症対応型通所HI戦略タイプ　4418</para>
    /// <para>4462：4　２１　４０歳以上の者に対する加算　有ＨⅨš006介護予防（予防）認知症対応型通所 HI戦略タイプ 4420</para>
    /// <para>4674：0　２４　４０歳以上の者に対する加算　有Ⅶ介護予防（予防）認知症対応型通所HI                       4423</para>
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("ca1fc942-75d2-4f34-9017-0a636d786c3a")]
    [AutomationProxy(false)]
    public class SBL4447HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// 行政資料等で指定されているロジック
        /// </summary>
        private string[] MyLogic = { "0-4447" };

        /// <summary>
        /// No past-data read conditions are declared, so ReadPast returns an empty array.
        /// </summary>
        private string[] MyReadPast = { };

        /// <summary>
        /// Returned unchanged by SBPhase, so this logic runs in the default phase.
        /// </summary>
        private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT; // 処理フェイズ

        // Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public SBL4447HP()
            : base()
        {
        }

        /// <summary>
        /// ロジックテーブルで管理するロジック番号一覧
        /// </summary>
        /// <returns>ロジック番号一覧</returns>
        public override UInt32[] GetLogicsHP()
        {
            // The string entries in MyLogic are converted by ParseMyLogic into the UInt32 logic
            // numbers that the logic table uses.
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 過去データ読込みのときの条件
        /// </summary>
        /// <returns>読込み条件</returns>
        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        /// <summary>
        /// Service側で独自に初期化
        /// </summary>
        /// <param name="oVT">Serviceから渡されたデータ</param>
        public override void Init(object[] oVT)
        {
            // No initialisation is added beyond what the base class does with the passed data.
            base.Init(oVT);
        }

        /// <summary>
        /// 対象期間（開始日）
        /// </summary>
        /// <returns>開始日をYYYYMMDD形式</returns>
        public override Int64 STARTDATE()
        {
            // The target period is whatever the base class defines; this class does not narrow it.
            return base.STARTDATE();
        }

        /// <summary>
        /// 対象期間（終了日）
        /// </summary>
        /// <returns>終了日をYYYYMMDD形式</returns>
        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>
        /// 処理フェイズ（SBLBase.HokenDefined.SBPHASE_DEFAULTに処理を移すときに選択）
        /// </summary>
        /// <returns></returns>
        public override Int16 SBPhase()
        {
            return MySBPhase;
        }

        /// <summary>CalcHP基本ロジック(O-000)をこのクラスに移植するための便宜上、暫定実施。下記に赤太字で挿入した一行のみ注意！！
        /// <para>計算エンジンから一番最初に呼出されます。</para>
        /// </summary>
        /// <param name="AlgoHandle"></param>
        /// <param name="AlgoRec"></param>
        /// <param name="Algologic"></param>
        /// <param name="Algo_Hoken_if_buf"></param>
        public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
        {
            //CalcHPを必ず下記の記述にしてください。
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
            // ==============================
            // ↑ここまで  
            // ==============================
        }

        /// <summary>勘定項目と次の項目以外こちらまで。将来的に勘定項目はこの下に記載することになります。
        /// <para>CalcHP基本ロジック(O-000)の下記ロジック部分の移植先</para>
        /// </summary>
        /// <remarks>
        /// 暫定で同時編集
        /// </remarks>
        protected override void CalcHP_Core()
        {
            // risyokume through ichi_ft hold record indices returned by SBL_SEARCH_1_BY_LC and are
            // tested with HOKEN_EXIST, not used as counts or flags.
            int risyokume = 0;
            int hrmaxindex = 0;
            int riyouzumiflag = 0;
            int d_seikyu_shori_kekka2 = 0;
            int ichi_m = 0;
            int ichi_n = -1;
            int ichi_ft;
            int i_sc = 0;

            // These hold digit parts of hrmaxindex taken after the care-level branch: d_d_logicX
            // is the hundreds part, d_d_login the last two digits and d_d_logic1X the last digit.
            // They are captured once and not refreshed when hrmaxindex is remapped.
            double d_d_logicX = 0;
            double d_d_login = 0;
            double d_d_logic1X = 0;
            int i_youkaigo_kubun = 0;

            // temp_ten carries the service points that the branches below reduce and that are
            // finally charged; kasan_ten holds the points of one add-on item at a time.
            int temp_ten = 0;
            int kasan_ten = 0;
            string tmpstr = null;

            // 要介護認定区分取得
            i_youkaigo_kubun = GET_YOUKAIGO_KUBUN(rec);

            // 診療報酬等のマスター点数を生成
            hrmaxindex = 3100;//固定値

            // 認知症対応型通所適用外
            temp_ten = 0;
            // The care-level branch is written with HOKEN_IF/HOKEN_ELSE_IF/HOKEN_END_IF calls, so
            // the pairing of these calls, not C# braces, decides which statements belong to which
            // case. If no level matches, hrmaxindex stays 3100 and temp_ten stays 0, which later
            // sends the record to the HO_MUKOU path.
            HOKEN_IF(i_youkaigo_kubun == HokenDefined.YOUKAIGO_1);
                //要支援１のとき
                ADD(ref hrmaxindex, 10);
                // KAIGO_GETTEN is given four candidate point values for this level and returns the
                // one it selects; each level below follows the same pattern with its own values.
                SET_NUM(ref temp_ten, KAIGO_GETTEN(new int[] { 902, 801, 652, 652 }));
            HOKEN_ELSE_IF(i_youkaigo_kubun == HokenDefined.YOUKAIGO_2);
                // 要支援２のとき
                ADD(ref hrmaxindex, 20);
                SET_NUM(ref temp_ten, KAIGO_GETTEN(new int[] { 920, 853, 704, 704 }));

            HOKEN_ELSE_IF(i_youkaigo_kubun == HokenDefined.YOUKAIGO_3);
                // 要介護１のとき
                ADD(ref hrmaxindex, 30);
                SET_NUM(ref temp_ten, KAIGO_GETTEN(new int[] { 938, 905, 756, 756 }));

            HOKEN_ELSE_IF(i_youkaigo_kubun == HokenDefined.YOUKAIGO_4);
                // 要介護２のとき
                ADD(ref hrmaxindex, 40);
                SET_NUM(ref temp_ten, KAIGO_GETTEN(new int[] { 955, 956, 807, 807 }));

            HOKEN_ELSE_IF(i_youkaigo_kubun == HokenDefined.YOUKAIGO_5);
                // 要介護３のとき
                ADD(ref hrmaxindex, 50);
                SET_NUM(ref temp_ten, KAIGO_GETTEN(new int[] { 973, 1008, 859, 859 }));

            HOKEN_END_IF();

            // Example: care level YOUKAIGO_1 gives 3100 + 10 + 1 = 3111, so d_d_logicX = 3100 by
            // integer division, d_d_login = 11 and d_d_logic1X = 1.
            ADD(ref hrmaxindex, +1);
            SET_NUM(ref d_d_logicX, hrmaxindex / 100 * 100);
            SET_NUM(ref d_d_login, hrmaxindex % 100);
            SET_NUM(ref d_d_logic1X, hrmaxindex % 10);

            //-------------------------
            // H1504から
            //-------------------------
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H15_START_DATE, HokenDefined.KEISAN_END_DATE));

                // Each search looks on the current record for one linked logic code, 5489 to 5494,
                // with category 5; which of them is found decides the reduction branch below.
                risyokume = SBL_SEARCH_1_BY_LC(rec, 5489, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                riyouzumiflag = SBL_SEARCH_1_BY_LC(rec, 5490, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                d_seikyu_shori_kekka2 = SBL_SEARCH_1_BY_LC(rec, 5491, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                ichi_m = SBL_SEARCH_1_BY_LC(rec, 5492, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                ichi_n = SBL_SEARCH_1_BY_LC(rec, 5493, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                ichi_ft = SBL_SEARCH_1_BY_LC(rec, 5494, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);

                //初	位置No130　要介護度１～５である者（15単位）
                HOKEN_IF(HOKEN_EXIST(risyokume));

                    // The six linked items are checked as one HOKEN_ELSE_IF chain in the order
                    // risyokume, riyouzumiflag, d_seikyu_shori_kekka2, ichi_m, ichi_n, ichi_ft, so
                    // only the first one found is applied. In this first branch the item code is
                    // remapped only for the listed logic numbers, but the 0.7 cut that follows
                    // applies to every logic.
                    HOKEN_IF(logic == 4431 || logic == 4432 || logic == 4433);
                    // Example with hrmaxindex 3111: 3111 - 3100 - 10 + 8000 = 8001, then (3100 -
                    // 2200) / 100 * 50 = 450 is added, giving 8451.
                    SET_NUM(ref hrmaxindex, hrmaxindex - d_d_logicX - 10 + 8000);
                    ADD(ref hrmaxindex, (d_d_logicX - 2200) / 100 * 50);

                    HOKEN_ELSE_IF(logic == 4447 || logic == 4448);
                    // Integer division keeps only the tens digit of the care-level offset: 3111
                    // gives 11 / 10 + 8200 = 8201, and 3151 gives 8205. When logic is 4447, this
                    // is the only branch in the chain whose logic tests match.
                    SET_NUM(ref hrmaxindex, (hrmaxindex - 3100) / 10 + 8200);

                    HOKEN_ELSE_IF(logic == 4460 || logic == 4461 || logic == 4462);
                    SET_NUM(ref hrmaxindex, (hrmaxindex - 4100) / 10 + 8300);

                    HOKEN_END_IF();

                    // Lowers the code by one when the ones digit captured before the branch is 5
                    // or more; the same adjustment follows each remapping below.
                    HOKEN_IF(d_d_logic1X >= 5);
                    SET_NUM(ref hrmaxindex, hrmaxindex - 1);
                    HOKEN_END_IF();

                    // The points are cut to 70 percent through R4SHA5NYU, for example 902 * 0.7 =
                    // 631.4 before that helper is applied.
                    SET_NUM(ref temp_ten, R4SHA5NYU(temp_ten * 0.7));//(31)


                //次	位置No131　要支援２である者（42単位）
                HOKEN_ELSE_IF(HOKEN_EXIST(riyouzumiflag));
                    // From H1710_START_DATE on, only the listed logic numbers are cut and the item
                    // code is kept. Before that date, the item code is remapped and the points cut
                    // for 4433 and 4462 only.
                    HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1710_START_DATE, HokenDefined.KEISAN_END_DATE));
                        HOKEN_IF(logic == 4989 || logic == 4991 || logic == 4433 || logic == 4602 || logic == 4462 || logic == 4607);
                        SET_NUM(ref temp_ten, R4SHA5NYU(temp_ten * 0.7));
                        HOKEN_END_IF();
                    HOKEN_ELSE();
                        HOKEN_IF(logic == 4433 || logic == 4462);
                            HOKEN_IF(logic == 4433);
                            // Example with 3111: (3111 - 2410) / 10 = 70, 70 * 5 + 9000 = 9350,
                            // plus the ones digit 1 gives 9351.
                            SET_NUM(ref hrmaxindex, (hrmaxindex - 2410) / 10 * 5 + 9000);
                            ADD(ref hrmaxindex, d_d_logic1X);
                            HOKEN_ELSE_IF(logic == 4462);
                            // For 4462 with 3111 the integer result is (3111 - 4300) / 10 + 9500 =
                            // -118 + 9500 = 9382, since C# integer division truncates toward zero.
                            SET_NUM(ref hrmaxindex, (hrmaxindex - 4300) / 10 + 9500);
                            HOKEN_END_IF();

                            HOKEN_IF(d_d_logic1X >= 5);
                            SET_NUM(ref hrmaxindex, hrmaxindex - 1);
                            HOKEN_END_IF();
                        SET_NUM(ref temp_ten, R4SHA5NYU(temp_ten * 0.7));
                        HOKEN_END_IF();
                    HOKEN_END_IF();


                //次	位置No132　要支援１である者（67単位）
                HOKEN_ELSE_IF(HOKEN_EXIST(d_seikyu_shori_kekka2));
                    // Same dated split as the previous branch, with a longer list of logic numbers
                    // for the dated cut and six logic numbers for the earlier remapping.
                    HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1710_START_DATE, HokenDefined.KEISAN_END_DATE));
                        HOKEN_IF(logic == 4989 || logic == 4991 || logic == 4431 || logic == 4980 || logic == 4432 || logic == 4981 || logic == 4433 || logic == 4602 || logic == 4460 || logic == 4605 || logic == 4461 || logic == 4606 || logic == 4462 || logic == 4607);
                        SET_NUM(ref temp_ten, R4SHA5NYU(temp_ten * 0.7));
                        HOKEN_END_IF();
                    HOKEN_ELSE();
                        HOKEN_IF(logic == 4431 || logic == 4432 || logic == 4433||logic ==4460||logic ==4461||logic ==4462);
                        HOKEN_IF(logic == 4431 || logic == 4432 || logic == 4433);
                            SET_NUM(ref hrmaxindex, (hrmaxindex - d_d_logicX - 10) / 10 * 5 + 9100);
                            ADD(ref hrmaxindex, (d_d_logicX - 2200) / 100 * 25);
                            ADD(ref hrmaxindex, d_d_logic1X);
                            HOKEN_ELSE_IF(logic == 4460 || logic == 4461 || logic == 4462);
                            SET_NUM(ref hrmaxindex, (hrmaxindex - d_d_logicX) / 10 + 9600);
                            ADD(ref hrmaxindex, (d_d_logicX - 4100) / 100 * 5);
                            HOKEN_END_IF();

                            HOKEN_IF(d_d_logic1X >= 5);
                            SET_NUM(ref hrmaxindex, hrmaxindex - 1);
                            HOKEN_END_IF();
                        SET_NUM(ref temp_ten, R4SHA5NYU(temp_ten * 0.7));
                        HOKEN_END_IF();
                    HOKEN_END_IF();


                //	位置No121　要支援１である者で、認知症加算（24単位）
                HOKEN_ELSE_IF(HOKEN_EXIST(ichi_m));
                    // Unlike the three branches before it, this case cuts the points to 90 percent
                    // rather than 70.
                    HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1710_START_DATE, HokenDefined.KEISAN_END_DATE));
                        HOKEN_IF( logic == 4989 || logic == 4991 || logic == 4433 || logic == 4602 || logic == 4462 || logic == 4607);
                        SET_NUM(ref temp_ten, R4SHA5NYU(temp_ten * 0.9));
                        HOKEN_END_IF();
                    HOKEN_ELSE();
                        HOKEN_IF(logic == 4433 || logic == 4462);
                            HOKEN_IF(logic == 4433);
                            SET_NUM(ref hrmaxindex, (hrmaxindex - 2410) / 10 * 5 + 9200);
                            ADD(ref hrmaxindex, d_d_logic1X);
                            HOKEN_ELSE_IF(logic == 4462);
                            SET_NUM(ref hrmaxindex, (hrmaxindex - 4300) / 10 + 9700);
                            HOKEN_END_IF();

                            HOKEN_IF(d_d_logic1X >= 5);
                            SET_NUM(ref hrmaxindex, hrmaxindex - 1);
                            HOKEN_END_IF();
                        SET_NUM(ref temp_ten, R4SHA5NYU(temp_ten * 0.9));
                        HOKEN_END_IF();
                    HOKEN_END_IF();


                //	位置No125　要支援１である者で、一人暮らし加算（12単位）
                HOKEN_ELSE_IF(HOKEN_EXIST(ichi_n));
                    HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1710_START_DATE, HokenDefined.KEISAN_END_DATE));
                        HOKEN_IF(logic == 4989 || logic == 4991 || logic == 4431 || logic == 4980 || logic == 4432 || logic == 4981 || logic == 4433 || logic == 4602 || logic == 4460 || logic == 4605 || logic == 4461 || logic == 4606 || logic == 4462 || logic == 4607);
                        // This case subtracts a fixed 12 points instead of scaling, in both the
                        // dated and the earlier path.
                        SET_NUM(ref temp_ten, temp_ten - 12);
                        HOKEN_END_IF();
                    HOKEN_ELSE();
                        HOKEN_IF(logic == 4431 || logic == 4432 || logic == 4433 || logic == 4460 || logic == 4461 || logic == 4462);
                            HOKEN_IF(logic == 4431 || logic == 4432 || logic == 4433);
                            SET_NUM(ref hrmaxindex, (hrmaxindex - d_d_logicX - 10) / 10 * 5 + 9300);
                            ADD(ref hrmaxindex, (d_d_logicX - 2200) / 100 * 25);
                            ADD(ref hrmaxindex, d_d_logic1X);
                            HOKEN_ELSE_IF(logic == 4460 || logic == 4461 || logic == 4462);
                            SET_NUM(ref hrmaxindex, (hrmaxindex - d_d_logicX) / 10 + 9800);
                            ADD(ref hrmaxindex, (d_d_logicX - 4100) / 100 * 5);
                            HOKEN_END_IF();

                            HOKEN_IF(d_d_logic1X >= 5);
                            SET_NUM(ref hrmaxindex, hrmaxindex - 1);
                            HOKEN_END_IF();

                        SET_NUM(ref temp_ten, temp_ten - 12);
                        HOKEN_END_IF();
                    HOKEN_END_IF();


                //	位置No126　要支援１である者で、サービス供給体制強化加算（18単位）
                //(32)
                //H19 4441/4442/4443
                HOKEN_ELSE_IF(HOKEN_EXIST(ichi_ft));
                    // Cuts to 90 percent as in the ichi_m case; before H1710_START_DATE the item
                    // code is remapped into the 9400 and 9900 ranges.
                    HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1710_START_DATE, HokenDefined.KEISAN_END_DATE));
                        HOKEN_IF (logic == 4989 || logic == 4991 || logic == 4433 || logic == 4602 || logic == 4462 || logic == 4607);
                        SET_NUM(ref temp_ten, R4SHA5NYU(temp_ten * 0.9));
                        HOKEN_END_IF();
                    HOKEN_ELSE();
                        HOKEN_IF(logic == 4433 || logic == 4462);
                            HOKEN_IF(logic == 4433);
                            SET_NUM(ref hrmaxindex, (hrmaxindex - 2410) / 10 * 5 + 9400);
                            ADD(ref hrmaxindex, d_d_logic1X);
                            HOKEN_ELSE_IF(logic == 4462);
                            SET_NUM(ref hrmaxindex, (hrmaxindex - 4300) / 10 + 9900);
                            HOKEN_END_IF();

                            HOKEN_IF(d_d_logic1X >= 5);
                            SET_NUM(ref hrmaxindex, hrmaxindex - 1);
                            HOKEN_END_IF();
                        SET_NUM(ref temp_ten, R4SHA5NYU(temp_ten * 0.9));
                        HOKEN_END_IF();
                    HOKEN_END_IF();

                HOKEN_END_IF();

            // Closes the block opened for H15_START_DATE; before that date no linked items are
            // searched and temp_ten keeps the care-level value.
            HOKEN_END_IF();

            // 老人性認知症疾患療養病棟加算 ・名称等
            risyokume = SBL_SEARCH_1_BY_LC(rec, 5698, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            riyouzumiflag = SBL_SEARCH_1_BY_LC(rec, 5699, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            d_seikyu_shori_kekka2 = SBL_SEARCH_1_BY_LC(rec, 14551, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            ichi_m = SBL_SEARCH_1_BY_LC(rec, 18220, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);

            // Only one of these three add-ons is booked. The 18220 item comes first, then 5698 and
            // 5699, and each of the latter two applies only when the calculation date is before
            // the cut-off in its own condition.
            HOKEN_IF(HOKEN_EXIST(ichi_m));
                // The master points are made positive with Math.Abs and then stored negated in
                // id_sum, so a master value of 24 or of -24 both give an id_sum of -24.
                SET_NUM(ref kasan_ten, System.Math.Abs(MASTER_TEN(ichi_m)));
                SET_HOKEN_KU_DENCD(ichi_m, 533600); // 低栄養リスク改善加算
                SBL_SANTEI(ichi_m, rec, 18220, kasan_ten, 1);
                hoken[ichi_m].id_sum = -kasan_ten;

                HOKEN_ELSE_IF(HOKEN_EXIST(risyokume) && GET_KEISAN_DATE() < 20080401);
                SET_NUM(ref kasan_ten, System.Math.Abs(MASTER_TEN(risyokume)));
                SET_HOKEN_KU_DENCD(risyokume, 533601);
                SBL_SANTEI(risyokume, rec, 5698, kasan_ten, 1);
                hoken[risyokume].id_sum = -kasan_ten;

                HOKEN_ELSE_IF(HOKEN_EXIST(riyouzumiflag) && GET_KEISAN_DATE() < 20070401);
                SET_NUM(ref kasan_ten, System.Math.Abs(MASTER_TEN(riyouzumiflag)));
                SET_HOKEN_KU_DENCD(riyouzumiflag, 533602);
                SBL_SANTEI(riyouzumiflag, rec, 5699, kasan_ten, 1);
                hoken[riyouzumiflag].id_sum = -kasan_ten;

            HOKEN_END_IF();


            // 若年性認知症利用者受入加算（介護予防）
            HOKEN_IF(HOKEN_EXIST(d_seikyu_shori_kekka2));
                SET_NUM(ref kasan_ten, System.Math.Abs(MASTER_TEN(d_seikyu_shori_kekka2)));
                SET_HOKEN_KU_DENCD(d_seikyu_shori_kekka2, 533834);
                SBL_SANTEI(d_seikyu_shori_kekka2, rec, 14551, kasan_ten, 1);
                hoken[d_seikyu_shori_kekka2].id_sum = -kasan_ten;
            HOKEN_END_IF();

            ADD(ref temp_ten, i_sc);

            // Any nonzero temp_ten, including a negative one, is charged; only an exact 0 takes
            // the else path.
            HOKEN_IF(!(temp_ten == 0));
                //--------------------------
                // 算定情報出力
                //--------------------------
                ADD(ref hrmaxindex, 530000);

                // The final code adds 530000. For example, logic 4447 at care level YOUKAIGO_1
                // with the risyokume item present goes from 8201 to 538201.
                SET_HOKEN_KU_DENCD(rec, hrmaxindex);
                //サービス費計算実行
                SBL_SANTEI_CK(rec, 5, 0, 0, 0, 0, 1, logic, temp_ten);
            HOKEN_ELSE();
                // Hoken7Mode is a static setting tested with a plain C# if, so the warning block
                // is skipped entirely when it is off.
                if (HokenDefined.Hoken7Mode)
                {
                    // The warning is raised only when HOKEN_GAI() is 0, the mode value is 1, and
                    // either HO_FLAG() is false or MI_SBL_GET_RONRI_KEKKA returns 0 for this
                    // record and logic.
                    HOKEN_IF(hoken[rec].HOKEN_GAI() == 0 && (HO_FLAG() ? ((SailBoatLib.ISBLFunction)HokenDefined.SBLF).MI_SBL_GET_RONRI_KEKKA(PHALGO_STRUCT(), rec, logic) : 0) == 0 && (byte)GET_NUM_hoken_mode(0) == 1);
                    SET_NUM(ref tmpstr, HokenDefined.halgo20_tmpstr4c);
                    OUT_WARNINGMSG(tmpstr);
                    HOKEN_END_IF();
                }
                // Runs whether or not the warning was raised, marking the record for this logic
                // with HO_MUKOU.
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }
    }
}
