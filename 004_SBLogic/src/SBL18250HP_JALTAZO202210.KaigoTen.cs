/*
 * Supplies per-logic-number unit values for this logic class. It looks them up by care level and
 * also holds two fixed string lists of logic identifiers. The constructor fills two Hashtables,
 * keyed by the int logic number: one holds five-entry arrays, the other two-entry arrays.
 * GetKaigoTen chooses one of the two tables from the level passed in and turns that level into an
 * array index by subtracting the first level of its group. It returns the stored value, and
 * returns 0 when the number has no entry or the index cannot be used. The tables must be filled
 * before any lookup, which the constructor guarantees for each instance.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SBLogic
{
	/// <summary>
	/// SBL18250HP_JALTAZO202210 の概要の説明です
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public partial class SBL18250HP_JALTAZO202210 : SBLBase.SBLBaseHP_JALTAZO202210,
										SBLBase.ISBLogicHP

	{
		/// <summary>
		/// Logic identifiers written as "0-" followed by a five-digit number, six to a row, with
		/// the trailing comment repeating the digits of that row. The list mixes several number
		/// ranges (18250 to 18451, 14731 to 14757, 16573 to 16590, 14567 to 14588, 18816 to 18890).
		/// A listed number does not always have a table entry: 18264 and 18271 are in neither
		/// Hashtable, so GetKaigoTen returns 0 for them.
		/// </summary>
		string[] MyLogic = new string[] {
              "0-18250", "0-18251", "0-18252", "0-18253", "0-18254", "0-18255"                                //18250 18251 18252 18253 18254 18255
            , "0-18256", "0-18257", "0-18258", "0-18259", "0-18260", "0-18261"                                //18256 18257 18258 18259 18260 18261 
            , "0-18262", "0-18263", "0-18264", "0-18265", "0-18266", "0-18267"                                //18262 18263 18264 18265 18266 18267
            , "0-18268", "0-18269", "0-18270", "0-18271", "0-18272", "0-18273"                                //18268 18269 18270 18271 18272 18273
            , "0-18274", "0-18275", "0-18276", "0-18277", "0-18278", "0-18279"                                //18274 18275 18276 18277 18278 18279
            , "0-18280", "0-18281", "0-18282", "0-18283", "0-18284", "0-18285"                                //18280 18281 18282 18283 18284 18285
            , "0-18286", "0-18287", "0-18288", "0-18350", "0-18351", "0-18352"                                //18286 18287 18288 18350 18351 18352
            , "0-18353", "0-18354", "0-18355", "0-18356", "0-18357", "0-18358"                                //18353 18354 18355 18356 18357 18358
            , "0-18359", "0-18360", "0-18361", "0-18362", "0-18363", "0-18364"                                //18359 18360 18361 18362 18363 18364
            , "0-18365", "0-18366", "0-18367", "0-18368", "0-18369", "0-18370"                                //18365 18366 18367 18368 18369 18370
            , "0-18371", "0-18372", "0-18373", "0-18374", "0-18375", "0-18376"                                //18371 18372 18373 18374 18375 18376
            , "0-18377", "0-18378", "0-18379", "0-18380", "0-18381", "0-18382"                                //18377 18378 18379 18380 18381 18382
            , "0-18383", "0-18384", "0-18385", "0-18386", "0-18387", "0-18388"                                //18383 18384 18385 18386 18387 18388
            , "0-18389", "0-18390", "0-18391", "0-18392", "0-18393", "0-18394"                                //18389 18390 18391 18392 18393 18394
            , "0-18395", "0-18396", "0-18397", "0-18398", "0-18440", "0-18441"                                //18395 18396 18397 18398 18440 18441
            , "0-18442", "0-18443", "0-18444", "0-18445", "0-18446", "0-18447"                                //18442 18443 18444 18445 18446 18447
            , "0-18448", "0-18449", "0-18450", "0-18451", "0-14731", "0-14732"                                //18448 18449 18450 18451 14731 14732
            , "0-14761", "0-14734", "0-14735", "0-14736", "0-14737", "0-14738"                                //14761 14734 14735 14736 14737 14738
            , "0-14739", "0-14740", "0-14741", "0-14742", "0-14746", "0-14747"                                //14739 14740 14741 14742 14746 14747
            , "0-14748", "0-14749", "0-14750", "0-14751", "0-14752", "0-14753"                                //14748 14749 14750 14751 14752 14753
            , "0-14754", "0-14755", "0-14756", "0-14757", "0-16573", "0-16574"                                //14754 14755 14756 14757 16573 16574
            , "0-16575", "0-16576", "0-16577", "0-16578", "0-16579", "0-16580"                                //16575 16576 16577 16578 16579 16580
            , "0-16581", "0-16582", "0-16583", "0-16584", "0-16585", "0-16586"                                //16581 16582 16583 16584 16585 16586
            , "0-16587", "0-16588", "0-16589", "0-16590", "0-14567", "0-14568"                                //16587 16588 16589 16590 14567 14568
            , "0-14569", "0-14570", "0-14571", "0-14572", "0-14573", "0-14574"                                //14569 14570 14571 14572 14573 14574
            , "0-14575", "0-14576", "0-14577", "0-14578", "0-14579", "0-14580"                                //14575 14576 14577 14578 14579 14580
            , "0-14583", "0-14584", "0-14586", "0-14588", "0-18816", "0-18817"                                //14583 14584 14586 14588 18816 18817
            , "0-18818", "0-18819", "0-18820", "0-18887", "0-18888", "0-18889"                                //18818 18819 18820 18887 18888 18889
            , "0-18890"                                                                                       //18890
        };

		/// <summary>
		/// Comma-separated records, one per logic number, each in the same nine-field shape: the
		/// number, 月, 0, 1, the number again, then 0, 0, 0, 1. The block comment before each string
		/// repeats its number. This list and MyLogic do not cover the same numbers. For example,
		/// 14581 and 14585 appear only here, and 14731 appears only in MyLogic, so a change to one
		/// list does not carry over to the other.
		/// </summary>
		string[] MyReadPast = new string[] {
  /*18250*/	"18250,月,0,1,18250,0,0,0,1"
