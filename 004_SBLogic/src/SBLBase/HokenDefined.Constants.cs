/*
 * Defines the fixed codes, bit flags, yyyymmdd dates, label texts and message slots of the
 * abstract partial class HokenDefined as public static fields; the file itself declares no
 * methods. Most fields are static readonly. They are set once when the type initializes and are
 * read at run time rather than inlined as const would be, so they cannot serve as plain switch
 * case labels. Fields without readonly stay assignable and exist once per process; these are
 * chiefly the strings that start empty and the two lists at the end. Initializers run top to
 * bottom, so a field built from another must stay below its source; the IS_ flags and the SBPHASE_
 * values are built this way.
 */
using System.Collections.Generic;

namespace SBLBase
{
    /// <summary>
    /// 計算業務で使用する定数
    /// </summary>
    public abstract partial class HokenDefined
    {
        /// <summary>
        /// Five codes from 1 to 5 with no zero, so an int left at its default of 0 matches none of
        /// them.
        /// </summary>
        public static readonly int JIKANGAI = 1;
        public static readonly int KYUJITU = 2;
        public static readonly int SHINYA = 3;
        public static readonly int JIGAI_TOKUREI = 4;
        public static readonly int YAKAN_SOUCHOU = 5;
        /// <summary>
        /// These two are the values the IS_ settings below copy. Static initializers run in the
        /// order written, so both must stay above every field that reads them. If moved below, a
        /// reader such as IS_BYOUIN would copy the default false instead of true.
        /// </summary>
        public static readonly bool TRUE = true;
        public static readonly bool FALSE = false;
        /// <summary>
        /// IS_BYOUIN and IS_SHINRYOUJYO are true and the other four are false. Being readonly, none
        /// can be switched at run time, so a different setting means changing the initializer here.
        /// </summary>
        public static readonly bool IS_BYOUIN = HokenDefined.TRUE;
        public static readonly bool IS_SHINRYOUJYO = HokenDefined.TRUE;
        public static readonly bool IS_ROUJINTOKUREI = HokenDefined.FALSE;
        public static readonly bool IS_TOKUREIGAI = HokenDefined.FALSE;
        public static readonly bool IS_SEISHIN = HokenDefined.FALSE;
        public static readonly bool IS_KETTUKAKU = HokenDefined.FALSE;
        /// <summary>
        /// Period selector codes. Every R_ value below 256 lies between 1 and 69 and appears once,
        /// except the two R_NAISAI_TOKU_ codes further down. R_NYUINBI_WSAI (60) and the codes 65,
        /// 67 and 69 are also declared further down, and 64 is unused. Declaration order does not
        /// follow the numbers, so check a new value against every R_ field, not just its
        /// neighbours.
        /// </summary>
        public static readonly int R_ALL = 27;
        public static readonly int R_ALL_B = 30;
        public static readonly int R_ALL_A = 32;
        public static readonly int R_ALL_RAIIN = 40;
        public static readonly int R_6MONTH_B = 28;
        public static readonly int R_CAL_B_3M = 26;
        public static readonly int R_6MONTH = 29;
        public static readonly int R_4MONTH = 25;
        public static readonly int R_3MONTH = 15;
        public static readonly int R_2MONTH = 47;
        public static readonly int R_1MONTH = 1;
        public static readonly int R_1MONTH_B = 2;
        public static readonly int R_1MONTH_A = 3;
        public static readonly int R_CAL_1M = 4;
        public static readonly int R_1WEEK = 5;
        public static readonly int R_1WEEK_B = 6;
        public static readonly int R_1WEEK_A = 7;
        public static readonly int R_1WEEK_A_C1M = 49;
        public static readonly int R_2WEEK = 8;
        public static readonly int R_2WEEK_B = 9;
        public static readonly int R_2WEEK_A = 10;
        public static readonly int R_4WEEK = 21;
        public static readonly int R_CAL_3DAY = 22;
        public static readonly int R_CAL_1W = 11;
        public static readonly int R_1DAY = 12;
        public static readonly int R_1DAY_WORAI = 50;
        public static readonly int R_1DAY_WRAI = 51;
        public static readonly int R_1DAY_A = 54;
        public static readonly int R_1RAIIN = 13;
        public static readonly int R_1RAIIN_B = 48;
        public static readonly int R_1SHOHOU = 14;
        public static readonly int R_1SUBSHO = 19;
        public static readonly int R_CAL_1M_B = 16;
        public static readonly int R_CAL_1M_A = 20;
        public static readonly int R_CAL_1_2M_B = 17;
        public static readonly int R_CAL_2_4M_B = 18;
        public static readonly int R_CAL_1D_B = 23;
        public static readonly int R_NYUINBI = 24;
        public static readonly int R_TAIINBI = 31;
        public static readonly int R_CAL_4M = 33;
        public static readonly int R_3MONTH_B = 34;
        public static readonly int R_CAL_2M = 35;
        public static readonly int R_2DAY = 36;
        public static readonly int R_B_1MONTH = 37;
        public static readonly int R_1SHOHOU_A = 38;
        public static readonly int R_1DAY_GAIRAI_NYUIN = 39;
        public static readonly int R_CAL_1W_B = 41;
        public static readonly int R_NEXT_DAY = 42;
        public static readonly int R_1MONTH_BB = 43;
        public static readonly int R_1REC = 44;
        public static readonly int R_1SHOHOU_TOKUSHU = 45;
        public static readonly int R_1MONTH_CAL = 46;
        public static readonly int R_2DAYWO = 52;
        public static readonly int R_AFTER = 53;
        public static readonly int R_CAL_3M = 55;
        public static readonly int R_CAL_12M = 56;
        public static readonly int R_CAL_1M_B_R = 57;
        public static readonly int R_CAL_6M = 58;
        public static readonly int R_CAL_1M_A_R = 59;
        public static readonly int R_30DAYS = 61;
        public static readonly int R_12MONTH = 62;
        public static readonly int R_CAL_1W_STA = 63;
        public static readonly int R_1RAIIN_A = 66;
        /// <summary>
        /// These are single-bit R_ options, each a distinct power of two from 2^8 (256) to 2^28,
        /// declared out of numeric order. Every period code above is at most 69 and fits in the low
        /// eight bits, so one int can hold a period code plus any set of these bits and both stay
        /// recoverable. Example: R_1MONTH | R_SAME_HOKEN = 1 + 32768 = 32769. Then 32769 &amp; 255
        /// gives back 1, and 32769 &amp; R_SAME_HOKEN is nonzero.
        /// </summary>
        public static readonly int R_SAME_HOKEN = 32768;
        public static readonly int R_SAME_DOCTOR = 16384;
        public static readonly int R_SAMEKIND_NOCOUNT = 8192;
        public static readonly int R_SAMEKIND_NOCOUNT_ALL = 4096;
        public static readonly int R_SAME_BYOUIN = 2048;
        public static readonly int R_SAME_SHINRYOUKA = 1024;
        public static readonly int R_KASAN_REC = 512;
        public static readonly int R_MUKOU_MUSHI_REC = 256;
        public static readonly int R_NYUIN_REC = 65536;
        public static readonly int R_GAIRAI_REC = 131072;
        public static readonly int R_HOKEN_MUSHI = 262144;
        public static readonly int R_REIS_KO_YUKOU = 524288;
        public static readonly int R_REIS_KUSURIZAIRYO_YUKOU = 1048576;
        public static readonly int R_SAME_BUI = 2097152;
        public static readonly int R_MUKOUWL992_MUSHI_REC = 4194304;
        public static readonly int R_SAME_HOKEN2 = 8388608;
        public static readonly int R_WITHOUT_ID_SUM_0 = 16777216;
        public static readonly int R_SAME_HOKEN3 = 33554432;
        public static readonly int R_ORG_SHOHOU = 67108864;
        public static readonly int R_ONLY_REIGAI_LC_IN_KENSASHOHOU = 134217728;
        /// <summary>
        /// The highest bit used is 2^28. Even with all 21 option bits set, the total is 2^29 - 2^8
        /// = 536870656, which keeps the int positive and well under int.MaxValue.
        /// </summary>
        public static readonly int R_SAME_BUI2 = 268435456;
        /// <summary>
        /// Five codes from 1 to 5. LC_ALL_CHECK further down is of another kind: a uint with all 32
        /// bits set.
        /// </summary>
        public static readonly int LC_MARUME = 1;
        public static readonly int LC_OKIKAE = 2;
        public static readonly int LC_LION = 3;
        public static readonly int LC_DOCHIRAKA = 4;
        public static readonly int LC_HOGOSHA = 5;
        /// <summary>
        /// Declared as ushort, it holds 0x2000 (8192) in 16 bits. In arithmetic with an int it
        /// widens to int first, so storing a result back in a ushort needs a cast.
        /// </summary>
        public static readonly ushort HALGO_WOBYOUIN = 0x2000;
        public static readonly int KU_SENPATSU = 1;
        public static readonly int KU_KOUHATSU = 2;
        /// <summary>
        /// Also a ushort. 0x8000 (32768) is the top bit of 16; it fits in a ushort but would not
        /// fit in a signed short. Its value equals R_SAME_HOKEN, so inside one int the two cannot
        /// be told apart.
        /// </summary>
        public static readonly ushort R_ALL_SHOHOU = 0x8000;
        /// <summary>
        /// Kind codes from 0 to 5. SICK_NORMAL is 0, which is also the default of any int field, so
        /// an unset value compares equal to it.
        /// </summary>
        public static readonly int SICK_NORMAL = 0;
        public static readonly int SICK_UIRUSU = 1;
        public static readonly int SICK_HIFUKA_1 = 2;
        public static readonly int SICK_TOKUTEI = 3;
        public static readonly int SICK_HIFUKA_2 = 4;
        public static readonly int SICK_HIFUKA_3 = 5;
        /// <summary>
        /// Three CM_ codes kept apart from the main CM_ run. No other CM_ name uses 166, 173 or
        /// 174, but CM_CHO_JIKANGAI_TOKUREI_CHOUZAI shares 173 with KENSANAIYOU_MAX.
        /// </summary>
        public static readonly int CM_SHO_YOU_TIME = 166;
        public static readonly int CM_CHO_JIKANGAI_TOKUREI_CHOUZAI = 173;
        public static readonly int CM_CHO_JIKANGAI_TOKUREI_KIHON = 174;
        /// <summary>
        /// Dates are written as yyyymmdd integers. Numeric order matches date order because the
        /// year outweighs the month and the month outweighs the day: 20140401 &lt; 20141001 &lt;
        /// 20150401. H16_START_DATE and H1604_START_DATE hold the same value, so a test against
        /// either gives the same result. H1506_START_DATE and H1509_START_DATE further down are
        /// long, so comparing one of them with an int date widens the int to long.
        /// </summary>
        public static readonly int H8_START_DATE = 19960401;
        public static readonly int H9_START_DATE = 19970401;
        public static readonly int H10_START_DATE = 19980401;
        public static readonly int H1010_START_DATE = 19981001;
        public static readonly int H12_START_DATE = 20000401;
        public static readonly int H14_START_DATE = 20020401;
        public static readonly int H1410_START_DATE = 20021001;
        public static readonly int H15_START_DATE = 20030401;
        public static readonly int H16_START_DATE = 20040401;
        public static readonly int H1604_START_DATE = 20040401;
        public static readonly int H1710_START_DATE = 20051001;
        public static readonly int H1804_START_DATE = 20060401;
        public static readonly int H1810_START_DATE = 20061001;
        public static readonly int H1904_START_DATE = 20070401;
        public static readonly int H2004_START_DATE = 20080401;
        public static readonly int H2104_START_DATE = 20090401;
        public static readonly int H2204_START_DATE = 20100401;
        public static readonly int H231017_START_DATE = 20111017;
        public static readonly int H2404_START_DATE = 20120401;
        public static readonly int H2504_START_DATE = 20130401;
        public static readonly int H2507_START_DATE = 20130701;
        public static readonly int H2604_START_DATE = 20140401;
        public static readonly int H2610_START_DATE = 20141001;
        public static readonly int H2704_START_DATE = 20150401;
        public static readonly int H2804_START_DATE = 20160401;
        public static readonly int H2904_START_DATE = 20170401;
        /// <summary>
        /// 0x5F5E0FF is 99999999 in decimal, larger than any eight-digit yyyymmdd value. A test
        /// date &lt;= KEISAN_END_DATE therefore holds for every such date.
        /// </summary>
        public static readonly int KEISAN_END_DATE = 0x5F5E0FF;
        /// <summary>
        /// Codes 1 to 3 of one set. NYUINKIHONRYO_1 to _7 below are simply 1 to 7, and
        /// NYUINKIHONRYO_SONOTA takes 8 after them.
        /// </summary>
        public static readonly int BYOINNYUIN_KASAN = 1;
        public static readonly int BYOINTOKUBETSU_NYUIN_KASAN = 2;
        public static readonly int SHINRYOSHO_KASAN = 3;
        public static readonly int NYUINKIHONRYO_1 = 1;
        public static readonly int NYUINKIHONRYO_2 = 2;
        public static readonly int NYUINKIHONRYO_3 = 3;
        public static readonly int NYUINKIHONRYO_4 = 4;
        public static readonly int NYUINKIHONRYO_5 = 5;
        public static readonly int NYUINKIHONRYO_6 = 6;
        public static readonly int NYUINKIHONRYO_7 = 7;
        public static readonly int NYUINKIHONRYO_SONOTA = 8;
        public static readonly int TEN_KANGOHAICHI34_KASAN = 12;
        public static readonly int TEN_KANGOHAICHI567_KASAN = 8;
        public static readonly int TEN_INNNAIKANSENBOUSHI_MIJITSUSHI_GENZSAN = 5;
        /// <summary>
        /// Written in hex; 0x48 equals decimal 72, so it compares equal to any int holding 72.
        /// </summary>
        public static readonly int KENTAIHANDAN = 0x48;

