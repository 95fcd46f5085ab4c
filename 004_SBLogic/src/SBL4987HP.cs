/*
 * Computes the visit-type service fee item for one record under logic 4987 and several related
 * logic numbers. CalcHP only forwards to the base class; the calculation is in CalcHP_Core, which
 * works on the inherited rec, logic and hoken members. CalcHP_Core derives an item code in
 * hrmaxindex from the care level and takes a base point value in temp_ten. It then applies at most
 * one reduction, chosen by which of five linked items is found first on the record. If points
 * remain, the code offset by 230000 is set and the fee is charged; otherwise the record is marked
 * HO_MUKOU, with an optional warning.
 */
namespace SBLogic
{
    using System;
    using SBLBase;
    using System.Runtime.InteropServices;

    /// <summary>
    /// <para>4987：40歳以上の者に対する加算-小規模多機能型居宅介護（訪問）</para>
    /// <para>ロジック一覧</para>
    /// <para>4987：00０小規模多機能（訪問）HI 多機能診療所</para>
    /// </summary>
    [AutomationProxy(false)]
    [Guid("de908619-c5c2-4bef-8b23-bf899856fbee")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SBL4987HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-4987" };//Serviceと共通
        /// <summary>
        /// Empty, so ReadPast requests no past-data reads for this logic.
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
        public SBL4987HP()
            : base()
        {

        }

        /// <summary>
        /// ロジックテーブルで管理するロジック番号一覧
        /// </summary>
        /// <returns>ロジック番号一覧</returns>
        public override UInt32[] GetLogicsHP()
        {
            // ParseMyLogic converts the MyLogic strings into the UInt32 logic numbers used by the
            // logic table.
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
            // Nothing is initialised here beyond what the base class does with the passed data.
            base.Init(oVT);
        }

        /// <summary>
        /// 対象期間（開始日）
        /// </summary>
        /// <returns>開始日をYYYYMMDD形式</returns>
        public override Int64 STARTDATE()
        {
            // The target period comes from the base class unchanged.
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
            // risyokume through ichi_n hold record indices from SBL_SEARCH_1_BY_LC; they are only
            // tested with HOKEN_EXIST to select a reduction branch.
            int hrmaxindex = 0;
            int risyokume = 0;
            int riyouzumiflag = 0;
            int d_seikyu_shori_kekka2 = 0;
            int ichi_m = 0;
            int ichi_n = -1;
            int i_sc = 0;
            // Digit parts of hrmaxindex captured right after the care-level branch; the remappings
            // below do not update them.
            double d_d_logicX = 0;
            double d_d_logicX10 = 0;
            double d_d_logic1X = 0;
            int i_youkaigo_kubun = 0;

            int temp_ten = 0;
            string tmpstr = null;
            //--------------------------------------
            // ここから下は独自のコードを書いてください
            //--------------------------------------



            //■要介護認定区分別の加点を取得

            // 要介護区分取得
            i_youkaigo_kubun = GET_YOUKAIGO_KUBUN(rec);

            // 診療報酬等のマスター点数を生成
            hrmaxindex = 4301;//固定値

            // (予防)小規模多機能型居宅介護・介護予防訪問看護の加点
            // 各加点の分かりやすい記号と記載ページ数等をメモしておきます。
            // （３）区分支給限度基準額に含める額
            //  イ　単位を算定できる月の日数が２７日以下の場合
            // 居住区分是正　9999-H37-4301
            temp_ten = 0;
            // Each matched level adds an offset ending in 1 to a base ending in 1, so the ones
            // digit becomes 2. For example, YOUKAIGO_1 gives 4301 + 11 = 4312. With no match,
            // hrmaxindex stays 4301 and temp_ten stays 0.
            HOKEN_IF(i_youkaigo_kubun == HokenDefined.YOUKAIGO_SHIEN);
            // 自立のとき
            ADD(ref hrmaxindex, 1);//01

            // KAIGO_GETTEN receives four candidates whose first two are -1; every care level below
            // uses the same layout with its own last two values.
            SET_NUM(ref temp_ten, KAIGO_GETTEN(new int[] { -1, -1, 929, 827 }));


            HOKEN_ELSE_IF(i_youkaigo_kubun == HokenDefined.YOUKAIGO_1);
            //要支援１のとき
            ADD(ref hrmaxindex, 11);

            SET_NUM(ref temp_ten, KAIGO_GETTEN(new int[] { -1, -1, 971, 1079 }));


            HOKEN_ELSE_IF(i_youkaigo_kubun == HokenDefined.YOUKAIGO_2);
            // 要支援２のとき
            ADD(ref hrmaxindex, 21);//21

            SET_NUM(ref temp_ten, KAIGO_GETTEN(new int[] { -1, -1, 1038, 1148 }));


            HOKEN_ELSE_IF(i_youkaigo_kubun == HokenDefined.YOUKAIGO_3);
            // 要介護１のとき
            ADD(ref hrmaxindex, 31);//31

            SET_NUM(ref temp_ten, KAIGO_GETTEN(new int[] { -1, -1, 1105, 1216 }));


            HOKEN_ELSE_IF(i_youkaigo_kubun == HokenDefined.YOUKAIGO_4);
            // 要介護２のとき
            ADD(ref hrmaxindex, 41);// 41

            SET_NUM(ref temp_ten, KAIGO_GETTEN(new int[] { -1, -1, 1173, 1285 }));


            HOKEN_ELSE_IF(i_youkaigo_kubun == HokenDefined.YOUKAIGO_5);
            // 要介護３のとき
            ADD(ref hrmaxindex, 51);//51

            SET_NUM(ref temp_ten, KAIGO_GETTEN(new int[] { -1, -1, 1240, 1353 }));

            
            HOKEN_END_IF();


            // Example for 4312: d_d_logicX = 4300, d_d_logicX10 = 12 and d_d_logic1X = 2.
            SET_NUM(ref d_d_logicX, hrmaxindex / 100 * 100);
            SET_NUM(ref d_d_logicX10, hrmaxindex % 100);
            SET_NUM(ref d_d_logic1X, hrmaxindex % 10);

            //-------------------------
            // H1504から
            //-------------------------
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), SBLBase.HokenDefined.H15_START_DATE, SBLBase.HokenDefined.KEISAN_END_DATE));



                // Searches the current record for linked logic codes 5481 to 5485 in category 5;
                // the first one found in the chain below decides the reduction.
                risyokume = SBL_SEARCH_1_BY_LC(rec, 5481, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                riyouzumiflag = SBL_SEARCH_1_BY_LC(rec, 5482, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                d_seikyu_shori_kekka2 = SBL_SEARCH_1_BY_LC(rec, 5483, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                ichi_m = SBL_SEARCH_1_BY_LC(rec, 5484, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                ichi_n = SBL_SEARCH_1_BY_LC(rec, 5485, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);

                //初	位置No130　要介護度１～５である者（15単位）
                HOKEN_IF(HOKEN_EXIST(risyokume));
                    // In this first branch the item code is remapped only for the listed logics,
                    // but the 0.7 cut after it applies to every logic, including 4987.
                    HOKEN_IF(logic == 4405 || logic == 4406 || logic == 4407);
                        // Example with 4312: 4312 - 2200 + 8000 = 10112.
                        SET_NUM(ref hrmaxindex, hrmaxindex - 2200 + 8000);
                    HOKEN_ELSE_IF(logic == 4413 || logic == 4414);
                        SET_NUM(ref hrmaxindex, hrmaxindex - 3100 + 8300);
                    HOKEN_ELSE_IF(logic == 4418 || logic == 4419 || logic == 4420);
                        SET_NUM(ref hrmaxindex, hrmaxindex - 4100 + 8500);
                    HOKEN_ELSE_IF(logic == 4423);
                        SET_NUM(ref hrmaxindex, hrmaxindex - 5100 + 8800);
                    HOKEN_END_IF();

                    // d_d_logic1X is the digit captured before the remapping, so this compares the
                    // original ones digit, not the new code's.
                    HOKEN_IF(d_d_logic1X >= 5);
                        SET_NUM(ref hrmaxindex, hrmaxindex - 1);
                    HOKEN_END_IF();

                    SET_NUM(ref temp_ten, R4SHA5NYU(temp_ten * 0.7));


                //次	位置No131　要支援２である者（42単位）
                HOKEN_ELSE_IF(HOKEN_EXIST(riyouzumiflag));
                    // From H1710_START_DATE on, the listed logics, which include 4987, are cut and
                    // the code is kept. Earlier dates remap the code only for 4407 and 4420.
                    HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), SBLBase.HokenDefined.H1710_START_DATE, SBLBase.HokenDefined.KEISAN_END_DATE));
                        //4994追加
                        HOKEN_IF(logic == 4992 || logic == 4994 || logic == 4407 || logic == 4982 || logic == 4420 || logic == 4987);
                        SET_NUM(ref temp_ten, R4SHA5NYU(temp_ten * 0.7));
                        HOKEN_END_IF();
                    HOKEN_ELSE();
                        HOKEN_IF(logic == 4407 || logic == 4420);
                            HOKEN_IF(logic == 4407);
                            // Example for 4407 with 4312: 4312 - 2400 + 9000 = 10912.
                            SET_NUM(ref hrmaxindex, hrmaxindex - 2400 + 9000);
                            HOKEN_ELSE_IF(logic == 4420);
                            SET_NUM(ref hrmaxindex, hrmaxindex - 4300 + 9500);
                            HOKEN_END_IF();

                            HOKEN_IF(d_d_logic1X >= 5);
                            SET_NUM(ref hrmaxindex, hrmaxindex - 1);
                            HOKEN_END_IF();
                        SET_NUM(ref temp_ten, R4SHA5NYU(temp_ten * 0.7));
                        HOKEN_END_IF();//case(32)
                    HOKEN_END_IF();//H18.10から


                //次	位置No132　要支援１である者（67単位）
                HOKEN_ELSE_IF(HOKEN_EXIST(d_seikyu_shori_kekka2));
                    // Same structure as the riyouzumiflag case, but the points are cut to 90
                    // percent instead of 70.
                    HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), SBLBase.HokenDefined.H1710_START_DATE, SBLBase.HokenDefined.KEISAN_END_DATE));
                        //4994追加
                        HOKEN_IF(logic == 4992 || logic == 4994 || logic == 4407 || logic == 4982 || logic == 4420 || logic == 4987);
                        SET_NUM(ref temp_ten, R4SHA5NYU(temp_ten * 0.9));
                        HOKEN_END_IF();
                    HOKEN_ELSE();
                        HOKEN_IF(logic == 4407 || logic == 4420);
                            HOKEN_IF(logic == 4407);
                            SET_NUM(ref hrmaxindex, hrmaxindex - 2400 + 9100);
                            HOKEN_ELSE_IF(logic == 4420);
                            SET_NUM(ref hrmaxindex, hrmaxindex - 4300 + 9600);
                            HOKEN_END_IF();

                            HOKEN_IF(d_d_logic1X >= 5);
                            SET_NUM(ref hrmaxindex, hrmaxindex - 1);
                            HOKEN_END_IF();
                        SET_NUM(ref temp_ten, R4SHA5NYU(temp_ten * 0.9));
                        HOKEN_END_IF();
                    HOKEN_END_IF();

                //	位置No121　要支援１である者で、認知症加算（24単位）
                HOKEN_ELSE_IF(HOKEN_EXIST(ichi_m));
                    // This case subtracts a fixed 12 points, and its dated list is longer,
                    // covering 4405 to 4407, 4418 to 4420, 4987 and others.
                    HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), SBLBase.HokenDefined.H1710_START_DATE, SBLBase.HokenDefined.KEISAN_END_DATE));
                        //4987追加
                        HOKEN_IF(logic == 4405 || logic == 4406 || logic == 4407 || logic == 4608 || logic == 4609 || logic == 4982 || logic == 4418 || logic == 4419 || logic == 4420 || logic == 4985 || logic == 4986 || logic == 4987 || logic == 4992 || logic == 4994);
                        SET_NUM(ref temp_ten, temp_ten - 12);
                        HOKEN_END_IF();
                    HOKEN_ELSE();
                        HOKEN_IF(logic == 4405 || logic == 4406 || logic == 4407 || logic == 4418 || logic == 4419 || logic == 4420);
                            // -2200, -4100
                            HOKEN_IF(logic == 4405 || logic == 4406 || logic == 4407);
                            // Example for 4405 with 4312: 4312 - 4300 + 9200 = 9212, then (4300 -
                            // 2200) / 100 * 60 = 1260 is added, giving 10472.
                            SET_NUM(ref hrmaxindex, hrmaxindex - d_d_logicX + 9200);
                            ADD(ref hrmaxindex, (d_d_logicX - 2200) / 100 * 60);
                            HOKEN_ELSE_IF(logic == 4418 || logic == 4419 || logic == 4420);
                            // Example for 4418 with 4312: 4312 - 4300 + 9700 = 9712, plus (4300 -
                            // 4100) / 100 * 60 = 120, giving 9832.
                            SET_NUM(ref hrmaxindex, hrmaxindex - d_d_logicX + 9700);
                            ADD(ref hrmaxindex, (d_d_logicX - 4100) / 100 * 60);
                            HOKEN_END_IF();

                            HOKEN_IF(d_d_logic1X >= 5);
                            SET_NUM(ref hrmaxindex, hrmaxindex - 1);
                            HOKEN_END_IF();

                        SET_NUM(ref temp_ten, temp_ten - 12);
                        HOKEN_END_IF();//要支援１，要支援２，要介護１

                    HOKEN_END_IF();

                //	位置No125　要支援１である者で、一人暮らし加算（12単位）
                // 楽等はこの扱いで良い
                HOKEN_ELSE_IF(HOKEN_EXIST(ichi_n));
                    // A 90 percent cut as in the d_seikyu_shori_kekka2 case; earlier dates remap
                    // the code into the 9400 and 9900 ranges.
                    HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), SBLBase.HokenDefined.H1710_START_DATE, SBLBase.HokenDefined.KEISAN_END_DATE));
                        HOKEN_IF(logic == 4992 || logic == 4994 || logic == 4407 || logic == 4982 || logic == 4420 || logic == 4987);
                        SET_NUM(ref temp_ten, R4SHA5NYU(temp_ten * 0.9));
                        HOKEN_END_IF();
                    HOKEN_ELSE();
                        HOKEN_IF(logic == 4407 || logic == 4420);
                            HOKEN_IF(logic == 4407);
                            SET_NUM(ref hrmaxindex, hrmaxindex - 2400 + 9400);
                            HOKEN_ELSE_IF(logic == 4420);
                            SET_NUM(ref hrmaxindex, hrmaxindex - 4300 + 9900);
                            HOKEN_END_IF();

                            HOKEN_IF(d_d_logic1X >= 5);
                            SET_NUM(ref hrmaxindex, hrmaxindex - 1);
                            HOKEN_END_IF();
                        SET_NUM(ref temp_ten, R4SHA5NYU(temp_ten * 0.9));
                        HOKEN_END_IF();//（32）14
                    HOKEN_END_IF();

                HOKEN_END_IF();

            // Closes the block opened for H15_START_DATE; before that date no linked items are
            // searched and temp_ten keeps the care-level value.
            HOKEN_END_IF();

                ADD(ref temp_ten, i_sc);

                // Only an exact 0 takes the else path; any other value, negative included, is
                // charged.
                HOKEN_IF(!(temp_ten == 0));
                    //項目所属点数－訪問
                    ADD(ref hrmaxindex, 230000);
                    // The final code adds 230000, for example 4312 becomes 234312 when no linked
                    // item changed it.
                    SET_HOKEN_KU_DENCD(rec, hrmaxindex);
                    //サービス費計算実行
                    SBL_SANTEI_CK(rec, 5, 0, 0, 0, 0, 1, logic, temp_ten);
                 HOKEN_ELSE();
                    // A plain C# if on a static setting; when it is off, no warning is issued and
                    // only the HO_MUKOU marking runs.
                    if (HokenDefined.Hoken7Mode)
                    {
                        // Warns only when HOKEN_GAI() is 0, the mode value is 1, and either
                        // HO_FLAG() is false or MI_SBL_GET_RONRI_KEKKA returns 0 for this record
                        // and logic.
                        HOKEN_IF(hoken[rec].HOKEN_GAI() == 0 && (HO_FLAG() ? ((SailBoatLib.ISBLFunction)HokenDefined.SBLF).MI_SBL_GET_RONRI_KEKKA(PHALGO_STRUCT(), rec, logic) : 0) == 0 && (byte)GET_NUM_hoken_mode(0) == 1);
                        SET_NUM(ref tmpstr, HokenDefined.halgo20_tmpstr4b);
                        OUT_WARNINGMSG(tmpstr);
                        HOKEN_END_IF();
                    }
                    // Marks the record for this logic with HO_MUKOU whether or not the warning
                    // ran.
                    SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
                HOKEN_END_IF();
        }
    }
}