, /*18251*/	"18251,月,0,1,18251,0,0,0,1"
, /*18252*/	"18252,月,0,1,18252,0,0,0,1"
, /*18253*/	"18253,月,0,1,18253,0,0,0,1"
, /*18254*/	"18254,月,0,1,18254,0,0,0,1"
, /*18255*/	"18255,月,0,1,18255,0,0,0,1"
, /*18256*/	"18256,月,0,1,18256,0,0,0,1"
, /*18257*/	"18257,月,0,1,18257,0,0,0,1"
, /*18258*/	"18258,月,0,1,18258,0,0,0,1"
, /*18259*/	"18259,月,0,1,18259,0,0,0,1"
, /*18260*/	"18260,月,0,1,18260,0,0,0,1"
, /*18261*/	"18261,月,0,1,18261,0,0,0,1"
, /*18262*/	"18262,月,0,1,18262,0,0,0,1"
, /*18263*/	"18263,月,0,1,18263,0,0,0,1"
, /*18264*/	"18264,月,0,1,18264,0,0,0,1"
, /*18265*/	"18265,月,0,1,18265,0,0,0,1"
, /*18266*/	"18266,月,0,1,18266,0,0,0,1"
, /*18267*/	"18267,月,0,1,18267,0,0,0,1"
, /*18268*/	"18268,月,0,1,18268,0,0,0,1"
, /*18269*/	"18269,月,0,1,18269,0,0,0,1"
, /*18270*/	"18270,月,0,1,18270,0,0,0,1"
, /*18271*/	"18271,月,0,1,18271,0,0,0,1"
, /*18272*/	"18272,月,0,1,18272,0,0,0,1"
, /*18273*/	"18273,月,0,1,18273,0,0,0,1"
, /*18274*/	"18274,月,0,1,18274,0,0,0,1"
, /*18275*/	"18275,月,0,1,18275,0,0,0,1"
, /*18276*/	"18276,月,0,1,18276,0,0,0,1"
, /*18277*/	"18277,月,0,1,18277,0,0,0,1"
, /*18278*/	"18278,月,0,1,18278,0,0,0,1"
, /*18279*/	"18279,月,0,1,18279,0,0,0,1"
, /*18280*/	"18280,月,0,1,18280,0,0,0,1"
, /*18281*/	"18281,月,0,1,18281,0,0,0,1"
, /*18282*/	"18282,月,0,1,18282,0,0,0,1"
, /*18283*/	"18283,月,0,1,18283,0,0,0,1"
, /*18284*/	"18284,月,0,1,18284,0,0,0,1"
, /*18285*/	"18285,月,0,1,18285,0,0,0,1"
, /*18286*/	"18286,月,0,1,18286,0,0,0,1"
, /*18287*/	"18287,月,0,1,18287,0,0,0,1"
, /*18288*/	"18288,月,0,1,18288,0,0,0,1"
, /*18350*/	"18350,月,0,1,18350,0,0,0,1"
, /*18351*/	"18351,月,0,1,18351,0,0,0,1"
, /*18352*/	"18352,月,0,1,18352,0,0,0,1"
, /*18353*/	"18353,月,0,1,18353,0,0,0,1"
, /*18354*/	"18354,月,0,1,18354,0,0,0,1"
, /*18355*/	"18355,月,0,1,18355,0,0,0,1"
, /*18356*/	"18356,月,0,1,18356,0,0,0,1"
, /*18357*/	"18357,月,0,1,18357,0,0,0,1"
, /*18358*/	"18358,月,0,1,18358,0,0,0,1"
, /*18359*/	"18359,月,0,1,18359,0,0,0,1"
, /*18360*/	"18360,月,0,1,18360,0,0,0,1"
, /*18361*/	"18361,月,0,1,18361,0,0,0,1"
, /*18362*/	"18362,月,0,1,18362,0,0,0,1"
, /*18363*/	"18363,月,0,1,18363,0,0,0,1"
, /*18364*/	"18364,月,0,1,18364,0,0,0,1"
, /*18365*/	"18365,月,0,1,18365,0,0,0,1"
, /*18366*/	"18366,月,0,1,18366,0,0,0,1"
, /*18367*/	"18367,月,0,1,18367,0,0,0,1"
, /*18368*/	"18368,月,0,1,18368,0,0,0,1"
, /*18369*/	"18369,月,0,1,18369,0,0,0,1"
, /*18370*/	"18370,月,0,1,18370,0,0,0,1"
, /*18371*/	"18371,月,0,1,18371,0,0,0,1"
, /*18372*/	"18372,月,0,1,18372,0,0,0,1"
, /*18373*/	"18373,月,0,1,18373,0,0,0,1"
, /*18374*/	"18374,月,0,1,18374,0,0,0,1"
, /*18375*/	"18375,月,0,1,18375,0,0,0,1"
, /*18376*/	"18376,月,0,1,18376,0,0,0,1"
, /*18377*/	"18377,月,0,1,18377,0,0,0,1"
, /*18378*/	"18378,月,0,1,18378,0,0,0,1"
, /*18379*/	"18379,月,0,1,18379,0,0,0,1"
, /*18380*/	"18380,月,0,1,18380,0,0,0,1"
, /*18381*/	"18381,月,0,1,18381,0,0,0,1"
, /*18382*/	"18382,月,0,1,18382,0,0,0,1"
, /*18383*/	"18383,月,0,1,18383,0,0,0,1"
, /*18384*/	"18384,月,0,1,18384,0,0,0,1"
, /*18385*/	"18385,月,0,1,18385,0,0,0,1"
, /*18386*/	"18386,月,0,1,18386,0,0,0,1"
, /*18387*/	"18387,月,0,1,18387,0,0,0,1"
, /*18388*/	"18388,月,0,1,18388,0,0,0,1"
, /*18389*/	"18389,月,0,1,18389,0,0,0,1"
, /*18390*/	"18390,月,0,1,18390,0,0,0,1"
, /*18391*/	"18391,月,0,1,18391,0,0,0,1"
, /*18392*/	"18392,月,0,1,18392,0,0,0,1"
, /*18393*/	"18393,月,0,1,18393,0,0,0,1"
, /*18394*/	"18394,月,0,1,18394,0,0,0,1"
, /*18395*/	"18395,月,0,1,18395,0,0,0,1"
, /*18396*/	"18396,月,0,1,18396,0,0,0,1"
, /*18397*/	"18397,月,0,1,18397,0,0,0,1"
, /*18398*/	"18398,月,0,1,18398,0,0,0,1"
, /*18440*/	"18440,月,0,1,18440,0,0,0,1"
, /*18441*/	"18441,月,0,1,18441,0,0,0,1"
, /*18442*/	"18442,月,0,1,18442,0,0,0,1"
, /*18443*/	"18443,月,0,1,18443,0,0,0,1"
, /*18444*/	"18444,月,0,1,18444,0,0,0,1"
, /*18445*/	"18445,月,0,1,18445,0,0,0,1"
, /*18446*/	"18446,月,0,1,18446,0,0,0,1"
, /*18447*/	"18447,月,0,1,18447,0,0,0,1"
, /*18448*/	"18448,月,0,1,18448,0,0,0,1"
, /*18449*/	"18449,月,0,1,18449,0,0,0,1"
, /*18450*/	"18450,月,0,1,18450,0,0,0,1"
, /*18451*/	"18451,月,0,1,18451,0,0,0,1"
, /*16573*/	"16573,月,0,1,16573,0,0,0,1"
, /*16574*/	"16574,月,0,1,16574,0,0,0,1"
, /*16575*/	"16575,月,0,1,16575,0,0,0,1"
, /*16576*/	"16576,月,0,1,16576,0,0,0,1"
, /*16577*/	"16577,月,0,1,16577,0,0,0,1"
, /*16578*/	"16578,月,0,1,16578,0,0,0,1"
, /*16579*/	"16579,月,0,1,16579,0,0,0,1"
, /*16580*/	"16580,月,0,1,16580,0,0,0,1"
, /*16581*/	"16581,月,0,1,16581,0,0,0,1"
, /*16582*/	"16582,月,0,1,16582,0,0,0,1"
, /*16583*/	"16583,月,0,1,16583,0,0,0,1"
, /*16584*/	"16584,月,0,1,16584,0,0,0,1"
, /*16585*/	"16585,月,0,1,16585,0,0,0,1"
, /*16586*/	"16586,月,0,1,16586,0,0,0,1"
, /*16587*/	"16587,月,0,1,16587,0,0,0,1"
, /*16588*/	"16588,月,0,1,16588,0,0,0,1"
, /*16589*/	"16589,月,0,1,16589,0,0,0,1"
, /*16590*/	"16590,月,0,1,16590,0,0,0,1"
, /*14567*/	"14567,月,0,1,14567,0,0,0,1"
, /*14568*/	"14568,月,0,1,14568,0,0,0,1"
, /*14569*/	"14569,月,0,1,14569,0,0,0,1"
, /*14570*/	"14570,月,0,1,14570,0,0,0,1"
, /*14571*/	"14571,月,0,1,14571,0,0,0,1"
, /*14572*/	"14572,月,0,1,14572,0,0,0,1"
, /*14573*/	"14573,月,0,1,14573,0,0,0,1"
, /*14574*/	"14574,月,0,1,14574,0,0,0,1"
, /*14575*/	"14575,月,0,1,14575,0,0,0,1"
, /*14576*/	"14576,月,0,1,14576,0,0,0,1"
, /*14577*/	"14577,月,0,1,14577,0,0,0,1"
, /*14578*/	"14578,月,0,1,14578,0,0,0,1"
, /*14579*/	"14579,月,0,1,14579,0,0,0,1"
, /*14580*/	"14580,月,0,1,14580,0,0,0,1"
, /*14581*/	"14581,月,0,1,14581,0,0,0,1"
, /*14582*/	"14582,月,0,1,14582,0,0,0,1"
, /*14583*/	"14583,月,0,1,14583,0,0,0,1"
, /*14584*/	"14584,月,0,1,14584,0,0,0,1"
, /*14585*/	"14585,月,0,1,14585,0,0,0,1"
, /*14586*/	"14586,月,0,1,14586,0,0,0,1"
, /*14587*/	"14587,月,0,1,14587,0,0,0,1"
, /*14588*/	"14588,月,0,1,14588,0,0,0,1"
, /*18816*/	"18816,月,0,1,18816,0,0,0,1"
, /*18817*/	"18817,月,0,1,18817,0,0,0,1"
, /*18818*/	"18818,月,0,1,18818,0,0,0,1"
, /*18819*/	"18819,月,0,1,18819,0,0,0,1"
, /*18820*/	"18820,月,0,1,18820,0,0,0,1"
, /*18887*/	"18887,月,0,1,18887,0,0,0,1"
, /*18888*/	"18888,月,0,1,18888,0,0,0,1"
, /*18889*/	"18889,月,0,1,18889,0,0,0,1"
, /*18890*/	"18890,月,0,1,18890,0,0,0,1"
	};

		/// <summary>
		/// Starts at the default phase constant from SBLBase.HokenDefined.
		/// </summary>
		private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

		//保険で使用する計算用テーブル

		private Hashtable htTaniByKaigoKubun = new Hashtable();

		/// <summary>
		/// Maps an int logic number to a two-element int array read by GetKaigoTen when the level
		/// is YOUSHIEN_1 or YOUSHIEN_2. Element 0 serves YOUSHIEN_1. The sibling htTaniByKaigoKubun
		/// maps to five-element arrays indexed from YOUKAIGO_1.
		/// </summary>
		private Hashtable htTaniByKaigoShien = new Hashtable();

		/// <summary>
		/// Fills both lookup tables once per instance. Hashtable.Add throws ArgumentException on a
		/// repeated key, so a logic number can be added only once per table, and adding a duplicate
		/// line would make construction fail. A number may sit in one table and not the other. For
		/// example, 18250 is only in the five-value table, so asking for it at a YOUSHIEN level
		/// finds no key and yields 0.
		/// </summary>
		public SBL18250HP_JALTAZO202210()
		{
			//計算用のテーブルに値を記憶
			htTaniByKaigoKubun.Add(18386, new int[] { 753, 798, 859, 911, 962 });
			// Five values per key, read in order from YOUKAIGO_1 upward. Within each row shown the
			// values rise from left to right.
			htTaniByKaigoKubun.Add(14731, new int[] { 794, 865, 927, 983, 1038 });
			htTaniByKaigoKubun.Add(18387, new int[] { 826, 874, 935, 986, 1039 });
			// The 14xxx and 16xxx keys are interleaved with the 18xxx keys rather than grouped, so
			// a key must be searched for across the whole list before a new Add is written, or the
			// constructor will throw.
			htTaniByKaigoKubun.Add(14732, new int[] { 873, 947, 1009, 1065, 1120 });
			htTaniByKaigoKubun.Add(18388, new int[] { 778, 859, 972, 1048, 1122 });
			htTaniByKaigoKubun.Add(18389, new int[] { 855, 937, 1051, 1126, 1200 });
			htTaniByKaigoKubun.Add(18390, new int[] { 778, 853, 946, 1021, 1095 });
			htTaniByKaigoKubun.Add(18391, new int[] { 855, 931, 1024, 1098, 1173 });
			htTaniByKaigoKubun.Add(18816, new int[] { 739, 783, 843, 894, 944 });
			htTaniByKaigoKubun.Add(18817, new int[] { 811, 858, 917, 967, 1019 });
			// Some keys carry identical arrays, as 18392 and 18393 do here. Each must still be
			// added as its own key, because the lookup matches on the exact logic number.
			htTaniByKaigoKubun.Add(18392, new int[] { 832, 877, 939, 992, 1043 });
			htTaniByKaigoKubun.Add(14737, new int[] { 877, 951, 1013, 1069, 1124 });
			htTaniByKaigoKubun.Add(18393, new int[] { 832, 877, 939, 992, 1043 });
			htTaniByKaigoKubun.Add(14738, new int[] { 877, 951, 1013, 1069, 1124 });
			htTaniByKaigoKubun.Add(18394, new int[] { 940, 1021, 1134, 1210, 1284 });
			htTaniByKaigoKubun.Add(18395, new int[] { 940, 1021, 1134, 1210, 1284 });
			htTaniByKaigoKubun.Add(18396, new int[] { 940, 1015, 1108, 1183, 1257 });
			htTaniByKaigoKubun.Add(18397, new int[] { 940, 1015, 1108, 1183, 1257 });
			htTaniByKaigoKubun.Add(18818, new int[] { 816, 861, 921, 973, 1023 });
			htTaniByKaigoKubun.Add(18819, new int[] { 816, 861, 921, 973, 1023 });
			// Worked lookup: GetKaigoTen(18250, YOUKAIGO_1 + 2) reads index 2 of this row and
			// returns 1017. A level of YOUKAIGO_1 itself returns 691.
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
			// 18264 is skipped between 18263 and 18265, so a lookup of 18264 falls through and
			// returns 0.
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
			// 18271 is likewise skipped between 18270 and 18272.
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
			// 18284 and 18285 share the same five values, as do 18286 and 18287 below.
			htTaniByKaigoKubun.Add(18285, new int[] { 1143, 1207, 1271, 1335, 1399 });
			htTaniByKaigoKubun.Add(18286, new int[] { 1088, 1155, 1223, 1290, 1356 });
			// Last entry of the five-value table. Rows added after this line go into
			// htTaniByKaigoShien, whose arrays must have exactly two elements to match the
			// YOUSHIEN_1/YOUSHIEN_2 indexing.
			htTaniByKaigoKubun.Add(18287, new int[] { 1088, 1155, 1223, 1290, 1356 });


			//計算用のテーブルに値を記憶
			htTaniByKaigoShien.Add(18440, new int[] { 578, 719 });
			// Two values per key: index 0 for YOUSHIEN_1, index 1 for the next level. Worked
			// lookup for the row above: GetKaigoTen(18440, YOUSHIEN_1) returns 578.
			htTaniByKaigoShien.Add(14746, new int[] { 619, 759 });
			htTaniByKaigoShien.Add(18441, new int[] { 611, 765 });
			htTaniByKaigoShien.Add(14747, new int[] { 658, 813 });
			htTaniByKaigoShien.Add(18442, new int[] { 582, 723 });
			htTaniByKaigoShien.Add(18443, new int[] { 619, 774 });
			htTaniByKaigoShien.Add(18444, new int[] { 582, 723 });
			htTaniByKaigoShien.Add(18445, new int[] { 619, 774 });
			// 18887 through 18890 sit among the 184xx keys here. The order of the Add calls has no
			// effect on lookups; only the uniqueness of each key matters.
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
			// Keys from this line down are the 1835x to 1838x range with their 145xx companions
			// interleaved.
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
			// 14586 and 14588 are added before 14583 and 14584. The insertion order is irrelevant
			// to the Hashtable, but it makes a visual scan for duplicates harder.
			htTaniByKaigoShien.Add(14586, new int[] { 616, 769 });
			htTaniByKaigoShien.Add(14588, new int[] { 607, 760 });
			htTaniByKaigoShien.Add(18369, new int[] { 589, 742 });
			htTaniByKaigoShien.Add(14583, new int[] { 616, 769 });
			htTaniByKaigoShien.Add(14584, new int[] { 607, 760 });
			// The 18370 to 18385 rows hold larger values than the rows above, some over 1000, and
			// still fit in int.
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
			// Last entry of the two-value table. Several listed identifiers, for example 14748,
			// have no key in either table and always resolve to 0.
			htTaniByKaigoShien.Add(18385, new int[] { 832, 1024 });
		}

		/// <summary>
		/// 指定単位と介護区分から条件に合致する単位数を返却する
		/// </summary>
		/// <param name="logic">ロジック番号</param>
		/// <param name="YouKaigoKubun">要支援区分</param>
		/// <returns>単位数</returns>
		private int GetKaigoTen(uint logic, int YouKaigoKubun)
		{
			// Any exception in the lookup, such as a negative or too-large array index, is caught
			// below and turned into a 0 result instead of escaping to the caller.
			try
			{
				// Only these two levels go to the two-value table. Every other value, including
				// ones outside the YOUKAIGO range, takes the else branch.
				if (YouKaigoKubun == SBLBase.HokenDefined.YOUSHIEN_1 ||
						YouKaigoKubun == SBLBase.HokenDefined.YOUSHIEN_2)
				{
					// The key is cast to int because the tables were filled with boxed int keys. A
					// boxed uint never equals a boxed int, so looking up with the uint would never
					// find an entry. In the default unchecked context, values of logic above
					// int.MaxValue wrap to negative numbers and simply find no key.
					if (htTaniByKaigoShien.ContainsKey((int)logic))
					{
						// Turns the level into an offset from YOUSHIEN_1, so YOUSHIEN_1 reads
						// element 0. If the distance from YOUSHIEN_1 to YOUSHIEN_2 is more than 1,
						// the second level indexes past the two-element array and the catch
						// returns 0.
						return ((int[])htTaniByKaigoShien[(int)logic])[YouKaigoKubun - SBLBase.HokenDefined.YOUSHIEN_1];
					}
				}
				else
				{
					// A logic number present only in the two-value table misses here even if the
					// level is valid, and the method returns 0.
					if (htTaniByKaigoKubun.ContainsKey((int)logic))
					{
						// Index is the level minus YOUKAIGO_1, expected to be 0 to 4 for the
						// five-element arrays. A level below YOUKAIGO_1 gives a negative index and
						// one four or more above it overruns the array. Both throw
						// IndexOutOfRangeException, which the catch converts to 0.
						return ((int[])htTaniByKaigoKubun[(int)logic])[YouKaigoKubun - SBLBase.HokenDefined.YOUKAIGO_1];
					}
				}
			}
			catch (Exception)
			{
				//デフォルト処理に合流
			}
			// Shared fallback for a missing key, an unusable index, or any caught exception.
			// Callers therefore cannot tell "no entry" apart from a stored value of 0, although no
			// stored value in either table is 0.
			return 0;
		}
	}
}