        // 汎用文字列定数
        // halgo1
        public static readonly string halgo1_tmpstr0 = "再診料";
        /// <summary>
        /// This field is not readonly. It starts empty, any code may assign it, and every reader in
        /// the process then sees the new text until it is assigned again. Its readonly neighbours
        /// keep fixed texts.
        /// </summary>
        public static string halgo1_tmpstr1 = "";
        public static readonly string halgo1_tmpstr2 = "在宅患者入院共同指導料入院日";
        public static readonly string halgo1_tmpstr3 = "外来栄養食事指導開始日";
        public static string halgo1_tmpstr4 = "";

        // halgo16
        public static readonly string halgo16_tmpstr0 = "（労）内科再診料の特例加算";
        public static string halgo16_tmpstr1 = "";
        public static string halgo16_tmpstr2 = "";

        // halgo2
        public static readonly string halgo2_tmpstr0 = "距離加算";
        /// <summary>
        /// halgo2_tmpstr2 repeats the text of halgo2_tmpstr0, and halgo2_tmpstr4 repeats that of
        /// halgo2_tmpstr1. They are separate fields, so editing one leaves its twin unchanged. ==
        /// on a pair still compares the text and reports them equal.
        /// </summary>
        public static readonly string halgo2_tmpstr1 = "往診時間加算";
        public static readonly string halgo2_tmpstr2 = "距離加算";
        public static readonly string halgo2_tmpstr3 = "診療時間加算";
        public static readonly string halgo2_tmpstr4 = "往診時間加算";
        public static readonly string halgo2_tmpstr5 = "在宅患者訪問栄養食事指導開始日";
        public static readonly string halgo2_tmpstr6 = "時間加算";

        // halgo4
        public static readonly string halgo4_tmpstr0 = "sum=";
        public static string halgo4_tmpstr1 = "";
        public static string halgo4_tmpstr2 = "";
        public static string halgo4_tmpstr3 = "";
        public static string halgo4_tmpstr4 = "";

        // halgo5
        public static readonly string halgo5_tmpstr0 = "(緊画)";
        public static readonly string halgo5_tmpstr1 = "コンピューター断層診断料";

        // halgo6
        public static readonly string halgo6_tmpstr0 = "静脈内注射乳幼児加算";
        /// <summary>
        /// Contains U+3000, the full-width ideographic space, written as an escape. A search or
        /// comparison that uses an ASCII space will not match this text, and the same holds for
        /// halgo9_tmpstr4.
        /// </summary>
        public static readonly string halgo6_tmpstr1 = "老人注射\u3000入院期間が一年以上";
        public static readonly string halgo6_tmpstr2 = "注射料乳幼児加算";
        public static string halgo6_tmpstr3 = "";

        // halgo72
        public static readonly string halgo72_tmpstr0 = "１種地域加算";
        /// <summary>
        /// Twelve fields hold the same four labels three times: tmpstr0, 4 and 8 share one text,
        /// then 1, 5 and 9, and so on. Each field is initialized on its own, so a change must be
        /// repeated in all three copies for them to stay alike.
        /// </summary>
        public static readonly string halgo72_tmpstr1 = "２種地域加算";
        public static readonly string halgo72_tmpstr2 = "３種地域加算";
        public static readonly string halgo72_tmpstr3 = "４種地域加算";
        public static readonly string halgo72_tmpstr4 = "１種地域加算";
        public static readonly string halgo72_tmpstr5 = "２種地域加算";
        public static readonly string halgo72_tmpstr6 = "３種地域加算";
        public static readonly string halgo72_tmpstr7 = "４種地域加算";
        public static readonly string halgo72_tmpstr8 = "１種地域加算";
        public static readonly string halgo72_tmpstr9 = "２種地域加算";
        public static readonly string halgo72_tmpstr10 = "３種地域加算";
        public static readonly string halgo72_tmpstr11 = "４種地域加算";

        // halgo8
        public static readonly string halgo8_tmpstr0 = "麻薬調剤加算";

        // halgo9
        public static readonly string halgo9_tmpstr0 = "時間外加算";
        public static readonly string halgo9_tmpstr1 = "休日加算";
        public static readonly string halgo9_tmpstr2 = "深夜加算";
        public static readonly string halgo9_tmpstr3 = "人工腎臓開始日";
        public static readonly string halgo9_tmpstr4 = "老人処置（Ⅱ）\u3000（１日につき）";

        // halgo11
        public static readonly string halgo11_tmpstr0 = "通院集団精神療法開始日";

        // halgo12
        public static string halgo12_tmpstr3 = "";

