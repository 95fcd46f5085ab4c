/*
 * Three COM classes, each on a different base class, score the same eight logic numbers (14502,
 * 14503, 18807 to 18809, 18881 to 18883) and return the same past-read entries. CalcHP passes the
 * caller's handles straight to the base class. CalcHP_Core holds the scoring rule. It counts prior
 * occurrences with SBL_COUNT_SUM_LC, and when that count is 2 or less it books the main row, plus
 * any 5689 loyalty points, then books the rows found for 18933, 18400 and 18401 as percentages of
 * the main points. Otherwise it gives the row HO_MUKOU. The classes differ in whether the main
 * points pass through SetTanisuuFromServiceCode and whether GETTEN_UWANOSE shapes the percentage
 * base.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    //【47】対応
    [ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL14503HP_JALTAZO202104 : SBLBaseHP_JALTAZO202104, ISBLogicHP
    {
        /// <summary>
        /// Logic numbers written as "0-" plus the number; GetLogicsHP turns them into UInt32 values
        /// through ParseMyLogic, and MyReadPast lists the same eight numbers in the same order.
        /// </summary>
        private string[] MyLogic = new string[] { "0-14502", "0-14503", "0-18807", "0-18808", "0-18809", "0-18881", "0-18882", "0-18883" };
        /// <summary>
        /// One past-read entry per logic in MyLogic; each entry names its logic in both the first
        /// and the fifth comma-separated field.
        /// </summary>
        private string[] MyReadPast = new string[]
        {
            "14502,月,0,1,14502,0,0,0,1",
            "14503,月,0,1,14503,0,0,0,1",
            "18807,月,0,1,18807,0,0,0,1",
            "18808,月,0,1,18808,0,0,0,1",
            "18809,月,0,1,18809,0,0,0,1",
            "18881,月,0,1,18881,0,0,0,1",
            "18882,月,0,1,18882,0,0,0,1",
            "18883,月,0,1,18883,0,0,0,1"
        };
        /// <summary>
        /// Phase reported by SBPhase, kept at the shared default rather than set per class.
        /// </summary>
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        public SBL14503HP_JALTAZO202104()
            : base()
        {

        }

        public override UInt32[] GetLogicsHP()
        {
            return ParseMyLogic(this.MyLogic);
        }

        public override String[] ReadPast()
        {
            // Returns the field itself, so a caller that writes into the array changes what every
            // later call sees.
            return this.MyReadPast;
        }

        public override void Init(Object[] oVT)
        {
            base.Init(oVT);
        }

        /// <summary>
        /// Only ENDDATE is forwarded here; this class has no STARTDATE override of its own.
        /// </summary>
        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
        }

        public override Int16 SBPhase()
        {
            return this.MySBPhase;
        }

        public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
        {
            //保険情報構造体のバッファの準備
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// Works on the current row this.rec under this.logic and writes its results through
        /// SET_HOKEN_KU_DENCD, SBL_SANTEI and SBL_JYOUTAI_KETUSTEI, the other steps only filling
        /// locals.
        /// </summary>
        protected override void CalcHP_Core()
        {

            //見なし分を加味して判定するために、回数の取得は保険情報格納前に行う
            Int32 kaisuu_e = 0, kaisuu_i = 0, kyeigan = 0;
            // Receives the float sum output of SBL_COUNT_SUM_LC, while the branch below tests only
            // the count in kyeigan.
            float kss = 0;

            // The care-level class of the current row picks which of two offsets kani_plus takes.
            int youkaigo = this.GET_YOUKAIGO_KUBUN(this.rec);
            int kani_plus = 0; //包括内加算を調整
            //[49]要介護・要支援点数を追加
            HOKEN_IF(youkaigo == SBLBase.HokenDefined.YOUSHIEN_1 || youkaigo == SBLBase.HokenDefined.YOUSHIEN_2);  //要支援(介護予防のケース)なら点数を34に直す
                // YOUSHIEN_1 or YOUSHIEN_2 gives 340000 and every other value 310000; the offset
                // is later added to the stored code of the 18400 and 18401 rows, so a code of 1000
                // becomes 341000 or 311000.
                SET_NUM(ref kani_plus, 340000);
            // HOKEN_IF, HOKEN_ELSE and HOKEN_END_IF are plain method calls, so C# evaluates every
            // statement between them in order; which effects count is left to these base-class
            // calls.
            HOKEN_ELSE();
                SET_NUM(ref kani_plus, 310000);
            HOKEN_END_IF();

            // Counts prior occurrences of this.logic into kyeigan, the logic array ending in 0. A
            // count of 0, 1 or 2 leads to booking below, and 3 or more leads to HO_MUKOU.
            this.SBL_COUNT_SUM_LC(this.rec, new uint[] { this.logic, 0 }, /*対象サービス*/7, /*対象保険者*/2, /*展開先:摘要*/0, /*検索区分*/80, 0, 0, 0, out kyeigan, out kss); /*要介護1～5*/

            //保険点数の取得
            Int32 mastertenValue = 0, hokekuCd = 0, loyaltenValue = 0;
            // Master points of the current row; after the loyalty part is split off they form the
            // base of every percentage add-on, so loyalty points never feed the add-ons.
            SET_NUM(ref mastertenValue, this.hoken[rec].MASTER_TEN());
            // Stored code of the current row, written back to it only inside the kyeigan test,
            // raised by 1 when a 5689 row exists.
            SET_NUM(ref hokekuCd, (double)this.hoken[rec].HOKEN_KU_DENCD());

            SET_NUM(ref loyaltenValue, 0); //ロイヤルティ点数を予め0で初期化

            //ロイヤルティ付加の判定
            Int32 algo_loyal = SBL_SEARCH_1_BY_LC(rec, /*ロジック*/5689, /*検索区分*/5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            //該当有
            HOKEN_IF(HOKEN_EXIST(algo_loyal));
            //電算コードを変更して、ロイヤルティ算定画面へ渡す
            ADD(ref hokekuCd, 1);
            //ロイヤルティ点数を取得
            SET_NUM(ref loyaltenValue, MASTER_TEN(algo_loyal));
            // With a 5689 row found, the main code is raised by 1 and loyaltenValue takes that
            // row's master points; with none found, the code is unchanged and loyaltenValue stays
            // 0.
            HOKEN_END_IF();

            // Point results for the 18933 row and for the 18400 and 18401 rows, the latter shared
            // and set just before each booking. A separate code local serves those two rows,
            // leaving hokekuCd untouched.
            Int32 kaisuu_santei_i = 0;
            Int32 kaisuu_santei_e = 0;
            Int32 kaisuu_santei_meajh30sisetsu = 0;
            //連続回数が2回以下の場合
            HOKEN_IF(kyeigan <= 2);
                //本体点数登録
                SET_HOKEN_KU_DENCD(this.rec, hokekuCd);


                // The loyalty-inclusive total goes through SetTanisuuFromServiceCode and the
                // loyalty part is taken back out. For example, base 100 and loyalty 20 pass 120,
                // and a return of 150 leaves a base of 130 while the main row is booked at 150.
                mastertenValue = this.SetTanisuuFromServiceCode(this.rec, mastertenValue + loyaltenValue) - loyaltenValue;
            // Books the main row under this.logic at base plus loyalty. It belongs to the kyeigan
            // branch despite its indentation, as that branch closes only at the final
            // HOKEN_END_IF.
            SBL_SANTEI(this.rec, this.rec, this.logic, mastertenValue + loyaltenValue, 1);

            //口腔管理充実体制加算
            //ｲ．手術前に行われた場合　１０／１００を乗じて得た点数
            //ロ．ｇの適用対象となる者以外の者に対して行われた場合　５／１００を乗じて得た点数
            //ロ．８０歳以上20歳未満に対して行われた場合　歯科疾患管理料の算定にあたっては、１０／１０００を乗じて得た点数
            //18933：口腔機能管理料是（10/100又は5/100混在）
            //18400：口腔機能管理料是（前期高齢者加算（10/100）
            //18401：口腔機能管理料是（後期高齢者加算（5/100）
            kaisuu_i = this.SBL_SEARCH_1_BY_LC(this.rec, /*ロジック*/18933, /*検索区分*/6, 0, 0, 0, 0, 0, 0, /*未入力は「無」で処理*/0, 0, 0); //該当行
            // Each search yields a row handle later tested with HOKEN_EXIST; all three use search
            // type 6, and any of them, from none to all three, may be found and booked
            // independently.
            kaisuu_e = this.SBL_SEARCH_1_BY_LC(this.rec, /*ロジック*/18400, /*検索区分*/6, 0, 0, 0, 0, 0, 0, 0, 0, 0); //該当行
            Int32 kaisuu_e2 = this.SBL_SEARCH_1_BY_LC(this.rec, /*ロジック*/18401, /*検索区分*/6, 0, 0, 0, 0, 0, 0, 0, 0, 0); //該当行
            HOKEN_IF(HOKEN_EXIST(kaisuu_i));
                // The 18933 add-on is 0.15 times GETTEN_UWANOSE of the base; if that returns 200,
                // R4SHA5NYU receives 30. The row's own stored code is written back unchanged
                // before booking.
                SET_NUM(ref kaisuu_santei_i, R4SHA5NYU(GETTEN_UWANOSE(mastertenValue) * 0.15)); //18933:口腔機能管理料是（10/100又は5/100混在）
                                                                                                //本体点数登録
                SET_HOKEN_KU_DENCD(kaisuu_i, (int)hoken[kaisuu_i].HOKEN_KU_DENCD());
                //請求点数算定
                SBL_SANTEI(kaisuu_i, this.rec, /*ロジック*/18933, kaisuu_santei_i, 1);
            HOKEN_END_IF();

            HOKEN_IF(HOKEN_EXIST(kaisuu_e));
                // The 18400 add-on uses factor 0.1 (a GETTEN_UWANOSE result of 200 gives 20), and
                // that row's stored code is raised by kani_plus before it is booked with this.rec
                // as the second row argument.
                SET_NUM(ref kaisuu_santei_e, R4SHA5NYU(GETTEN_UWANOSE(mastertenValue) * 0.1));//18400:口腔機能管理料是（前期高齢者の場合）
                SET_NUM(ref kaisuu_santei_meajh30sisetsu, (double)hoken[kaisuu_e].HOKEN_KU_DENCD());
                ADD(ref kaisuu_santei_meajh30sisetsu, kani_plus);
                SET_HOKEN_KU_DENCD(kaisuu_e, kaisuu_santei_meajh30sisetsu);
                //請求点数算定
                SBL_SANTEI(kaisuu_e, this.rec, /*ロジック*/18400, kaisuu_santei_e, 1);
            HOKEN_END_IF();
            //r6改定で口腔機能管理料の見直し(歯科疾患管理料から分離)
            HOKEN_IF(HOKEN_EXIST(kaisuu_e2));
                // The 18401 add-on overwrites the shared locals before use, with factor 0.05 (200
                // gives 10), and adds the same kani_plus offset to that row's code.
                SET_NUM(ref kaisuu_santei_e, R4SHA5NYU(GETTEN_UWANOSE(mastertenValue) * 0.05));//18401:口腔機能管理料是（後期高齢者の場合）
                SET_NUM(ref kaisuu_santei_meajh30sisetsu, (double)hoken[kaisuu_e2].HOKEN_KU_DENCD());
                ADD(ref kaisuu_santei_meajh30sisetsu, kani_plus);
                SET_HOKEN_KU_DENCD(kaisuu_e2, kaisuu_santei_meajh30sisetsu);
                //請求点数算定
                SBL_SANTEI(kaisuu_e2, this.rec, /*ロジック*/18401, kaisuu_santei_e, 1);
            HOKEN_END_IF();
            // This HOKEN_ELSE pairs with the kyeigan test, each inner HOKEN_IF having closed; with
            // 3 or more prior occurrences the current row gets the HO_MUKOU state under
            // this.logic.
            HOKEN_ELSE(); //それ以外は無効
                         //状態フラグを立てます。
                SBL_JYOUTAI_KETUSTEI(this.rec, this.logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }
    }

    //【1】対応
    [ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL14503HP_JALTAZO201910 : SBLBaseHP_JALTAZO201910_Kaigo, ISBLogicHP
    {
        /// <summary>
        /// Same eight logic numbers and past-read entries as SBL14503HP_JALTAZO202104, so the two
        /// lists stay aligned here too.
        /// </summary>
        private string[] MyLogic = new string[] { "0-14502", "0-14503", "0-18807", "0-18808", "0-18809", "0-18881", "0-18882", "0-18883" };
        private string[] MyReadPast = new string[]
        {
            "14502,月,0,1,14502,0,0,0,1",
            "14503,月,0,1,14503,0,0,0,1",
            "18807,月,0,1,18807,0,0,0,1",
            "18808,月,0,1,18808,0,0,0,1",
            "18809,月,0,1,18809,0,0,0,1",
            "18881,月,0,1,18881,0,0,0,1",
            "18882,月,0,1,18882,0,0,0,1",
            "18883,月,0,1,18883,0,0,0,1"
        };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        public SBL14503HP_JALTAZO201910()
            : base()
        {

        }

        public override UInt32[] GetLogicsHP()
        {
            return ParseMyLogic(this.MyLogic);
        }

        public override String[] ReadPast()
        {
            return this.MyReadPast;
        }

        public override void Init(Object[] oVT)
        {
            base.Init(oVT);
        }

        /// <summary>
        /// Both STARTDATE and ENDDATE are taken unchanged from SBLBaseHP_JALTAZO201910_Kaigo.
        /// </summary>
        public override Int64 STARTDATE()
        {
            return base.STARTDATE();
        }
        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
        }

        public override Int16 SBPhase()
        {
            return this.MySBPhase;
        }
                        
        public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
        {
            //保険情報構造体のバッファの準備
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {

            //見なし分を加味して判定するために、回数の取得は保険情報格納前に行う
            Int32 kaisuu_e = 0, kaisuu_i = 0, kyeigan = 0;
            float kss = 0;

            int youkaigo = this.GET_YOUKAIGO_KUBUN(this.rec);
            int kani_plus = 0; //包括内加算を調整
            //[49]要介護・要支援点数を追加
            HOKEN_IF(youkaigo == SBLBase.HokenDefined.YOUSHIEN_1 || youkaigo == SBLBase.HokenDefined.YOUSHIEN_2);  //要支援(介護予防のケース)なら点数を34に直す
                SET_NUM(ref kani_plus, 340000);
            HOKEN_ELSE();
                SET_NUM(ref kani_plus, 310000);
            HOKEN_END_IF();

            this.SBL_COUNT_SUM_LC(this.rec, new uint[] { this.logic, 0 }, /*対象サービス*/7, /*対象保険者*/2, /*展開先:摘要*/0, /*検索区分*/80, 0, 0, 0, out kyeigan, out kss); /*要介護1～5*/

            //保険点数の取得
            Int32 mastertenValue = 0, hokekuCd = 0, loyaltenValue = 0;
            SET_NUM(ref mastertenValue, this.hoken[rec].MASTER_TEN());
            SET_NUM(ref hokekuCd, (double)this.hoken[rec].HOKEN_KU_DENCD());

            SET_NUM(ref loyaltenValue, 0); //ロイヤルティ点数を予め0で初期化

            //ロイヤルティ付加の判定
            Int32 algo_loyal = SBL_SEARCH_1_BY_LC(rec, /*ロジック*/5689, /*検索区分*/5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            //該当有
            HOKEN_IF(HOKEN_EXIST(algo_loyal));
            //電算コードを変更して、ロイヤルティ算定画面へ渡す
            ADD(ref hokekuCd, 1);
            //ロイヤルティ点数を取得
            SET_NUM(ref loyaltenValue, MASTER_TEN(algo_loyal));
            HOKEN_END_IF();

            Int32 kaisuu_santei_i = 0;
            Int32 kaisuu_santei_e = 0;
            //連続回数が2回以下の場合
            HOKEN_IF(kyeigan <= 2);
                //本体点数登録
                SET_HOKEN_KU_DENCD(this.rec, hokekuCd);


                // The loyalty part is split off in the same way as before, so the add-ons below
                // rest on the base share only.
                mastertenValue = this.SetTanisuuFromServiceCode(this.rec, mastertenValue + loyaltenValue) - loyaltenValue;
                SBL_SANTEI(this.rec, this.rec, this.logic, mastertenValue + loyaltenValue, 1);

            //口腔管理充実体制加算
            //ｲ．手術前に行われた場合　１０／１００を乗じて得た点数
            //ロ．ｇの適用対象となる者以外の者に対して行われた場合　５／１００を乗じて得た点数
            //ロ．８０歳以上20歳未満に対して行われた場合　歯科疾患管理料の算定にあたっては、１０／１０００を乗じて得た点数
            //18933：口腔機能管理料是（10/100又は5/100混在）
            //18400：口腔機能管理料是（前期高齢者加算（10/100）
            //18401：口腔機能管理料是（後期高齢者加算（5/100）
            kaisuu_i = this.SBL_SEARCH_1_BY_LC(this.rec, /*ロジック*/18933, /*検索区分*/6, 0, 0, 0, 0, 0, 0, /*未入力は「無」で処理*/0, 0, 0); //該当行
            kaisuu_e = this.SBL_SEARCH_1_BY_LC(this.rec, /*ロジック*/18400, /*検索区分*/6, 0, 0, 0, 0, 0, 0, 0, 0, 0); //該当行
            Int32 kaisuu_e2 = this.SBL_SEARCH_1_BY_LC(this.rec, /*ロジック*/18401, /*検索区分*/6, 0, 0, 0, 0, 0, 0, 0, 0, 0); //該当行
            HOKEN_IF(HOKEN_EXIST(kaisuu_i));
                // Percentages apply straight to mastertenValue without GETTEN_UWANOSE: a base of
                // 200 gives 30, 20 and 10 for 18933, 18400 and 18401, each passed to R4SHA5NYU.
                SET_NUM(ref kaisuu_santei_i, R4SHA5NYU(mastertenValue * 0.15)); //18933:口腔機能管理料是（10/100又は5/100混在）
                //本体点数登録
                SET_HOKEN_KU_DENCD(kaisuu_i, (int)hoken[kaisuu_i].HOKEN_KU_DENCD());
                //請求点数算定
                SBL_SANTEI(kaisuu_i, this.rec, /*ロジック*/18933, kaisuu_santei_i, 1);
            HOKEN_END_IF();

            HOKEN_IF(HOKEN_EXIST(kaisuu_e));
                SET_NUM(ref kaisuu_santei_e, R4SHA5NYU(mastertenValue * 0.1));//18400:口腔機能管理料是（前期高齢者の場合）
                // hokekuCd is reused for the add-on codes; the main row's code was already
                // written, and the 18401 branch reloads the local from its own row before adding
                // kani_plus.
                SET_NUM(ref hokekuCd, (double)hoken[kaisuu_e].HOKEN_KU_DENCD());
                ADD(ref hokekuCd, kani_plus);
                SET_HOKEN_KU_DENCD(kaisuu_e, hokekuCd);
                //請求点数算定
                SBL_SANTEI(kaisuu_e, this.rec, /*ロジック*/18400, kaisuu_santei_e, 1);
            HOKEN_END_IF();
            //r6改定で口腔機能管理料の見直し(歯科疾患管理料から分離)
            HOKEN_IF(HOKEN_EXIST(kaisuu_e2));
                SET_NUM(ref kaisuu_santei_e, R4SHA5NYU(mastertenValue * 0.05));//18401:口腔機能管理料是（後期高齢者の場合）
                SET_NUM(ref hokekuCd, (double)hoken[kaisuu_e2].HOKEN_KU_DENCD());
                ADD(ref hokekuCd, kani_plus);
                SET_HOKEN_KU_DENCD(kaisuu_e2, hokekuCd);
                //請求点数算定
                SBL_SANTEI(kaisuu_e2, this.rec, /*ロジック*/18401, kaisuu_santei_e, 1);
            HOKEN_END_IF();
            // Pairs with the kyeigan test; 3 or more prior occurrences give the current row
            // HO_MUKOU.
            HOKEN_ELSE(); //それ以外は無効
                //状態フラグを立てます。
                SBL_JYOUTAI_KETUSTEI(this.rec, this.logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }
    }

    //【1】対応
    [ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL14503HP_JALTAZO201804 : SBLBaseHP_JALTAZO201804_Kaigo, ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-14502", "0-14503", "0-18807", "0-18808", "0-18809", "0-18881", "0-18882", "0-18883" };
        private string[] MyReadPast = new string[]
        {
            "14502,月,0,1,14502,0,0,0,1",
            "14503,月,0,1,14503,0,0,0,1",
            "18807,月,0,1,18807,0,0,0,1",
            "18808,月,0,1,18808,0,0,0,1",
            "18809,月,0,1,18809,0,0,0,1",
            "18881,月,0,1,18881,0,0,0,1",
            "18882,月,0,1,18882,0,0,0,1",
            "18883,月,0,1,18883,0,0,0,1"
        };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        public SBL14503HP_JALTAZO201804()
            : base()
        {

        }

        public override UInt32[] GetLogicsHP()
        {
            return ParseMyLogic(this.MyLogic);
        }

        public override String[] ReadPast()
        {
            return this.MyReadPast;
        }

        public override void Init(Object[] oVT)
        {
            base.Init(oVT);
        }

        public override Int64 STARTDATE()
        {
            return base.STARTDATE();
        }
        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
        }

        public override Int16 SBPhase()
        {
            return this.MySBPhase;
        }
                        
        public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
        {
            //保険情報構造体のバッファの準備
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {

            //見なし分を加味して判定するために、回数の取得は保険情報格納前に行う
            Int32 kaisuu_e = 0, kaisuu_i = 0, kyeigan = 0;
            float kss = 0;

            int youkaigo = this.GET_YOUKAIGO_KUBUN(this.rec);
            int kani_plus = 0; //包括内加算を調整
            //[49]要介護・要支援点数を追加
            HOKEN_IF(youkaigo == SBLBase.HokenDefined.YOUSHIEN_1 || youkaigo == SBLBase.HokenDefined.YOUSHIEN_2);  //要支援(介護予防のケース)なら点数を34に直す
                SET_NUM(ref kani_plus, 340000);
            HOKEN_ELSE();
                SET_NUM(ref kani_plus, 310000);
            HOKEN_END_IF();

            this.SBL_COUNT_SUM_LC(this.rec, new uint[] { this.logic, 0 }, /*対象サービス*/7, /*対象保険者*/2, /*展開先:摘要*/0, /*検索区分*/80, 0, 0, 0, out kyeigan, out kss); /*要介護1～5*/

            //保険点数の取得
            Int32 mastertenValue = 0, hokekuCd = 0, loyaltenValue = 0;
            SET_NUM(ref mastertenValue, this.hoken[rec].MASTER_TEN());
            SET_NUM(ref hokekuCd, (double)this.hoken[rec].HOKEN_KU_DENCD());

            SET_NUM(ref loyaltenValue, 0); //ロイヤルティ点数を予め0で初期化

            //ロイヤルティ付加の判定
            Int32 algo_loyal = SBL_SEARCH_1_BY_LC(rec, /*ロジック*/5689, /*検索区分*/5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            //該当有
            HOKEN_IF(HOKEN_EXIST(algo_loyal));
            //電算コードを変更して、ロイヤルティ算定画面へ渡す
            ADD(ref hokekuCd, 1);
            //ロイヤルティ点数を取得
            SET_NUM(ref loyaltenValue, MASTER_TEN(algo_loyal));
            HOKEN_END_IF();

            Int32 kaisuu_santei_i = 0;
            Int32 kaisuu_santei_e = 0;
            //連続回数が2回以下の場合
            HOKEN_IF(kyeigan <= 2);
                //本体点数登録
                SET_HOKEN_KU_DENCD(this.rec, hokekuCd);
                // The main row is booked at raw master points plus loyalty, with no
                // SetTanisuuFromServiceCode step, so the add-ons are taken from the unadjusted
                // master points.
                SBL_SANTEI(this.rec, this.rec, this.logic, mastertenValue + loyaltenValue, 1);
            //口腔管理充実体制加算
            //ｲ．手術前に行われた場合　１０／１００を乗じて得た点数
            //ロ．ｇの適用対象となる者以外の者に対して行われた場合　５／１００を乗じて得た点数
            //ロ．８０歳以上20歳未満に対して行われた場合　歯科疾患管理料の算定にあたっては、１０／１０００を乗じて得た点数
            //18933：口腔機能管理料是（10/100又は5/100混在）
            //18400：口腔機能管理料是（前期高齢者加算（10/100）
            //18401：口腔機能管理料是（後期高齢者加算（5/100）
            kaisuu_i = this.SBL_SEARCH_1_BY_LC(this.rec, /*ロジック*/18933, /*検索区分*/6, 0, 0, 0, 0, 0, 0, /*未入力は「無」で処理*/0, 0, 0); //該当行
            kaisuu_e = this.SBL_SEARCH_1_BY_LC(this.rec, /*ロジック*/18400, /*検索区分*/6, 0, 0, 0, 0, 0, 0, 0, 0, 0); //該当行
            Int32 kaisuu_e2 = this.SBL_SEARCH_1_BY_LC(this.rec, /*ロジック*/18401, /*検索区分*/6, 0, 0, 0, 0, 0, 0, 0, 0, 0); //該当行
            HOKEN_IF(HOKEN_EXIST(kaisuu_i));
                // Factors 0.15, 0.1 and 0.05 apply to mastertenValue directly: a master value of
                // 200 gives 30, 20 and 10 before R4SHA5NYU.
                SET_NUM(ref kaisuu_santei_i, R4SHA5NYU(mastertenValue * 0.15)); //18933:口腔機能管理料是（10/100又は5/100混在）
                //本体点数登録
                SET_HOKEN_KU_DENCD(kaisuu_i, (int)hoken[kaisuu_i].HOKEN_KU_DENCD());
                //請求点数算定
                SBL_SANTEI(kaisuu_i, this.rec, /*ロジック*/18933, kaisuu_santei_i, 1);
            HOKEN_END_IF();

            HOKEN_IF(HOKEN_EXIST(kaisuu_e));
                SET_NUM(ref kaisuu_santei_e, R4SHA5NYU(mastertenValue * 0.1));//18400:口腔機能管理料是（前期高齢者の場合）
                // hokekuCd is overwritten only after the main row's code was stored, so this
                // change reaches just the 18400 row.
                SET_NUM(ref hokekuCd, (double)hoken[kaisuu_e].HOKEN_KU_DENCD());
                ADD(ref hokekuCd, kani_plus);
                SET_HOKEN_KU_DENCD(kaisuu_e, hokekuCd);
                //請求点数算定
                SBL_SANTEI(kaisuu_e, this.rec, /*ロジック*/18400, kaisuu_santei_e, 1);
            HOKEN_END_IF();
            //r6改定で口腔機能管理料の見直し(歯科疾患管理料から分離)
            HOKEN_IF(HOKEN_EXIST(kaisuu_e2));
                SET_NUM(ref kaisuu_santei_e, R4SHA5NYU(mastertenValue * 0.05));//18401:口腔機能管理料是（後期高齢者の場合）
                SET_NUM(ref hokekuCd, (double)hoken[kaisuu_e2].HOKEN_KU_DENCD());
                ADD(ref hokekuCd, kani_plus);
                SET_HOKEN_KU_DENCD(kaisuu_e2, hokekuCd);
                //請求点数算定
                SBL_SANTEI(kaisuu_e2, this.rec, /*ロジック*/18401, kaisuu_santei_e, 1);
            HOKEN_END_IF();
            // Pairs with the kyeigan test; with 3 or more prior occurrences the current row is
            // given HO_MUKOU.
            HOKEN_ELSE(); //それ以外は無効
                //状態フラグを立てます。
                SBL_JYOUTAI_KETUSTEI(this.rec, this.logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }
    }
}
