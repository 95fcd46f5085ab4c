/*
 * Keeps static references to nine objects delivered by position through INIT. Fields of GB01 are
 * exposed as typed read-only properties: 0/non-0 settings become bools, and some values are
 * round-tripped through byte or sbyte parsing. Each instance owns a ParamStack, and the protected
 * accessor pairs and HO_FLAG read and write fields of the PackObj on its top, so a PackObj must be
 * pushed before they are used. Small helpers pack a phase and priority into one short and encode a
 * priority into bits 1–3 of an int. The long run of TEN_ methods returns point values, either
 * fixed numbers or the result of get_ten over a fixed integer list, and INIT must run before
 * anything that reads the shared statics.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using SBLBase;
using SailBoatLib;
using System.Runtime.InteropServices;
using System.Collections.Generic;


namespace SBLBase
{
	[ComVisible(false)]
	public abstract partial class HokenDefined
	{
		/// <summary>
		/// The sixteen H…_TEN constants run from 1 to 16 in declaration order with no gaps, each
		/// one more than the one above. Several are also used later purely for their number, such
		/// as H2404_TEN as the mask 14 in RECOV_PRITY and as list values passed to get_ten.
		/// </summary>
		public const int H0504_TEN		= 1;
		public const int H0604_TEN		= 2;
		public const int H0610_TEN		= 3;
		public const int H0804_TEN		= 4;
		public const int H0904_TEN		= 5;
		public const int H1004_TEN		= 6;
		public const int H1010_TEN		= 7;
		public const int H1204_TEN		= 8;
		public const int H1404_TEN		= 9;
		public const int H1604_TEN		= 10;
		public const int H1804_TEN		= 11;
		public const int H2004_TEN		= 12;
		public const int H2204_TEN		= 13;
		public const int H2404_TEN		= 14;
		public const int H2604_TEN		= 15;
        public const int H2804_TEN = 16;
        //roujinF-S

        public const int C_S_SHOCHI = 0x01;
        public const int C_S_KUSURI = 0x02;
        public const int C_S_KASAN = 0x04;
        /// <summary>
        /// C_S_KENSA_KO has the value 2, the same bit as C_S_KUSURI, so a test for either one
        /// matches both.
        /// </summary>
        public const int C_S_KENSA_KO = 0x02;
        public const int C_S_ALL = 0x07;

        /// <summary>
        /// These three take bits 3, 4 and 5 (8, 16, 32), which lie outside C_S_ALL, so masking a
        /// value with C_S_ALL clears them. C_S_KUSURI_OVERNAI also appears below as the plain
        /// number 32 inside two get_ten lists.
        /// </summary>
        public const int C_H_SOTOZEI = 0x08;
        public const int C_H_KOWAKEGENKA_HOSEI = 0x10;
        public const int C_S_KUSURI_OVERNAI = 0x20;
        //roujinF-E

        protected static MCINF01	HC01;
		protected static MCINF02	HC02;
		protected static MCINF03	HC03;
		protected static MCINF04	HC04;
		protected static MCINF05	HC05;
		protected static MCINF06	HC06;
        protected static MCINF07   HC07;
        protected static GBINF01	GB01;
		protected static SBLFunction SBLF;

		/// <summary>
		/// Unlike the other statics above, GS is not assigned by INIT.
		/// </summary>
		protected static GlobalSettings GS;
        /// <summary>
        /// A per-instance stack created in the constructor. Every PackObj accessor below peeks at
        /// its top, so a PackObj must already be pushed when any of them is called.
        /// </summary>
        protected Stack ParamStack;
        private bool bNoSBDecimal;

        #region 取得メソッド
        /// <summary>
        /// The Get… methods return the shared static fields as they stand, so callers see whatever
        /// the last INIT stored.
        /// </summary>
        public static MCINF01 GetHC01()
        {
            return HC01;
        }
        public static MCINF02 GetHC02()
        {
            return HC02;
        }
        public static MCINF03 GetHC03()
        {
            return HC03;
        }
        public static MCINF04 GetHC04()
        {
            return HC04;
        }
        public static MCINF05 GetHC05()
        {
            return HC05;
        }
        public static MCINF06 GetHC06()
        {
            return HC06;
        }
        public static MCINF07 GetHC07()
        {
            return HC07;
        }
        public static GBINF01 GetGB01()
        {
            return GB01;
        }
        public static SBLFunction GetSBLF()
        {
            return SBLF;
        }
        public static GlobalSettings GetGS()
        {
            return GS;
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// Houken7Mode:7限減算.
        /// </summary>
        /// <value> The houken7 mode.</value>
        public static bool Hoken7Mode
        {
            // Any nonzero value, negatives included, gives true. Every bool property in this
            // region uses the same 0/non-0 rule.
            get { return (GB01.GB_Hoken7Mode == 0) ? false : true; }
        }

        /// <summary>
        /// Kensa_Marume:検査まるめモード
        /// </summary>
        /// <value> The n/a.</value>
        public static bool KENSA_MARUME
        {
            get { return (GB01.GB_KENSA_MARUME == 0) ? false : true; }
        }

        /// <summary>
        /// Kasan_Handan:加算判断
        /// </summary>
        /// <value> The n/a.</value>
        public static bool kasan_handan
        {
            get { return (GB01.GB_kasan_handan == 0) ? false : true; }
        }

        /// <summary>
        /// 旧１点単価
        /// </summary>
        /// <value> The n/a.</value>
        public static int OLDTEN
        {
            get { return GB01.GB_OLDTEN; }
        }

        /// <summary>
        /// BYOUIN_OR_SHINRYOU: 病院or診療所
        /// </summary>
        /// <value> The n/a.</value>
        public static int BYOUIN_OR_SHINRYOU
        {
            get { return GB01.GB_BYOUIN_OR_SHINRYOU; }
        }

        /// <summary>
        /// 算定防止
        /// </summary>
        /// <value> The n/a.</value>
        public static int SANZAI_KONGOU
        {
            // The field is turned into text and parsed back as a byte, so its text form must be a
            // whole number from 0 to 255. Otherwise byte.Parse throws FormatException or
            // OverflowException out of the getter. A stored 3 gives 3.
            get { return (int)byte.Parse(GB01.GB_SANZAI_KONGOU.ToString()); }
        }

        /// <summary>
        /// アルゴ特別切替日
        /// </summary>
        /// <value> The n/a.</value>
        public static long ALGO_TOKUBETU_KIRIKAE_DATE
        {
            get { return GB01.GB_ALGO_TOKUBETU_KIRIKAE_DATE; }
        }

        /// <summary>
        /// アルゴ特別指導管理加算
        /// </summary>
        /// <value> The n/a.</value>
        public static int ALGO_TOKUBETU_SIDOU_KASAN 
        {
            // Uses the same byte round trip as SANZAI_KONGOU, so a setting outside 0–255 makes
            // this getter throw.
            get { return (int)byte.Parse(GB01.GB_ALGO_TOKUBETU_SIDOU_KASAN.ToString()); }
        }

        /// <summary>
        /// 長期薬剤情報提供料の窓口計算モード
        /// </summary>
        /// <value> The n/a.</value>
        public static int G_Chozai_madoguchi_keisan_mode 
        {
            // Uses the same byte round trip: the text must parse as 0–255 or the getter throws.
            get { return (int)byte.Parse(GB01.GB_G_Chozai_madoguchi_keisan_mode.ToString()); }
        }

        /// <summary>
        /// 同時算定薬剤浄書料長期浄書料区分
        /// </summary>
        /// <value> The n/a.</value>
        public static sbyte DoujiSantei_YakuJyo_ChoukiYakuJyo 
        {
            // Parsed as sbyte rather than byte, so the accepted range is -128 to 127 and a
            // negative setting comes back negative instead of throwing.
            get { return sbyte.Parse(GB01.GB_DoujiSantei_YakuJyo_ChoukiYakuJyo.ToString()); }
        }

        /// <summary>
        /// アルゴ入院管理加算利用
        /// </summary>
        /// <value> The n/a.</value>
        public static int ALGO_NYUIN_KANRI_KASANRITSU
        {
            // Uses the same byte round trip as the properties above, with the same 0–255 limit.
            get { return (int)byte.Parse(GB01.GB_ALGO_NYUIN_KANRI_KASANRITSU.ToString()); }
        }

        /// <summary>
        /// 厚生局表示
        /// </summary>
        /// <value> The n/a.</value>
        public static int KOU_HYOU
        {
            get { return GB01.GB_KOU_HYOU; }
        }

        /// <summary>
        /// 薬局ソフト
        /// </summary>
        /// <value> The n/a.</value>
        public static bool YAKKYOKU
        {
            get { return (GB01.GB_YAKKYOKU == 0) ? false : true; }
        }

        #region アルゴ入院管理加算
        /// <summary>
        /// アルゴ入院管理加算 最大区点
        /// </summary>
        /// <value> The n/a.</value>
        public static ulong ALGO_NYUIN_MAX_KUTEN
        {
            get { return (ulong)GB01.GB_ALGO_NYUIN_MAX_KUTEN; }
        }

        /// <summary>
        /// アルゴ入院管理加算
        /// 入院延べ人数
        /// DB保存用
        /// </summary>
        /// <value> The n/a.</value>
        public static int TAIIN_RAIIN_NO
        {
            get { return GB01.GB_TAIIN_RAIIN_NO; }
        }
        #endregion

        /// <summary>
        /// 窓口計算
        /// </summary>
        /// <value> The n/a.</value>
        public static int G_mado_keisan_ct
        {
            get { return GB01.GB_G_mado_keisan_ct; }
        }

        /// <summary>
        /// 保険病院
        /// </summary>
        /// <value> The n/a.</value>
        public static int G_Keisan_hoken_check
        {
            get { return GB01.GB_G_Keisan_hoken_check; }
        }

        /// <summary>
        /// 保険病院
        /// </summary>
        /// <value> The n/a.</value>
        public static int G_Keisan_shuhoken_check
        {
            get { return GB01.GB_G_Keisan_shuhoken_check; }
        }

        /// <summary>
        /// 5,000円定額請求計算
        /// </summary>
        /// <value> The n/a.</value>
        public static int OVER5000SHOHOUSEN
        {
            get { return GB01.GB_OVER5000SHOHOUSEN; }
        }

        /// <summary>
        /// 長期調剤を外来料として処理するかどうか
        /// </summary>
        /// <value> The n/a.</value>
        public static int CHOUKI_OYA
        {
            get { return GB01.GB_CHOUKI_OYA; }
        }

        /// <summary>
        /// 調剤薬と材料の同意所見区分
        /// </summary>
        /// <value> The n/a.</value>
        public static int CHOUZAI_ZAIRYO
        {
            get { return GB01.GB_CHOUZAI_ZAIRYO; }
        }

        /// <summary>
        /// 034差シ算定終了日
        /// </summary>
        /// <value> The n/a.</value>
        public static int end_comeh
        {
            get { return GB01.GB_end_comeh; }
        }

        /// <summary>
        /// 034差シ算定開始日
        /// </summary>
        /// <value> The n/a.</value>
        public static int sta_comeh
        {
            get { return GB01.GB_sta_comeh; }
        }

        /// <summary>
        /// 特定疾患メッセージＮＧ送信
        /// </summary>
        /// <value> The n/a.</value>
        public static bool NoMsg_TokuteiSikkan
        {
            get { return (GB01.GB_NoMsg_TokuteiSikkan == 0) ? false : true; }
        }

        /// <summary>
        /// 長期の手技で小字の自動挿入を行う
        /// </summary>
        /// <value> The n/a.</value>
        public static bool G_ShouniCounselAutoInsert
        {
            get { return (GB01.GB_G_ShouniCounselAutoInsert == 0) ? false : true; }
        }

        /// <summary>
        /// アプリケーションモード
        /// </summary>
        /// <value> The n/a.</value>
        public static short APP_TEST
        {
            get { return GB01.GB_APP_TEST; }
        }

        /// <summary>
        /// 薬剤禁忌ネットエラー
        /// </summary>
        /// <value> The n/a.</value>
        public bool G_YakujoRoujinKenkou
        {
            // G_YakujoRoujinKenkou and SBVersion are instance properties, unlike the static ones
            // above, but both still read the shared static GB01.
            get { return (GB01.GB_G_YakujoRoujinKenkou == 0) ? false : true; }
        }

        /// <summary>
        /// 使用するアルゴのバージョン
        /// </summary>
        /// <value> The n/a.</value>
        public int SBVersion
        {
            get { return GB01.GB_SBVersion; }
        }


        ///COVの優先順位を返す
        public int COV_PRITY(int x)
        {
            // Caps priorities above 7 at 7, then shifts left one bit so the value sits in bits
            // 1–3. For example, 5 gives 10 and 9 gives 7<<1 = 14. Values below 0 are not capped,
            // so -1 gives -2.
            return ((x > 7) ? 7 : x) << 1;
        }
        //bitから優先順位を返す
        public int RECOV_PRITY(int x)
        {
            // Masks with H2404_TEN, the number 14 (bits 1–3), then shifts right one bit, which
            // undoes COV_PRITY for priorities 0–7: 10 gives 5 and 14 gives 7. Bit 0 and bits above
            // 3 are dropped, so 15 also gives 7.
            return (x & H2404_TEN) >> 1;
        }
        #endregion
        #region メソッド
        /// <summary>
        /// フェイズ情報：パックメソッド.
        /// </summary>
        /// <returns> The phase.</returns>
        /// <param name="Phase">Phase.</param>
        /// <param name="Priority">Priority.</param>
        public static short PackPhase(sbyte Phase, sbyte Priority)
        {
            // Phase goes into the high byte and Priority is added into the low byte: Phase 2 with
            // Priority 5 gives 2*256+5 = 517. Because Priority is added rather than OR-ed, a
            // negative Priority borrows from the high byte. Phase 1 with Priority -1 gives 255,
            // which UnpackPhase reads back as Phase 0 and Priority -1.
            return (short)((Phase << 8) + Priority);
        }

        /// <summary>
        /// フェイズ情報：アンパックメソッド.
        /// </summary>
        /// <returns> The phase.</returns>
        /// <param name="PackedPhase">Packed phase.</param>
        /// <param name="Phase">Phase.</param>
        /// <param name="Priority">Priority.</param>
        public static sbyte UnpackPhase(short PackedPhase, ref sbyte Phase, ref sbyte Priority)
        {
            // The short is widened to int and shifted arithmetically, so a negative packed value
            // yields a negative Phase. For 517 this gives 2.
            Phase = (sbyte)(PackedPhase >> 8);  	//上位8ビット=Phase
            // Keeps the low 8 bits (0–255) and casts them to sbyte, so 128–255 come back as -128
            // to -1. For 517 this gives 5.
            Priority = (sbyte)(PackedPhase & 0xff); //下位8ビット=Phasepriority
            // Returns the same Phase that was written to the ref parameter, so a caller can use
            // either one.
            return Phase;
        }

        /// <summary>
        /// 企業固有ロジックの解析メソッド.
        /// </summary>
        /// <returns> The my logic.</returns>
        /// <param name="mylogic">irai.</param>
        public uint[] ParseMyLogic(string[] mylogic)
        {
            // One logic number per "group-action" entry, in order. Entries that name no logic
            // (MLC gives 0) add none, and a null array is no list: the rule claims no logic.
            List<uint> aMylogic = new List<uint>();
            foreach (string s in mylogic ?? new string[0])
            {
                // MLC is called once per entry, in array order, and a null element inside the
                // array is passed to it as it is.
                uint lc = MLC(s);
                if (lc != 0)
                {
                    aMylogic.Add(lc);
                }
            }
            // ToArray builds a new array on each call. When no entry yields a logic number, the
            // result is a zero-length array, not null.
            return aMylogic.ToArray();
        }

        /// <summary>
        /// 保険算定結構体のセット・ゲット.
        /// </summary>
        /// <returns> The algo phalgo struct.</returns>
        public int PHALGO_STRUCT()
        {
            // Stack.Peek throws InvalidOperationException on an empty stack, and the cast throws
            // InvalidCastException if the top item is not a PackObj. Every accessor below behaves
            // the same way. Reads come only from the top entry, so after a nested push they
            // reflect the newest PackObj.
            PackObj wPackObj = (PackObj)ParamStack.Peek();
            return wPackObj.phalgo_struct;
        }

        /// <summary>
        /// ALGOフェーズ.
        /// </summary>
        /// <param name="x">The x coordinate.</param>
        protected void SET_ALGO_PHALGO_STRUCT(int x)
        {
            // Assigns the field on the PackObj taken from the top of the stack; entries lower in
            // the stack are not looked at.
            PackObj wPackObj = (PackObj)ParamStack.Peek();
            wPackObj.phalgo_struct = x;
        }

        /// <summary>
        /// 返戻情報フレームコード.
        /// </summary>
        /// <returns> The algo rec.</returns>
        protected int REC()
        {
            // REC and SET_ALGO_REC are a getter/setter pair on the rec field. LOGIC, RET_HO_FLAG,
            // HOKEN_LOC and PHOKEN_IF_BUF follow the same pattern, each peeking at the top entry.
            PackObj wPackObj = (PackObj)ParamStack.Peek();
            return wPackObj.rec;
        }

        /// <summary>
        /// 返戻情報フレームコードのセット.
        /// </summary>
        /// <param name="x">The x coordinate.</param>
        protected void SET_ALGO_REC(int x)
        {
            PackObj wPackObj = (PackObj)ParamStack.Peek();
            wPackObj.rec = x;
        }

        /// <summary>
        /// 算定ロジックのセット・ゲット.
        /// </summary>
        /// <returns> The algo logic.</returns>
        protected int LOGIC()
        {
            PackObj wPackObj = (PackObj)ParamStack.Peek();
            return wPackObj.logic;
        }

        /// <summary>
        /// 算定ロジックのセット.
        /// </summary>
        /// <param name="x">The x coordinate.</param>
        protected void SET_ALGO_LOGIC(int x)
        {
            PackObj wPackObj = (PackObj)ParamStack.Peek();
            wPackObj.logic = x;
        }

        /// <summary>
        /// 返戻フラグ.
        /// </summary>
        /// <returns> The algo ho flag.</returns>
        protected int RET_HO_FLAG()
        {

            // This field is set by SET_ALGO_HO_FLAG, and the public HO_FLAG reads the same field
            // as a bool.
            PackObj wPackObj = (PackObj)ParamStack.Peek();
            return wPackObj.ret_ho_flag;
        }

        /// <summary>
        /// 返戻フラグ.
        /// </summary>
        /// <param name="x">The x coordinate.</param>
        protected void SET_ALGO_HO_FLAG(int x)
        {
            PackObj wPackObj = (PackObj)ParamStack.Peek();
            wPackObj.ret_ho_flag = x;
        }

        /// <summary>
        /// 保険情報 知り得る限りに設定した値　（参照・セット').
        /// 計算ロジックによって変数名がやY異なるため、注意すること
        /// </summary>
        /// <returns> The algo hoken loc.</returns>
        protected int HOKEN_LOC()
        {
            // The getter names HOKEN_LOC and PHOKEN_IF_BUF do not mirror their setters
            // SET_ALGO_HOKEN_LOC and SET_ALGO_HOKEN_IF_BUF, so trace a value by its PackObj field
            // name rather than by method name.
            PackObj wPackObj = (PackObj)ParamStack.Peek();
            return wPackObj.hoken_loc;
        }

        /// <summary>
        /// 保険情報 知り得る限りに設定した値　（参照・セット').
        /// 計算ロジックによって変数名がやY異なるため、注意すること
        /// </summary>
        /// <param name="x">The x coordinate.</param>
        protected void SET_ALGO_HOKEN_LOC(int x)
        {
            PackObj wPackObj = (PackObj)ParamStack.Peek();
            wPackObj.hoken_loc = x;
        }

        /// <summary>
        /// 保険IFログエリア.
        /// </summary>
        /// <returns> The algo hoken if buf.</returns>
        protected int PHOKEN_IF_BUF()
        {
            PackObj wPackObj = (PackObj)ParamStack.Peek();
            return wPackObj.hoken_if_buf;
        }

        /// <summary>
        /// 保険IFログエリア  設定値.
        /// 計算ロジック毎の内容で残さなければならない情報を保存していた
        /// </summary>
        /// <param name="x">The x coordinate.</param>
        protected void SET_ALGO_HOKEN_IF_BUF(int x)
        {
            PackObj wPackObj = (PackObj)ParamStack.Peek();
            wPackObj.hoken_if_buf = x;
        }
        /// <summary>
        /// アルゴ外用
        /// 返戻フラグを見るメソッド
        /// </summary>
        public bool HO_FLAG()
        {
            // This is the public counterpart of the protected RET_HO_FLAG: any nonzero
            // ret_ho_flag, negative included, gives true. It still needs a PackObj on the stack
            // and throws on an empty one.
            PackObj wPackObj = (PackObj)ParamStack.Peek();
            if (wPackObj.ret_ho_flag != 0) return true;
            else return false;
        }
        #endregion

        /// <summary>
        /// 加工共通のキャッシュ用領域.
        /// 提供者番号
        /// </summary>
        Dictionary<int, string> cacheHokensha = new Dictionary<int, string>();

        /// <summary>
        /// 主保険の保険種別
        /// </summary>
        int[] shuhokenHobetsu = new int[] {
            1, 2, 3, 4, 5, 6, 7, 12,
            31, 32, 33, 34, 35, 36, 37, 39,
            63, 67, 72, 73, 74, 75, 76, 110,
            111, 112, 113, 114, 122, 123, 124, 125,
            134, 135, 136, 137, 143, 160
        };

        /// <summary>
        /// 薬剤パスマスター種別CODE 用 改修閾値
        /// 改修しないと薬剤CD21の保存期間が２１年到達になる直前の値
        /// 実際には改修適要の取得に使用している
        /// </summary>
        protected readonly int COUNT_YAKUZAI_DKMY_OPTION_ONLYGENREC = 1;

        /// <summary>
        /// 他剤投与フラグの格納場所　規格
        /// 梗塞心
        /// </summary>
        Dictionary<KOUSEISHIN_TAZAI_FLAG, int> TazaiTouyoMap = new Dictionary<KOUSEISHIN_TAZAI_FLAG, int>();

        /// <summary>
        /// 職務上の事由 請求１ 請求月 主保険優先
        /// </summary>
        int[] shippuHenkanMoto = new int[] { 14 };

        /// <summary>
        /// 職務上の事由 請求１ 請求月 主保険優先
        /// </summary>
        int[] shippuHenkanSaki = new int[] { 2 };

        /// <summary>
        /// 送付先に保険ファイルを出力する際の保険区分を見るかどうか.
        /// </summary>
        int iExistComifHokenTxt = -1;

        /// <summary>
        /// Only builds the empty ParamStack and loads no static data, so INIT still has to be
        /// called before the properties or Get… methods can read anything.
        /// </summary>
        public HokenDefined()
        {
            this.ParamStack = new Stack();
        }
        #region 初期化メソッド
        /// <summary>
        /// 初期化メソッドの戻り値.
        /// </summary>
        /// <param name="oVT">O v t.</param>
        public void INIT(object[] oVT)
        {
            // Every exception here is caught and dropped, whether from a null oVT, too few items
            // or a wrong type. Assignments made before the failure stay in place. For example, a
            // wrong type at index 3 leaves HC01–HC03 updated, HC04 onward holding their earlier
            // values, and the AppDomain entries unset, and the caller gets no sign of it.
            try
            {
                // The items are read by fixed position: indexes 0–6 go to HC01–HC07, 7 to GB01 and
                // 8 to SBLF. oVT must therefore hold at least nine items of those types in that
                // order. The extra (object[]) casts change nothing, because oVT is already
                // object[].
                HC01 = (MCINF01)((object[])oVT)[0];//HC_01
                HC02 = (MCINF02)((object[])oVT)[1];//HC_02
                HC03 = (MCINF03)((object[])oVT)[2];//HC_03
                HC04 = (MCINF04)((object[])oVT)[3];//HC_04
                HC05 = (MCINF05)((object[])oVT)[4];//HC_05
                HC06 = (MCINF06)((object[])oVT)[5];//HC_06
                HC07 = (MCINF07)((object[])oVT)[6];//HC_07
                GB01 = (GBINF01)((object[])oVT)[7];//GB_01
                SBLF = (SBLFunction)oVT[8];

                // Stores two named entries on the current AppDomain, which can be read anywhere in
                // that domain through AppDomain.GetData. They are written only after all nine
                // assignments have succeeded.
                System.AppDomain dom = System.AppDomain.CurrentDomain;
                dom.SetData("LogFile", "algosvr.txt");
                dom.SetData("LogLevel", "0");
            }
            catch (Exception)
            {
            }
        }
        #endregion

        /// <summary>
        /// 退院指導点数
        /// </summary>
        public static int TAIIN_SHIDOU_1_6_GETU()
        {
            // Each TEN_ method that calls get_ten passes a fixed list of integers and returns the
            // result unchanged. The lists hold from two to sixteen values, and many contain -1
            // entries between real point values. Methods with a bare return give the same number
            // regardless of get_ten.
            return get_ten(130, 150);
        }
        public static int TAIIN_SHIDOU_6_GETU()
        {
            return get_ten(220, 240);
        }
        public static int TEN_SHO_YOU()
        {
            return get_ten(50, 60, 60, 65, -1, -1, -1, 72, -1, -1, -1, -1, 75) ;
        }
        public static int TEN_SHO_YOU_TIME()
        {
            return get_ten(102, -1, -1, -1, -1, -1, -1, -1, -1, 115) ;
        }
        public static int TEN_SHO_TIME()
        {
            return get_ten(75, 80, 80, 85) ;
        }
        /// <summary>
        /// Repeats TEN_SHO_TIME's four values and pads them with six -1 entries, so that 200 sits
        /// in the eleventh position.
        /// </summary>
        public static int TEN_SHO_TIME_UNDER6()
        {
            return get_ten(75, 80, 80, 85, -1, -1, -1, -1, -1, -1, 200) ;
        }
        public static int TEN_SHO_TIME2()
        {
            return get_ten(210, -1, -1, -1, -1, -1, -1, 230) ;
        }
        /// <summary>
        /// Extends TEN_SHO_TIME2's eight-value list to eleven values, with 345 in the eleventh
        /// position.
        /// </summary>
        public static int TEN_SHO_TIME2_UNDER6()
        {
            return get_ten(210, -1, -1, -1, -1, -1, -1, 230, -1, -1, 345) ;
        }
        public static int TEN_SHO_KYU()
        {
            return get_ten(215, 235, 235, 250);
        }
        public static int TEN_SHO_KYU_UNDER6()
        {
            // Repeats TEN_SHO_KYU's four values and adds 365 as the eleventh value.
            return get_ten(215, 235, 235, 250, -1, -1, -1, -1, -1, -1, 365);
        }
        public static int TEN_SHO_SIN()
        {
            return get_ten(430, 450, 450, 480);
        }
        public static int TEN_SHOUNIKA_SHO_SIN()
        {
            // This and TEN_SHO_SIN_UNDER6 both extend TEN_SHO_SIN's list and differ only in the
            // eleventh value, 580 here versus 695 there.
            return get_ten(430, 450, 450, 480, -1, -1, -1, -1, -1, -1, 580);
        }
        public static int TEN_SHO_SIN_UNDER6()
        {
            return get_ten(430, 450, 450, 480, -1, -1, -1, -1, -1, -1, 695);
        }
        /// <summary>
        /// 再入院点数.
        /// </summary>
        public static int TEN_SAI_NYU()
        {
            // A thirteen-value list; apart from the first four, only the thirteenth position holds
            // a value (38).
            return get_ten(25, 30, 30, 35, -1, -1, -1, -1, -1, -1, -1, -1, 38) ;
        }
        public static int TEN_SAI_YOU()
        {
            return get_ten(18, 23, 23, 27);
        }
        public static int TEN_SAI_NYU_TIME()
        {
            return get_ten(65, -1, -1, -1, -1, -1, -1, -1, -1, 70) ;
        }
        public static int TEN_SAI_YOU_TIME()
        {
            // Returns 57 directly, without consulting get_ten.
            return 57;
        }
        public static int TEN_SAI_TIME()
        {
            return get_ten(55, 60, 60, 65) ;
        }
        public static int TEN_SAI_TIME_UNDER6()
        {
            // Repeats TEN_SAI_TIME's four values and adds 135 as the eleventh.
            return get_ten(55, 60, 60, 65, -1, -1, -1, -1, -1, -1, 135);
        }
        public static int TEN_SAI_TIME2()
        {
            return get_ten(160, -1, -1, -1, -1, -1, -1, 180);
        }
        public static int TEN_SAI_TIME2_UNDER6()
        {
            // Extends TEN_SAI_TIME2's eight values with 250 in the eleventh position.
            return get_ten(160, -1, -1, -1, -1, -1, -1, 180, -1, -1, 250);
        }
        public static int TEN_SAI_KYU()
        {
            return get_ten(165, 180, 180, 190);
        }
        public static int TEN_SAI_KYU_UNDER6()
        {
            return get_ten(165, 180, 180, 190, -1, -1, -1, -1, -1, -1, 260);
        }
        public static int TEN_SAI_SIN()
        {
            return get_ten(380, 400, 400, 420) ;
        }
        public static int TEN_SHOUNIKA_SAI_SIN()
        {
            // This and TEN_SAI_SIN_UNDER6 extend TEN_SAI_SIN's four values and differ only in the
            // eleventh, 520 versus 590.
            return get_ten(380, 400, 400, 420, -1, -1, -1, -1, -1, -1, 520) ;
        }
        public static int TEN_SAI_SIN_UNDER6()
        {
            return get_ten(380, 400, 400, 420, -1, -1, -1, -1, -1, -1, 590) ;
        }
        public static int TEN_YAKAN_SOUCHOU()
        {
            // Every position except the twelfth holds -1; the twelfth holds 50.
            return get_ten(-1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, 50) ;
        }
        public static int TEN_KAIHOU_KYODO1()
        {
            return get_ten(300, 320, 320, 350) ;
        }
        public static int TEN_KAIHOU_TAIIN1()
        {
            // The TAIIN lists here and in TEN_KAIHOU_TAIIN2, TEN_ZAITA_KYO_TAIIN1/2 and
            // TEN_SIDOU_ROU_TAIIN1/2 begin with 0 rather than a point value.
            return get_ten(0, 300, 300, 330) ;
        }
        public static int TEN_KAIHOU_KYODO2()
        {
            return get_ten(180, 200, 200, 220) ;
        }
        public static int TEN_KAIHOU_TAIIN2()
        {
           return get_ten(0, 390, 390, 430) ;
        }
        public static int TEN_ZAITA_KYO_TAIIN1()
        {
            return get_ten(0, 260, 260, 290);
        }
        public static int TEN_ZAITA_KYO_TAIIN2()
        {
            return get_ten(0, 340, 340, 360);
        }
        public static int TEN_TOKUTEIKINOU_SHOKAI1()
        {
            return get_ten(100, 150) ;
        }
        public static int TEN_TOKUTEIKINOU_SHOKAI2()
        {
            return get_ten(50, 75) ;
        }
        public static int TEN_TOKUTEISIKKAN_RYOYO1()
        {
            // The fifth value, 202, is followed by two -1 entries and then 225 in the eighth
            // position. TEN_ROUJIN_MANSEI_SEIKATU1 has the same shape.
            return get_ten(170, 190, 190, 200, 202, -1, -1, 225) ;
        }
        public static int TEN_TOKUTEISIKKAN_RYOYO2()
        {
            return get_ten(100, 130, 130, 135, 137, -1, -1, 147);
        }
        public static int TEN_TOKUTEISIKKAN_RYOYO3()
        {
            return get_ten(50, 75, 80, -1, -1, -1, -1, 87) ;
        }
        public static int TEN_ROUJIN_MANSEI_SEIKATU1()
        {
            return get_ten(190, 200, 200, 210, 212, -1, -1, 225) ;
        }
        public static int TEN_ROUJIN_MANSEI_SEIKATU2()
        {
            return get_ten(100, 130, 130, 135, 137, -1, -1, 147) ;
        }
        public static int TEN_ROUJIN_MANSEI_SEIKATU3()
        {
            return get_ten(50, 75, 80, -1, -1, -1, -1, 87) ;
        }
        public static int TEN_UIRUS1()
        {
            return get_ten(100, 220) ;
        }
        public static int TEN_UIRUS2()
        {
            return get_ten(100, 300) ;
        }
        public static int TEN_HIFUKA_TOKUTEI1()
        {
            return get_ten(460, 470, 470, 470, 540) ;
        }
        public static int TEN_HIFUKA_TOKUTEI2()
        {
            return get_ten(200, 220) ;
        }
        public static int TEN_HIFUKA_TOKUTEI3()
        {
            return 50;
        }
        public static int TEN_GAIRAIKANRI_KASAN()
        {
            return get_ten(42, -1, -1, -1, -1, -1, -1, 52) ;
        }
        public static int TEN_GAIRAIKANRI_KASAN_ROU_BYOIN()
        {
            return get_ten(37, -1, -1, -1, -1, -1, -1, 47, -1, -1, -1, 52) ;
        }
        public static int TEN_GAIRAIKANRI_KASAN_ROU_SINRYO()
        {
            return get_ten(47, -1, -1, -1, -1, -1, -1, 57, -1, -1, -1, 52) ;
        }
        /// <summary>
        /// TEN_SHOSIN_BYOIN and TEN_SHOSIN_SINRYO return the fixed values 208 and 221. The
        /// similarly spelled TEN_SHOSHIN_BYOUIN and TEN_SHOSHIN_SHINRYOUJYO below are separate
        /// methods that go through get_ten and give other values.
        /// </summary>
        public static int TEN_SHOSIN_BYOIN()
        {
            return 208;
        }
        public static int TEN_SHOSIN_SINRYO()
        {
            return 221;
        }
        public static int TEN_SHOSHIN_BYOUIN()
        {
            // Five equal values of 230, then 250 in the sixth position; the clinic variant below
            // uses 250 five times, then 270.
            return get_ten(230, 230, 230, 230, 230, 250); 
        }
        public static int TEN_SHOSHIN_SHINRYOUJYO()
        {
            return get_ten(250, 250, 250, 250, 250, 270); 
        }
        public static int TEN_SHOKAI_SHOSIN()
        {
            return 460;
        }
        public static int TEN_IKUJIEIYO_KASAN()
        {
            return 120;
        }
        public static int TEN_SAISIN_BYOIN()
        {
            return 50;
        }
        public static int TEN_SAISIN_SINRYO()
        {
            return 61;
        }
        public static int TEN_AKUSEI_TOKUSHU_KANRI1()
        {
            return 450;
        }
        public static int TEN_AKUSEI_TOKUSHU_KANRI2()
        {
            return 500;
        }
        public static int TEN_ROU_MANSEI_SIDOU_SINRYO()
        {
            return 200;
        }
        public static int TEN_ROU_MANSEI_SIDOU_BYOIN1()
        {
            return 130;
        }
        public static int TEN_ROU_MANSEI_SIDOU_BYOIN2()
        {
            return 75;
        }
        public static int TEN_TOKUTEI_SIDOU_SINRYO()
        {
            return 190;
        }
        public static int TEN_TOKUTEI_SIDOU_BYOIN1()
        {
            return 130; 
        }
        public static int TEN_TOKUTEI_SIDOU_BYOIN2()
        {
            return 75; 
        }
        public static int TEN_PACEMAKER_SIDOU1()
        {
            return 460;
        }
        public static int TEN_PACEMAKER_SIDOU2()
        {
            return 320; 
        }
        public static int TEN_SIDOU_TAIIN1()
        {
            return 240;
        }
        public static int TEN_SIDOU_TAIIN2()
        {
            return 150;
        }
        public static int TEN_SIDOU_ROU_TAIIN1()
        {
            return get_ten(0, 300, 300, 600) ;
        }
        public static int TEN_SIDOU_ROU_TAIIN2()
        {
            return get_ten(0, 120, 120, 140) ;
        }
        public static int TEN_NETAKIRI_ROU_HOMON1()
        {
            return get_ten(670, 700, 700, 790, -1, -1, -1, 830);
        }
        public static int TEN_NETAKIRI_ROU_HOMON2()
        {
            return get_ten(700, 730, 730, 820, -1, -1, -1, 860);
        }
        public static int TEN_NETAKIRI_ZAITAKU_INGAI()
        {
            return get_ten(0, 2200, 2200, 2300, -1, -1, -1, -1, 2290);
        }
        public static int TEN_NETAKIRI_ZAITAKU_INNAI()
        {
            return get_ten(0, 2500, 2500, 2600, -1, -1, -1, -1, 2575);
        }
        public static int TEN_KETTO_JIKOSOUTEI_KASAN1()
        {
            return 500;
        }
        public static int TEN_KETTO_JIKOSOUTEI_KASAN2()
        {
            return 700;
        }
        public static int TEN_KETTO_JIKOSOUTEI_KASAN3()
        {
            return 800;
        }
        public static int TEN_NETAKIRI_ROU_ZAI_SOUGO1()
        {
            return 2200;
        }
        public static int TEN_NETAKIRI_ROU_ZAI_SOUGO2()
        {
            return 2500;
        }
        public static int TEN_ROU_MAKKISINRYO11()
        {
            return get_ten(0, 700, 700, 790, -1, -1, -1, 830) ;
        }
        public static int TEN_ROU_MAKKISINRYO12()
        {
            return get_ten(0, 1000, 1000, 1090) ;
        }
        public static int TEN_ROU_MAKKISINRYO21()
        {
            return get_ten(0, 730, 730, 820, -1, -1, -1, 860);
        }
        public static int TEN_ROU_MAKKISINRYO22()
        {
            return get_ten(0, 1090, 1090, 1180);
        }
        public static int TEN_ROU_MAKKI_JIKAN()
        {
            return 100;
        }
        public static int TEN_ROU_MAKKIKANGO11()
        {
            return get_ten(0, 500, 500, 530) ;
        }
        public static int TEN_ROU_MAKKIKANGO12()
        {
            return get_ten(0, 600, 600, 630) ;
        }
        public static int TEN_ROU_MAKKIKANGO21()
        {
            return get_ten(0, 450, 450, 480) ;
        }
        public static int TEN_ROU_MAKKIKANGO22()
        {
            return get_ten(0, 550, 550, 580) ;
        }
        public static int TEN_ZAITA_MAKKIKANGO11()
        {
            // The first three values are 0 and only the fourth is nonzero (530). The other
            // TEN_ZAITA_MAKKIKANGO methods share this shape with 630, 480 and 580.
            return get_ten(0, 0, 0, 530) ;
        }
        public static int TEN_ZAITA_MAKKIKANGO12()
        {
            return get_ten(0, 0, 0, 630) ;
        }
        public static int TEN_ZAITA_MAKKIKANGO21()
        {
            return get_ten(0, 0, 0, 480) ;
        }
        public static int TEN_ZAITA_MAKKIKANGO22()
        {
            return get_ten(0, 0, 0, 580) ;
        }
        public static int TEN_ZAITA_MATSUKI_SOUKOU1()
        {
            // Nine values, with 1495 in the ninth position after four -1 entries.
            // TEN_ZAITA_MATSUKI_SOUKOU2 has the same layout, ending in 1685.
            return get_ten(1300, 1300, 1300, 1500, -1, -1, -1, -1, 1495) ;
        }
        public static int TEN_ZAITA_MATSUKI_SOUKOU2()
        {
            return get_ten(1500, 1500, 1500, 1700, -1, -1, -1, -1, 1685) ;
        }
        public static int TEN_KYUKYU_NYUYOUJI()
        {
            return 150;
        }
        public static int TEN_NAI_CHO()
        {
            return get_ten(4, 5, 5, 5, 5, 7, -1, 9) ;
        }
        public static int TEN_TON_CHO()
        {
            return get_ten(1, 5, 5, 5, 5, 7, -1, 9) ;
        }
        public static int TEN_GAI_CHO()
        {
            return get_ten(1, 2, 2, 2, 2, 4, -1, 6) ;
        }
        public static int TEN_NAI_N_CHO()
        {
            return get_ten(3, 3, 3, 3, 3, 5, -1, 7) ;
        }
        public static int TEN_SHOHOU()
        {
            // The fifth value is C_S_KUSURI_OVERNAI, which contributes the number 32 here rather
            // than acting as a flag.
            return get_ten(24, 26, 26, 26, C_S_KUSURI_OVERNAI, 37, -1, 42);
        }
        public static int TEN_SHOHOU2()
        {
            return get_ten(26, -1, -1, -1, -1, -1, -1, 29) ;
        }
        public static int TEN_CHOUKI()
        {
            return get_ten(7, 8) ;
        }
        public static int TEN_CHOUKI_N()
        {
            return 42;
        }
        public static int TEN_SHOHOUSEN1()
        {
            // TEN_SHOHOUSEN1 and TEN_SHOHOUSEN1_S share their first eight values and differ from
            // the ninth on: 71, -1, 70, 68 here versus 69, -1, 68.
            return get_ten(74, 76, 76, 76, 79, 81, -1, -1, 71, -1, 70, 68) ;
        }
        public static int TEN_SHOHOUSEN1_S()
        {
            return get_ten(74, 76, 76, 76, 79, 81, -1, -1, 69, -1, 68) ;
        }
        public static int TEN_SHOHOUSEN2()
        {
            // Likewise shares its first eight values with TEN_SHOHOUSEN2_S and differs from the
            // ninth on: 43, -1, 42, 40 versus 41, -1, 40.
            return get_ten(74, 53, -1, -1, -1, -1, -1, -1, 43, -1, 42, 40) ;
        }
        public static int TEN_SHOHOUSEN2_S()
        {
            return get_ten(74, 53, -1, -1, -1, -1, -1, -1, 41, -1, 40);
        }
        public static int TEN_SHOHOU_NYUYOUJI()
        {
            return 3;
        }
        public static int TEN_SHOHOUSEN_NYUYOUJI()
        {
            return 3;
        }
        public static int TEN_NYUIN_MAX_KUTEN()
        {
           // 250 comes first and 220 sits in the twelfth position, with -1 in every position
           // between them.
           return  get_ten(250, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, 220);
        }

        #region 人健クリニカル支援計算式点数抽出用メソッド
        /// <summary>「検査・画像・病理診断（EKG等）時間加算」点数.</summary>
        /// <returns>「検査・画像・病理診断（EKG等）時間加算」の点数.</returns>
        public static int TEN_KEN_TIME()
        {
            // A fifteen-value list ending in 200, with 110 in the eighth position.
            return get_ten(100, 110, 110, 130, -1, -1, -1, 110, -1, -1, -1, -1, -1, -1, 200);
        }

        /// <summary>「検査・画像・病理診断IHb-A1c測定」点数.</summary>
        /// <returns>「検査・画像・病理診断IHb-A1c測定」の点数.</returns>
        public static int TEN_KEN_YOU5()
        {
            // The eleventh value is H2404_TEN, which contributes the number 14 here.
            return get_ten(5, 7, -1, -1, -1, -1, -1, -1, -1, -1, H2404_TEN);
        }

        /// <summary>「検査・画像・病理診断」点数.</summary>
        /// <returns>「検査・画像・病理診断」の点数.</returns>
        public static int TEN_KEN_YOU25()
        {
            return get_ten(25, 30, 30, 30, 30, 50, -1, -1, -1, -1, 100);
        }

        /// <summary>「検査・画像・病理診断500」点数.</summary>
        /// <returns>「検査・画像・病理診断500」の点数.</returns>
        public static int TEN_KEN_YOU500()
        {
            return get_ten(750, 800, 800, 800, 800, 1000, -1, -1, -1, -1, 2000);
        }

        /// <summary>「検査（費用額算定告示）・画像・病理診断 負荷試験夜間休日」点数.</summary>
        /// <returns>「検査（費用額算定告示）・画像・病理診断 負荷試験夜間休日」の点数.</returns>
        public static int TEN_KEN_HAN_FUNNYO()
        {
            // The ninth value is C_S_KUSURI_OVERNAI, which contributes the number 32 to the list.
            return get_ten(20, 22, 22, 24, 24, 27, -1, 30, C_S_KUSURI_OVERNAI, 34);
        }

        /// <summary>「検査（費用額算定告示）・画像・病理診断血液学的検査」点数.</summary>
        /// <returns>「検査（費用額算定告示）・画像・病理診断血液学的検査」の点数.</returns>
        public static int TEN_KEN_HAN_KETUEKI()
        {
            return get_ten(100, 105, 105, 110, 110, 120, -1, 126, 130, 135, -1, 125);
        }

        /// <summary>「検査（費用額算定告示）・画像・病理診断1.6 生化学的検査I-1」点数.</summary>
        /// <returns>「検査（費用額算定告示）・画像・病理診断 1.6 生化学的検査I-1」の点数.</returns>
        public static int TEN_KEN_HAN_SEIKAGAKU1()
        {
            return get_ten(100, 105, 105, 110, 120, 135, -1, 145, 150, 155, -1, 144);
        }

        /// <summary>「検査（費用額算定告示）・画像・病理診断1.6 生化学的検査I-2」点数.</summary>
        /// <returns>「検査（費用額算定告示）・画像・病理診断 1.6 生化学的検査I-2」の点数.</returns>
        public static int TEN_KEN_HAN_SEIKAGAKU2()
        {
            return get_ten(100, 105, 105, 110, 110, 120, -1, 126, 130, 134, 135, 144);
        }

        /// <summary>「検査（費用額算定告示）・画像・病理診断免疫学的検査」点数.</summary>
        /// <returns>「検査（費用額算定告示）・画像・病理診断免疫学的検査」の点数.</returns>
        public static int TEN_KEN_HAN_MENEKI()
        {
            return get_ten(100, 105, 105, 110, 110, 125, -1, 133, 140, 144);
        }

        /// <summary>「検査（費用額算定告示）・画像・病理診断微生物学的検査」点数.</summary>
        /// <returns>「検査（費用額算定告示）・画像・病理診断微生物学的検査」の点数.</returns>
        public static int TEN_KEN_HAN_BISEIBUTU()
        {
            return get_ten(100, 105, 105, 110, 110, 130, -1, 138, 145, 150);
        }

        /// <summary>「検査（費用額算定告示）・画像・病理診断病理学的検査」点数.</summary>
        /// <returns>「検査（費用額算定告示）・画像・病理診断病理学的検査」の点数.</returns>
        public static int TEN_KEN_HAN_BYORIGAKU()
        {
            return get_ten(100, 105, 105, 110, 118, 130, -1, 138, 146, -1, -1, -1, 150);
        }

        /// <summary>「検査（費用額算定告示）・画像・病理診断呼吸機能検査等」点数.</summary>
        /// <returns>「検査（費用額算定告示）・画像・病理診断呼吸機能検査等」の点数.</returns>
        public static int TEN_KEN_HAN_KOKYUKINO()
        {
            // TEN_KEN_HAN_KOKYUKINO and TEN_KEN_HAN_MYAKUHAZU pass identical six-value lists.
            // TEN_KEN_HAN_NOUHA and TEN_KEN_HAN_SINKEI extend that same list with 180 in the
            // fourteenth position.
            return get_ten(100, 105, 105, 110, 110, 140);
        }

        /// <summary>「検査（費用額算定告示）・画像・病理診断脈拍数血圧脈波及び脳波検査」点数.</summary>
        /// <returns>「検査（費用額算定告示）・画像・病理診断脈拍数血圧脈波及び脳波検査」の点数.</returns>
        public static int TEN_KEN_HAN_MYAKUHAZU()
        {
            return get_ten(100, 105, 105, 110, 110, 140);
        }

        /// <summary>「検査（費用額算定告示）・画像・病理診断中枢神経機能検査」点数.</summary>
        /// <returns>「検査（費用額算定告示）・画像・病理診断中枢神経機能検査」の点数.</returns>
        public static int TEN_KEN_HAN_NOUHA()
        {
            return get_ten(100, 105, 105, 110, 110, 140, -1, -1, -1, -1, -1, -1, -1, 180);
        }

        /// <summary>「検査（費用額算定告示）・画像・病理診断神経機能検査」点数.</summary>
        /// <returns>「検査（費用額算定告示）・画像・病理診断神経機能検査」の点数.</returns>
        public static int TEN_KEN_HAN_SINKEI()
        {
            return get_ten(100, 105, 105, 110, 110, 140, -1, -1, -1, -1, -1, -1, -1, 180);
        }

        public static int TEN_KEN_HAN_RADIO()
        {
            // A four-value list, the same as the first four values of the other TEN_KEN_HAN_ lists
            // above.
            return get_ten(100, 105, 105, 110);
        }

        /// <summary>「検査（費用額算定告示）・画像・病理診断 基本的検査」点数.</summary>
        /// <returns>「検査（費用額算定告示）・画像・病理診断 基本的検査」の点数.</returns>
        public static int TEN_KEN_HAN_KIHONTEKI1()
        {
            return get_ten(300, 450, 450, 450, 460, 500, -1, 600, 630, -1, -1, 604);
        }

        /// <summary>「検査（費用額算定告示）・画像・病理診断 基本的検査」点数.</summary>
        /// <returns>「検査（費用額算定告示）・画像・病理診断 基本的検査」の点数.</returns>
        public static int TEN_KEN_HAN_KIHONTEKI2()
        {
            return get_ten(300, 350, 350, 350, 360, 400, -1, 500, 525);
        }

        /// <summary>「検査（保険医療材料）・（検体検査管理加算対象）」点数.</summary>
        /// <returns>「検査（保険医療材料）・（検体検査管理加算対象）」の点数.</returns>
        public static int TEN_KEN_HAN_DEF()
        {
            // H1604_TEN and H2004_TEN contribute the numbers 10 and 12, so the list passed is 10,
            // 12, 12, 17.
            return get_ten(H1604_TEN, H2004_TEN, H2004_TEN, 17);
        }

        /// <summary>「検査（保険医療材料）・（検体検査管理加算対象）」政管＋政管特例点数.</summary>
        /// <returns>「検査（保険医療材料）・（検体検査管理加算対象）」政管＋政管特例の点数.</returns>
        public static int TEN_KEN_HAN_DEF_SEI1()
        {
            // Starts with the same 10, 12, 12, 17 as TEN_KEN_HAN_DEF and adds 18 and 33.
            return get_ten(H1604_TEN, H2004_TEN, H2004_TEN, 17, 18, 33);
        }

        /// <summary>「検査（保険医療材料）・（負荷試験の費用）」点数.</summary>
        /// <returns>「検査（保険医療材料）・（負荷試験の費用）」の点数.</returns>
        public static int TEN_KEN_HAN_FUNNYO_DEF()
        {
            // The constants contribute their numbers, so the list passed is 10, 9, 11, 11, 11, 14.
            return get_ten(H1604_TEN, 9, H1804_TEN, H1804_TEN, H1804_TEN, H2404_TEN);
        }

        /// <summary>「検査（保険医療材料）・（検尿・糞便）」点数.</summary>
        /// <returns>「検査（保険医療材料）・（検尿・糞便）」の点数.</returns>
        public static int TEN_KEN_HAN_BYOURI()
        {
            // The list begins with 0 and has 410 in the eleventh position.
            return get_ten(0, 210, 210, 210, 215, 240, -1, -1, 255, -1, 410);
        }

        /// <summary>「検査・画像・病理診断 重要な検査」点数.</summary>
        /// <returns>「検査・画像・病理診断 重要な検査」の点数.</returns>
        public static int TEN_KEN_HAN_JYUTEN()
        {
            return get_ten(90, 93, 93, 93, 93, 93);
        }

        /// <summary>「検査・画像・病理診断 腫瘍マーカー一連：80点」点数.</summary>
        /// <returns>「検査・画像・病理診断 腫瘍マーカー一連：80点」の点数.</returns>
        public static int TEN_SHUKKETU1()
        {
            // Fifteen values that decrease from 1200 to 722, with -1 in the fifth to seventh,
            // eleventh and thirteenth positions.
            return get_ten(1200, 1170, 1170, 1100, -1, -1, -1, 1000, 900, 770, -1, 750, -1, 744, 722);
        }

        /// <summary>「検査・画像・病理診断 腫瘍マーカー一連：80点＋一連」点数.</summary>
        /// <returns>「検査・画像・病理診断 腫瘍マーカー一連：80点＋一連」の点数.</returns>
        public static int TEN_SHUKKETU2()
        {
            // Twelve values that decrease from 900 to 530, with -1 in the fifth to eighth
            // positions.
            return get_ten(900, 870, 870, 850, -1, -1, -1, -1, 750, 640, 550, 530);
        }

        /// <summary>「夜間加算の血液学的検査」点数.</summary>
        /// <returns>「夜間加算の血液学的検査」の点数.</returns>
        public static int TEN_KETUEKIKAGAKU1()
        {
            // Sixteen values, the longest list in the file, decreasing from 235 to 115 apart from
            // a -1 in the seventh position.
            return get_ten(235, 215, 215, 200, 200, 185, -1, 175, 165, 140, 130, 129, 123, 121, 117, 115);
        }

        /// <summary>「休日加算の血液学的検査」点数.</summary>
        /// <returns>「休日加算の血液学的検査」の点数.</returns>
        public static int TEN_KETUEKIKAGAKU2()
        {
            // Fifteen values that decrease from 230 to 99, with -1 in the seventh position.
            return get_ten(230, 210, 210, 190, 190, 175, -1, 160, 150, 130, 111, 109, 104, 102, 99);
        }

        /// <summary>「休日加算の血液学的検査」点数.</summary>
        /// <returns>「休日加算の血液学的検査」の点数.</returns>
        public static int TEN_KETUEKIKAGAKU3()
        {
            // Fourteen values that decrease from 180 to 93, with -1 in the seventh position.
            return get_ten(180, 170, 170, 170, 170, 155, -1, 140, 130, 120, 102, 100, 95, 93);
        }

        #endregion

    }
}
//---------------------------------------------------------------
//end of file
//---------------------------------------------------------------
