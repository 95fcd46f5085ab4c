/*
 * Looks up unit values for a fixed set of monthly lump-sum service codes by care level. MyLogic
 * lists the handled codes as "0-" prefixed strings, and MyReadPast holds one comma-separated
 * record per code. The constructor fills two tables keyed by the numeric code: one holds five
 * values per code for the care levels, the other two values per code for the support levels.
 * GetKaigoTen picks a table by the requested level and indexes the row by the level's offset from
 * the first level of its group. It returns 0 whenever no value can be found.
 */
using SBLBase;
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SBLogic
{
	/// <summary>
	/// 月額包括払い給付費基本ロジック
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
	public partial class SBL18250HP_JALTAZO202104 : SBLBaseHP_JALTAZO202104, ISBLogicHP
	{
		// 対象HITカード毎のロジックを列挙する
		private string[] MyLogic		= {	"0-18250","0-18251","0-18252","0-18253","0-18254","0-18255","0-18256","0-18257","0-18258","0-18259",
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
										  "0-16583","0-16584","0-16585","0-16586","0-16587","0-16588","0-16589","0-16590",
										  "0-14567","0-14568","0-14569","0-14570","0-14571","0-14572","0-14573","0-14574","0-14575","0-14576",
										  "0-14577","0-14578","0-14579","0-14580","0-14583","0-14584","0-14586","0-14588",
										  "0-18816","0-18817","0-18818","0-18819","0-18820",
										  "0-18887","0-18888","0-18889","0-18890"};

		/// <summary>
		/// Each record is a comma-separated string whose first and fifth fields repeat the same
		/// numeric code and whose second field is 月. The codes here are not in the same order or
		/// count as MyLogic, so an entry's position in one list does not match its position in the
		/// other.
		/// </summary>
		private string[] MyReadPast		= {	"18250,月,0,1,18250,0,0,0,1","18251,月,0,1,18251,0,0,0,1","18252,月,0,1,18252,0,0,0,1","18253,月,0,1,18253,0,0,0,1","18254,月,0,1,18254,0,0,0,1","18255,月,0,1,18255,0,0,0,1","18256,月,0,1,18256,0,0,0,1","18257,月,0,1,18257,0,0,0,1","18258,月,0,1,18258,0,0,0,1","18259,月,0,1,18259,0,0,0,1","18260,月,0,1,18260,0,0,0,1","18261,月,0,1,18261,0,0,0,1","18262,月,0,1,18262,0,0,0,1","18263,月,0,1,18263,0,0,0,1","18264,月,0,1,18264,0,0,0,1","18265,月,0,1,18265,0,0,0,1","18266,月,0,1,18266,0,0,0,1","18267,月,0,1,18267,0,0,0,1","18268,月,0,1,18268,0,0,0,1","18269,月,0,1,18269,0,0,0,1","18270,月,0,1,18270,0,0,0,1","18271,月,0,1,18271,0,0,0,1","18272,月,0,1,18272,0,0,0,1","18273,月,0,1,18273,0,0,0,1","18274,月,0,1,18274,0,0,0,1","18275,月,0,1,18275,0,0,0,1","18276,月,0,1,18276,0,0,0,1","18277,月,0,1,18277,0,0,0,1","18278,月,0,1,18278,0,0,0,1","18279,月,0,1,18279,0,0,0,1","18280,月,0,1,18280,0,0,0,1","18281,月,0,1,18281,0,0,0,1","18282,月,0,1,18282,0,0,0,1","18283,月,0,1,18283,0,0,0,1","18284,月,0,1,18284,0,0,0,1","18285,月,0,1,18285,0,0,0,1","18286,月,0,1,18286,0,0,0,1","18287,月,0,1,18287,0,0,0,1","18288,月,0,1,18288,0,0,0,1",
										  "18350,月,0,1,18350,0,0,0,1","18351,月,0,1,18351,0,0,0,1","18352,月,0,1,18352,0,0,0,1","18353,月,0,1,18353,0,0,0,1","18354,月,0,1,18354,0,0,0,1","18355,月,0,1,18355,0,0,0,1","18356,月,0,1,18356,0,0,0,1","18357,月,0,1,18357,0,0,0,1","18358,月,0,1,18358,0,0,0,1","18359,月,0,1,18359,0,0,0,1","18360,月,0,1,18360,0,0,0,1","18361,月,0,1,18361,0,0,0,1","18362,月,0,1,18362,0,0,0,1","18363,月,0,1,18363,0,0,0,1","18364,月,0,1,18364,0,0,0,1","18365,月,0,1,18365,0,0,0,1","18366,月,0,1,18366,0,0,0,1","18367,月,0,1,18367,0,0,0,1","18368,月,0,1,18368,0,0,0,1","18369,月,0,1,18369,0,0,0,1","18370,月,0,1,18370,0,0,0,1","18371,月,0,1,18371,0,0,0,1","18372,月,0,1,18372,0,0,0,1","18373,月,0,1,18373,0,0,0,1","18374,月,0,1,18374,0,0,0,1","18375,月,0,1,18375,0,0,0,1","18376,月,0,1,18376,0,0,0,1","18377,月,0,1,18377,0,0,0,1","18378,月,0,1,18378,0,0,0,1","18379,月,0,1,18379,0,0,0,1","18380,月,0,1,18380,0,0,0,1","18381,月,0,1,18381,0,0,0,1","18382,月,0,1,18382,0,0,0,1","18383,月,0,1,18383,0,0,0,1","18384,月,0,1,18384,0,0,0,1","18385,月,0,1,18385,0,0,0,1","18386,月,0,1,18386,0,0,0,1","18387,月,0,1,18387,0,0,0,1","18388,月,0,1,18388,0,0,0,1","18389,月,0,1,18389,0,0,0,1","18390,月,0,1,18390,0,0,0,1","18391,月,0,1,18391,0,0,0,1","18392,月,0,1,18392,0,0,0,1","18393,月,0,1,18393,0,0,0,1","18394,月,0,1,18394,0,0,0,1","18395,月,0,1,18395,0,0,0,1","18396,月,0,1,18396,0,0,0,1","18397,月,0,1,18397,0,0,0,1","18398,月,0,1,18398,0,0,0,1",
										  "18440,月,0,1,18440,0,0,0,1","18441,月,0,1,18441,0,0,0,1","18442,月,0,1,18442,0,0,0,1","18443,月,0,1,18443,0,0,0,1","18444,月,0,1,18444,0,0,0,1","18445,月,0,1,18445,0,0,0,1","18446,月,0,1,18446,0,0,0,1","18447,月,0,1,18447,0,0,0,1","18448,月,0,1,18448,0,0,0,1","18449,月,0,1,18449,0,0,0,1","18450,月,0,1,18450,0,0,0,1","18451,月,0,1,18451,0,0,0,1",
										  "16573,月,0,1,16573,0,0,0,1","16574,月,0,1,16574,0,0,0,1","16575,月,0,1,16575,0,0,0,1","16576,月,0,1,16576,0,0,0,1","16577,月,0,1,16577,0,0,0,1","16578,月,0,1,16578,0,0,0,1","16579,月,0,1,16579,0,0,0,1","16580,月,0,1,16580,0,0,0,1","16581,月,0,1,16581,0,0,0,1","16582,月,0,1,16582,0,0,0,1","16583,月,0,1,16583,0,0,0,1","16584,月,0,1,16584,0,0,0,1","16585,月,0,1,16585,0,0,0,1","16586,月,0,1,16586,0,0,0,1","16587,月,0,1,16587,0,0,0,1","16588,月,0,1,16588,0,0,0,1","16589,月,0,1,16589,0,0,0,1","16590,月,0,1,16590,0,0,0,1",
										  "14567,月,0,1,14567,0,0,0,1","14568,月,0,1,14568,0,0,0,1","14569,月,0,1,14569,0,0,0,1","14570,月,0,1,14570,0,0,0,1","14571,月,0,1,14571,0,0,0,1","14572,月,0,1,14572,0,0,0,1","14573,月,0,1,14573,0,0,0,1","14574,月,0,1,14574,0,0,0,1","14575,月,0,1,14575,0,0,0,1","14576,月,0,1,14576,0,0,0,1","14577,月,0,1,14577,0,0,0,1","14578,月,0,1,14578,0,0,0,1","14579,月,0,1,14579,0,0,0,1","14580,月,0,1,14580,0,0,0,1","14581,月,0,1,14581,0,0,0,1","14582,月,0,1,14582,0,0,0,1","14583,月,0,1,14583,0,0,0,1","14584,月,0,1,14584,0,0,0,1","14585,月,0,1,14585,0,0,0,1","14586,月,0,1,14586,0,0,0,1","14587,月,0,1,14587,0,0,0,1","14588,月,0,1,14588,0,0,0,1",
										  "18816,月,0,1,18816,0,0,0,1","18817,月,0,1,18817,0,0,0,1","18818,月,0,1,18818,0,0,0,1","18819,月,0,1,18819,0,0,0,1","18820,月,0,1,18820,0,0,0,1",
										  "18887,月,0,1,18887,0,0,0,1","18888,月,0,1,18888,0,0,0,1","18889,月,0,1,18889,0,0,0,1","18890,月,0,1,18890,0,0,0,1"};

		/// <summary>
		/// Starts at the shared default phase constant; nothing in this class changes it.
		/// </summary>
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		/// <summary>
		/// Maps a numeric service code (boxed int) to an int[5] of unit values for the care levels,
		/// ordered from the first care level upward. GetKaigoTen reads it for any level that is not
		/// one of the two support levels.
		/// </summary>
		Hashtable htTaniByKaigoKubun = new Hashtable();
		/// <summary>
		/// Maps a numeric service code (boxed int) to an int[2] of unit values for the support
		/// levels. Index 0 belongs to the first support level. GetKaigoTen reads it only when the
		/// requested level is one of the two support levels.
		/// </summary>
		Hashtable htTaniByKaigoShien = new Hashtable();
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SBL18250HP_JALTAZO202104()
		{
			// Hashtable.Add throws ArgumentException on a repeated key, so each code may appear
			// only once per table or the constructor fails. The uneven spacing inside these rows
			// is cosmetic: every row holds exactly five values, and a value's care level comes
			// from its array index, not its column.
			htTaniByKaigoKubun.Add(18386, new int[] {		753, 798,		859,		911, 962 });
			htTaniByKaigoKubun.Add(14731, new int[] {		794, 865,		927,		983,1038 });
			htTaniByKaigoKubun.Add(18387, new int[] {		826, 874,		935,		986,1039 });
			htTaniByKaigoKubun.Add(14732, new int[] { 873, 947,		 1009,		1065,1120 });
			htTaniByKaigoKubun.Add(18388, new int[] { 778, 859,					 972,1048,1122 });
			htTaniByKaigoKubun.Add(18389, new int[] { 855, 937,					1051,1126,1200 });
			htTaniByKaigoKubun.Add(18390, new int[] { 778, 853,					 946,1021,1095 });
			htTaniByKaigoKubun.Add(18391, new int[] { 855, 931,					1024,1098,1173 });
			// For example, in this row 739 sits at index 0 and 944 at index 4, despite the leading
			// blank space.
			htTaniByKaigoKubun.Add(18816, new int[] {      739, 783,	 843,		 894, 944 });
			htTaniByKaigoKubun.Add(18817, new int[] {      811, 858,	 917,		 967,1019 });
			htTaniByKaigoKubun.Add(18392, new int[] {      832, 877,	 939,		 992,1043 });
			htTaniByKaigoKubun.Add(14737, new int[] {      877, 951,	1013,		1069,1124 });
			htTaniByKaigoKubun.Add(18393, new int[] {      832, 877,	 939,		 992,1043 });
			htTaniByKaigoKubun.Add(14738, new int[] {      877, 951,	1013,		1069,1124 });
			// Paired codes such as 18394 and 18395 carry identical rows, so a change to one row
			// does not reach its twin; each must be edited separately.
			htTaniByKaigoKubun.Add(18394, new int[] {       940, 1021,         1134,1210,1284 });
			htTaniByKaigoKubun.Add(18395, new int[] {       940, 1021,         1134,1210,1284 });
			htTaniByKaigoKubun.Add(18396, new int[] {		940, 1015,		 1108,1183,1257 });
			htTaniByKaigoKubun.Add(18397, new int[] {		940, 1015,		 1108,1183,1257 });
			htTaniByKaigoKubun.Add(18818, new int[] {      816, 861,	 921,		 973,1023 });
			htTaniByKaigoKubun.Add(18819, new int[] {      816, 861,	 921,		 973,1023 });
			// For example, GetKaigoTen(18250, YOUKAIGO_1) computes index 0 and returns 691.
			htTaniByKaigoKubun.Add(18250, new int[] { 691, 794, 1017,		 1112,1197 });
			htTaniByKaigoKubun.Add(16573, new int[] { 719, 827, 1060,		 1159,1248 });
			htTaniByKaigoKubun.Add(16574, new int[] { 709, 815, 1045,		 1142,1230 });
			htTaniByKaigoKubun.Add(18251, new int[] { 795, 898, 1121,		 1216,1301 });
			htTaniByKaigoKubun.Add(16575, new int[] { 828, 936, 1169,		 1268,1357 });
			htTaniByKaigoKubun.Add(16576, new int[] { 816, 923, 1152,		 1249,1337 });
			htTaniByKaigoKubun.Add(18252, new int[] { 636, 739,  891,		 1037,1077 });
			htTaniByKaigoKubun.Add(16577, new int[] { 651, 757,  912,		 1062,1103 });
			htTaniByKaigoKubun.Add(18253, new int[] { 741, 844,  995,		 1142,1181 });
			htTaniByKaigoKubun.Add(16578, new int[] { 759, 864, 1019,		 1169,1209 });
			htTaniByKaigoKubun.Add(18254, new int[] { 614, 720,  863,		 1012,1051 });
			htTaniByKaigoKubun.Add(18255, new int[] { 720, 825,  969,		 1118,1157 });
			htTaniByKaigoKubun.Add(18256, new int[] { 700, 804, 947,		 1033,1120 });
			htTaniByKaigoKubun.Add(18257, new int[] { 805, 910, 1052,	 	 1139,1225 });
			htTaniByKaigoKubun.Add(18258, new int[] { 700, 804, 907,		 994,1080 });
			htTaniByKaigoKubun.Add(18259, new int[] { 805, 910, 1012,		 1098,1186 });
			htTaniByKaigoKubun.Add(18260, new int[] { 817, 920, 1143,		 1238,1323 });
			htTaniByKaigoKubun.Add(16579, new int[] { 845, 953, 1186,		 1285,1374 });
			htTaniByKaigoKubun.Add(16580, new int[] { 835, 941, 1171,		 1268,1356 });
			htTaniByKaigoKubun.Add(18261, new int[] { 817, 920, 1143,		 1238,1323 });
			htTaniByKaigoKubun.Add(16581, new int[] { 845, 953, 1186,		 1285,1374 });
			htTaniByKaigoKubun.Add(16582, new int[] { 835, 941, 1171,		 1268,1356 });
			htTaniByKaigoKubun.Add(18262, new int[] { 817, 920, 1056,		 1141,1226 });
			htTaniByKaigoKubun.Add(18263, new int[] { 817, 920, 1056,		 1141,1226 });
			// From here the rows are written without alignment but still hold five values each.
			// For example, 18265 at the first care level yields 673.
			htTaniByKaigoKubun.Add(18265, new int[] { 673,722,770,818,867 });
			htTaniByKaigoKubun.Add(16583, new int[] { 700,752,802,852,903 });
			htTaniByKaigoKubun.Add(16584, new int[] { 691,741,791,840,890 });
			htTaniByKaigoKubun.Add(18266, new int[] { 777,825,875,922,971 });
			htTaniByKaigoKubun.Add(16585, new int[] { 809,860,911,961,1012 });
			htTaniByKaigoKubun.Add(16586, new int[] { 798,848,898,947,998 });
			htTaniByKaigoKubun.Add(18267, new int[] { 596,640,683,728,771 });
			htTaniByKaigoKubun.Add(18268, new int[] { 702,745,789,832,876 });
			htTaniByKaigoKubun.Add(18269, new int[] { 798,847,895,943,992 });
			htTaniByKaigoKubun.Add(16587, new int[] { 825,877,927,977,1028 });
			htTaniByKaigoKubun.Add(16588, new int[] { 816,866,916,965,1015 });
			htTaniByKaigoKubun.Add(18270, new int[] { 798,847,895,943,992 });
			htTaniByKaigoKubun.Add(16589, new int[] { 825,877,927,977,1028 });
			htTaniByKaigoKubun.Add(16590, new int[] { 816,866,916,965,1015 });

			// These rows rise in steady steps across the five levels. For example, 18272 goes from
			// 1017 to 1273.
			htTaniByKaigoKubun.Add(18272, new int[] { 1017,1081,1145,1209,1273 });
			htTaniByKaigoKubun.Add(18273, new int[] { 1122,1187,1250,1315,1378 });
			htTaniByKaigoKubun.Add(18274, new int[] {  962,1029,1097,1164,1230 });
			htTaniByKaigoKubun.Add(18275, new int[] { 1068,1135,1201,1270,1336 });
			htTaniByKaigoKubun.Add(18276, new int[] {  934,1000,1065,1130,1195 });
			htTaniByKaigoKubun.Add(18277, new int[] { 1040,1105,1171,1236,1300 });
			htTaniByKaigoKubun.Add(18278, new int[] {  919, 983,1047,1111,1175 });
			htTaniByKaigoKubun.Add(18279, new int[] { 1024,1089,1152,1217,1280 });
			htTaniByKaigoKubun.Add(18280, new int[] {  860, 924, 988,1052,1116 });
			htTaniByKaigoKubun.Add(18281, new int[] {  966,1029,1094,1158,1221 });
			htTaniByKaigoKubun.Add(18282, new int[] {  767, 830, 895, 959,1023 });
			htTaniByKaigoKubun.Add(18283, new int[] {  873, 936,1000,1065,1128 });
			// 18284/18285 and 18286/18287 are further identical pairs that must be kept in step by
			// hand.
			htTaniByKaigoKubun.Add(18284, new int[] { 1143,1207,1271,1335,1399 });
			htTaniByKaigoKubun.Add(18285, new int[] { 1143,1207,1271,1335,1399 });
			htTaniByKaigoKubun.Add(18286, new int[] { 1088,1155,1223,1290,1356 });
			htTaniByKaigoKubun.Add(18287, new int[] { 1088,1155,1223,1290,1356 });

			// Every support-level row holds exactly two values. Index 0 is read for YOUSHIEN_1,
			// and for YOUSHIEN_2 the index is YOUSHIEN_2 minus YOUSHIEN_1. For example, a
			// YOUSHIEN_1 lookup of 18440 returns 578.
			htTaniByKaigoShien.Add(18440, new int[] { 578, 719 });
			htTaniByKaigoShien.Add(14746, new int[] { 619, 759 });
			htTaniByKaigoShien.Add(18441, new int[] { 611, 765 });
			htTaniByKaigoShien.Add(14747, new int[] { 658, 813 });
			htTaniByKaigoShien.Add(18442, new int[] { 582, 723 });
			htTaniByKaigoShien.Add(18443, new int[] { 619, 774 });
			htTaniByKaigoShien.Add(18444, new int[] { 582, 723 });
			htTaniByKaigoShien.Add(18445, new int[] { 619, 774 });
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
			// From here the rows are written without spaces but keep the same two-value layout.
			// For example, 18350 at the first support level yields 523.
			htTaniByKaigoShien.Add(18350, new int[] { 523,657 });
			htTaniByKaigoShien.Add(14567, new int[] { 551,685 });
			htTaniByKaigoShien.Add(14568, new int[] { 541,675 });
			htTaniByKaigoShien.Add(18351, new int[] { 579,734 });
			htTaniByKaigoShien.Add(14569, new int[] { 612,767 });
			htTaniByKaigoShien.Add(14570, new int[] { 600,755 });
			htTaniByKaigoShien.Add(18352, new int[] { 492,617 });
			htTaniByKaigoShien.Add(14571, new int[] { 507,632 });
			htTaniByKaigoShien.Add(18353, new int[] { 550,696 });
			htTaniByKaigoShien.Add(14572, new int[] { 568,714 });
			htTaniByKaigoShien.Add(18354, new int[] { 476,594 });
			htTaniByKaigoShien.Add(18355, new int[] { 534,674 });
			htTaniByKaigoShien.Add(18356, new int[] { 532,666 });
			htTaniByKaigoShien.Add(18357, new int[] { 589,744 });
			htTaniByKaigoShien.Add(18358, new int[] { 532,666 });
			htTaniByKaigoShien.Add(18359, new int[] { 589,744 });
			htTaniByKaigoShien.Add(18360, new int[] { 605,762 });
			htTaniByKaigoShien.Add(14573, new int[] { 633,790 });
			htTaniByKaigoShien.Add(14574, new int[] { 623,780 });
			htTaniByKaigoShien.Add(18361, new int[] { 605,762 });
			htTaniByKaigoShien.Add(14575, new int[] { 633,790 });
			htTaniByKaigoShien.Add(14576, new int[] { 623,780 });
			htTaniByKaigoShien.Add(18362, new int[] { 605,762 });
			htTaniByKaigoShien.Add(18363, new int[] { 605,762 });
			htTaniByKaigoShien.Add(18364, new int[] { 507,637 });
			htTaniByKaigoShien.Add(14577, new int[] { 534,664 });
			htTaniByKaigoShien.Add(14578, new int[] { 525,655 });
			htTaniByKaigoShien.Add(18365, new int[] { 564,715 });
			htTaniByKaigoShien.Add(14579, new int[] { 596,747 });
			htTaniByKaigoShien.Add(14580, new int[] { 585,736 });
			htTaniByKaigoShien.Add(18366, new int[] { 451,563 });
			htTaniByKaigoShien.Add(18367, new int[] { 514,649 });
			htTaniByKaigoShien.Add(18368, new int[] { 589,742 });
			htTaniByKaigoShien.Add(14586, new int[] { 616,769 });
			htTaniByKaigoShien.Add(14588, new int[] { 607,760 });
			htTaniByKaigoShien.Add(18369, new int[] { 589,742 });
			htTaniByKaigoShien.Add(14583, new int[] { 616,769 });
			htTaniByKaigoShien.Add(14584, new int[] { 607,760 });
			// These codes also appear in MyLogic but have no row in the care-level table. A
			// care-level lookup for them therefore falls through to 0.
			htTaniByKaigoShien.Add(18370, new int[] { 813,974 });
			htTaniByKaigoShien.Add(18371, new int[] { 919,1074 });
			htTaniByKaigoShien.Add(18372, new int[] { 750,919 });
			htTaniByKaigoShien.Add(18373, new int[] { 808,998 });
			htTaniByKaigoShien.Add(18374, new int[] { 728,892 });
			htTaniByKaigoShien.Add(18375, new int[] { 786,971 });
			htTaniByKaigoShien.Add(18376, new int[] { 716,876 });
			htTaniByKaigoShien.Add(18377, new int[] { 773,955 });
			htTaniByKaigoShien.Add(18378, new int[] { 656,817 });
			htTaniByKaigoShien.Add(18379, new int[] { 763,918 });
			htTaniByKaigoShien.Add(18380, new int[] { 564,725 });
			htTaniByKaigoShien.Add(18381, new int[] { 622,804 });
			// 18382/18383 and 18384/18385 are identical pairs, like the ones in the care-level
			// table.
			htTaniByKaigoShien.Add(18382, new int[] { 939,1095 });
			htTaniByKaigoShien.Add(18383, new int[] { 939,1095 });
			htTaniByKaigoShien.Add(18384, new int[] { 832,1024 });
			htTaniByKaigoShien.Add(18385, new int[] { 832,1024 });
		}
		/// <summary>
		/// 案分点数の算出
		/// </summary>
		private int GetKaigoTen(uint logic, int YouKaigoKubun)
		{
			// Any exception in the lookup is swallowed and turns into the 0 returned at the end.
			// That covers a level whose offset falls outside the row (IndexOutOfRangeException)
			// and a stored value that is not an int[] (InvalidCastException).
			try
			{
				// Only the two support levels use the two-value table. Every other value goes to
				// the care-level branch, including a level that belongs to neither group, whose
				// offset then usually lands outside the row and yields 0.
				if(YouKaigoKubun == HokenDefined.YOUSHIEN_1 || YouKaigoKubun == HokenDefined.YOUSHIEN_2)
				{
					// The uint code is cast to int before the lookup because the keys were added
					// as boxed int. A boxed uint never equals a boxed int in a Hashtable, so
					// without the cast every lookup would miss.
					if(htTaniByKaigoShien.ContainsKey((int)logic))
					{
						// The row index is the level's offset from YOUSHIEN_1. For example, code
						// 18351 at YOUSHIEN_1 gives index 0 and returns 579.
						return ((int[])htTaniByKaigoShien[(int)logic])[YouKaigoKubun - HokenDefined.YOUSHIEN_1];
					}
				}
				else
				{
					// A code that appears only in the support-level table, such as 18440, is not
					// found here and falls through to 0.
					if(htTaniByKaigoKubun.ContainsKey((int)logic))
					{
						// The row index is the level's offset from YOUKAIGO_1, so only offsets 0
						// to 4 return a value. For example, 18265 at YOUKAIGO_1 returns 673, and a
						// level four steps higher returns 867. An offset of 5 or more, or a
						// negative one, throws inside the try and yields 0.
						return ((int[])htTaniByKaigoKubun[(int)logic])[YouKaigoKubun-HokenDefined.YOUKAIGO_1];
					}

				}
			}
			catch(Exception)
			{
			}
			// Reached when the code has no row in the table the branch chose, or when the lookup
			// threw. For example, 18264 and 18271 are in MyLogic but in neither table, so they
			// always return 0. A support-level request for 18250, which is only in the care-level
			// table, also returns 0.
			return 0;
		}
	}
}