        // halgo14
        public static readonly string halgo14_tmpstr0 = "自家製剤加算(20)";
        /// <summary>
        /// These texts, and tmpstr22 and tmpstr1401 to tmpstr1412 below, carry C-style %d and %s
        /// markers. .NET composite formatting such as string.Format fills only {0}-style items and
        /// leaves %d as literal text. Whatever fills these markers has to replace them itself,
        /// unlike halgo14_fmt2.
        /// </summary>
        public static readonly string halgo14_tmpstr01 = "自家製剤加算(%d)";
        public static readonly string halgo14_tmpstr012 = "自家製剤加算(乳幼児)(%d)";
        public static readonly string halgo14_tmpstr1 = "自家製剤加算(20)";
        public static readonly string halgo14_tmpstr2 = "自家製剤加算(50)";
        public static readonly string halgo14_tmpstr3 = "計量混合加算(散剤)";
        public static readonly string halgo14_tmpstr3a = "計量混合加算(散剤)(乳幼児)";
        public static readonly string halgo14_tmpstr4 = "計量混合加算";
        public static readonly string halgo14_tmpstr5 = "調剤基本料";
        public static readonly string halgo14_tmpstr6 = "投薬特別指導加算";
        public static readonly string halgo14_tmpstr61 = "薬剤情報提供加算";
        public static readonly string halgo14_tmpstr7 = "長期投薬特別指導加算";
        public static readonly string halgo14_tmpstr8 = "自家製剤加算［内屯］錠剤等";
        public static readonly string halgo14_tmpstr9 = "自家製剤加算［内屯］湯剤等";
        public static readonly string halgo14_tmpstr10 = "自家製剤加算［内屯］液剤";
        public static readonly string halgo14_tmpstr11 = "予製剤加算［内屯］錠剤等";
        public static readonly string halgo14_tmpstr12 = "予製剤加算［内屯］湯剤等";
        public static readonly string halgo14_tmpstr13 = "予製剤加算［内屯］液剤";
        public static readonly string halgo14_tmpstr14 = "自家製剤加算［外用］錠剤等";
        public static readonly string halgo14_tmpstr15 = "自家製剤加算［外用］点眼剤等";
        public static readonly string halgo14_tmpstr16 = "自家製剤加算［外用］液剤";
        public static readonly string halgo14_tmpstr17 = "予製剤加算［外用］錠剤等";
        public static readonly string halgo14_tmpstr18 = "予製剤加算［外用］点眼剤等";
        public static readonly string halgo14_tmpstr19 = "予製剤加算［外用］液剤";
        /// <summary>
        /// These use an ordinary ASCII space between the words, unlike the U+3000 in
        /// halgo6_tmpstr1. Text built with one kind of space will not match text built with the
        /// other.
        /// </summary>
        public static readonly string halgo14_tmpstr20 = "計量混合 散剤等";
        public static readonly string halgo14_tmpstr20e = "計量混合 液剤";
        public static readonly string halgo14_tmpstr20n = "計量混合 軟硬膏剤";
        public static readonly string halgo14_tmpstr21 = "予製剤計量混合 散剤等";
        public static readonly string halgo14_tmpstr21e = "予製剤計量混合 液剤";
        public static readonly string halgo14_tmpstr21n = "予製剤計量混合 軟硬膏剤";
        public static readonly string halgo14_tmpstr22 = "既に算定済みです。%s";
        /// <summary>
        /// Unlike its readonly neighbours, this field can be reassigned at run time. It starts with
        /// a fixed text rather than empty, so readers get that text until some code assigns
        /// another.
        /// </summary>
        public static string halgo14_tmpstr62 = "薬剤情報提供加算(健康手帳記載)";
        public static readonly string halgo14_tmpstr1401 = "計量混合加算(液剤)(%d)";
        public static readonly string halgo14_tmpstr1402 = "計量混合加算(乳幼児)(液剤)(%d)";
        public static readonly string halgo14_tmpstr1411 = "計量混合加算(軟･硬膏)(%d)";
        public static readonly string halgo14_tmpstr1412 = "計量混合加算(乳幼児)(軟･硬膏)(%d)";
        /// <summary>
        /// A complete message with no placeholder, so it can be shown as it stands without
        /// formatting.
        /// </summary>
        public static readonly string halgo14_tmpstr1413 = "薬剤服用歴管理指導料が複数入力されてます。間違って入力した場合は、削除してください。";
        /// <summary>
        /// Uses composite format items {0} and {1}, which string.Format fills in argument order,
        /// plus \n escapes that split the message into three lines. Example:
        /// string.Format(halgo14_fmt2, a, b) puts a, quoted, in the first line and b, quoted, in
        /// the second. A literal brace added to this text would have to be doubled, or
        /// string.Format throws a FormatException.
        /// </summary>
        public static readonly string halgo14_fmt2 = "「{0}」を入力しますか？\n「{1}」を入力する場合は\n「切替え」ボタンを押してください。";

        // halgo15
        public static string halgo15_tmpstr01 = "";
        public static string halgo15_tmpstr0 = "";
        public static string halgo15_tmpstr1 = "";
        public static string halgo15_tmpstr2 = "";
        public static string halgo15_tmpstr3 = "";
        public static string halgo15_tmpstr4 = "";
        public static string halgo15_tmpstr51 = "";
        public static string halgo15_tmpstr5 = "";
        public static string halgo15_tmpstr6 = "";
        public static string halgo15_tmpstr7 = "";
        public static string halgo15_tmpstr8 = "";
        public static string halgo15_tmpstr9 = "";
        public static string halgo15_tmpstr10 = "";
        public static string halgo15_tmpstr11 = "";
        public static string halgo15_tmpstr12 = "";
        public static string halgo15_tmpstr122 = "";
        public static string halgo15_tmpstr13 = "";
        public static string halgo15_tmpstr14 = "";
        public static string halgo15_tmpstr15 = "";
        public static string halgo15_tmpstr16 = "";
        public static string halgo15_tmpstr17 = "";
        public static string halgo15_tmpstr18 = "";
        public static string halgo15_tmpstr19 = "";
        public static string halgo15_tmpstr20 = "";
        public static string halgo15_tmpstr21 = "";
        public static string halgo15_tmpstr23 = "";
        public static string halgo15_tmpstr24 = "";
        public static string halgo15_tmpstr25 = "";
        public static string halgo15_tmpstr26 = "";
        public static string halgo15_tmpstr27 = "";
        public static string halgo15_tmpstr28 = "";
        public static string halgo15_tmpstr29 = "";
        public static string halgo15_tmpstr30 = "";
        public static string halgo15_tmpstr31 = "";
        public static string halgo15_tmpstr32 = "";
        public static string halgo15_tmpstr33 = "";
        public static string halgo15_tmpstr34 = "";
        public static string halgo15_tmpstr35 = "";
        public static string halgo15_tmpstr36 = "";
        public static string halgo15_tmpstr37 = "";
        public static string halgo15_tmpstr38 = "";
        public static string halgo15_tmpstr39 = "";
        public static string halgo15_tmpstr40 = "";
        public static string halgo15_tmpstr41 = "";
        public static string halgo15_tmpstr42 = "";
        public static string halgo15_tmpstr43 = "";
        public static string halgo15_tmpstr44 = "";
        public static string halgo15_tmpstr45 = "";
        public static string halgo15_tmpstr46 = "";
        public static string halgo15_tmpstr433 = "";
        public static string halgo15_tmpstr22 = "";
        public static string halgo15_tmpstr99 = "";
        public static string halgo15_tmpstr47 = "";
        public static string halgo15_tmpstr48 = "";
        public static string halgo15_tmpstr52 = "";
        public static string halgo15_tmpstr53 = "";
        public static string halgo15_tmpstr54 = "";
        public static string halgo15_tmpstr55 = "";
        public static string halgo15_tmpstr56 = "";
        public static string halgo15_tmpstr57 = "";

        // halgo17
        public static string halgo17_err_msg1 = "";
        public static string halgo17_err_msg2 = "";
        public static string halgo17_err_msg7 = "";
        public static string halgo17_err_msg8 = "";
        public static string halgo17_err_msg9 = "";
        public static string halgo17_err_msg9_2 = "";
        public static string halgo17_err_msg10 = "";
        public static string halgo17_err_msg10_2 = "";
        public static string halgo17_err_msg11 = "";
        public static string halgo17_err_msg11_2 = "";
        public static string halgo17_err_msg12 = "";
        public static string halgo17_err_msg12_2 = "";
        public static string halgo17_err_msg13 = "";
        public static string halgo17_err_msg13_2 = "";
        public static string halgo17_err_msg14 = "";
        public static string halgo17_err_msg14_2 = "";
        public static string halgo17_err_msg15 = "";
        public static string halgo17_err_msg15_2 = "";
        public static string halgo17_err_msg16 = "";
        public static string halgo17_err_msg16_2 = "";
        public static string halgo17_err_msg17 = "";
        public static string halgo17_err_msg18 = "";
        public static string halgo17_err_msg19 = "";
        public static string halgo17_err_msg20 = "";
        public static string halgo17_err_msg21 = "";
        public static string halgo17_err_msg211 = "";
        public static string halgo17_err_msg18_2 = "";
        public static string halgo17_err_msg18_3 = "";
        public static string halgo17_err_msg18_4 = "";
        public static string halgo17_err_msg18_5 = "";
        public static string halgo17_err_msg18_6 = "";
        public static string halgo17_err_msg18_7 = "";
        public static string halgo17_err_msg18_8 = "";
        public static string halgo17_err_msg18_9 = "";
        public static string halgo17_err_msg22 = "";
        public static string halgo17_err_msg23 = "";
        public static string halgo17_err_msg24 = "";
        public static string halgo17_err_msg25 = "";
        public static string halgo17_err_msg172 = "";
        public static string halgo17_err_msg26 = "";
        public static string halgo17_err_msg27 = "";
        public static string halgo17_err_msg28 = "";
        public static string halgo17_err_msg29 = "";
        public static string halgo17_err_msg30 = "";
        public static string halgo17_err_msg31 = "";
        public static string halgo17_err_msg32 = "";
        public static string halgo17_err_msg33 = "";
        public static string halgo17_err_msg34 = "";
        public static string halgo17_err_msg35 = "";
        public static string halgo17_err_msg36 = "";
        public static string halgo17_err_msg37 = "";

        // halgo20
        public static string halgo20_tmpstr3 = "";
        public static string halgo20_tmpstr3a = "";
        public static string halgo20_tmpstr3b = "";
        public static string halgo20_tmpstr3b_new1 = "";
        public static string halgo20_tmpstr3b_new2 = "";
        public static string halgo20_tmpstr3b_new3 = "";
        public static string halgo20_tmpstr4 = "";
        public static string halgo20_tmpstr3c = "";
        public static string halgo20_tmpstr4a = "";
        public static string halgo20_tmpstr4b = "";
        public static string halgo20_tmpstr4c = "";
        public static string halgo20_tmpstr4d = "";
        public static string halgo20_tmpstr5a = "";
        public static string halgo20_tmpstr5b = "";

