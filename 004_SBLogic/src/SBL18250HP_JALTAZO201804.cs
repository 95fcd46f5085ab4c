/*
 * Holds the unit data and the code grid for one calculation class. The constructor fills two hash
 * tables that map a numeric code to unit counts: five values per care level in one table, two
 * values per support level in the other. GetKaigoTen reads those tables. It picks the table by
 * testing whether the level equals one of the two support constants, then indexes the array by the
 * level's distance from the first constant of that group. GetServiceCode_KA22 does not use the
 * tables; it picks a service code from a local 93-by-10 grid using a block number, the care level,
 * the 夜勤減算 flag and two flags that move the row. Both methods catch every exception and return 0
 * instead, and neither table holds a 0 unit value, so 0 from GetKaigoTen always means no match.
 */
namespace SBLogic
{
    using System;
    using System.Windows.Forms;
    using System.Collections;
    using System.Runtime.InteropServices;

    /// <summary>
    /// 摂食機能強化加算(18250)の計算ロジック
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public partial class SBL18250HP_JALTAZO201804 : SBLBase.SBLBaseHP_JALTAZO201804_Kaigo, SBLBase.ISBLogicHP
    {
        /// <summary>
        /// 対応サービスコード
        /// </summary>
        private string[] MyLogic = new string[]{"0-18250",    // 通常
                                                "0-18251",
                                                "0-18252",
                                                "0-18253",
                                                "0-18254",
                                                "0-18255",
                                                "0-18256",
                                                "0-18257",
                                                "0-18258",
                                                "0-18259",
                                                "0-18260",
                                                "0-18261",
                                                "0-18262",
                                                "0-18263",
                                                "0-18264",
                                                "0-18265",
                                                "0-18266",
                                                "0-18267",
                                                "0-18268",
                                                "0-18269",
                                                "0-18270",
                                                "0-18271",
                                                "0-18272",
                                                "0-18273",
                                                "0-18274",
                                                "0-18275",
                                                "0-18276",
                                                "0-18277",
                                                "0-18278",
                                                "0-18279",
                                                "0-18280",
                                                "0-18281",
                                                "0-18282",
                                                "0-18283",
                                                "0-18284",
                                                "0-18285",
                                                "0-18286",
                                                "0-18287",
                                                "0-18288",
                                                "0-18350",
                                                "0-18351",
                                                "0-18352",
                                                "0-18353",
                                                "0-18354",
                                                "0-18355",
                                                "0-18356",
                                                "0-18357",
                                                "0-18358",
                                                "0-18359",
                                                "0-18360",
                                                "0-18361",
                                                "0-18362",
                                                "0-18363",
                                                "0-18364",
                                                "0-18365",
                                                "0-18366",
                                                "0-18367",
                                                "0-18368",
                                                "0-18369",
                                                "0-18370",
                                                "0-18371",
                                                "0-18372",
                                                "0-18373",
                                                "0-18374",
                                                "0-18375",
                                                "0-18376",
                                                "0-18377",
                                                "0-18378",
                                                "0-18379",
                                                "0-18380",
                                                "0-18381",
                                                "0-18382",
                                                "0-18383",
                                                "0-18384",
                                                "0-18385",
                                                "0-18386",
                                                "0-18387",
                                                "0-18388",
                                                "0-18389",
                                                "0-18390",
                                                "0-18391",
                                                "0-18392",
                                                "0-18393",
                                                "0-18394",
                                                "0-18395",
                                                "0-18396",
                                                "0-18397",
                                                "0-18398",
                                                "0-18440",
                                                "0-18441",
                                                "0-18442",
                                                "0-18443",
                                                "0-18444",
                                                "0-18445",
                                                "0-18446",
                                                "0-18447",
                                                "0-18448",
                                                "0-18449",
                                                "0-18450",
                                                "0-18451",
                                                "0-14731",
                                                "0-14732",
                                                "0-14761",
                                                "0-14734",
                                                "0-14735",
                                                "0-14736",
                                                "0-14737",
                                                "0-14738",
                                                "0-14739",
                                                "0-14740",
                                                "0-14741",
                                                "0-14742",
                                                "0-14746",
                                                "0-14747",
                                                "0-14748",
                                                "0-14749",
                                                "0-14750",
                                                "0-14751",
                                                "0-14752",
                                                "0-14753",
                                                "0-14754",
                                                "0-14755",
                                                "0-14756",
                                                "0-14757",
                                                "0-16573",
                                                "0-16574",
                                                "0-16575",
                                                "0-16576",
                                                "0-16577",
                                                "0-16578",
                                                "0-16579",
                                                "0-16580",
                                                "0-16581",
                                                "0-16582",
                                                "0-14567",
                                                "0-14568",
                                                "0-14569",
                                                "0-14570",
                                                "0-14571",
                                                "0-14572",
                                                "0-14573",
                                                "0-14574",
                                                "0-14575",
                                                "0-14576",
                                                "0-14577",
                                                "0-14578",
                                                "0-14579",
                                                "0-14580",
                                                "0-14583",
                                                "0-14584",
                                                "0-14586",
                                                "0-14588",
                                                "0-16583",
                                                "0-16584",
                                                "0-16585",
                                                "0-16586",
                                                "0-16587",
                                                "0-16588",
                                                "0-16589",
                                                "0-16590",
                                                "0-18816",
                                                "0-18817",
                                                "0-18818",
                                                "0-18819",
                                                "0-18820",
                                                "0-18887",
                                                "0-18888",
                                                "0-18889",
                                                "0-18890"};


        /// <summary>
        /// 過去サービスコード
        /// </summary>
        private string[] MyReadPast = new string[]{};

        /// <summary>
        /// 対応するSBPHASE値
        /// </summary>
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        /// <summary>
        /// 要支援・要介護区分ごとの単位数
        /// </summary>
        private Hashtable htTaniByKaigoKubun = new Hashtable();
        /// <summary>
        /// Support-level table: each value is a two-element int array, where index 0 is for
        /// YOUSHIEN_1 and index 1 is for YOUSHIEN_2, because GetKaigoTen subtracts YOUSHIEN_1 from
        /// the level. Keys are boxed ints, so lookups must cast the uint code to int first; a
        /// lookup with a uint key would never match. This table and htTaniByKaigoKubun share no
        /// keys, so a code is found in at most one of them.
        /// </summary>
        private Hashtable htTaniByKaigoShien = new Hashtable();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SBL18250HP_JALTAZO201804()
        {
            // 要支援・要介護区分ごとの単位数
            htTaniByKaigoKubun.Add(18386, new int[] { 753, 798, 859, 911, 962 });   // 特定施設  　       長期入所一般  一般型短期
            // Each Add call stores a five-element array, read as index 0 through 4 for the care
            // levels counted from YOUKAIGO_1. Hashtable.Add throws on a repeated key, so a
            // duplicate code here would make the constructor fail. Example: GetKaigoTen(14731,
            // YOUKAIGO_1 + 4) reads index 4 and returns 1038.
            htTaniByKaigoKubun.Add(14731, new int[] { 794, 865, 927, 983, 1038 });
            // Codes in this table are not in numeric order. Each code is its own key, so order
            // does not affect lookups; only the key and the position of each value within its
            // array matter.
            htTaniByKaigoKubun.Add(18387, new int[] { 826, 874, 935, 986, 1039 });  // 算定要件1     　     長期入所一般  一般型短期
            htTaniByKaigoKubun.Add(14732, new int[] { 873, 947, 1009, 1065, 1120 });
            htTaniByKaigoKubun.Add(18388, new int[] { 778, 859, 972, 1048, 1122 });  // 特定施設  　      　長期入所棟数  一般型短期棟数    
            htTaniByKaigoKubun.Add(18389, new int[] { 855, 937, 1051, 1126, 1200 });
            htTaniByKaigoKubun.Add(18390, new int[] { 778, 853, 946, 1021, 1095 });  // 特定施設  　      　長期入所２以降 一般型短期
            htTaniByKaigoKubun.Add(18391, new int[] { 855, 931, 1024, 1098, 1173 });
            // 18816 and 18817 have different arrays, so the exact code decides the result. For
            // example, index 0 gives 739 for 18816 and 811 for 18817.
            htTaniByKaigoKubun.Add(18816, new int[] { 739, 783, 843, 894, 944 });    // 経過的算定　                 一般型短期
            htTaniByKaigoKubun.Add(18817, new int[] { 811, 858, 917, 967, 1019 });   // 経過的算定　      　         一般型短期
            // 18392 and 18393 store identical arrays, as do 14737 and 14738 on the lines below.
            // Either key in a pair gives the same units for every care level.
            htTaniByKaigoKubun.Add(18392, new int[] { 832, 877, 939, 992, 1043 });   // 特定施設　　長期入所一般　デイ併設短期
            htTaniByKaigoKubun.Add(14737, new int[] { 877, 951, 1013, 1069, 1124 });
            htTaniByKaigoKubun.Add(18393, new int[] { 832, 877, 939, 992, 1043 });      // 特定施設　　 長期入所一般　 デイ併設短期
            htTaniByKaigoKubun.Add(14738, new int[] { 877, 951, 1013, 1069, 1124 });
            // 18394 and 18395 have identical arrays, and so do 18396 and 18397 two lines down. The
            // two pairs differ only from index 2 onward; for example, index 2 gives 1134 for 18394
            // and 1108 for 18396.
            htTaniByKaigoKubun.Add(18394, new int[] { 940, 1021, 1134, 1210, 1284 });    //  特定施設　日数　　 長期入所一般　　デイ併設短期
            htTaniByKaigoKubun.Add(18395, new int[] { 940, 1021, 1134, 1210, 1284 });
            htTaniByKaigoKubun.Add(18396, new int[] { 940, 1015, 1108, 1183, 1257 });   //   　　　長期入所2以降　デイ併設短期
            htTaniByKaigoKubun.Add(18397, new int[] { 940, 1015, 1108, 1183, 1257 });
            htTaniByKaigoKubun.Add(18818, new int[] { 816, 861, 921, 973, 1023 });     // 経過的算定　　  　  デイ併設短期
            htTaniByKaigoKubun.Add(18819, new int[] { 816, 861, 921, 973, 1023 });
            // This group of keys starts at 18250. Example: GetKaigoTen(18250, YOUKAIGO_1 + 2)
            // reads index 2 and returns 1017.
            htTaniByKaigoKubun.Add(18250, new int[] {691,794,1017,1112,1197 });    // 加算　経口移行
            htTaniByKaigoKubun.Add(16573, new int[] {719,827,1060,1159,1248 });
            htTaniByKaigoKubun.Add(16574, new int[] {709,815,1045,1142,1230 });
            htTaniByKaigoKubun.Add(18251, new int[] {795,898,1121,1216,1301 });
            htTaniByKaigoKubun.Add(16575, new int[] {828,936,1169,1268,1357 });
            htTaniByKaigoKubun.Add(16576, new int[] {816,923,1152,1249,1337 });
            htTaniByKaigoKubun.Add(18252, new int[] {636,739,891,1037,1077 });   // 加算　経口維持
            htTaniByKaigoKubun.Add(16577, new int[] {651,757,912,1062,1103 });
            htTaniByKaigoKubun.Add(18253, new int[] {741,844,995,1142,1181 });
            htTaniByKaigoKubun.Add(16578, new int[] {759,864,1019,1169,1209 });
            htTaniByKaigoKubun.Add(18254, new int[] {614,720,863,1012,1051 });    // 加算　栄養スクリーニング
            htTaniByKaigoKubun.Add(18255, new int[] {720,825,969,1118,1157 });
            // In 18256, index 3 rises by only 86 over index 2 (947 to 1033). This shows that each
            // position is stored on its own and not derived from its neighbours; changing one
            // level means editing that single element.
            htTaniByKaigoKubun.Add(18256, new int[] {700,804,947,1033,1120 });
            htTaniByKaigoKubun.Add(18257, new int[] {805,910,1052,1139,1225 });
            htTaniByKaigoKubun.Add(18258, new int[] {700,804,907,994,1080 });
            htTaniByKaigoKubun.Add(18259, new int[] {805,910,1012,1098,1186 });
            // 18260 and 18261 store the same array, as do 16579 with 16581 and 16580 with 16582.
            // Editing one member of such a pair leaves the other unchanged.
            htTaniByKaigoKubun.Add(18260, new int[] {817,920,1143,1238,1323 });  //  加算　栄養経口
            htTaniByKaigoKubun.Add(16579, new int[] {845,953,1186,1285,1374 });
            htTaniByKaigoKubun.Add(16580, new int[] {835,941,1171,1268,1356 });
            htTaniByKaigoKubun.Add(18261, new int[] {817,920,1143,1238,1323 });
            htTaniByKaigoKubun.Add(16581, new int[] {845,953,1186,1285,1374 });
            htTaniByKaigoKubun.Add(16582, new int[] {835,941,1171,1268,1356 });
            htTaniByKaigoKubun.Add(18262, new int[] {817,920,1056,1141,1226 });  // 経過的算定
            htTaniByKaigoKubun.Add(18263, new int[] {817,920,1056,1141,1226 });  //    認知症
            // There is no entry for 18264, so GetKaigoTen returns 0 for that code at every care
            // level.
            htTaniByKaigoKubun.Add(18265, new int[] {673,722,770,818,867 });     // 一般型　１日あたりの単位
            htTaniByKaigoKubun.Add(16583, new int[] {700,752,802,852,903 });
            htTaniByKaigoKubun.Add(16584, new int[] {691,741,791,840,890 });
            htTaniByKaigoKubun.Add(18266, new int[] {777,825,875,922,971 });
            htTaniByKaigoKubun.Add(16585, new int[] {809,860,911,961,1012 });
            htTaniByKaigoKubun.Add(16586, new int[] {798,848,898,947,998 });
            // 18269 and 18270 store the same values, as do 16587 with 16589 and 16588 with 16590.
            // There is no entry for 18271, so that code returns 0.
            htTaniByKaigoKubun.Add(18267, new int[] {596,640,683,728,771 });    // 一般型加　経口移行
            htTaniByKaigoKubun.Add(18268, new int[] {702,745,789,832,876 });
            htTaniByKaigoKubun.Add(18269, new int[] {798,847,895,943,992 });
            htTaniByKaigoKubun.Add(16587, new int[] {825,877,927,977,1028 });
            htTaniByKaigoKubun.Add(16588, new int[] {816,866,916,965,1015 });
            htTaniByKaigoKubun.Add(18270, new int[] {798,847,895,943,992 });
            htTaniByKaigoKubun.Add(16589, new int[] {825,877,927,977,1028 });
            htTaniByKaigoKubun.Add(16590, new int[] {816,866,916,965,1015 });
            // In this group the index 0 values are higher than in most earlier rows, up to 1017
            // and 1122. Each row still follows the same five-slot layout that GetKaigoTen indexes.
            htTaniByKaigoKubun.Add(18272, new int[] {1017,1081,1145,1209,1273 }); //  加算　経口維持
            htTaniByKaigoKubun.Add(18273, new int[] {1122,1187,1250,1315,1378 });
            htTaniByKaigoKubun.Add(18274, new int[] {962,1029,1097,1164,1230 });
            htTaniByKaigoKubun.Add(18275, new int[] {1068,1135,1201,1270,1336 });
            // The closing brace and parenthesis spacing on this line differs from the others, but
            // the syntax is the same: a five-element array added under key 18276.
            htTaniByKaigoKubun.Add(18276, new int[] {934,1000,1065,1130,1195} );   // 加算　栄養スクリーニング
            htTaniByKaigoKubun.Add(18277, new int[] {1040,1105,1171,1236,1300 });
            htTaniByKaigoKubun.Add(18278, new int[] {919,983,1047,1111,1175 });
            htTaniByKaigoKubun.Add(18279, new int[] {1024,1089,1152,1217,1280 });
            htTaniByKaigoKubun.Add(18280, new int[] {860,924,988,1052,1116 });
            htTaniByKaigoKubun.Add(18281, new int[] {966,1029,1094,1158,1221 });
            htTaniByKaigoKubun.Add(18282, new int[] {767,830,895,959,1023 });
            htTaniByKaigoKubun.Add(18283, new int[] {873,936,1000,1065,1128 });
            htTaniByKaigoKubun.Add(18284, new int[] {1143,1207,1271,1335,1399 });   // 加算　栄養経口
            htTaniByKaigoKubun.Add(18285, new int[] {1143,1207,1271,1335,1399 });
            htTaniByKaigoKubun.Add(18286, new int[] {1088,1155,1223,1290,1356 });
            // 18284 with 18285 and 18286 with 18287 are the last care-level pairs. Each pair
            // shares one array of values. There is no entry for 18288.
            htTaniByKaigoKubun.Add(18287, new int[] {1088,1155,1223,1290,1356 });
            // Support-level entries start here. Each array holds only two elements, so only
            // YOUSHIEN_1 and YOUSHIEN_2 can index it. Example: GetKaigoTen(18440, YOUSHIEN_2)
            // reads index 1 and returns 719.
            htTaniByKaigoShien.Add(18440, new int[] {578,719 });  // 特定施設　長期入所　一般
            htTaniByKaigoShien.Add(14746, new int[] {619,759 });
            htTaniByKaigoShien.Add(18441, new int[] {611,765 });  // 算定要件1　　長期入所　一般
            htTaniByKaigoShien.Add(14747, new int[] {658,813 });
            htTaniByKaigoShien.Add(18442, new int[] {582,723 });  // 特定施設　　長期入所　棟数
            htTaniByKaigoShien.Add(18443, new int[] {619,774 });
            htTaniByKaigoShien.Add(18444, new int[] {582,723 });  // 特定施設 　長期入所２以降
            htTaniByKaigoShien.Add(18445, new int[] {619,774 });
            // 18887 and 18888 are added between 18445 and 18446, but insertion order does not
            // matter in a Hashtable.
            htTaniByKaigoShien.Add(18887, new int[] {566,705 });  // 算定要件1　  短期 一般型
            htTaniByKaigoShien.Add(18888, new int[] {599,750 });
            htTaniByKaigoShien.Add(18446, new int[] {621,778 });  // 特定施設　　長期入所　一般   デイ併設短期
            htTaniByKaigoShien.Add(14752, new int[] {666,823 });
            htTaniByKaigoShien.Add(18447, new int[] {621,778 });  // 特定施設    長期入所　一般　デイ併設短期
            htTaniByKaigoShien.Add(14753, new int[] {666,823 });
            // Keys 18448 through 18451 all store {649, 806}, so these four codes give the same
            // units for both support levels.
            htTaniByKaigoShien.Add(18448, new int[] {649, 806});  // 特定施設　　長期入所    デイ併設短期　　日数
            htTaniByKaigoShien.Add(18449, new int[] {649, 806});
            htTaniByKaigoShien.Add(18450, new int[] {649, 806});
            htTaniByKaigoShien.Add(18451, new int[] {649, 806});  // 経過的算定　　算定日数7日　　　一般型
            htTaniByKaigoShien.Add(18889, new int[] {609, 762});
            htTaniByKaigoShien.Add(18890, new int[] {609, 762});  // 経過的算定    デイ併設短期
            // This block uses keys in the 18350s and 14567 to 14588, interleaved. For example, the
            // 18350 row gives 523 for YOUSHIEN_1, while 14567 and 14568 give 551 and 541.
            htTaniByKaigoShien.Add(18350, new int[] {523, 657});  // 栄養マネジメント強化加算
            htTaniByKaigoShien.Add(14567, new int[] {551, 685});
            htTaniByKaigoShien.Add(14568, new int[] {541, 675});
            htTaniByKaigoShien.Add(18351, new int[] {579, 734});
            htTaniByKaigoShien.Add(14569, new int[] {612, 767});
            htTaniByKaigoShien.Add(14570, new int[] {600, 755});
            htTaniByKaigoShien.Add(18352, new int[] {492, 617});
            htTaniByKaigoShien.Add(14571, new int[] {507, 632});
            htTaniByKaigoShien.Add(18353, new int[] {550, 696});
            htTaniByKaigoShien.Add(14572, new int[] {568, 714});
            htTaniByKaigoShien.Add(18354, new int[] {476, 594});
            htTaniByKaigoShien.Add(18355, new int[] {534, 674});
            htTaniByKaigoShien.Add(18356, new int[] {532, 666});
            htTaniByKaigoShien.Add(18357, new int[] {589, 744});
            htTaniByKaigoShien.Add(18358, new int[] {532, 666});
            htTaniByKaigoShien.Add(18359, new int[] {589, 744});
            // 18360, 18361, 18362 and 18363 all store {605, 762}. 14573 and 14575 match each
            // other, and so do 14574 and 14576.
            htTaniByKaigoShien.Add(18360, new int[] {605, 762});
            htTaniByKaigoShien.Add(14573, new int[] {633, 790});
            htTaniByKaigoShien.Add(14574, new int[] {623, 780});
            htTaniByKaigoShien.Add(18361, new int[] {605, 762});
            htTaniByKaigoShien.Add(14575, new int[] {633, 790});
            htTaniByKaigoShien.Add(14576, new int[] {623, 780});
            htTaniByKaigoShien.Add(18362, new int[] {605, 762});
            htTaniByKaigoShien.Add(18363, new int[] {605, 762});
            htTaniByKaigoShien.Add(18364, new int[] {507, 637});
            htTaniByKaigoShien.Add(14577, new int[] {534, 664});
            htTaniByKaigoShien.Add(14578, new int[] {525, 655});
            htTaniByKaigoShien.Add(18365, new int[] {564, 715});
            htTaniByKaigoShien.Add(14579, new int[] {596, 747});
            htTaniByKaigoShien.Add(14580, new int[] {585, 736});
            htTaniByKaigoShien.Add(18366, new int[] {451, 563});
            htTaniByKaigoShien.Add(18367, new int[] {514, 649});
            // 18368 and 18369 store the same values, as do 14586 with 14583 and 14588 with 14584,
            // even though their Add calls are not next to each other.
            htTaniByKaigoShien.Add(18368, new int[] {589, 742});
            htTaniByKaigoShien.Add(14586, new int[] {616, 769});
            htTaniByKaigoShien.Add(14588, new int[] {607, 760});
            htTaniByKaigoShien.Add(18369, new int[] {589, 742});   // 栄養マネジメント（診療所）
            htTaniByKaigoShien.Add(14583, new int[] {616, 769});
            htTaniByKaigoShien.Add(14584, new int[] {607, 760});
            // Keys 18370 to 18385 are consecutive. Their values are larger than those in the
            // preceding rows; for example, 18371 gives 1074 for YOUSHIEN_2.
            htTaniByKaigoShien.Add(18370, new int[] {813, 974});  // 短期　老健1　
            htTaniByKaigoShien.Add(18371, new int[] {919, 1074});  // 短期　老健2
            htTaniByKaigoShien.Add(18372, new int[] {750, 919});   // 短期　老健1 1日当たり
            htTaniByKaigoShien.Add(18373, new int[] {808, 998});
            htTaniByKaigoShien.Add(18374, new int[] {728, 892});  // 短期　老健2 1日当たり
            htTaniByKaigoShien.Add(18375, new int[] {786, 971});
            htTaniByKaigoShien.Add(18376, new int[] {716, 876});  // 短期老健1 1日あたり
            htTaniByKaigoShien.Add(18377, new int[] {773, 955});
            htTaniByKaigoShien.Add(18378, new int[] {656, 817});  // 短期老健2 1日あたり
            htTaniByKaigoShien.Add(18379, new int[] {763, 918});
            htTaniByKaigoShien.Add(18380, new int[] {564, 725});  // 短期老健1 日数
            htTaniByKaigoShien.Add(18381, new int[] {622, 804});
            // 18382 and 18383 both give {939, 1095}, which is above the 18380 and 18381 rows just
            // before them.
            htTaniByKaigoShien.Add(18382, new int[] {939, 1095});    // 短期老健2　日数
            htTaniByKaigoShien.Add(18383, new int[] {939, 1095});   
            htTaniByKaigoShien.Add(18384, new int[] {832, 1024});   // 短期老健、老健加算 
            // This is the last Add. After the constructor returns, both tables are complete for
            // every GetKaigoTen call on this instance.
            htTaniByKaigoShien.Add(18385, new int[] {832, 1024});
        }

        /// <summary>
        /// 所定単位数の取得(介護)
        /// </summary>
        /// <param name="logic">施設種別</param>
        /// <param name="YouKaigoKubun">要介護度</param>
        /// <returns></returns>
        private int GetKaigoTen(uint logic, int YouKaigoKubun)
        {
            // The try covers the casts and the array indexing. A care level outside the array
            // bounds throws IndexOutOfRangeException, which is caught, and execution falls through
            // to the final return 0.
            try
            {
                // The support branch is taken only when the level equals one of the two support
                // constants. Every other value goes to the care-level branch, including values
                // outside any valid range.
                if (YouKaigoKubun == SBLBase.HokenDefined.YOUSHIEN_1 || YouKaigoKubun == SBLBase.HokenDefined.YOUSHIEN_2)
                {   // 要支援
                    // ContainsKey runs before the indexer, so the (int[]) cast is applied only to
                    // a value that is present. A missing code skips this block and returns 0.
                    if (htTaniByKaigoShien.ContainsKey((int)logic) == true)
                    {
                        // The index is the level minus YOUSHIEN_1, so it is 0 or 1. Example: code
                        // 18351 with YOUSHIEN_1 gives index 0 and returns 579.
                        return ((int[])htTaniByKaigoShien[(int)logic])[YouKaigoKubun - SBLBase.HokenDefined.YOUSHIEN_1];
                    }
                }
                else
                {   // 要介護
                    // As in the support branch, the code is cast to int so it matches the boxed
                    // int keys. An unknown code falls through to return 0.
                    if (htTaniByKaigoKubun.ContainsKey((int)logic) == true)
                    {
                        // The index is the level minus YOUKAIGO_1. Any level that gives an index
                        // outside 0..4 throws, and the catch turns that into 0. Example: 18386
                        // with YOUKAIGO_1 + 1 returns 798.
                        return ((int[])htTaniByKaigoKubun[(int)logic])[YouKaigoKubun - SBLBase.HokenDefined.YOUKAIGO_1];
                    }
                }
            }
            catch (System.Exception ex)
            {
            }
            // Reached for an unknown code, an out-of-range level or any caught exception. Neither
            // table contains a 0 unit value, so callers can treat 0 as no result.
            return 0;
        }

        /// <summary>
        /// 実際のサービスコードを返します。
        /// </summary>
        /// <param name="blockId">サービス種類コード</param>
        /// <param name="youkaigokubun">要介護状態区分</param>
        /// <param name="f_YakingensanFound">夜勤減算の有無</param>
        /// <param name="f_TeichoFound">Teicho該当の有無</param>
        /// <param name="f_RouketsuFound">Rouketsu該当の有無</param> 
        /// <returns></returns>
        private int GetServiceCode_KA22(int blockId, int youkaigokubun, bool f_YakingensanFound, bool f_TeichoFound, bool f_RouketsuFound)
        {
            // Starts at 0 and stays 0 on the support-level path and whenever an exception is
            // caught before the final assignment.
            int servicecode = 0;
            // Exceptions from the warning calls or from indexing the grid are all caught by the
            // empty handler below, so this method never throws and returns the current
            // servicecode.
            try
            {
                // strMsg starts as null and is passed by reference to SET_NUM; whatever it holds
                // afterward goes to OUT_WARNINGMSG.
                string strMsg = null;

                // Support levels never reach the grid. The method only may emit a warning and then
                // returns 0.
                if (youkaigokubun == SBLBase.HokenDefined.YOUSHIEN_1 ||
                    youkaigokubun == SBLBase.HokenDefined.YOUSHIEN_2)
                {   // 要支援の場合、非対応

                    // The warning is produced only when Hoken7Mode is true; otherwise the support
                    // path returns 0 with no message.
                    if (SBLBase.HokenDefined.Hoken7Mode)
                    {   // 平成20年以降
                        // SET_NUM receives strMsg by reference together with the constant
                        // halgo20_tmpstr5a, so strMsg can be replaced before it is used on the
                        // next line.
                        SET_NUM(ref strMsg, SBLBase.HokenDefined.halgo20_tmpstr5a);
                        // OUT_WARNINGMSG is called after SET_NUM, so it receives the value SET_NUM
                        // left in strMsg.
                        OUT_WARNINGMSG(strMsg);
                    }
                }
                else
                {
                    // Teicho is tested first, so if both Teicho and Rouketsu are true, only the
                    // 31-row shift applies and Rouketsu is ignored.
                    if (f_TeichoFound == true)
                    {
                        // Moves the row into the second group of 31. Example: blockId 1 with
                        // Teicho becomes 32, which reads row 31 (8011..8055) instead of row 0.
                        blockId += 31;
                    }
                    else if (f_RouketsuFound == true)
                    {
                        // Moves the row into the third group. Example: blockId 1 with Rouketsu
                        // becomes 63, which reads row 62 (9011..9055).
                        blockId += 31 * 2;
                    }
                    // The grid has 93 rows in three groups of 31, so row r, r+31 and r+62 are the
                    // same blockId under no flag, Teicho and Rouketsu. Each row has ten columns:
                    // two per care level, first without and then with 夜勤減算. Rows 30, 61 and 92
                    // hold 0 in columns 6 to 9, so care levels 4 and 5 there give 0 without any
                    // exception.
                    int[,] code_set_table_ka12 = { 
                                                 // 要介護度１～５ごとに [夜勤減算なし, 夜勤減算あり]
                                                 // [ 1,  2 ] [ 3, 4 ] [ 5,  6 ] [7, 8 ][ 9,  10 ]
                          /* logic + 0  */         { 1111,    1115,    1121,   1125,   1131,   1135,   1141,   1145,   1151,   1155  },
                          /* logic + 1  */         { 1601,    1602,    1603,   1604,   1605,   1606,   1607,   1608,   1609,   1610  },
                          /* logic + 2  */         { 1311,    1315,    1321,   1325,   1331,   1335,   1341,   1345,   1351,  1355  },
                          /* logic + 3  */         { 1611,    1612,    1613,   1614,   1615,   1616,   1617,   1618,   1619,  1620  },

                          /* logic + 4  */         { 3111,    3115,    3121,   3125,   3131,   3135,   3141,   3145,   3151,   3155},
                          /* logic + 5  */         { 3211,    3215,    3221,   3225,   3231,   3235,   3241,   3245,   3251,   3255},
                          /* logic + 6  */         { 3311,    3315,    3321,   3325,   3331,   3335,   3341,   3345,   3351,   3355},
                          /* logic + 7  */         { 3411,    3415,    3421,   3425,   3431,   3435,   3441,   3445,   3451,   3455},

                          /* logic + 8  */         { 3461,    3462,    3463,   3464,   3465,   3466,   3467,   3468,   3469,   3470},
                          /* logic + 9  */         { 3471,    3472,    3473,   3474,   3475,   3476,   3477,   3478,   3479,   3480},

                          /* logic + 10 */         { 1411,    1413,    1421,   1423,   1431,   1433,   1441,   1443,   1451,   1453},
                          /* logic + 11 */         { 1621,    1622,    1623,   1624,   1625,   1626,   1627,   1628,   1629,   1630},
                          /* logic + 12 */         { 1511,    1513,    1521,   1523,   1531,   1533,   1541,   1543,   1551,   1553},
                          /* logic + 13 */         { 1631,    1632,    1633,   1634,   1635,   1636,   1637,   1638,   1639,   1640},

                          /* logic + 14 */         { 3511,    3513,    3521,   3523,   3531,   3533,   3541,   3543,   3551,   3553 },
                          /* logic + 15 */         { 3611,    3613,    3621,   3623,   3631,   3633,   3641,   3643,   3651,   3653 },
                          /* logic + 16 */         { 3711,    3713,    3721,   3723,   3731,   3733,   3741,   3743,   3751,   3753 },
                          /* logic + 17 */         { 3811,    3813,    3821,   3823,   3831,   3833,   3841,   3843,   3851,   3853 },

                          /* logic + 18 */         { 3861,    3862,    3863,   3864,   3865,   3866,   3867,   3868,   3869,   3870},
                          /* logic + 19 */         { 3871,    3872,    3873,   3874,   3875,   3876,   3877,   3878,   3879,   3880 },

                          /* logic + 20 */         { 3009,    3013,    3017,   3021,   3025,   3029,   3033,   3037,   3041,   3045  },

                          /* logic + 21 */         { 1641,    1642,    1643,   1644,   1645,   1646,   1647,   1648,   1649,   1650},

                          /* logic + 22 */         { 3057,    3061,    3065,   3069,   3073,   3077,   3081,   3085,   3089,   3093  },

                          /* logic + 23 */         { 1651,    1652,    1653,   1654,   1655,   1656,   1657,   1658,   1659,   1660},

                          /* logic + 24 */         { 4011,    4013,    4021,   4023,   4031,   4033,   4041,   4043,   4051,   4053 },
                          /* logic + 25 */         { 4111,    4113,    4121,   4123,   4131,   4133,   4141,   4143,   4151,   4153 },
                          /* logic + 26 */         { 4211,    4213,    4221,   4223,   4231,   4233,   4241,   4243,   4251,   4253 },
                          /* logic + 27 */         { 4311,    4313,    4321,   4323,   4331,   4333,   4341,   4343,   4351,   4353 },

                          /* logic + 28 */         { 4361,    4362,    4363,   4364,   4365,   4366,   4367,   4368,   4369,   4370 },
                          /* logic + 29 */         { 4371,    4372,    4373,   4374,   4375,   4376,   4377,   4378,   4379,   4380 },

                          /* logic + 30 */         { 1561,    1565,    1571,   1572,   1581,   1582,   0, 0, 0,   0 },


                          /* logic + 31 */         { 8011,    8015,    8021,   8025,   8031,   8035,   8041,   8045,   8051,   8055 },

  
                          /* logic + 32 */         { 8501,    8502,    8503,   8504,   8505,   8506,   8507,   8508,   8509,   8510},

                          /* logic + 33 */         { 8211,    8215,    8221,   8225,   8231,   8235,   8241,   8245,   8251, 8255  },

                          /* logic + 34 */         { 8511,    8512,    8513,   8514,   8515,   8516,   8517,   8518,   8519,  8520},

                          /* logic + 35 */         { 7209,    7213,    7217,   7221,   7225,   7229,   7233,   7237,   7241,  7245},

                          /* logic + 36 */         { 7257,    7261,    7265,   7269,   7273,   7277,   7281,   7285,   7289, 7293 },

                          /* logic + 37 */         { 7305,    7309,    7313,   7317,   7321,   7325,   7329,   7333,   7337, 7341 },

                          /* logic + 38 */         { 7353,    7357,    7361,   7365,   7369,   7373,   7377,   7381,   7385, 7389 },

                          /* logic + 39 */         { 8561,    8562,    8563,   8564,   8565,   8566,   8567,   8568,   8569,  8570},

                          /* logic + 40 */         { 8571,    8572,    8573,   8574,   8575,   8576,   8577,   8578,   8579,  8580},

                          /* logic + 41 */         { 8311,    8313,    8321,   8323,   8331,   8333,   8341,   8343,   8351, 8353  },

                          /* logic + 42 */         { 8521,    8522,    8523,   8524,   8525,   8526,   8527,   8528,   8529,  8530},

                          /* logic + 43 */         { 8411,    8413,    8421,   8423,   8431,   8433,   8441,   8443,   8451, 8453  },

                          /* logic + 44 */         { 8531,    8532,    8533,   8534,   8535,   8536,   8537,   8538,   8539,  8540},

                          /* logic + 45 */         { 7397,    7399,    7401,   7403,   7405,   7407,   7409,   7411,   7413,  7415},

                          /* logic + 46 */         { 7421,    7423,    7425,   7427,   7429,   7431,   7433,   7435,   7437,  7439},

                          /* logic + 47 */         { 7445,    7447,    7449,   7451,   7453,   7455,   7457,   7459,   7461,  7463},

                          /* logic + 48 */         { 7469,    7471,    7473,   7475,   7477,   7479,   7481,   7483,   7485,  7487},

                          /* logic + 49 */         { 8581,    8582,    8583,   8584,   8585,   8586,   8587,   8588,   8589,  8590},

                          /* logic + 50 */         { 8591,    8592,    8593,   8594,   8595,   8596,   8597,   8598,   8599,  8600},

                          /* logic + 51 */         { 7009,    7013,    7017,   7021,   7025,   7029,   7033,   7037,   7041,  7045},

                          /* logic + 52 */         { 8541,    8542,    8543,   8544,   8545,   8546,   8547,   8548,   8549,  8550},

                          /* logic + 53 */         { 7057,    7061,    7065,   7069,   7073,   7077,   7081,   7085,   7089, 7093 },

                          /* logic + 54 */         { 8551,    8552,    8553,   8554,   8555,   8556,   8557,   8558,   8559, 8560 },

                          /* logic + 55 */         { 7493,    7495,    7497,   7499,   7501,   7503,   7505,   7507,   7509,  7511},

                          /* logic + 56 */         { 7517,    7519,    7521,   7523,   7525,   7527,   7529,   7531,   7533,  7535},

                          /* logic + 57 */         { 7541,    7543,    7545,   7547,   7549,   7551,   7553,   7555,   7557,  7559},

                          /* logic + 58 */         { 7565,    7567,    7569,   7571,   7573,   7575,   7577,   7579,   7581,  7583},

                          /* logic + 59 */         { 8601,    8602,    8603,   8604,   8605,   8606,   8607,   8608,   8609, 8610},

                          /* logic + 60 */         { 8611,    8612,    8613,   8614,   8615,   8616,   8617,   8618,   8619, 8620 },

                          /* logic + 61 */         { 8461,    8465,    8471,   8472,   8473,   8474,  0, 0, 0, 0 },

                         /*  logic + 62 */      { 9011,    9015,    9021,   9025,   9031,   9035,   9041,   9045,   9051,   9055},

                         /*  logic + 63 */      { 9501,    9502,    9503,   9504,   9505,   9506,   9507,   9508,   9509,  9510},

                         /*  logic + 64 */      { 9211,    9215,    9221,   9225,   9231,   9235,   9241,   9245,   9251,  9255  },

                         /*  logic + 65 */      { 9511,    9512,    9513,   9514,   9515,   9516,   9517,   9518,   9519,  9520},

                         /*  logic + 66 */      { 7609,    7613,    7617,   7621,   7625,   7629,   7633,   7637,   7641, 7645 },

                         /*  logic + 67 */      { 7657,    7661,    7665,   7669,   7673,   7677,   7681,   7685,   7689,  7693  },

                         /*  logic + 68 */      { 7705,    7709,    7713,   7717,   7721,   7725,   7729,   7733,   7737,  7741  },

                         /*  logic + 69 */      { 7753,    7757,    7761,   7765,   7769,   7773,   7777,   7781,   7785,  7789 },

                         /*  logic + 70 */      { 9561,    9562,    9563,   9564,   9565,   9566,   9567,   9568,   9569,  9570},

                         /*  logic + 71 */      { 9571,    9572,    9573,   9574,   9575,   9576,   9577,   9578,   9579,  9580},

                         /*  logic + 72 */      { 9311,    9313,    9321,   9323,   9331,   9333,   9341,   9343,   9351, 9353  },

                         /*  logic + 73 */      { 9521,    9522,    9523,   9524,   9525,   9526,   9527,   9528,   9529,  9530},

                         /*  logic + 74 */      { 9411,    9413,    9421,   9423,   9431,   9433,   9441,   9443,   9451, 9453  },

                         /*  logic + 75 */      { 9531,    9532,    9533,   9534,   9535,   9536,   9537,   9538,   9539,  9540},

                         /*  logic + 76 */      { 7797,    7799,    7801,   7803,   7805,   7807,   7809,   7811,   7813,  7815},

                         /*  logic + 77 */      { 7821,    7823,    7825,   7827,   7829,   7831,   7833,   7835,   7837,  7839},

                         /*  logic + 78 */      { 7845,    7847,    7849,   7851,   7853,   7855,   7857,   7859,   7861,  7863},

                         /*  logic + 79 */      { 7869,    7871,    7873,   7875,   7877,   7879,   7881,   7883,   7885,  7887},

                         /*  logic + 80 */      { 9581,    9582,    9583,   9584,   9585,   9586,   9587,   9588,   9589,  9590},

                         /*  logic + 81 */      { 9591,    9592,    9593,   9594,   9595,   9596,   9597,   9598,   9599,  9600},

                         /*  logic + 82 */      { 7105,    7109,    7113,   7117,   7121,   7125,   7129,   7133,   7137,  7141},

                         /*  logic + 83 */      { 9541,    9542,    9543,   9544,   9545,   9546,   9547,   9548,   9549,  9550},

                         /*  logic + 84 */      { 7153,    7157,    7161,   7165,   7169,   7173,   7177,   7181,   7185, 7189 },

                         /*  logic + 85 */      { 9551,    9552,    9553,   9554,   9555,   9556,   9557,   9558,   9559,  9560 },

                         /*  logic + 86 */      { 7893,    7895,    7897,   7899,   7901,   7903,   7905,   7907,   7909,  7911},

                         /*  logic + 87 */      { 7917,    7919,    7921,   7923,   7925,   7927,   7929,   7931,   7933,  7935},

                         /*  logic + 88 */      { 7941,    7943,    7945,   7947,   7949,   7951,   7953,   7955,   7957,  7959},

                         /*  logic + 89 */      { 7965,    7967,    7969,   7971,   7973,   7975,   7977,   7979,   7981,  7983},

                         /*  logic + 90 */      { 9601,    9602,    9603,   9604,   9605,   9606,   9607,   9608,   9609,  9610},

                         /*  logic + 91 */      { 9611,    9612,    9613,   9614,   9615,   9616,   9617,   9618,   9619,  9620},

                         /*  logic + 92 */      { 9461,    9465,    9471,   9472,   9473,   9474,  0, 0, 0, 0 }
                    };

                    // The column index within the selected row, from 0 to 9 for care levels 1 to
                    // 5.
                    int yakincard_id = 0;

                    // This uses youkaigokubun - 1 directly, not a difference from YOUKAIGO_1, so
                    // level values 1 to 5 map to columns 0..9. Example: level 3 with the flag set
                    // gives (3-1)*2+1 = 5. A value of 0 or 6 gives a column outside 0..9, which is
                    // caught and returns 0.
                    yakincard_id =  ((youkaigokubun-1) * 2) + (f_YakingensanFound == true ? 1 : 0);  //対応するyakicard_idにセットしまっせ

                    // blockId is 1-based after the shift, so the row is blockId-1 and must fall in
                    // 0..92. Example: blockId 1, level 3, flag set gives row 0, column 5, which is
                    // 1135. blockId 32 with Rouketsu gives 94 and row 93, which throws and leaves
                    // 0.
                    servicecode = code_set_table_ka12[blockId-1, yakincard_id];
                }
            }
            catch (System.Exception ex)
            {
            }
            // Returns the grid value, or 0 for support levels, for a caught exception, or for a
            // zero cell in rows 30, 61 or 92.
            return servicecode;
        }
    }
}
