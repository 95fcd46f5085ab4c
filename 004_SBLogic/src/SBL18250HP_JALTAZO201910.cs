/*
 * Holds the rate data and two lookups for a care-insurance claim logic class that derives from
 * SBLBaseHP_JALTAZO201910_Kaigo and is exposed to COM only through interfaces such as ISBLogicHP,
 * since ClassInterfaceType.None generates no class interface. The constructor fills two Hashtables
 * once, each mapping a code number from the "0-NNNNN" entries in MyLogic to point values by care
 * level. GetKaigoTen reads the support table for the two YOUSHIEN levels and the care table for
 * every other level. GetServiceCode_KA22 handles care levels only, shifting a block number by two
 * flags and then indexing a fixed table of service codes. Both methods return 0 instead of
 * throwing when a lookup fails.
 */
using System;
using SBLBase;
using System.Collections;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public partial class SBL18250HP_JALTAZO201910 : SBLBaseHP_JALTAZO201910_Kaigo, ISBLogicHP
    {

        /// <summary>
        /// HPレセ用
        /// </summary>
        string[] MyLogic = { 
				"0-18250","0-18251","0-18252","0-18253","0-18254","0-18255","0-18256","0-18257","0-18258","0-18259",
				"0-18260","0-18261","0-18262","0-18263","0-18264","0-18265","0-18266","0-18267","0-18268","0-18269",
				"0-18270","0-18271","0-18272","0-18273","0-18274","0-18275","0-18276","0-18277","0-18278","0-18279",
				"0-18280","0-18281","0-18282","0-18283","0-18284","0-18285","0-18286","0-18287","0-18288",
				"0-18350","0-18351","0-18352","0-18353","0-18354","0-18355","0-18356","0-18357","0-18358","0-18359",
				"0-18360","0-18361","0-18362","0-18363","0-18364","0-18365","0-18366","0-18367","0-18368","0-18369",
				"0-18370","0-18371","0-18372","0-18373","0-18374","0-18375","0-18376","0-18377","0-18378","0-18379",
				"0-18380","0-18381","0-18382","0-18383","0-18384","0-18385","0-18386","0-18387","0-18388","0-18389",
				"0-18390","0-18391","0-18392","0-18393","0-18394","0-18395","0-18396","0-18397","0-18398",
				"0-18440","0-18441","0-18442","0-18443","0-18444","0-18445","0-18446","0-18447","0-18448","0-18449",
				"0-18450","0-18451",
                "0-14731","0-14732","0-14761","0-14734","0-14735","0-14736","0-14737","0-14738","0-14739","0-14740",
                "0-14741","0-14742","0-14746","0-14747","0-14748","0-14749","0-14750","0-14751","0-14752","0-14753",
                "0-14754","0-14755","0-14756","0-14757",
                "0-16573","0-16574","0-16575","0-16576","0-16577","0-16578","0-16579","0-16580","0-16581","0-16582",
                "0-14567","0-14568","0-14569","0-14570","0-14571","0-14572","0-14573","0-14574","0-14575","0-14576",
                "0-14577","0-14578","0-14579","0-14580","0-14583","0-14584","0-14586","0-14588",
                "0-16583","0-16584","0-16585","0-16586","0-16587","0-16588","0-16589","0-16590",
                "0-18816","0-18817","0-18818","0-18819","0-18820",
                "0-18887","0-18888","0-18888","0-18889","0-18890"
        };
        /// <summary>
        /// Kept empty, so any code that walks this list finds no entries.
        /// </summary>
        string[] MyReadPast = { 
		};
        /// <summary>
        /// Starts at the default phase constant from HokenDefined.
        /// </summary>
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;


        //・要支援としての算定単位
        private System.Collections.Hashtable htTaniByKaigoShien = new Hashtable();
        //・要介護度としての算定単位
        private System.Collections.Hashtable htTaniByKaigoKubun = new Hashtable();


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SBL18250HP_JALTAZO201910()
        {
            //・２０１０４改訂用の算定単位の定義を行っておく(今後、単位改定があったときのために、単位別に分けておく)
            htTaniByKaigoKubun.Add(18386, new int[] { 753, 798, 859, 911, 962 });

            // Like the 18386 row above, each array holds five point values. GetKaigoTen reads them
            // at index YouKaigoKubun - YOUKAIGO_1, so index 0 is the first care level and index 4
            // the fifth. Hashtable.Add throws on a repeated key, so each code can be entered only
            // once in this table.
            htTaniByKaigoKubun.Add(14731, new int[] { 794, 865, 927, 983, 1038 });
            htTaniByKaigoKubun.Add(18387, new int[] { 826, 874, 935, 986, 1039 });
            htTaniByKaigoKubun.Add(14732, new int[] { 873, 947, 1009, 1065, 1120 });
            htTaniByKaigoKubun.Add(18388, new int[] { 778, 859, 972, 1048, 1122 });
            htTaniByKaigoKubun.Add(18389, new int[] { 855, 937, 1051, 1126, 1200 });
            htTaniByKaigoKubun.Add(18390, new int[] { 778, 853, 946, 1021, 1095 });
            htTaniByKaigoKubun.Add(18391, new int[] { 855, 931, 1024, 1098, 1173 });
            // 18816 and 18817 sit between the 1839x codes here and are also listed in a later
            // group of MyLogic.
            htTaniByKaigoKubun.Add(18816, new int[] { 739, 783, 843, 894, 944 });
            htTaniByKaigoKubun.Add(18817, new int[] { 811, 858, 917, 967, 1019 });
            htTaniByKaigoKubun.Add(18392, new int[] { 832, 877, 939, 992, 1043 });
            htTaniByKaigoKubun.Add(14737, new int[] { 877, 951, 1013, 1069, 1124 });
            // 18393 repeats the values of 18392, and 18394 and 18395 below also match each other.
            // Identical rows are still separate keys, so changing one rate means editing every
            // code that shares it.
            htTaniByKaigoKubun.Add(18393, new int[] { 832, 877, 939, 992, 1043 });
            htTaniByKaigoKubun.Add(14738, new int[] { 877, 951, 1013, 1069, 1124 });
            htTaniByKaigoKubun.Add(18394, new int[] { 940, 1021, 1134, 1210, 1284 });
            htTaniByKaigoKubun.Add(18395, new int[] { 940, 1021, 1134, 1210, 1284 });
            htTaniByKaigoKubun.Add(18396, new int[] { 940, 1015, 1108, 1183, 1257 });
            htTaniByKaigoKubun.Add(18397, new int[] { 940, 1015, 1108, 1183, 1257 });
            htTaniByKaigoKubun.Add(18818, new int[] { 816, 861, 921, 973, 1023 });
            htTaniByKaigoKubun.Add(18819, new int[] { 816, 861, 921, 973, 1023 });
            // Worked lookup: GetKaigoTen(18250, YOUKAIGO_1 + 2) computes index 2 and returns 1017
            // from this row.
            htTaniByKaigoKubun.Add(18250, new int[] { 691, 794, 1017, 1112, 1197 });
            htTaniByKaigoKubun.Add(16573, new int[] { 719, 827, 1060, 1159, 1248 });
            htTaniByKaigoKubun.Add(16574, new int[] { 709, 815, 1045, 1142, 1230 });
            htTaniByKaigoKubun.Add(18251, new int[] { 795, 898, 1121, 1216, 1301 });
            htTaniByKaigoKubun.Add(16575, new int[] { 828, 936, 1169, 1268, 1357 });
            htTaniByKaigoKubun.Add(16576, new int[] { 816, 923, 1152, 1249, 1337 });
            htTaniByKaigoKubun.Add(18252, new int[] { 636, 739, 891, 1037, 1077 });
            htTaniByKaigoKubun.Add(16577, new int[] { 651, 757, 912, 1062, 1103 });
            htTaniByKaigoKubun.Add(18253, new int[] { 741, 844, 995, 1142, 1181 });
            htTaniByKaigoKubun.Add(16578, new int[] { 759, 864, 1019, 1169, 1209 });
            htTaniByKaigoKubun.Add(18254, new int[] { 614, 720, 863, 1012, 1051 });
            htTaniByKaigoKubun.Add(18255, new int[] { 720, 825, 969, 1118, 1157 });
            htTaniByKaigoKubun.Add(18256, new int[] { 700, 804, 947, 1033, 1120 });
            htTaniByKaigoKubun.Add(18257, new int[] { 805, 910, 1052, 1139, 1225 });
            htTaniByKaigoKubun.Add(18258, new int[] { 700, 804, 907, 994, 1080 });
            htTaniByKaigoKubun.Add(18259, new int[] { 805, 910, 1012, 1098, 1186 });
            htTaniByKaigoKubun.Add(18260, new int[] { 817, 920, 1143, 1238, 1323 });
            htTaniByKaigoKubun.Add(16579, new int[] { 845, 953, 1186, 1285, 1374 });
            htTaniByKaigoKubun.Add(16580, new int[] { 835, 941, 1171, 1268, 1356 });
            htTaniByKaigoKubun.Add(18261, new int[] { 817, 920, 1143, 1238, 1323 });
            htTaniByKaigoKubun.Add(16581, new int[] { 845, 953, 1186, 1285, 1374 });
            htTaniByKaigoKubun.Add(16582, new int[] { 835, 941, 1171, 1268, 1356 });
            htTaniByKaigoKubun.Add(18262, new int[] { 817, 920, 1056, 1141, 1226 });
            htTaniByKaigoKubun.Add(18263, new int[] { 817, 920, 1056, 1141, 1226 });
            // The keys go from 18263 straight to 18265. A code listed in MyLogic with no key here,
            // such as 18264, makes GetKaigoTen fall through and return 0.
            htTaniByKaigoKubun.Add(18265, new int[] { 673, 722, 770, 818, 867 });
            htTaniByKaigoKubun.Add(16583, new int[] { 700, 752, 802, 852, 903 });
            htTaniByKaigoKubun.Add(16584, new int[] { 691, 741, 791, 840, 890 });
            htTaniByKaigoKubun.Add(18266, new int[] { 777, 825, 875, 922, 971 });
            htTaniByKaigoKubun.Add(16585, new int[] { 809, 860, 911, 961, 1012 });
            htTaniByKaigoKubun.Add(16586, new int[] { 798, 848, 898, 947, 998 });
            htTaniByKaigoKubun.Add(18267, new int[] { 596, 640, 683, 728, 771 });
            htTaniByKaigoKubun.Add(18268, new int[] { 702, 745, 789, 832, 876 });
            htTaniByKaigoKubun.Add(18269, new int[] { 798, 847, 895, 943, 992 });
            htTaniByKaigoKubun.Add(16587, new int[] { 825, 877, 927, 977, 1028 });
            htTaniByKaigoKubun.Add(16588, new int[] { 816, 866, 916, 965, 1015 });
            htTaniByKaigoKubun.Add(18270, new int[] { 798, 847, 895, 943, 992 });
            htTaniByKaigoKubun.Add(16589, new int[] { 825, 877, 927, 977, 1028 });
            htTaniByKaigoKubun.Add(16590, new int[] { 816, 866, 916, 965, 1015 });
            htTaniByKaigoKubun.Add(18272, new int[] { 1017, 1081, 1145, 1209, 1273 });
            htTaniByKaigoKubun.Add(18273, new int[] { 1122, 1187, 1250, 1315, 1378 });
            htTaniByKaigoKubun.Add(18274, new int[] { 962, 1029, 1097, 1164, 1230 });
            htTaniByKaigoKubun.Add(18275, new int[] { 1068, 1135, 1201, 1270, 1336 });
            htTaniByKaigoKubun.Add(18276, new int[] { 934, 1000, 1065, 1130, 1195 });
            htTaniByKaigoKubun.Add(18277, new int[] { 1040, 1105, 1171, 1236, 1300 });
            htTaniByKaigoKubun.Add(18278, new int[] { 919, 983, 1047, 1111, 1175 });
            htTaniByKaigoKubun.Add(18279, new int[] { 1024, 1089, 1152, 1217, 1280 });
            htTaniByKaigoKubun.Add(18280, new int[] { 860, 924, 988, 1052, 1116 });
            htTaniByKaigoKubun.Add(18281, new int[] { 966, 1029, 1094, 1158, 1221 });
            htTaniByKaigoKubun.Add(18282, new int[] { 767, 830, 895, 959, 1023 });
            htTaniByKaigoKubun.Add(18283, new int[] { 873, 936, 1000, 1065, 1128 });
            htTaniByKaigoKubun.Add(18284, new int[] { 1143, 1207, 1271, 1335, 1399 });
            htTaniByKaigoKubun.Add(18285, new int[] { 1143, 1207, 1271, 1335, 1399 });
            htTaniByKaigoKubun.Add(18286, new int[] { 1088, 1155, 1223, 1290, 1356 });
            // 18284 to 18287 close the care-level table. The support table below is a separate
            // Hashtable, and a single GetKaigoTen call reads only one of the two.
            htTaniByKaigoKubun.Add(18287, new int[] { 1088, 1155, 1223, 1290, 1356 });

            //・２０１０４改訂用の算定単位の定義を行っておく(今後、単位改定があったときのために、単位別に分けておく)
            htTaniByKaigoShien.Add(18440, new int[] { 578, 719 });
            // Support-level arrays hold two values, index 0 for YOUSHIEN_1 and index 1 for
            // YOUSHIEN_2, because GetKaigoTen subtracts YOUSHIEN_1 from the level. With the 18440
            // row above, YOUSHIEN_2 reads 719 when that constant is one above YOUSHIEN_1.
            htTaniByKaigoShien.Add(14746, new int[] { 619, 759 });
            htTaniByKaigoShien.Add(18441, new int[] { 611, 765 });
            htTaniByKaigoShien.Add(14747, new int[] { 658, 813 });
            htTaniByKaigoShien.Add(18442, new int[] { 582, 723 });
            htTaniByKaigoShien.Add(18443, new int[] { 619, 774 });
            htTaniByKaigoShien.Add(18444, new int[] { 582, 723 });
            htTaniByKaigoShien.Add(18445, new int[] { 619, 774 });
            // 18887 to 18890 are interleaved with the 1844x codes. Hashtable keeps no insertion
            // order, so where a row sits in this list does not change any lookup.
            htTaniByKaigoShien.Add(18887, new int[] { 566, 705 });
            htTaniByKaigoShien.Add(18888, new int[] { 599, 750 });
            htTaniByKaigoShien.Add(18446, new int[] { 621, 778 });
            htTaniByKaigoShien.Add(14752, new int[] { 666, 823 });
            htTaniByKaigoShien.Add(18447, new int[] { 621, 778 });
            htTaniByKaigoShien.Add(14753, new int[] { 666, 823 });
            htTaniByKaigoShien.Add(18448, new int[] { 649, 806 });
            htTaniByKaigoShien.Add(18449, new int[] { 649, 806 });
            htTaniByKaigoShien.Add(18450, new int[] { 649, 806 });
            htTaniByKaigoShien.Add(18451, new int[] { 649, 806 });
            htTaniByKaigoShien.Add(18889, new int[] { 609, 762 });
            htTaniByKaigoShien.Add(18890, new int[] { 609, 762 });
            // 18350 opens the support rows for the 1835x to 1838x codes, with the related 1456x
            // codes following their 183xx rows.
            htTaniByKaigoShien.Add(18350, new int[] { 523, 657 });
            htTaniByKaigoShien.Add(14567, new int[] { 551, 685 });
            htTaniByKaigoShien.Add(14568, new int[] { 541, 675 });
            htTaniByKaigoShien.Add(18351, new int[] { 579, 734 });
            htTaniByKaigoShien.Add(14569, new int[] { 612, 767 });
            htTaniByKaigoShien.Add(14570, new int[] { 600, 755 });
            htTaniByKaigoShien.Add(18352, new int[] { 492, 617 });
            htTaniByKaigoShien.Add(14571, new int[] { 507, 632 });
            htTaniByKaigoShien.Add(18353, new int[] { 550, 696 });
            htTaniByKaigoShien.Add(14572, new int[] { 568, 714 });
            htTaniByKaigoShien.Add(18354, new int[] { 476, 594 });
            htTaniByKaigoShien.Add(18355, new int[] { 534, 674 });
            htTaniByKaigoShien.Add(18356, new int[] { 532, 666 });
            htTaniByKaigoShien.Add(18357, new int[] { 589, 744 });
            htTaniByKaigoShien.Add(18358, new int[] { 532, 666 });
            htTaniByKaigoShien.Add(18359, new int[] { 589, 744 });
            htTaniByKaigoShien.Add(18360, new int[] { 605, 762 });
            htTaniByKaigoShien.Add(14573, new int[] { 633, 790 });
            htTaniByKaigoShien.Add(14574, new int[] { 623, 780 });
            htTaniByKaigoShien.Add(18361, new int[] { 605, 762 });
            htTaniByKaigoShien.Add(14575, new int[] { 633, 790 });
            htTaniByKaigoShien.Add(14576, new int[] { 623, 780 });
            htTaniByKaigoShien.Add(18362, new int[] { 605, 762 });
            htTaniByKaigoShien.Add(18363, new int[] { 605, 762 });
            htTaniByKaigoShien.Add(18364, new int[] { 507, 637 });
            htTaniByKaigoShien.Add(14577, new int[] { 534, 664 });
            htTaniByKaigoShien.Add(14578, new int[] { 525, 655 });
            htTaniByKaigoShien.Add(18365, new int[] { 564, 715 });
            htTaniByKaigoShien.Add(14579, new int[] { 596, 747 });
            htTaniByKaigoShien.Add(14580, new int[] { 585, 736 });
            htTaniByKaigoShien.Add(18366, new int[] { 451, 563 });
            htTaniByKaigoShien.Add(18367, new int[] { 514, 649 });
            htTaniByKaigoShien.Add(18368, new int[] { 589, 742 });
            htTaniByKaigoShien.Add(14586, new int[] { 616, 769 });
            htTaniByKaigoShien.Add(14588, new int[] { 607, 760 });
            htTaniByKaigoShien.Add(18369, new int[] { 589, 742 });
            htTaniByKaigoShien.Add(14583, new int[] { 616, 769 });
            htTaniByKaigoShien.Add(14584, new int[] { 607, 760 });
            htTaniByKaigoShien.Add(18370, new int[] { 813, 974 });
            htTaniByKaigoShien.Add(18371, new int[] { 919, 1074 });
            htTaniByKaigoShien.Add(18372, new int[] { 750, 919 });
            htTaniByKaigoShien.Add(18373, new int[] { 808, 998 });
            htTaniByKaigoShien.Add(18374, new int[] { 728, 892 });
            htTaniByKaigoShien.Add(18375, new int[] { 786, 971 });
            htTaniByKaigoShien.Add(18376, new int[] { 716, 876 });
            htTaniByKaigoShien.Add(18377, new int[] { 773, 955 });
            htTaniByKaigoShien.Add(18378, new int[] { 656, 817 });
            htTaniByKaigoShien.Add(18379, new int[] { 763, 918 });
            htTaniByKaigoShien.Add(18380, new int[] { 564, 725 });
            htTaniByKaigoShien.Add(18381, new int[] { 622, 804 });
            htTaniByKaigoShien.Add(18382, new int[] { 939, 1095 });
            htTaniByKaigoShien.Add(18383, new int[] { 939, 1095 });
            htTaniByKaigoShien.Add(18384, new int[] { 832, 1024 });
            // Last support entry. A code that is not added in this constructor has no rates and
            // resolves to 0.
            htTaniByKaigoShien.Add(18385, new int[] { 832, 1024 });
        }

        /// <summary>
        /// Returns the point value for a logic code and care level. YOUSHIEN_1 and YOUSHIEN_2 read
        /// the two-value support table, and any other level reads the five-value care table. A
        /// missing code, or a level that falls before the first column or past the last, gives 0
        /// instead of an exception.
        /// </summary>
        private int GetKaigoTen(uint logic, int YouKaigoKubun)
        {
            // The try covers both the unboxing cast and the array index, so a bad level surfaces
            // only as the 0 returned at the end.
            try
            {
                // Only the two support constants take this branch. Any other value, including one
                // that is not a care level at all, goes to the else branch.
                if (YouKaigoKubun == HokenDefined.YOUSHIEN_1 || YouKaigoKubun == HokenDefined.YOUSHIEN_2)
                {
                    //	介護予防サービスの場合
                    if (htTaniByKaigoShien.ContainsKey((int)logic))
                    {
                        // The uint code is cast to int because the keys were boxed as int, and a
                        // boxed uint never equals a boxed int in a Hashtable lookup. The stored
                        // object is cast back to int[] and indexed by the level's offset from
                        // YOUSHIEN_1.
                        return ((int[])htTaniByKaigoShien[(int)logic])[YouKaigoKubun - HokenDefined.YOUSHIEN_1];
                    }
                }
                else
                {
                    // Uses the same int cast as the support branch. A code that exists only in the
                    // support table is not found here and yields 0.
                    if (htTaniByKaigoKubun.ContainsKey((int)logic))
                    {
                        // The index is the level minus YOUKAIGO_1, so the first five levels from
                        // YOUKAIGO_1 map to columns 0 to 4. A level outside that range throws
                        // IndexOutOfRangeException, which the catch turns into 0.
                        return ((int[])htTaniByKaigoKubun[(int)logic])[YouKaigoKubun - HokenDefined.YOUKAIGO_1];
                    }
                }
            }
            catch (Exception e)
            {
            }
            // Reached when neither table holds the code or the lookup threw, so 0 stands for both
            // "no rate" and "error".
            return 0;
        }


        //***** 要介護者(要支援ではない場合した場合のサービスコード(短期入所 ⇒ KA22)
        //・要介護サービスとしての算定単位
        private int GetServiceCode_KA22(int blockId, int youkaigokubun, bool f_YakingensanFound, bool f_TeichoFound, bool f_RouketsuFound)
        {
            // Stays 0 for support levels, for a block or level outside the table, and for the
            // zero-filled cells.
            int bret = 0;
            // The try wraps the table index, so an out-of-range block or level returns 0 instead
            // of throwing to the caller.
            try
            {
                // Used only to carry the warning text in Hoken7Mode.
                string tmpstr = null;

                //	要支援に対する算定はスキップする
                if (youkaigokubun == HokenDefined.YOUSHIEN_1 || youkaigokubun == HokenDefined.YOUSHIEN_2)
                {
                    //■介護その２の入力レセプトの件数のカウント ⇒ ここではカウントしない
                    if (HokenDefined.Hoken7Mode)
                    {
                        // tmpstr is passed by ref so SET_NUM can build the text from the
                        // HokenDefined message value before it is shown as a warning.
                        SET_NUM(ref tmpstr, HokenDefined.halgo20_tmpstr5a);
                        OUT_WARNINGMSG(tmpstr);
                    }
                    // Support levels stop here with 0, before the block shift and the table
                    // lookup.
                    return bret;
                }


                //■ブロックの置換え
                if (f_TeichoFound)
                {
                    // The table has 93 rows in three groups of 31, and this flag moves the block
                    // into the second group, so block 2 becomes 33. Teicho is checked first, so
                    // when both flags are set only this shift applies.
                    blockId = blockId + 31;
                }
                else if (f_RouketsuFound)
                {
                    // Rouketsu moves the block into the third group, so block 2 becomes 64.
                    blockId = blockId + 62;
                }

                // Rows are blocks 1 to 93, and columns are level-and-flag slots, two per care
                // level. Rows 31, 62 and 93 have codes only in their first six columns; the rest
                // hold 0, and the method returns that 0 as is.
                int[,] ServiceCodeArea = {
                    {1111,1115,1121,1125,1131,1135,1141,1145,1151,1155},
                    {1601,1602,1603,1604,1605,1606,1607,1608,1609,1610},
                    {1311,1315,1321,1325,1331,1335,1341,1345,1351,1355},
                    {1611,1612,1613,1614,1615,1616,1617,1618,1619,1620},
                    {3111,3115,3121,3125,3131,3135,3141,3145,3151,3155},
                    {3211,3215,3221,3225,3231,3235,3241,3245,3251,3255},
                    {3311,3315,3321,3325,3331,3335,3341,3345,3351,3355},
                    {3411,3415,3421,3425,3431,3435,3441,3445,3451,3455},
                    {3461,3462,3463,3464,3465,3466,3467,3468,3469,3470},
                    {3471,3472,3473,3474,3475,3476,3477,3478,3479,3480},
                    {1411,1413,1421,1423,1431,1433,1441,1443,1451,1453},
                    {1621,1622,1623,1624,1625,1626,1627,1628,1629,1630},
                    {1511,1513,1521,1523,1531,1533,1541,1543,1551,1553},
                    {1631,1632,1633,1634,1635,1636,1637,1638,1639,1640},
                    {3511,3513,3521,3523,3531,3533,3541,3543,3551,3553},
                    {3611,3613,3621,3623,3631,3633,3641,3643,3651,3653},
                    {3711,3713,3721,3723,3731,3733,3741,3743,3751,3753},
                    {3811,3813,3821,3823,3831,3833,3841,3843,3851,3853},
                    {3861,3862,3863,3864,3865,3866,3867,3868,3869,3870},
                    {3871,3872,3873,3874,3875,3876,3877,3878,3879,3880},
                    {3009,3013,3017,3021,3025,3029,3033,3037,3041,3045},
                    {1641,1642,1643,1644,1645,1646,1647,1648,1649,1650},
                    {3057,3061,3065,3069,3073,3077,3081,3085,3089,3093},
                    {1651,1652,1653,1654,1655,1656,1657,1658,1659,1660},
                    {4011,4013,4021,4023,4031,4033,4041,4043,4051,4053},
                    {4111,4113,4121,4123,4131,4133,4141,4143,4151,4153},
                    {4211,4213,4221,4223,4231,4233,4241,4243,4251,4253},
                    {4311,4313,4321,4323,4331,4333,4341,4343,4351,4353},
                    {4361,4362,4363,4364,4365,4366,4367,4368,4369,4370},
                    {4371,4372,4373,4374,4375,4376,4377,4378,4379,4380},
                    {1561,1565,1571,1572,1581,1582,0,0,0,0},
                    {8011,8015,8021,8025,8031,8035,8041,8045,8051,8055},
                    {8501,8502,8503,8504,8505,8506,8507,8508,8509,8510},
                    {8211,8215,8221,8225,8231,8235,8241,8245,8251,8255},
                    {8511,8512,8513,8514,8515,8516,8517,8518,8519,8520},
                    {7209,7213,7217,7221,7225,7229,7233,7237,7241,7245},
                    {7257,7261,7265,7269,7273,7277,7281,7285,7289,7293},
                    {7305,7309,7313,7317,7321,7325,7329,7333,7337,7341},
                    {7353,7357,7361,7365,7369,7373,7377,7381,7385,7389},
                    {8561,8562,8563,8564,8565,8566,8567,8568,8569,8570},
                    {8571,8572,8573,8574,8575,8576,8577,8578,8579,8580},
                    {8311,8313,8321,8323,8331,8333,8341,8343,8351,8353},
                    {8521,8522,8523,8524,8525,8526,8527,8528,8529,8530},
                    {8411,8413,8421,8423,8431,8433,8441,8443,8451,8453},
                    {8531,8532,8533,8534,8535,8536,8537,8538,8539,8540},
                    {7397,7399,7401,7403,7405,7407,7409,7411,7413,7415},
                    {7421,7423,7425,7427,7429,7431,7433,7435,7437,7439},
                    {7445,7447,7449,7451,7453,7455,7457,7459,7461,7463},
                    {7469,7471,7473,7475,7477,7479,7481,7483,7485,7487},
                    {8581,8582,8583,8584,8585,8586,8587,8588,8589,8590},
                    {8591,8592,8593,8594,8595,8596,8597,8598,8599,8600},
                    {7009,7013,7017,7021,7025,7029,7033,7037,7041,7045},
                    {8541,8542,8543,8544,8545,8546,8547,8548,8549,8550},
                    {7057,7061,7065,7069,7073,7077,7081,7085,7089,7093},
                    {8551,8552,8553,8554,8555,8556,8557,8558,8559,8560},
                    {7493,7495,7497,7499,7501,7503,7505,7507,7509,7511},
                    {7517,7519,7521,7523,7525,7527,7529,7531,7533,7535},
                    {7541,7543,7545,7547,7549,7551,7553,7555,7557,7559},
                    {7565,7567,7569,7571,7573,7575,7577,7579,7581,7583},
                    {8601,8602,8603,8604,8605,8606,8607,8608,8609,8610},
                    {8611,8612,8613,8614,8615,8616,8617,8618,8619,8620},
                    {8461,8465,8471,8472,8473,8474,0,0,0,0},
                    {9011,9015,9021,9025,9031,9035,9041,9045,9051,9055},
                    {9501,9502,9503,9504,9505,9506,9507,9508,9509,9510},
                    {9211,9215,9221,9225,9231,9235,9241,9245,9251,9255},
                    {9511,9512,9513,9514,9515,9516,9517,9518,9519,9520},
                    {7609,7613,7617,7621,7625,7629,7633,7637,7641,7645},
                    {7657,7661,7665,7669,7673,7677,7681,7685,7689,7693},
                    {7705,7709,7713,7717,7721,7725,7729,7733,7737,7741},
                    {7753,7757,7761,7765,7769,7773,7777,7781,7785,7789},
                    {9561,9562,9563,9564,9565,9566,9567,9568,9569,9570},
                    {9571,9572,9573,9574,9575,9576,9577,9578,9579,9580},
                    {9311,9313,9321,9323,9331,9333,9341,9343,9351,9353},
                    {9521,9522,9523,9524,9525,9526,9527,9528,9529,9530},
                    {9411,9413,9421,9423,9431,9433,9441,9443,9451,9453},
                    {9531,9532,9533,9534,9535,9536,9537,9538,9539,9540},
                    {7797,7799,7801,7803,7805,7807,7809,7811,7813,7815},
                    {7821,7823,7825,7827,7829,7831,7833,7835,7837,7839},
                    {7845,7847,7849,7851,7853,7855,7857,7859,7861,7863},
                    {7869,7871,7873,7875,7877,7879,7881,7883,7885,7887},
                    {9581,9582,9583,9584,9585,9586,9587,9588,9589,9590},
                    {9591,9592,9593,9594,9595,9596,9597,9598,9599,9600},
                    {7105,7109,7113,7117,7121,7125,7129,7133,7137,7141},
                    {9541,9542,9543,9544,9545,9546,9547,9548,9549,9550},
                    {7153,7157,7161,7165,7169,7173,7177,7181,7185,7189},
                    {9551,9552,9553,9554,9555,9556,9557,9558,9559,9560},
                    {7893,7895,7897,7899,7901,7903,7905,7907,7909,7911},
                    {7917,7919,7921,7923,7925,7927,7929,7931,7933,7935},
                    {7941,7943,7945,7947,7949,7951,7953,7955,7957,7959},
                    {7965,7967,7969,7971,7973,7975,7977,7979,7981,7983},
                    {9601,9602,9603,9604,9605,9606,9607,9608,9609,9610},
                    {9611,9612,9613,9614,9615,9616,9617,9618,9619,9620},
                    {9461,9465,9471,9472,9473,9474,0,0,0,0},
                    };

                int placeIdx = 0;
                // Each care level owns two adjacent columns: the even one without the Yakingensan
                // flag and the odd one with it. For youkaigokubun 3 with the flag set, (3 - 1) * 2
                // + 1 = 5. The formula subtracts a literal 1, so levels 1 to 5 reach columns 0 to
                // 9, and any other value falls outside the row.
                placeIdx = (youkaigokubun - 1) * 2 + (f_YakingensanFound == true ? 1 : 0);

                // blockId is 1-based, hence the - 1. Traced: block 2 with Teicho set becomes 33,
                // so row index 32 is {8501, ...}; with youkaigokubun 2 and no Yakingensan flag,
                // placeIdx is 2, giving 8503. A shifted block outside 1 to 93 throws, and the
                // catch leaves bret at 0.
                bret = ServiceCodeArea[blockId - 1, placeIdx];
            }
            catch (Exception e)
            {
            }

            // Returns the looked-up service code, or 0 when the level was a support level, the
            // lookup threw, or the cell holds 0.
            return bret;
        }
    }
}