        // 汎用整数定数
        public static readonly int KEIRYO_KONGOU_FLAG = 1;
        public static readonly int JIKASEIZAI_FLAG = 2;
        public static readonly int YOSEIZAI_FLAG = 4;
        public static readonly int YOSEIZAI_KEIRYO_FLAG = 8;
        /// <summary>
        /// Unlike the flags above, these are plain codes from 0 to 6, not bits. EKIZAI_FLAG (3)
        /// equals JOUZAI_FLAG | YUZAI_FLAG, so a bit test x &amp; JOUZAI_FLAG would also be nonzero
        /// for EKIZAI_FLAG and SANZAI_FLAG. Compare these codes with ==. NO_ZAIKEI_FLAG is 0, the
        /// int default.
        /// </summary>
        public static readonly int NO_ZAIKEI_FLAG = 0;
        public static readonly int JOUZAI_FLAG = 1;
        public static readonly int YUZAI_FLAG = 2;
        public static readonly int EKIZAI_FLAG = 3;
        public static readonly int TENGANZAI_FLAG = 4;
        public static readonly int SANZAI_FLAG = 5;
        public static readonly int NAN_KOUKOU_FLAG = 6;
        /// <summary>
        /// YOUKAIGO_1 to _5 are 1 to 5, while YOUKAIGO_SHIEN, YOUSHIEN_1 and YOUSHIEN_2 are 10, 11
        /// and 12, leaving 6 to 9 unused. A range test from 1 to 5 therefore picks out only the
        /// five numbered YOUKAIGO_ codes.
        /// </summary>
        public static readonly int YOUKAIGO_SHIEN = 10;
        public static readonly int YOUKAIGO_1 = 1;
        public static readonly int YOUKAIGO_2 = 2;
        public static readonly int YOUKAIGO_3 = 3;
        public static readonly int YOUKAIGO_4 = 4;
        public static readonly int YOUKAIGO_5 = 5;
        public static readonly int YOUSHIEN_1 = 11;
        public static readonly int YOUSHIEN_2 = 12;
        public static readonly int ROUND_TOUYAKU = 1;
        public static readonly int ROUND_R4SHA5NYU = 2;
        public static readonly int ROUND_R5SHA6NYU = 3;
        /// <summary>
        /// 32768 is 2^15, 65536 is 2^16 and 16384 is 2^14. HALGO_ names further down reuse two of
        /// these bits, as noted there.
        /// </summary>
        public static readonly int HALGO_ONLY_YOKOU_MUKOU = 32768;
        public static readonly int HALGO_COUNT_LOGIC = 65536;
        public static readonly int HALGO_SCK_BUI = 16384;
        /// <summary>
        /// NOT_EXIST is -1, the same value as SUBSET below, so a -1 cannot be told apart by value
        /// alone.
        /// </summary>
        public static readonly int NOT_EXIST = -1;
        /// <summary>
        /// HALGO_BYOUIN is 1 and HALGO_SHINRYOU further down is 0, so an int left at its default
        /// matches HALGO_SHINRYOU.
        /// </summary>
        public static readonly int HALGO_BYOUIN = 1;
        /// <summary>
        /// 255 is the largest byte value and equals MASK_COMEH_DAY further down.
        /// </summary>
        public static readonly int CM_KASAN = 255;
        /// <summary>
        /// An ordered run of -1, 0, 1, 2 and 3, so &lt; and &gt; between these names follow the
        /// order SUBSET, SET, COME, DAYA, MONTHA.
        /// </summary>
        public static readonly int SUBSET = -1;
        public static readonly int SET = 0;
        public static readonly int COME = 1;
        public static readonly int DAYA = 2;
        public static readonly int MONTHA = 3;
        /// <summary>
        /// The main run of CM_ codes, from 1 to 130 in declaration order; 52 and 62 are not
        /// assigned. CM_ codes outside this run use numbers from 118 upward, and several of them
        /// repeat numbers of this run, as noted where they appear.
        /// </summary>
        public static readonly int CM_SHO_BASE = 1;
        public static readonly int CM_SHO_YOU = 2;
        public static readonly int CM_SHO_TIME = 3;
        public static readonly int CM_SHO_KYU = 4;
        public static readonly int CM_SHO_SIN = 5;
        public static readonly int CM_SAI_BASE = 6;
        public static readonly int CM_SAI_TIME = 7;
        public static readonly int CM_SAI_KYU = 8;
        public static readonly int CM_SAI_SIN = 9;
        public static readonly int CM_SAI_NYU = 10;
        public static readonly int CM_SAI_YOU = 11;
        public static readonly int CM_NAI_BASE = 12;
        public static readonly int CM_SHOKAISAI = 13;
        public static readonly int CM_OU_BASE = 14;
        public static readonly int CM_OU_KYORI = 15;
        public static readonly int CM_OU_BOUFU = 16;
        public static readonly int CM_OU_NANRO = 17;
        public static readonly int CM_OU_JIKAN = 18;
        public static readonly int CM_OU_YAKAN = 19;
        public static readonly int CM_OU_SINYA = 20;
        public static readonly int CM_OU_KINKYU = 21;
        public static readonly int CM_OU_GOSETU = 22;
        public static readonly int CM_CHOUZAI = 23;
        public static readonly int CM_SHOHOU = 24;
        public static readonly int CM_MA_CHO = 25;
        public static readonly int CM_MA_SHO = 26;
        public static readonly int CM_YAKUZAI = 27;
        public static readonly int CM_CHOUKI = 28;
        public static readonly int CM_CHUUSHA = 29;
        public static readonly int CM_CHU_JOU_YOU = 30;
        public static readonly int CM_CHU_CHU_YOU = 31;
        public static readonly int CM_CHU_KIZAI = 32;
        public static readonly int CM_CHU_SEIBUTU = 33;
        public static readonly int CM_CHU_MA = 34;
        public static readonly int CM_CHU_YAKUZAI = 35;
        public static readonly int CM_TENTEKI = 36;
        public static readonly int CM_GA_BASE = 37;
        public static readonly int CM_GA_DIGITAL = 38;
        public static readonly int CM_GA_SINSEI = 39;
        public static readonly int CM_GA_YOU = 40;
        public static readonly int CM_GA_JOU_YOU = 41;
        public static readonly int CM_GA_TEN_YOU = 42;
        public static readonly int CM_GA_CHUSHA = 43;
        public static readonly int CM_GA_FILM = 44;
        public static readonly int CM_GA_ZOU = 45;
        public static readonly int CM_GA_ZOU_HO = 46;
        public static readonly int CM_GA_CHU = 47;
        public static readonly int CM_GA_NAI = 48;
        public static readonly int CM_GA_GAI = 49;
        public static readonly int CM_GA_KIZAI = 50;
        public static readonly int CM_GA_TOGA = 51;
        public static readonly int CM_OPE_BASE = 53;
        public static readonly int CM_OPE_SINSEI = 54;
        public static readonly int CM_OPE_NYU = 55;
        public static readonly int CM_OPE_TIME = 56;
        public static readonly int CM_OPE_KYU = 57;
        public static readonly int CM_OPE_SIN = 58;
        public static readonly int CM_OPE_KENBI = 59;
        public static readonly int CM_OPE_REITOU = 60;
        public static readonly int CM_OPE_LASER = 61;
        public static readonly int CM_OPE_YAKUZAI = 63;
        public static readonly int CM_GIB_BASE = 64;
        public static readonly int CM_GIB_SHARE = 65;
        public static readonly int CM_GIB_JYOKYO = 66;
        public static readonly int CM_GIB_SHURI = 67;
        public static readonly int CM_GIB_YAKUZAI = 68;
        public static readonly int CM_MASUI_BASE = 69;
        public static readonly int CM_MASUI_SINSEI = 70;
        public static readonly int CM_MASUI_NYU = 71;
        public static readonly int CM_MASUI_TIME = 72;
        public static readonly int CM_MASUI_KYU = 73;
        public static readonly int CM_MASUI_SIN = 74;
        public static readonly int CM_MASUI_YAKU = 75;
        public static readonly int CM_YU_JIKASAI = 76;
        public static readonly int CM_YU_HOZON = 77;
        public static readonly int CM_YU_SONOTA = 78;
        public static readonly int CM_YU_TENTEKI = 79;
        public static readonly int CM_YU_NYU = 80;
        public static readonly int CM_YU_FUKISOKU = 81;
        public static readonly int CM_YU_CROSS_KUMU = 82;
        public static readonly int CM_YU_KETUEKI = 83;
        public static readonly int CM_YU_YAKU = 84;
        public static readonly int CM_SHOCHI_BASE = 85;
        public static readonly int CM_SHOCHI_SHOU = 86;
        public static readonly int CM_SHOCHI_TIME = 87;
        public static readonly int CM_SHOCHI_KYU = 88;
        public static readonly int CM_SHOCHI_SIN = 89;
        public static readonly int CM_SHOCHI_TOKU = 90;
        public static readonly int CM_SHOCHI_YAKU = 91;
        public static readonly int CM_RI_MAIN = 92;
        public static readonly int CM_RI_YAKU = 93;
        public static readonly int CM_SONOTA_BASE = 94;
        public static readonly int CM_SONOTA_CHU_ALL = 95;
        public static readonly int CM_SONOTA_YAKU = 96;
        public static readonly int CM_SONOTA_YAKU_ALL = 97;
        public static readonly int CM_NYUIN_BASE = 98;
        public static readonly int CM_NYUIN_KANRI = 99;
        public static readonly int CM_NYUIN_YOU = 100;
        public static readonly int CM_NYUIN_GAI = 101;
        public static readonly int CM_NYUIN_YAKU = 102;
        public static readonly int CM_B1_BASE = 103;
        public static readonly int CM_B1_YAKU = 104;
        public static readonly int CM_B2_BASE = 105;
        public static readonly int CM_B2_YAKU = 106;
        public static readonly int CM_KENSA_BASE = 107;
        public static readonly int CM_KENSA_CHU = 108;
        public static readonly int CM_KENSA_YAKU = 109;
        /// <summary>
        /// CM_NYUIN_0 to CM_NYUIN_7 are the consecutive numbers 110 to 117, so CM_NYUIN_0 + n
        /// equals CM_NYUIN_n for n from 0 to 7. With n = 8 the sum would be 118, which is
        /// CM_JIKOCHU.
        /// </summary>
        public static readonly int CM_NYUIN_0 = 110;
        public static readonly int CM_NYUIN_1 = 111;
        public static readonly int CM_NYUIN_2 = 112;
        public static readonly int CM_NYUIN_3 = 113;
        public static readonly int CM_NYUIN_4 = 114;
        public static readonly int CM_NYUIN_5 = 115;
        public static readonly int CM_NYUIN_6 = 116;
        public static readonly int CM_NYUIN_7 = 117;
        public static readonly int CM_JIKOCHU = 118;
        public static readonly int CM_JIKOFUKU = 119;
        public static readonly int CM_ZAITAKUCHU = 120;
        public static readonly int CM_ZAITAKUSAN = 121;
        public static readonly int CM_ZAITAKUSAN_SANSO = 122;
        public static readonly int CM_HIFUKATOKU = 123;
        public static readonly int CM_MANSEI = 124;
        public static readonly int CM_SEIKATU = 125;
        public static readonly int CM_UIRUSU = 126;
        public static readonly int CM_TOKUTEI_KYU = 127;
        public static readonly int CM_TOKUTEIYAKU = 128;
        public static readonly int CM_SHOUNITOKU = 129;
        public static readonly int CM_HOUSHASEN = 130;
        /// <summary>
        /// From here the CM_ numbers jump above the main run (267, 268, then 273 to 278) and are
        /// not consecutive, so no offset arithmetic links them.
        /// </summary>
        public static readonly int CM_SEISHIN_YAKANSOCHO = 267;
        public static readonly int CM_SEISHIN_SHINYA = 268;
        public static readonly int CM_ZAITAKU_YAKANSOCHO = 273;
        public static readonly int CM_ZAITAKU_SHINYA = 274;
        public static readonly int CM_HOUSHASEN_SHINSEIJI = 275;
        public static readonly int CM_HOUSHASEN_NYUYOJI = 276;
        public static readonly int CM_HOUSHASEN_YOJI = 277;
        public static readonly int CM_HOUSHASEN_SHONI = 278;
        /// <summary>
        /// Two sets of three in the same TIME, KYU, SIN order as CM_OPE_TIME, CM_OPE_KYU and
        /// CM_OPE_SIN (56, 57, 58): 301 to 303, then 304 to 306. For example, CM_OPE_TIME2 -
        /// CM_OPE_TIME1 = 3, the stride between the sets.
        /// </summary>
        public static readonly int CM_OPE_TIME1 = 301;
        public static readonly int CM_OPE_KYU1 = 302;
        public static readonly int CM_OPE_SIN1 = 303;
        public static readonly int CM_OPE_TIME2 = 304;
        public static readonly int CM_OPE_KYU2 = 305;
        public static readonly int CM_OPE_SIN2 = 306;
        public static readonly int CM_MASUI_JOUYOU = 307;
        /// <summary>
        /// TOTAL_ codes lie in the 30000 range. For many of them the last digits repeat a CM_ code:
        /// TOTAL_GA_FILM is 30000 + CM_GA_FILM (44), and TOTAL_GIB_YAKU is 30000 + CM_GIB_YAKUZAI
        /// (68). The pattern is not uniform. TOTAL_MASUI_YAKU and TOTAL_SHOCHI_YAKU are both 30091,
        /// which is 30000 + CM_SHOCHI_YAKU, while CM_MASUI_YAKU is 75. Read each value here rather
        /// than adding 30000.
        /// </summary>
        public static readonly int TOTAL_CHU_KIZA = 30032;
        public static readonly int TOTAL_CHU_YAKU = 30035;
        public static readonly int TOTAL_JOU_TEN = 30140;
        public static readonly int TOTAL_TEN_JOU = 30150;
        public static readonly int TOTAL_GA_FILM = 30044;
        public static readonly int TOTAL_GA_ZOEI = 30045;
        public static readonly int TOTAL_GA_ZOHO = 30046;
        public static readonly int TOTAL_GA_YAKU = 30047;
        public static readonly int TOTAL_GA_NAI = 30048;
        public static readonly int TOTAL_GA_GAI = 30049;
        public static readonly int TOTAL_GA_KIZA = 30050;
        public static readonly int TOTAL_GA_TOKU = 30051;
        public static readonly int TOTAL_OPE_YAKU = 30063;
        public static readonly int TOTAL_GIB_YAKU = 30068;
        public static readonly int TOTAL_MASUI_YAKU = 30091;
        public static readonly int TOTAL_YU_JIKASAI = 30076;
        public static readonly int TOTAL_YU_HOZON = 30077;
        public static readonly int TOTAL_YU_YOU_TEN = 30079;
        public static readonly int TOTAL_YU_YAKU = 30084;
        public static readonly int TOTAL_SHOCHI_TOKU = 30090;
        public static readonly int TOTAL_SHOCHI_YAKU = 30091;
        public static readonly int TOTAL_RI_YAKU = 30093;
        public static readonly int TOTAL_HOKA_YAKU = 30096;
        public static readonly int TOTAL_HOUSHA_YAKU = 30097;
        public static readonly int TOTAL_KENSA1_BASE = 30103;
        public static readonly int TOTAL_KENSA1_YAKU = 30104;
        public static readonly int TOTAL_KENSA2_BASE = 30105;
        public static readonly int TOTAL_KENSA2_YAKU = 30106;
        public static readonly int TOTAL_KENSA3_BASE = 30107;
        public static readonly int TOTAL_KENSA3_YAKU = 30108;
        public static readonly int TOTAL_SBF_FUTAN = 30160;
        public static readonly int TOTAL_KOUSEISHIN_TAZAITOUYO = 30161;
        public static readonly int TOTAL_SEISHIN_DAYCARE = 30162;
        public static readonly int TOTAL_KAIGOSHOGUUKAIZEN_KASAN = 30170;
        public static readonly int TOTAL_CHIKEN_GENTEN = 30180;
        public static readonly int TOTAL_GASSAN_YAKUZAI = 30181;
        /// <summary>
        /// HALGO_SAME_NOMIKATA and HALGO_BUI_CHECK are both 32768, the same bit as
        /// HALGO_ONLY_YOKOU_MUKOU. HALGO_SAME_NOMI_DAY and HALGO_NO_ID_CHECK are both 16384, the
        /// same bit as HALGO_SCK_BUI. If two names sharing a bit were set in one int, a test for
        /// either would read true for both. HALGO_BY_ID_SUM (8192), HALGO_NO_HOKEN_CHECK (4096) and
        /// HALGO_MUKOU_KO_LC_NO_NYUIN (64) are separate bits.
        /// </summary>
        public static readonly int HALGO_SAME_NOMIKATA = 32768;
        public static readonly int HALGO_SAME_NOMI_DAY = 16384;
        public static readonly int HALGO_BUI_CHECK = 32768;
        public static readonly int HALGO_NO_ID_CHECK = 16384;
        public static readonly int HALGO_BY_ID_SUM = 8192;
        public static readonly int HALGO_NO_HOKEN_CHECK = 4096;
        public static readonly int HALGO_MUKOU_KO_LC_NO_NYUIN = 64;
        public static readonly int GENNGAKU_R56 = 32768;
        public static readonly int H_HOKEN_MISHI = 8192;
        public static readonly int ID_SUUJI_SHUSHOKU = 194;
        public static readonly int TANNI_JIKOKU = 1;
        public static readonly int TANNI_JIKOKU2 = 2;
        public static readonly int TANNI_JIKOKU3 = 3;
        /// <summary>
        /// These are plain category numbers, not bits. Several equal numbers from other groups:
        /// CHUSHA is 16 like UIRUSU and GEKI_YAKU, and KENSA is 22 like ZAITAKUCHU. Each is only
        /// meaningful against the field it is compared with.
        /// </summary>
        public static readonly int CHUSHA = 16;
        public static readonly int CHUYAKU = 35;
        public static readonly int GAIYOU = 12;
        public static readonly int KENSA = 22;
        public static readonly int NAIHUKU = 10;
        /// <summary>
        /// Fills number 60 among the R_ period codes.
        /// </summary>
        public static readonly int R_NYUINBI_WSAI = 60;
        public static readonly int SHIDOU = 8;
        public static readonly int SHOHOUSEN = 100;
        public static readonly int SONOTAMAX = 107;
        public static readonly int TONHUKU = 11;
        public static readonly int CM_KYUKYU_NYUYOUJI = 172;
        public static readonly int SHIDOU_SONOTA = 4;
        /// <summary>
        /// The NCODE_ values range from 0 to 2994, are not in order and overlap within the group.
        /// NCODE_GAIYOU_CHOZAI and NCODE_NAIFUKU_CHOZAI are both 0, and NCODE_CHUSHAYAKU and
        /// NCODE_TEKIZAI_CHOZAI are both 2.
        /// </summary>
        public static readonly int NCODE_YAKUREKI = 1;
        public static readonly int NCODE_ZAITAKUYAKU = 3;
        public static readonly int NCODE_ZAITAKUYAKU_ROU = 4;
        public static readonly int NCODE_FUKUYAKUJYOUHOU = 8;
        public static readonly int NETAKIRIHOUMONN = 5;
        public static readonly int NETAKIRISEKATU = 6;
        /// <summary>
        /// MANSEI_1 and MANSEI_2 are both 9, MANSEIEI_1 and _2 are both 10, and SEIKATU_1 and _2
        /// are both 12, so a comparison cannot tell the _1 and _2 names of those pairs apart.
        /// SEIKATUEI_1 and _2 differ (14 and 15). The run from NETAKIRIHOUMONN (5) to HOUSHASEN
        /// (27) leaves 7, 8 and 13 unused.
        /// </summary>
        public static readonly int MANSEI_1 = 9;
        public static readonly int MANSEI_2 = 9;
        public static readonly int MANSEIEI_1 = 10;
        public static readonly int MANSEIEI_2 = 10;
        public static readonly int SIDOUSONOTA = 11;
        public static readonly int SEIKATU_1 = 12;
        public static readonly int SEIKATU_2 = 12;
        public static readonly int SEIKATUEI_1 = 14;
        public static readonly int SEIKATUEI_2 = 15;
        public static readonly int UIRUSU = 16;
        public static readonly int ZIKOCHUSHA = 17;
        public static readonly int ZIKOCHUSHAEI = 18;
        public static readonly int ZIKOFUKU = 19;
        public static readonly int ZIKOFUKUEI = 20;
        public static readonly int ZAITAKUSAN = 21;
        public static readonly int ZAITAKUCHU = 22;
        public static readonly int TOKUTEIYAKU = 23;
        public static readonly int TOKUYAKU_KYU = 24;
        public static readonly int SHOUZITOKU = 25;
        public static readonly int HIHUKATOKU = 26;
        public static readonly int HOUSHASEN = 27;
        public static readonly int CM_MAKKI_JIKAN = 161;
        public static readonly int SAISHIN = 2;
        public static readonly int EISEI = 154;
        /// <summary>
        /// The CM_KEN_ numbers fall inside the main CM_ run. CM_KEN_KATESHIN (122), CM_KEN_KATEYOU
        /// (123) and CM_KEN_KATEYOU2 (124) equal CM_ZAITAKUSAN_SANSO, CM_HIFUKATOKU and CM_MANSEI.
        /// CM_KEN_TIME (118), CM_KEN_YOU5 (119), CM_KEN_YOU25 (120) and CM_KEN_YOU500 (121) equal
        /// CM_JIKOCHU through CM_ZAITAKUSAN. An int holding one of these numbers needs its context
        /// to say which name is meant.
        /// </summary>
        public static readonly int CM_KEN_KATEYOU = 123;
        public static readonly int CM_KEN_KATEYOU2 = 124;
        public static readonly int KENSANAIYOU = 171;
        public static readonly int CM_KEN_KATESHIN = 122;
        public static readonly int CM_KATETERU_NYUYOUJI = 164;
        public static readonly int SEIZAI = 8;
        public static readonly int MA_YAKU = 1;
        public static readonly int CM_TENTEKI_NYUYOUJI = 165;
        public static readonly int CM_CHUSHINJOUMYAKU_NYUYOUJI = 233;
        public static readonly int CM_NYU_NYUYOU = 141;
        /// <summary>
        /// CM_CHIIKI1 to CM_CHIIKI4 are consecutive (152 to 155), but CHIIKI5 to CHIIKI7 jump to
        /// 230, 231 and 333. As a result, CM_CHIIKI1 + n reaches the matching code only for n from
        /// 0 to 3. CM_CHIIKI5 and CM_CHIIKI6 share 230 and 231 with CM_OPE_TEKIGOU_5KASAN and
        /// CM_OPE_FUTEKIGOU_70TEIGEN, and CM_CHIIKI3 shares 154 with EISEI.
        /// </summary>
        public static readonly int CM_CHIIKI1 = 152;
        public static readonly int CM_CHIIKI2 = 153;
        public static readonly int CM_CHIIKI3 = 154;
        public static readonly int CM_CHIIKI4 = 155;
        public static readonly int CM_CHIIKI5 = 230;
        public static readonly int CM_CHIIKI6 = 231;
        public static readonly int CM_CHIIKI7 = 333;
        public static readonly int CM_ROUJIN_KANKYO = 158;
        public static readonly int CM_GAIRAI_KOUHATSU_TAISEI1 = 334;
        public static readonly int CM_GAIRAI_KOUHATSU_TAISEI2 = 335;
        /// <summary>
        /// Numbers 190 to 229, each used once among the CM_NYUIN_KIKAN_ names. The list is grouped
        /// by name, not value, so 194 to 200 appear as 194, 196, 198, 199, 200, 197, 195.
        /// </summary>
        public static readonly int CM_NYUIN_KIKAN_KEKKAKU_A_30DAYS = 190;
        public static readonly int CM_NYUIN_KIKAN_KEKKAKU_B_30DAYS = 191;
        public static readonly int CM_NYUIN_KIKAN_KEKKAKU_90DAYS = 192;
        public static readonly int CM_NYUIN_KIKAN_KEKKAKU_OVER91DAYS = 193;
        public static readonly int CM_NYUIN_KIKAN_SEISIN_A_14DAYS = 194;
        public static readonly int CM_NYUIN_KIKAN_SEISIN_A_30DAYS = 196;
        public static readonly int CM_NYUIN_KIKAN_SEISIN_90DAYS = 198;
        public static readonly int CM_NYUIN_KIKAN_SEISIN_180DAYS = 199;
        public static readonly int CM_NYUIN_KIKAN_SEISIN_1YEAR = 200;
        public static readonly int CM_NYUIN_KIKAN_SEISIN_B_30DAYS = 197;
        public static readonly int CM_NYUIN_KIKAN_SEISIN_B_14DAYS = 195;
        public static readonly int CM_NYUIN_KIKAN_T_IPPAN1_14DAYS = 201;
        public static readonly int CM_NYUIN_KIKAN_T_IPPAN1_30DAYS = 202;
        public static readonly int CM_NYUIN_KIKAN_T_IPPAN1_OVER180DAYS = 203;
        public static readonly int CM_NYUIN_KIKAN_T_IPPAN2_14DAYS = 204;
        public static readonly int CM_NYUIN_KIKAN_T_IPPAN2_30DAYS = 205;
        public static readonly int CM_NYUIN_KIKAN_T_IPPAN2_OVER180DAYS = 206;
        public static readonly int CM_NYUIN_KIKAN_T_KEKKAKU_30DAYS = 207;
        public static readonly int CM_NYUIN_KIKAN_T_KEKKAKU_90DAYS = 208;
        public static readonly int CM_NYUIN_KIKAN_T_KEKKAKU_OVER91DAYS = 209;
        public static readonly int CM_NYUIN_KIKAN_T_SEISIN_14DAYS = 210;
        public static readonly int CM_NYUIN_KIKAN_T_SEISIN_30DAYS = 211;
        public static readonly int CM_NYUIN_KIKAN_T_SEISIN_90DAYS = 212;
        public static readonly int CM_NYUIN_KIKAN_T_SEISIN_180DAYS = 213;
        public static readonly int CM_NYUIN_KIKAN_T_SEISIN_1YEAR = 214;
        public static readonly int CM_NYUIN_KIKAN_SENMON_14DAYS = 215;
        public static readonly int CM_NYUIN_KIKAN_SENMON_30DAYS = 216;
        public static readonly int CM_NYUIN_KIKAN_SENMON_OVER180DAYS = 217;
        public static readonly int CM_NYUIN_KIKAN_SYOUGAI_A_14DAYS = 218;
        public static readonly int CM_NYUIN_KIKAN_SYOUGAI_B_14DAYS = 219;
        public static readonly int CM_NYUIN_KIKAN_SYOUGAI_A_30DAYS = 220;
        public static readonly int CM_NYUIN_KIKAN_SYOUGAI_B_30DAYS = 221;
        public static readonly int CM_NYUIN_KIKAN_YUUSYOU1_7DAYS = 222;
        public static readonly int CM_NYUIN_KIKAN_YUUSYOU1_14DAYS = 223;
        public static readonly int CM_NYUIN_KIKAN_YUUSYOU1_30DAYS = 224;
        public static readonly int CM_NYUIN_KIKAN_YUUSYOU1_90DAYS = 225;
        public static readonly int CM_NYUIN_KIKAN_YUUSYOU2_7DAYS = 226;
        public static readonly int CM_NYUIN_KIKAN_YUUSYOU2_14DAYS = 227;
        public static readonly int CM_NYUIN_KIKAN_YUUSYOU2_30DAYS = 228;
        public static readonly int CM_NYUIN_KIKAN_YUUSYOU2_90DAYS = 229;
        public static readonly int SHOCHI = 17;
        public static readonly int RIGAKU_SONOTA = 102;
        public static readonly int TOUSHI = 87;
        public static readonly int TAN_TOU = 88;
        public static readonly int TAN_SONOTA = 89;
        public static readonly int TOTAL_SONOTA_ZAI = 30112;
        public static readonly int TOTAL_SONOTA2_ZAI = 30117;
        public static readonly int TOTAL_SONOTA3_ZAI = 30118;
        public static readonly int TOTAL_CHU2_KIZA = 30119;
        public static readonly int TOTAL_CHU3_KIZA = 30120;
        public static readonly int TOTAL_KENSA4_YAKU = 30116;
        public static readonly int CM_SHOCHI_NYUJI = 140;
        public static readonly int SHUJYUTUMIN = 56;
        public static readonly int ID_BUI = 254;
        public static readonly int GAZOU = 26;
        public static readonly int CM_HIFU_LASER_YOUJI = 178;
        public static readonly int CM_CHO_DAYS = 148;
        public static readonly int CM_CHO_DAYS2 = 149;
        public static readonly int CHUSHAYAKU = 43;
        public static readonly int GAIYAKU = 42;
        public static readonly int NAIYAKU = 37;
        public static readonly int TONYAKU = 40;
        public static readonly int CM_KEN_TIME = 118;
        public static readonly int INNAI_KENSA = 1;
        public static readonly int INGAI_KENSA = 2;
        public static readonly int CHU = 153;
        public static readonly int CM_KEN_YOU25 = 120;
        public static readonly int CM_KEN_YOU500 = 121;
        public static readonly int GAI = 151;
        public static readonly int KENSA_ZAI = 175;
        public static readonly int KENSANAIYOU_MAX = 173;
        public static readonly int NAI = 150;
        public static readonly int CM_KEN_YOU5 = 119;
        public static readonly int CM_ROUSAI_SISI = 150;
        public static readonly int NAIKASAIMIN = 3;
        public static readonly int NOCDE_ROUSAI_GAIRAI_KANRI = 1001;
        public static readonly int SAIKETU = 74;
        public static readonly int ZOU_KETU = 94;
        public static readonly int ZOU_NOU = 93;
        public static readonly int ZOU_SHO = 92;
        public static readonly int CM_MASUI_YOU = 157;
        public static readonly int CM_SATUEI_SINSEI = 159;
        public static readonly int CM_SATUEI_NYUYOU = 160;
        public static readonly int CM_SATUEI_YOUJI = 331;
        public static readonly int SHOHOUSENMIN = 106;
        public static readonly int CM_SHOHOUSEN_NYUYOUJI = 163;
        public static readonly int KAKUSEIZAI = 2;
        public static readonly int CM_ROU_GAZOU_TIME = 146;
        public static readonly int COM_DAN = 97;
        public static readonly int CM_NYU_YOU = 142;
        public static readonly int SONOTA_ZAI = 157;
        public static readonly int HOZONCHI = 67;
        public static readonly int CM_SHOHOU_NYUYOUJI = 162;
        /// <summary>
        /// The remaining ten CM_NYUIN_KIKAN_ codes run from 180 to 189 in declaration order.
        /// Together with the list above they cover 180 to 229 without gaps, and the two H1804 codes
        /// take 234 and 235.
        /// </summary>
        public static readonly int CM_NYUIN_KIKAN_IPPAN1_A_14DAYS = 180;
        public static readonly int CM_NYUIN_KIKAN_IPPAN1_B_14DAYS = 181;
        public static readonly int CM_NYUIN_KIKAN_IPPAN1_A_30DAYS = 182;
        public static readonly int CM_NYUIN_KIKAN_IPPAN1_B_30DAYS = 183;
        public static readonly int CM_NYUIN_KIKAN_IPPAN1_OVER180DAYS = 184;
        public static readonly int CM_NYUIN_KIKAN_IPPAN2_A_14DAYS = 185;
        public static readonly int CM_NYUIN_KIKAN_IPPAN2_B_14DAYS = 186;
        public static readonly int CM_NYUIN_KIKAN_IPPAN2_A_30DAYS = 187;
        public static readonly int CM_NYUIN_KIKAN_IPPAN2_B_30DAYS = 188;
        public static readonly int CM_NYUIN_KIKAN_IPPAN2_OVER180DAYS = 189;
        public static readonly int CM_NYUIN_KIKAN_IPPAN_H1804 = 234;
        public static readonly int CM_NYUIN_KIKAN_IPPAN_TOKUBETSU_H1804 = 235;
        public static readonly int NCODE_SHOKUIN_MIHAICHI = 1498;
        public static readonly int SANTEI_NANBYOU_KANJYA = 1;
        public static readonly int TEN_H1604_A108_ISHIHAICHI_KASAN = 40;
        public static readonly int NCODE_JIDOUHOUGOUKI = 2993;
        public static readonly int NCODE_JIDOUFUNGOUKI = 2994;
        public static readonly int KANRIMIN = 115;
        public static readonly int SHOSHIN = 1;
        public static readonly int CM_OPE_TEKIGOU_5KASAN = 230;
        public static readonly int CM_OPE_FUTEKIGOU_70TEIGEN = 231;
        public static readonly int CM_OPE_GOKUTEI_SHUSSEITAIJUUJI = 232;
        public static readonly int SHUJYUTU = 18;
        public static readonly long H1506_START_DATE = 20030601L;
        public static readonly long H1509_START_DATE = 20030901L;
        public static readonly int SHOSHINMIN = 1;
        public static readonly int CHUUSHA_ZAI = 176;
        public static readonly int CM_SEISHIN_JIDOU = 176;
        public static readonly int CM_TSUUIN_SEI_JIDOU = 177;
        public static readonly int CM_SHINSHIN_SEI_JIDOU = 248;
        public static readonly char MASUI = '\u0014';
        public static readonly int CM_KOWAKE_SHOUHIZEI = 151;
        public static readonly int CM_KOWAKE_TESUURYOU = 179;
        public static readonly int TOTAL_TOYAKU_YAKU = 30109;
        public static readonly char NAIHUKUMIN = '%';
        public static readonly int NCODE_CHUSHAYAKU = 2;
        public static readonly int NCODE_GAIYOU_CHOZAI = 0;
        public static readonly int ID_NOMIKATA = 198;
        public static readonly int NCODE_IPPOUKA = 1011;
        public static readonly int NCODE_ROUJINYOU = 1012;
        public static readonly int NCODE_TEKIZAI_CHOZAI = 2;
        public static readonly int NCODE_CHOZAI_KIHON = 1014;
        public static readonly int NCODE_NAIFUKU_CHOZAI = 0;
        public static readonly int SEQ_SINSENYAKU = 40;
        public static readonly int SEQ_YUYAKU = 41;
        public static readonly int SEQ_IPPOUKAYAKU = 42;
        public static readonly int SHO_ARI = 108;
        public static readonly int SHO_NASI = 109;
        public static readonly int GAIHAKU = 110;
        public static readonly int TOKUSHOKU = 111;
        public static readonly int IRYOUSHOKU = 112;
        public static readonly int NYUIN_SONOTA = 113;
        /// <summary>
        /// Dialog result codes IDOK to IDNO carry the values 1 to 7 that the Win32 MessageBox
        /// function returns, so a result of 6 is IDYES and 7 is IDNO.
        /// </summary>
        public static readonly int IDOK = 1;
        public static readonly int IDCANCEL = 2;
        public static readonly int IDABORT = 3;
        public static readonly int IDRETRY = 4;
        public static readonly int IDIGNORE = 5;
        public static readonly int IDYES = 6;
        public static readonly int IDNO = 7;
        /// <summary>
        /// Win32 MessageBox style values. The button set takes 0 to 5 and the default-button choice
        /// takes 256 or 512, so the two combine with |. Example: MB_YESNO | MB_DEFBUTTON2 = 4 + 256
        /// = 260, a Yes/No box whose second button is the default. MB_DEFBUTTON1 is 0, so leaving
        /// out a default-button value selects the first button.
        /// </summary>
        public static readonly int MB_OK = 0;
        public static readonly int MB_OKCANCEL = 1;
        public static readonly int MB_ABORTRETRYIGNORE = 2;
        public static readonly int MB_YESNOCANCEL = 3;
        public static readonly int MB_YESNO = 4;
        public static readonly int MB_RETRYCANCEL = 5;
        public static readonly int MB_DEFBUTTON1 = 0;
        public static readonly int MB_DEFBUTTON2 = 256;
        public static readonly int MB_DEFBUTTON3 = 512;
        public static readonly int CM_SHOCHI_SHINSEIJI = 139;
        public static readonly int CM_HIV_OPE = 156;
        public static readonly char ID3_KAIGO = 'w';
        public static readonly int ERR_YOUKAIGO_KUBUN_MASHI = 1;
        public static readonly int ERR_JIKAN_RANGE_OVER = 2;
        /// <summary>
        /// Declared in descending order, but the values ascend TIME, SIN, KYU: CM_CHO_TIME 132,
        /// CM_CHO_SIN 133, CM_CHO_KYU 134, and 143, 144, 145 for the CM_CHOUKI_ set. The CM_SHO_
        /// and CM_SAI_ runs instead go TIME, KYU, SIN (3, 4, 5 and 7, 8, 9).
        /// </summary>
        public static readonly int CM_CHOUKI_KYU = 145;
        public static readonly int CM_CHOUKI_SIN = 144;
        public static readonly int CM_CHOUKI_TIME = 143;
        public static readonly int CM_CHO_KYU = 134;
        public static readonly int CM_CHO_SIN = 133;
        public static readonly int CM_CHO_TIME = 132;
        public static readonly int CM_CHO_DOKUYAKU = 137;
        public static readonly int CM_CHO_KAKUSEI = 136;
        public static readonly int CM_CHO_KOU_SEISHIN = 147;
        public static readonly int CM_CHO_MAYAKU = 135;
        public static readonly int CM_YAKAN_SOUCHOU = 249;
        public static readonly int GAIYOUMAX = 42;
        /// <summary>
        /// MA_YAKU (1), KAKUSEIZAI (2), DOKUYAKU (4), GEKI_YAKU (16) and KOU_SEISHIN (32) are
        /// distinct powers of two, so any mix of them fits in one int without overlap; 8 is not one
        /// of the five. Example: DOKUYAKU | KOU_SEISHIN = 36, and 36 &amp; GEKI_YAKU is 0.
        /// </summary>
        public static readonly int DOKUYAKU = 4;
        public static readonly int CM_CHO_GEKIYAKU = 138;
        public static readonly int KOU_SEISHIN = 32;
        public static readonly int GEKI_YAKU = 16;
        public static readonly int TONHUKUMAX = 40;
        public static readonly int SHOUHIZEI_SOTO = 2;
        public static readonly int TOTAL_ZAITAKU_YAKU = 30114;
        public static readonly int TOTAL_CHUSHA_YAKU2 = 30121;
        /// <summary>
        /// MIN and MAX pairs: CHUSHA runs from 48 to 52, KENSA from 71 to 85, GAZOU from 87 to 99,
        /// YUKETU from 66 to 70 and RIGAKU from 100 to 102. SEISHIN (55), SHOCHI (54), GIBUSU (58),
        /// MASUI (60) and SHUJYUTU (56) have equal MIN and MAX, so an inclusive range test on those
        /// admits a single value.
        /// </summary>
        public static readonly int KENSAMIN = 71;
        public static readonly int GAZOUMIN = 87;
        public static readonly int TENTEKI = 50;
        public static readonly int CHUSHAMIN = 48;
        public static readonly int TOTAL_CHUSHA_YAKU = 30110;
        public static readonly int CHUSHAMAX = 52;
        public static readonly int GAZOUMAX = 99;
        public static readonly int GIBUSUMIN = 58;
        public static readonly int KENSAMAX = 85;
        public static readonly int MASUIMIN = 60;
        public static readonly int RIGAKUMIN = 100;
        public static readonly int SEISHINMIN = 55;
        public static readonly int SHOCHIMIN = 54;
        public static readonly int SHUJYUTUMAX = 56;
        public static readonly int SONOTAZAITAKU = 35;
        public static readonly int TOTAL_SEISHIN_YAKU = 30115;
        public static readonly int YUKETUMIN = 66;
        public static readonly int ZYOUMYAKU = 49;
        public static readonly int RIGAKUMAX = 102;
        public static readonly int SEISHINMAX = 55;
        public static readonly int SHOCHIMAX = 54;
        public static readonly int YUKETUMAX = 70;
        public static readonly int GIBUSUMAX = 58;
        public static readonly int MASUIMAX = 60;
        /// <summary>
        /// SAISHINMIN equals SAISHIN (2) and SHOSHINMIN equals SHOSHIN (1), so each of these lower
        /// bounds is the code itself.
        /// </summary>
        public static readonly int SAISHINMIN = 2;
        public static readonly int HOUSHARYO = 105;
        public static readonly int NCODE_GAIRAIKANRI_KASAN = 1002;
        public static readonly int NCODE_GAIRAIKANRI_KASAN_ROU_BYOIN = 1004;
        public static readonly int NCODE_GAIRAIKANRI_KASAN_ROU_SINRYO = 1005;
        public static readonly int NCODE_HIRISK_BUNBEN_KASAN = 1431;
        public static readonly int NCODE_CHIIKIHOUKATU_SHINRYOU_KASAN = 1022;
        public static readonly int NCODE_NINCHI_HOUKATU_SHINRYOU_KASAN = 1024;
        public static readonly int NCODE_KASAN_ROUSAI_SHOCHI20 = 287;
        public static readonly int NCODE_KASAN_ROUSAI_SHOCHI15 = 288;
        public static readonly int NCODE_KASAN_ROUSAI_SHUJYUTU20 = 289;
        public static readonly int NCODE_KASAN_ROUSAI_SHUJYUTU15 = 290;
        public static readonly int NCODE_KASAN_ROUSAI_RIHABIRI15 = 291;
        public static readonly int NCODE_KASAN_ROUSAI_RIHABIRI12 = 292;
        public static readonly int NCODE_KASAN_ROUSAI_NYUIN13 = 293;
        public static readonly int NCODE_KASAN_ROUSAI_NYUIN101 = 294;
        public static readonly int NCODE_KASAN_ROUSAI_SHOKUJI12 = 295;
        public static readonly int R_36MONTH = 65;
        public static readonly int R_180DAYS = 67;
        public static readonly int R_24MONTH = 69;
        public static readonly int CM_SAI_NYU_TIME = 167;
        public static readonly int CM_SAI_YOU_TIME = 168;
        public static readonly int CM_SAI_CHIIKI = 250;
        public static readonly int CM_SAI_MEISAI = 251;
        public static readonly int CM_SEITAI_YOU = 259;
        public static readonly int CM_NAISHIKYOU_KYU = 313;
        public static readonly int CM_NAISHIKYOU_GAI = 314;
        public static readonly int CM_NAISHIKYOU_SIN = 315;
        public static readonly int CM_NAISHIKYOU_YASOU = 316;
        public static readonly int CM_JIDOUSHISHUNKI_KANRI = 324;
        public static readonly int CM_IPPANMEI_KASAN1 = 332;
        public static readonly int CM_IPPANMEI_KASAN2 = 272;
        public static readonly int CM_ISSANKACHISSOGAS_KASAN = 340;
        /// <summary>
        /// Bits 2^12 and 2^13 sit far above the SICK_ kind codes 0 to 5, so a kind code and these
        /// bits can share one int. Example: SICK_HIFUKA_1 | SICK_SHURYOUBI = 2 + 8192 = 8194, and
        /// 8194 &amp; 4095 returns the kind 2.
        /// </summary>
        public static readonly int SICK_SHUBYOUMEI = 4096;
        public static readonly int SICK_SHURYOUBI = 8192;
        /// <summary>
        /// Bit layout of one HO_ status value. Bit 0 is HO_MUKOU (set) versus HO_YUKOU (clear).
        /// Bits 1 to 3 form MASK_PRITY (2 + 4 + 8 = 14). Bit 4 is HO_WORK_BIT (16), bit 5 is
        /// HO_PRITY_8 (32), and bit 7 is HO_HYOUKA (128), with HO_MIHYOUKA as its clear state.
        /// Example: 128 + 8 + 2 + 1 = 139 has HO_MUKOU and HO_HYOUKA set, and 139 &amp; MASK_PRITY
        /// = 10. Bit 6 has no name here.
        /// </summary>
        public static readonly int HO_MUKOU = 1;
        public static readonly int HO_YUKOU = 0;
        /// <summary>
        /// Copies HO_MUKOU (1). Like every copying initializer here, it relies on HO_MUKOU being
        /// declared above; otherwise the copy would read 0.
        /// </summary>
        public static readonly int HO_YUMU_MA = HO_MUKOU;
        public static readonly int MASK_PRITY = (1 << 1) | (1 << 2) | (1 << 3);
        public static readonly int HO_WORK_BIT = 1 << 4;
        public static readonly int HO_PRITY_8 = 1 << 5;
        public static readonly int HO_MIHYOUKA = 0;
        public static readonly int HO_HYOUKA = 1 << 7;
        /// <summary>
        /// 0xFFFFFFFF is 4294967295 with every bit of a uint set, so x &amp; LC_ALL_CHECK returns x
        /// unchanged for any uint x. It does not fit in an int; converting it needs an unchecked
        /// cast and yields -1.
        /// </summary>
        public static readonly uint LC_ALL_CHECK = (uint)(0xFFFFFFFF);
        /// <summary>
        /// The S_ codes start at 1, so 0 matches none of them. ACT_NONE below is 0, so it matches
        /// an unset int.
        /// </summary>
        public static readonly int S_NORMAL_ALGO = 1;
        public static readonly int S_KENSA = 2;
        public static readonly int S_WO_KASAN = 3;
        public static readonly int ACT_NONE = 0;
        public static readonly int ACT_BACK = 1;
        public static readonly int ACT_KEISAN = 2;
        public static readonly int NOTANNI = 19;
        /// <summary>
        /// Negative markers -1 and -2 lie below any count or index that starts at zero.
        /// NOT_BYOUIN_NO shares -1 with NOT_EXIST and SUBSET.
        /// </summary>
        public static readonly int NOT_BYOUIN_NO = -1;
        public static readonly int HOKEN_MISHI_NO = -2;
        public static readonly int HALGO_SHINRYOU = 0;
        /// <summary>
        /// R_NAISAI_TOKU_BYOUIN repeats R_TAIINBI (31) and R_NAISAI_TOKU_SHINRYOU repeats
        /// R_1SHOHOU_A (38), so a period code of 31 or 38 compares equal to both names of its pair.
        /// </summary>
        public static readonly int R_NAISAI_TOKU_BYOUIN = 31;
        public static readonly int R_NAISAI_TOKU_SHINRYOU = 38;
        /// <summary>
        /// Together with SHOUHIZEI_SOTO (2), declared further up, these form three codes from 1 to
        /// 3.
        /// </summary>
        public static readonly int SHOUHIZEI_UCHI = 1;
        public static readonly int SHOUHIZEI_HIKAZEI = 3;
        public static readonly int MAX_BUI_BUF = 20;
        public static readonly int MAXSHOUHIZEI = 10;
        /// <summary>
        /// Three adjacent blocks of 1000 values each: 6000 to 6999, 7000 to 7999 and 8000 to 8999,
        /// with no overlap or gap between them. If both ends are tested inclusively, a value
        /// belongs to at most one block. Example: 7500 lies in the BYOTOU block, 6999 in the BYOIN
        /// block, and 9000 in none.
        /// </summary>
        public static readonly int MIN_BYOIN_LC = 6000;
        public static readonly int MAX_BYOIN_LC = 6999;
        public static readonly int MIN_BYOTOU_LC = 7000;
        public static readonly int MAX_BYOTOU_LC = 7999;
        public static readonly int MIN_BYOKI_LC = 8000;
        public static readonly int MAX_BYOKI_LC = 8999;
        public static readonly int FILM = 162;
        /// <summary>
        /// Bounds 150 and 165 as uint. Comparing an int with a uint widens both to long, so a
        /// negative int stays negative and fails x &gt;= KUSURI_MIN instead of wrapping to a large
        /// value.
        /// </summary>
        public static readonly uint KUSURI_MIN = 150;
        public static readonly uint KUSURI_MAX = 165;
        public static readonly int ZOU_OPT = 164;
        public static readonly int ZAITAKU_ZAI = 177;
        public static readonly int STD_YEAR = 85;
        /// <summary>
        /// 255 keeps the low eight bits: 0x1234 &amp; MASK_COMEH_DAY = 0x34 (52).
        /// </summary>
        public static readonly int MASK_COMEH_DAY = 255;
        public static readonly int ID_COMMENT = 196;
        public static readonly int ID_SIDOU = 197;
        public static readonly int ID_OYA_COMMENT = 122;
        public static readonly int ID_KO_COMMENT = 193;
        public static readonly int ID_COMEH = 120;
        /// <summary>
        /// ID_SHOHOU_TAG and ID_SIDOU are both 197, so a test for one also matches the other.
        /// </summary>
        public static readonly int ID_SHOHOU_TAG = 197;
        public static readonly int TOTAL_KOUSEISHIN_TAZAI_INFO = 30123;
        public static readonly int TOTAL_7_TAZAI_INFO = 30124;
        public static readonly int TOTAL_BYOUTOU_INFO = 30125;

        /// <summary>
        /// Phase numbers run from -10 to 10, with PHASE_PROCESS at 0. Ordered numerically, the
        /// sequence is BEFORE10, BEFORE, PROCESS, AFTER, SHOUHIZEI (8), ERRCHECK2 (9), ERRCHECK
        /// (10), so ERRCHECK2 comes before ERRCHECK. sbyte holds -128 to 127, which covers these
        /// values.
        /// </summary>
        public static readonly sbyte PHASE_BEFORE10 = -10;
        public static readonly sbyte PHASE_BEFORE = -1;
        public static readonly sbyte PHASE_PROCESS = 0;
        public static readonly sbyte PHASE_AFTER = 1;
        /// <summary>
        /// Priorities -1, 0 and 1. Only PRIORITY_NORMAL goes into the SBPHASE_ values below.
        /// </summary>
        public static readonly sbyte PRIORITY_EARLY = -1;
        public static readonly sbyte PRIORITY_NORMAL = 0;
        public static readonly sbyte PRIORITY_LATE = 1;
        public static readonly sbyte PHASE_ERRCHECK = 10;
        public static readonly sbyte PHASE_ERRCHECK2 = 9;
        public static readonly sbyte PHASE_SHOUHIZEI = 8;
        /// <summary>
        /// SBPHASE_UNDEFINED is an sbyte 0, unlike the short SBPHASE_ values below; compared with a
        /// short it widens to 0.
        /// </summary>
        public static readonly sbyte SBPHASE_UNDEFINED = 0;
        /// <summary>
        /// Each SBPHASE_ value is the short that PackPhase returns for one PHASE_ value and
        /// PRIORITY_NORMAL, computed during type initialization. The PHASE_ and PRIORITY_ fields
        /// must stay declared above these lines. If moved below, they would still hold 0 when read,
        /// and every SBPHASE_ value would be built from phase 0 and priority 0. An exception from
        /// PackPhase here would surface as a TypeInitializationException on first use of
        /// HokenDefined.
        /// </summary>
        public static readonly short SBPHASE_DEFAULT = PackPhase(HokenDefined.PHASE_PROCESS, HokenDefined.PRIORITY_NORMAL);
        public static readonly short SBPHASE_ERRCHECK = PackPhase(HokenDefined.PHASE_ERRCHECK, HokenDefined.PRIORITY_NORMAL);
        public static readonly short SBPHASE_ERRCHECK2 = PackPhase(HokenDefined.PHASE_ERRCHECK2, HokenDefined.PRIORITY_NORMAL);
        public static readonly short SBPHASE_BEFORE = PackPhase(HokenDefined.PHASE_BEFORE, HokenDefined.PRIORITY_NORMAL);
        public static readonly short SBPHASE_BEFORE10 = PackPhase(HokenDefined.PHASE_BEFORE10, HokenDefined.PRIORITY_NORMAL);
        public static readonly short SBPHASE_SHOUHIZEI = PackPhase(HokenDefined.PHASE_SHOUHIZEI, HokenDefined.PRIORITY_NORMAL);

        /// <summary>
        /// Limits 3 and 8 stored as sbyte. An sbyte widens to int in comparisons, so a test such as
        /// i &lt; MAXHOHDL_SHOHOU works directly with an int counter.
        /// </summary>
        public static readonly sbyte MAXHOHDL_SHOHOU = 3;
        public static readonly sbyte MAXHOHDL_SHOHOU2 = 8;
        /// <summary>
        /// Each list is created once during type initialization and shared by every user of the
        /// class. The fields are not readonly, so code can replace a list as well as add to it. A
        /// caller that kept an earlier reference would then go on using the old list.
        /// </summary>
        public static List<KouseishinDbgInfo> kouseishinDbgInfo = new List<KouseishinDbgInfo>();
        public static List<IppanmeiInfo> ippanmeiInfo = new List<IppanmeiInfo>();
    }
}
