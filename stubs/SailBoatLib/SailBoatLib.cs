// Stand-in for the check engine's COM interop assembly (SailBoatLib): the interfaces, coclass
// interfaces and enums that the rule classes of SBLogic.dll call. Declarations only, with just
// the members the rules call; the engine itself is a separate stand-in.
using System;
using System.Runtime.InteropServices;

namespace SailBoatLib
{
	/// <summary>Search period unit passed to the SBL_SEARCH_* calls (values of this stand-in).</summary>
	public enum SearchPeriod
	{
		SB_SRCH_EXIST_1MONTH = 1,
		Month = 2,
		CURRENT = 3,
		Out = 4,
		FROM_5_BEFORE = 5,
		RANGE = 6,
		CONSIDER_FIS = 7,
		SP_RECEIPT = 8,
	}

	/// <summary>What CheckHokenChigai answers: which part of the insurance may differ.</summary>
	public enum HOKEN_UNIT
	{
		NONE = 0,
		HOHDL_ONLY = 1,
		KO_ONLY = 2,
	}

	/// <summary>
	/// Field numbers of a receipt line for FI_GET_NUM_HOKEN / FI_SET_NUM_HOKEN. Fields that
	/// CHokenElement reads by number keep that number; the others follow after 70.
	/// </summary>
	public enum hokenLab
	{
		id_13 = 32,
		ho_sum = 34,
		ho_genka = 43,
		ho_seq = 47,
		ho_koufurei = 71,
		ho_00hoken_name = 72,
		ho_hokenja_name = 73,
		ho_kyufu_sa = 74,
		ho_zougen = 75,
		ho_genmen = 76,
		ho_heihou = 77,
		HL_TEN = 78,
		HL_BIKOU_NISSUU = 79,
		KAISUU = 80,
		VDATE = 81,
		s20 = 82,
		RYOUYOU = 83,
		RECEPT_SHOCHI_NCODE = 84,
		HOKEN_CVISIT_STR = 85,
		HOKENLAB_HOKENNUM = 86,
		HOKENLAB_KIJUNTEN = 87,
	}

	/// <summary>Engine interface IGBINF01: the members the rule classes call.</summary>
	[ComVisible(true)]
	public interface IGBINF01
	{
		byte GB_ALGO_NYUIN_KANRI_KASANRITSU { get; }
		ulong GB_ALGO_NYUIN_MAX_KUTEN { get; }
		int GB_ALGO_TOKUBETU_KIRIKAE_DATE { get; }
		byte GB_ALGO_TOKUBETU_SIDOU_KASAN { get; }
		short GB_APP_TEST { get; }
		int GB_BYOUIN_OR_SHINRYOU { get; }
		int GB_CHOUKI_OYA { get; }
		int GB_CHOUZAI_ZAIRYO { get; }
		sbyte GB_DoujiSantei_YakuJyo_ChoukiYakuJyo { get; }
		byte GB_G_Chozai_madoguchi_keisan_mode { get; }
		int GB_G_DPCDataMode { get; }
		int GB_G_Keisan_hoken_check { get; }
		int GB_G_Keisan_shuhoken_check { get; }
		int GB_G_ShouniCounselAutoInsert { get; }
		int GB_G_YakujoRoujinKenkou { get; }
		int GB_G_mado_keisan_ct { get; }
		int GB_HOKENDISKOUT_SWITCH { get; }
		int GB_Hoken7Mode { get; }
		int GB_JIHI_SHOUHIZEI_UCHI_SOTO { get; }
		int GB_KENSA_MARUME { get; }
		int GB_KOU_HYOU { get; }
		int GB_NoMsg_TokuteiSikkan { get; }
		int GB_OLDTEN { get; }
		int GB_OVER5000SHOHOUSEN { get; }
		int GB_PAPER_CODE { get; }
		byte GB_SANZAI_KONGOU { get; }
		int GB_SBVersion { get; }
		int GB_TAIIN_RAIIN_NO { get; }
		int GB_YAKKYOKU { get; }
		int GB_end_comeh { get; }
		int GB_kasan_handan { get; }
		int GB_sta_comeh { get; }
		void MI_set_GB_G_YakujoRoujinKenkou(int p1);
	}

	/// <summary>Engine interface IMCINF01: the members the rule classes call.</summary>
	[ComVisible(true)]
	public interface IMCINF01
	{
		int MI_CHECK_LC(int p1, int p2, int p3, uint p4);
		void MI_COUNT_SUM_LC_YAKUZAI2(int p1, int p2, int p3, int p4, uint[] p5, uint[] p6, int p7, out int p8, out float p9, byte p10, uint[] p11, uint[] p12, uint[] p13, out int p14, float p15, uint[] p16, uint[] p17);
		int MI_GET_KEISAN_DATE(int p1, int p2);
		int MI_IS_TAIIN_DAY(int p1, int p2);
		int MI_LOCATE_LC_MODE(int p1, int p2, int p3, int p4, uint p5);
		double MI_MASTER_TEN(int p1, int p2);
		void MI_SANTEI(int p1, int p2, int p3, int p4, int p5);
		int MI_cm_search_abs(int p1, int p2, int p3, ref int p4, int p5, int p6, uint p7, int p8, int p9, byte p10);
	}

	/// <summary>Engine interface IMCINF02: the members the rule classes call.</summary>
	[ComVisible(true)]
	public interface IMCINF02
	{
		int MI_CHECK_KOWAKE_HOKEN(int p1, int p2);
		int MI_CHECK_LAST_SHOHOU(int p1, int p2, int p3, int p4);
		int MI_CHECK_USER(int p1, int p2, int p3, string p4);
		int MI_CHECK_USER2(int p1, int p2, int p3, string p4);
		int MI_CHECK_USER_KIRIKAE(int p1, int p2, int p3, string p4);
		int MI_CHECK_USER_KIRIKAE2(int p1, int p2, int p3, string p4);
		int MI_CHECK_USER_OR_FLAG(int p1, int p2, int p3, int p4, string p5);
		int MI_CHECK_USER_OR_FLAG_KIRIKAE(int p1, int p2, int p3, int p4, string p5);
		int MI_CK_HOKEN_REC_STATUS(int p1, int p2, int p3);
		int MI_CK_HOKEN_REC_STATUS_WOLOGIC(int p1, int p2, int p3, uint p4);
		int MI_CK_SICK_KIND(int p1, int p2, int p3, int p4);
		int MI_COUNT_SHINRYOU_DAYS(int p1, int p2);
		void MI_COUNT_SUM_CODE_ALL_SHOHOU(int p1, int p2, int p3, int p4, uint[] p5, uint[] p6, out int p7, out int p8);
		void MI_COUNT_SUM_CODE_COMEHCT(int p1, int p2, int p3, int p4, uint[] p5, uint[] p6, out int p7, out int p8, out int p9);
		void MI_COUNT_SUM_ID3(int p1, int p2, int p3, int p4, uint[] p5, out int p6, out int p7);
		int MI_COUNT_YAKKOU(int p1, int p2, int p3, uint[] p4, sbyte[] p5);
		void MI_COUNT_ZAIKEI(int p1, int p2, int p3, uint[] p4, uint[] p5, out int p6, out int p7);
		void MI_COUNT_ZAIKEI_TANNI_KCODE4(int p1, int p2, int p3, uint[] p4, uint[] p5, uint[] p6, uint[] p7, out int p8, out int p9);
		float MI_GETTEN_CODE(int p1, int p2, int p3, byte p4, uint p5, byte p6, float p7);
		string MI_GETTEN_CODE_TEXT(int p1, int p2, int p3, byte p4, uint p5, byte p6, float p7);
		int MI_GET_HOBETU(int p1, int p2, int p3, int p4);
		int MI_HOKEN_END_IF(int p1);
		void MI_KASAN(int p1, ref int p2, int p3, int p4, byte p5, uint p6, int p7);
		int MI_cm_HOKEN_ELSE(int p1);
		int MI_cm_HOKEN_ELSE_IF(int p1, int p2);
		int MI_cm_HOKEN_IF(int p1, int p2);
	}

	/// <summary>Engine interface IMCINF03: the members the rule classes call.</summary>
	[ComVisible(true)]
	public interface IMCINF03
	{
		int FI_cm_sum_shoteitenwrate(int p1, int p2, int p3, double p4);
		int MI_GETDENCD_LOC(int p1, int p2, int p3, int p4, int p5);
		float MI_GETTEN(int p1, int p2, int p3, int p4, int p5, byte p6, uint p7, byte p8, float p9);
		int MI_GET_JYUSHIN_KAISUU(int p1, int p2, int p3, int p4, out int p5, out int p6, out int p7);
		int MI_GET_ROUSAI_JUSYIN_KAISUU(int p1, int p2, int p3, int p4, ref int p5, ref int p6, ref int p7, ref int p8, int p9, int p10);
		int MI_HOKEN_HOUBETSU_isRousai(int p1, int p2, int p3);
		float MI_HOKEN_KEISAN_KEKKA(int p1, int p2);
		void MI_SANTEI_LOC(int p1, int p2, int p3, uint p4, int p5, int p6, int p7);
		int MI_YAKAN_KINMU_KANGO(int p1, int p2, int p3, int p4);
	}

	/// <summary>Engine interface IMCINF04: the members the rule classes call.</summary>
	[ComVisible(true)]
	public interface IMCINF04
	{
		void MI_CHANGE_JIHI(int p1, int p2, int p3, int p4);
		void MI_CHANGE_JIHI2(int p1, int p2, int p3, int p4);
		void MI_CHANGE_KAIGO(int p1, int p2, int p3, int p4);
		void MI_CHANGE_SHUHOKEN(int p1, int p2, int p3, int p4);
		void MI_CHECKANDMAKE_HOKEN_CHIGAI_MUSHI(int p1, int p2, int p3, int p4, int p5, int p6, uint p7, string p8, int p9);
		void MI_CHECKANDMAKE_HOKEN_CHIGAI_MUSHI_2(int p1, int p2, uint p3, int p4, int p5, int p6, uint p7, string p8, int p9);
		int MI_CHECK_HYOUKA_HANI(int p1, int p2, int p3, uint p4, uint[] p5);
		int MI_CHECK_KIKANNAI(int p1, int p2, int p3, int p4);
		int MI_CHECK_TUKI5KAI_BYOUIN(int p1, int p2, int p3, ushort p4);
		int MI_CK_SICK_DATE_TENKI(int p1, int p2, int p3, uint[] p4);
		void MI_COUNT_SEIZAI_FLAG(int p1, int p2, int p3, uint[] p4, int p5, int p6, uint[] p7, out int p8, out int p9, out int p10);
		void MI_COUNT_SEIZAI_FLAG2(int p1, int p2, int p3, uint[] p4, int p5, int p6, uint[] p7, out int p8, out int p9, out int p10);
		void MI_DELETE_SAMPLE_TEN(int p1, int p2, int p3, int p4, uint[] p5);
		int MI_GETRONRIKEKKA(int p1, int p2, int p3, int p4, uint p5);
		int MI_GET_EHFLAG(int p1, int p2, int p3, ushort p4);
		float MI_GET_HO_KANSAN(int p1, int p2, int p3);
		int MI_GET_KEISAN_DATE_ORG(int p1, int p2);
		int MI_GET_NOMIKATA_DAYS(int p1, int p2, int p3, uint p4);
		int MI_GET_SHOUGAITEIDO_KUBUN(int p1, int p2, int p3);
		int MI_GET_SHOUHIZEI_HASUU(int p1, int p2, int p3);
		float MI_GET_SHOUHIZEI_RITU(int p1, int p2, int p3);
		int MI_GET_YOUKAIGO_KUBUN(int p1, int p2, int p3);
		int MI_IS_SHINRYOU(int p1, int p2, int p3);
		int MI_KANKORYOFORROUJIN(int p1, int p2, int p3, int p4);
		void MI_KASAN_AND_SETLOC(int p1, ref int p2, int p3, int p4, int p5, byte p6, uint p7, int p8, ref int p9);
		void MI_KASAN_AND_SETLOC_LOGIC(int p1, ref int p2, int p3, int p4, int p5, byte p6, uint p7, int p8, ref int p9, uint p10);
		void MI_KASAN_CK_AND_SETLOC(int p1, ref int p2, int p3, int p4, int p5, int p6, int p7, byte p8, uint p9, int p10, ref int p11);
		void MI_KASAN_CK_LOC(int p1, ref int p2, int p3, int p4, int p5, int p6, int p7, byte p8, uint p9, int p10, int p11);
		void MI_KASAN_CK_LOC_LOGIC(int p1, ref int p2, int p3, int p4, int p5, int p6, int p7, byte p8, uint p9, int p10, int p11, uint p12);
		void MI_KASAN_CK_LOC_LOGIC2(int p1, ref int p2, int p3, int p4, int p5, int p6, int p7, byte p8, uint p9, int p10, int p11, uint p12);
		void MI_KASAN_CK_STR(int p1, ref int p2, int p3, int p4, int p5, int p6, int p7, byte p8, uint p9, string p10, int p11);
		void MI_KASAN_ORGNO(int p1, ref int p2, int p3, int p4, int p5, byte p6, uint p7, int p8, byte p9);
		void MI_KASAN_ORGNO_INSTERLOC(int p1, ref int p2, int p3, int p4, int p5, byte p6, uint p7, int p8, byte p9, int p10);
		void MI_KASAN_SHOUHIZEI(int p1, int p2, int p3, int p4);
		int MI_SANTEI_CK(int p1, int p2, int p3, int p4, int p5, uint[] p6, int p7);
		int MI_SANTEI_CK_HOKEN_CHIGAI_MUSHI(int p1, int p2, int p3, int p4, int p5, uint[] p6, int p7);
		int MI_SANTEI_CK_MAXTEN(int p1, int p2, int p3, int p4, int p5, uint[] p6, int p7, int p8);
		int MI_SANTEI_CK_REIGAI(int p1, int p2, int p3, int p4, int p5, uint[] p6, uint[] p7, int p8);
		int MI_SANTEI_CK_STAEND(int p1, int p2, int p3, int p4, int p5, uint[] p6, int p7, int p8, int p9);
		int MI_SANTEI_CK_WITH_BUI(int p1, int p2, int p3, int p4, int p5, uint[] p6, int p7);
		int MI_SANTEI_CK_WITH_BYOUINNO(int p1, int p2, int p3, int p4, int p5, uint[] p6, int p7, uint p8);
		int MI_SANTEI_CODE_CK(int p1, int p2, int p3, int p4, int p5, int p6, byte p7, uint p8, int p9);
		int MI_SANTEI_CODE_CK_HOKEN_CHIGAI_MUSHI(int p1, int p2, int p3, int p4, int p5, int p6, byte p7, uint p8, int p9);
		int MI_SANTEI_CODE_CK_WITH_BUI(int p1, int p2, int p3, int p4, int p5, int p6, byte p7, uint p8, int p9);
		int MI_SANTEI_CODE_CK_WITH_BYOUINNO(int p1, int p2, int p3, int p4, int p5, int p6, byte p7, uint p8, int p9, uint p10);
		void MI_SET_SUUJI_SHUSHOKU(int p1, int p2, int p3, int p4, int p5, string p6);
		void MI_SET_SUUJI_SHUSHOKU_SETVAL(int p1, int p2, int p3, int p4, int p5, string p6, byte[] p7);
		float MI_TOUCH_TENSUU_IN_SHOHOU(int p1, int p2, int p3, int p4, uint[] p5, int p6, int p7, int p8);
		int MI_YUKOU_MUKOU_CK(int p1, int p2, int p3, int p4, int p5, uint[] p6);
		int MI_YUKOU_MUKOU_CK2(int p1, int p2, int p3, int p4, int p5, uint[] p6, uint[] p7);
	}

	/// <summary>Engine interface IMCINF05: the members the rule classes call.</summary>
	[ComVisible(true)]
	public interface IMCINF05
	{
		void MI_CHECKANDMAKE(int p1, int p2, int p3, int p4, int p5, byte p6, uint p7, string p8, int p9);
		void MI_CHECKANDMAKE2(int p1, int p2, int p3, int p4, int p5, byte p6, uint p7, string p8, int p9);
		void MI_CHECKANDMAKE3(int p1, int p2, int p3, int p4, int p5, byte p6, uint p7, string p8, int p9, uint p10);
		void MI_CHECKANDMAKE_2(int p1, int p2, int p3, int p4, int p5, byte p6, uint p7, string p8, int p9);
		void MI_CHECKANDMAKE_HOKEN_CHIGAI_MUSHI_R(int p1, int p2, int p3, int p4, byte p5, uint p6, string p7, int p8, int p9, uint p10);
		void MI_CHECKANDMAKE_HOKEN_CHIGAI_MUSHI_R_2(int p1, int p2, int p3, int p4, byte p5, uint p6, string p7, int p8, int p9, uint p10);
		void MI_KASAN_STR(int p1, ref int p2, int p3, int p4, int p5, byte p6, uint p7, string p8, int p9);
		void MI_KASAN_STR_ORGNO(int p1, ref int p2, int p3, int p4, int p5, byte p6, uint p7, string p8, int p9, byte p10);
		void MI_KENSAKOUMOKUNUMSTR_HANI(int p1, int p2, int p3, int p4, int p5, int p6);
		void MI_KENSAKOUMOKUNUMSTR_IJYOU(int p1, int p2, int p3, int p4, int p5);
		void MI_KENSAKOUMOKUNUMSTR_KOUMOKU(int p1, int p2, int p3, int p4, int p5);
		void MI_QUERYMAKE(int p1, int p2, int p3, int p4, int p5, byte p6, uint p7, string p8, int p9);
		void MI_QUERYMAKE2(int p1, int p2, int p3, int p4, int p5, byte p6, uint p7, string p8, int p9);
		void MI_QUERYMAKE_SETLOC(int p1, int p2, int p3, int p4, int p5, byte p6, uint p7, string p8, int p9, ref int p10);
		void MI_QUERYMAKE_SETLOC2(int p1, int p2, int p3, int p4, int p5, byte p6, uint p7, string p8, int p9, out int p10);
		void MI_QUERYMAKE_WITH_BYOUINNO(int p1, int p2, int p3, int p4, int p5, byte p6, uint p7, string p8, int p9, uint p10);
		void MI_TOUCH_CHOUZAIRYOU(int p1, ref int p2, int p3, uint p4, int p5);
		void MI_TOUCH_SHOCHI_JIKAN(int p1, int p2, int p3, int p4, float p5);
	}

	/// <summary>Engine interface IMCINF06: the members the rule classes call.</summary>
	[ComVisible(true)]
	public interface IMCINF06
	{
		void MI_APPENDBAIRITSUINSHOCHIMEI(int p1, int p2, int p3, int p4, double p5);
		void MI_APPENDSTRINGINSHOCHIMEI(int p1, int p2, int p3, string p4);
		double MI_CC_KANSAN(int p1, int p2);
		void MI_CHANGE_LOGIC(int p1, int p2, int p3, int p4, uint p5);
		int MI_COUNT_NAIFUKUTOUYAKU_DAYS(int p1, int p2, uint p3, uint[] p4);
		int MI_FILM_MAISUU(int p1, int p2);
		void MI_GENGAKU_TOTALREC_HOSEI(int p1, int p2, int p3, int p4, uint[] p5, uint[] p6, double p7);
		int MI_GETDENCD_CODE(int p1, int p2, byte p3, uint p4, byte p5);
		double MI_GETTEN_LOC(int p1, int p2, int p3, byte p4, float p5);
		int MI_GET_OYA_ID3(int p1, int p2);
		int MI_GET_OYA_NCODE(int p1, int p2);
		void MI_HEISI_GENNGAKU(int p1, int p2, int p3, int p4, int p5, uint p6, double p7, int p8);
		int MI_HOKEN_BUNJOU_UCHIZEI(int p1, int p2);
		int MI_HOKEN_ID_1(int p1, int p2);
		void MI_HOKEN_IF_CK(int p1, int p2, int p3, int p4, int p5, int p6);
		int MI_HOKEN_KAZOKU(int p1, int p2);
		int MI_HOKEN_MAKE_DE_TUKURARETA(int p1, int p2);
		int MI_HOKEN_QUERY_MAKE(int p1, int p2);
		int MI_HOKEN_TEN_GA_KINGAKU(int p1, int p2);
		int MI_HOK_BYOUIN_NO(int p1, int p2);
		int MI_IS_NOT_SAME_SHOHOU(int p1, int p2, int p3, int p4);
		int MI_IS_SAME_SHOHOU(int p1, int p2, int p3, int p4, int p5);
		double MI_KENSA_INNAI_INGAI(int p1, int p2);
		double MI_KETUEKI_RYOU(int p1, int p2);
		void MI_MUKOU_KUSURI(int p1, int p2, int p3, int p4, uint[] p5, byte p6);
		int MI_NYUIN_GETU(int p1, int p2);
		int MI_NYUIN_NICHI(int p1, int p2);
		int MI_ORGINAL_SHOHOU(int p1, int p2);
		int MI_OUSHIN_JIKAN(int p1, int p2);
		double MI_OUSHIN_KYORI(int p1, int p2);
		int MI_OUT_ERRMSG(int p1, int p2, int p3, string p4);
		void MI_OUT_ERRMSG_WITHSTYLE(int p1, int p2, int p3, string p4, uint p5);
		void MI_OUT_WARNINGMSG(int p1, int p2, int p3, string p4);
		int MI_OYA_ID3(int p1, int p2);
		int MI_OYA_NCODE(int p1, int p2);
		int MI_PRINT_CTL_FLAG(int p1, int p2);
		void MI_SAIHYOUKA_LOC(int p1, int p2, int p3);
		int MI_SHOCHI_ID3(int p1, int p2);
		double MI_SHOCHI_JIKAN(int p1, int p2);
		int MI_SHOCHI_NCODE(int p1, int p2);
		int MI_SHOCHI_SEQ(int p1, int p2);
		double MI_SHUJYUTU_SHINKEISYU(int p1, int p2);
		double MI_SHUJYUTU_SUIKAN(int p1, int p2);
		double MI_SHUJYUTU_YUBISUU(int p1, int p2);
		int MI_TANNI(int p1, int p2);
		int MI_TOUCH_ROUSAI_NAIKASAISHIN_TOKU(int p1, int p2, int p3, int p4, int p5, int p6, int p7, int p8);
		int MI_TOUYAKU_DAYS(int p1, int p2);
		double MI_VOLUME(int p1, int p2);
		int MI_YUKETU_RYOU(int p1, int p2);
	}

	/// <summary>Engine interface IMCINF07: the members the rule classes call.</summary>
	[ComVisible(true)]
	public interface IMCINF07
	{
		void Assign_If_Inherited_Handle(int p1, int p2, int p3);
		int CheckUserListBox(int p1, int p2, int[] p3, int[] p4, int[] p5, string p6, string p7, int p8);
		int CurrentPhaseInDeferCall { get; }
		void DeferCall(int p1, int p2, int p3, int p4);
		void DeferCallNoRepeat(int p1, int p2, int p3, int p4);
		int FI_CHECK_HISANTEI_KOTSUEN_KENSA(int p1, int p2, int p3);
		float FI_CM_SUM_YUKETU_YAKU_CC_1SHOHOU(int p1, int p2, int p3, int p4);
		void FI_COUNT_SUM_LC(int p1, int p2, int p3, int p4, uint[] p5, uint[] p6, ref int p7, ref float p8, byte p9, uint[] p10, uint[] p11, uint[] p12, ref int p13, float p14, uint[] p15, uint[] p16, ref int p17, ref int p18, uint p19, uint p20);
		void FI_COUNT_SUM_LC_DOUBLE(int p1, int p2, int p3, int p4, uint[] p5, uint[] p6, ref int p7, ref double p8, byte p9, uint[] p10, uint[] p11, uint[] p12, ref int p13, float p14, uint[] p15, uint[] p16, ref int p17, ref int p18, uint p19, uint p20);
		double FI_CovDouble(int p1, int p2, double p3);
		object FI_GET_NUM_HOKEN(int p1, int p2, uint p3);
		void FI_GET_NUM_HOKEN_ID_HOHDL(int p1, int p2, ref Array p3);
		int FI_GET_NUM_HOKEN_LOGIC(int p1, int p2, int p3);
		uint FI_GET_NUM_HOKEN_STATUS(int p1, int p2, int p3);
		object FI_GET_NUM_PERSON(int p1, int p2);
		void FI_GET_NUM_PERSON_HONAME_HOLOGIC(int p1, int p2, ref Array p3);
		object FI_GET_NUM_ho_check_flag(int p1, int p2, uint p3);
		object FI_GET_NUM_ho_kidou_mode(int p1, int p2, uint p3);
		object FI_GET_NUM_hoken_mode(int p1, int p2, uint p3);
		int FI_GET_SHOUNIKA_JIKAN_KUBUN(int p1, int p2, int p3, int p4);
		int FI_HOKEN_HOUBETSU_IsJihi(int p1, int p2);
		int FI_HOKEN_HOUBETSU_IsKaigo(int p1, int p2);
		int FI_HOKEN_HOUBETSU_IsKenKouhi(int p1, int p2);
		int FI_HOKEN_HOUBETSU_IsKouhi(int p1, int p2);
		int FI_HOKEN_HOUBETSU_IsShinJibai(int p1, int p2);
		int FI_HOKEN_HOUBETSU_IsShougaiFukushi(int p1, int p2);
		int FI_HOKEN_HOUBETSU_IsShuhoken(int p1, int p2);
		int FI_HOKEN_HOUBETSU_getHobetuNo(int p1, int p2);
		int FI_HiTeikeiKouSeisinByouYaku_Kasan(int p1, int p2, int p3, int p4, int p5);
		int FI_KASAN_JIKASEIZAI_ETC(int p1, int p2, byte p3, int p4, byte p5, int p6, int p7, int p8, int p9, string p10, byte p11, int p12, int p13);
		int FI_RIN_SHOU_KENSHUU_KASAN(int p1, int p2, int p3, int p4, int p5);
		int FI_RITOU_KASAN(int p1, int p2, int p3, int p4, int p5);
		void FI_SET_NUM_HOKEN(int p1, int p2, int p3, uint p4, object p5);
		void FI_SET_NUM_HOKEN_ID_HOHDL(int p1, int p2, Array p3);
		void FI_SET_NUM_HOKEN_STATUS(int p1, int p2, int p3, int p4, uint p5);
		void FI_SET_NUM_PERSON(int p1, int p2, int p3, object p4);
		void FI_SET_NUM_ho_check_flag(int p1, int p2, uint p3, int p4);
		void FI_SET_NUM_ho_kidou_mode(int p1, int p2, uint p3, int p4);
		int FI_cm_5907_25_ByoumeiKaishibi(int p1, int p2, int p3, int p4, int[] p5);
		int FindDKMYKusuri(byte p1, int p2, ref short p3, ref int p4, ref short p5);
		void GetDate(int p1, int p2, out int p3, out int p4, out int p5, out int p6);
		string GetKUName(short p1, int p2);
		string GetKUName2(short p1, int p2, int p3);
		string GetKU_NAME(int p1, int p2);
		string GetKuKcode(short p1, int p2, int p3);
		int GetKusuriProp(int p1, int p2, int p3);
		int GetKusuriPropId3NcodeSeq(int p1, int p2, int p3, int p4, int p5);
		int GetSentakuCommentCount(int p1, int p2, short p3, int p4);
		void GetSentakuCommentId3Ncode(int p1, int p2, short p3, int p4, int p5, ref short p6, ref int p7);
		void InsertKo(int p1, int p2, int p3, uint p4, int p5, int p6, int p7);
		void InsertKo2(int p1, ref int p2, ref int p3, uint p4, int p5, int p6, int p7);
		void InsertOya(int p1, ref int p2, ref int p3, uint p4, int p5, int p6, int p7);
		int MI_CHECK_KIKANNAI2(int p1, int p2, int p3, int[] p4);
		int MI_COUNT_SICK_KIND(int p1, int p2, int p3, int p4, int p5, int p6, uint p7);
		double MI_CovDouble2(double p1);
		int MI_GET_HOKEN_REC(int p1, int p2);
		int MI_GET_kanjya_futan(int p1, int p2, int p3);
		int MI_GET_kanjya_futanritu(int p1, int p2, int p3);
		int MI_G_CHOUKIKASAN(int p1, int p2);
		int MI_H8YAKKYOKU_CHOUKI_MODE(int p1, int p2);
		ushort MI_HOKEN_FWORK(int p1, int p2);
		int MI_HOKEN_GAI(int p1, int p2);
		int MI_HOKEN_KU_DENCD(int p1, int p2);
		int MI_HOK_COMEH_NO(int p1, int p2);
		int MI_HOK_LOGIC(int p1, int p2, int p3);
		int MI_KAIGO_TEN(int p1, int p2, int p3, int p4);
		void MI_KASAN_AND_SETLOC_STR(int p1, ref int p2, int p3, int p4, int p5, byte p6, uint p7, int p8, ref int p9, string p10);
		void MI_KASAN_CK(int p1, ref int p2, int p3, int p4, int p5, int p6, byte p7, byte p8, uint p9, int p10);
		void MI_KASAN_CK_STR_AND_SETLOC(int p1, ref int p2, int p3, int p4, int p5, int p6, byte p7, byte p8, uint p9, string p10, int p11, ref int p12);
		int MI_KIJUN_CHOUKI(int p1, int p2);
		double MI_R4SHA5NYUshosuu(int p1, int p2, double p3, int p4);
		void MI_SAKUJYO_KASANTOTAL_REC(int p1, int p2, int p3, int p4, int p5);
		void MI_SANTEI_CK_DENCD(int p1, int p2, int p3, int p4, int p5, uint[] p6, int p7, int p8);
		int MI_SBL_JIDOU_DENSHIKATSUYO(int p1, int p2);
		int MI_SBL_JIDOU_GAIRAIKANSEN(int p1, int p2);
		int MI_SBL_JIDOU_RENKEIKYOUKA(int p1, int p2);
		int MI_SBL_JIDOU_SURVEYRANCE(int p1, int p2);
		void MI_SETDENCD_LOC(int p1, int p2, int p3, int p4, byte p5);
		void MI_SETRONRIKEKKA(int p1, int p2, int p3, int p4, int p5, int p6);
		void MI_SET_HOKEN_TEN_GA_KINGAKU(int p1, int p2, int p3, int p4);
		void MI_SET_TEIGENFLAG(int p1, int p2, uint[] p3, int p4, int p5);
		void MI_YUKOU_KO_LC_REIS(int p1, int p2, int p3, int p4, uint p5, uint p6, uint[] p7);
		int MI_cm_CountNaifukuTouyakuryouDays(int p1, int p2, uint p3, uint[] p4, int p5);
		int MI_cm_check_id3ncode(int p1, int p2, int p3, uint p4, uint p5, int p6);
		int MI_cm_locate_lc(int p1, int p2, int p3, int p4, uint p5, int p6, int p7, int p8, int p9);
		int MI_cm_max_touyaku_days(int p1, int p2, int p3, ref int p4, ref int p5, int p6, ref int p7);
		void RedirectLogic(int p1, int p2, int p3, int p4, int p5);
		void ReplaceItem(int p1, ref int p2, int p3, int p4, int p5, int p6, int p7);
		void ReplaceItem2(int p1, ref int p2, int p3, int p4, int p5, int p6, int p7);
		void ReplaceKoItem(int p1, ref int p2, int p3, int p4, int p5, int p6, int p7);
		int SearchLogicById3Ncode(int p1, int p2, short p3, int p4, int p5);
		void SetDate(int p1, int p2, int p3, int p4, int p5, int p6);
		short SetTanisuuFromServiceCode(int p1, int p2);
		// Called by the SBLBase macros (HokenDefined.8.cs).
		int MI_CheckHokenChigai(int ph, int rec);
		int MI_IsSameHokenHokenshaBango(int ph, int rec1, int rec2);
		int MI_ROUJIN_HOKEN_REC(int ph, int rec);
		int MI_SEIHO_AGE70OVER_REC(int ph, int rec);
		void MI_ADD_LOGIC_TO_HOKEN_STRUCT(int ph, int rec, int ret_ho_flag, int loc, int logic);
		int GetTanisuuFromServiceCode(int ph, int rec);
		void MI_COUNT_NYUIN_KIKAN_NISUU(int ph, int rec, out int endday, out int holidays, out int kisanbiNissuu);
		int FI_cm_KansenBoushiTaisaku_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_KouhatsuShiyouTaisei_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		void MI_CM_LION_HOGOSHA_HANI(int ph, int rec, int ret_ho_flag, int hani, uint oya_loc, uint ko_loc, uint[] reigai_loc, uint[] jouken_shohou_loc, uint[] jouken_id3, uint[] jouken_id1, int ronri, int max, uint[] reigai_shohou_loc);
		void MI_MUKOU_KO_LC_REIGAI(int ph, int rec, int ret_ho_flag, int hani, uint oya_logic, uint ko_logic, uint[] rei);
		void MI_MUKOU_KO_LC_SHOHOU_ID1(int ph, int rec, int ret_ho_flag, int hani, uint oya_logic, uint ko_logic, uint[] shohou, uint[] id1);
		void MI_MUKOU_KO_LC_ID1_REI_REIS(int ph, int rec, int ret_ho_flag, int hani, uint oya_logic, uint ko_logic, uint[] id1, uint[] rei, uint[] rei_sho);
	}

	/// <summary>Engine interface ISBLFunction: the members the rule classes call.</summary>
	[ComVisible(true)]
	public interface ISBLFunction
	{
		void MI_SBL_GET_NYUIN_PERIOD(int p1, int p2, out int p3, out int p4, out int p5);
		int MI_SBL_GET_RANGE(int p1);
		int MI_SBL_GET_RONRI_KEKKA(int p1, int p2, uint p3);
		int MI_SBL_HAS_DISEASE(int p1, uint p2, int p3);
		bool MI_SBL_HAS_HOKENSHURUI(int p1, int p2);
		void MI_SBL_INSERT(int p1, ref int p2, uint p3, ref int p4, int p5, int p6, int p7, int p8, int p9);
		void MI_SBL_INSERT_NOREDO(int p1, ref int p2, uint p3, ref int p4, int p5, int p6, int p7, int p8, int p9);
		bool MI_SBL_IS_VALID(int p1, int p2);
		void MI_SBL_SANTEI(int p1, int p2, int p3, uint p4, int p5, int p6);
		int MI_SBL_SEARCH_BY_CODE(int p1, int p2, int p3, int p4, int p5, int p6, int p7, int p8, int p9, int p10, int p11, int p12, int p13, int p14, int p15, ref Array p16);
		int MI_SBL_SEARCH_BY_CODE_ARRAY(int p1, int p2, int[] p3, int[] p4, int[] p5, int p6, int p7, int p8, int p9, int p10, int p11, int p12, int p13, int p14, int p15, ref Array p16);
		int MI_SBL_SEARCH_BY_LC(int p1, int p2, uint p3, int p4, int p5, int p6, int p7, int p8, int p9, int p10, int p11, int p12, int p13, ref Array p14);
		void MI_SBL_SET_VALIDATION(int p1, int p2, uint p3, int p4);
		// Called by the SBLBase macros (HokenDefined.8.cs, HokenMacroCall.7.cs).
		int MI_SBL_SEARCH_BY_LC_ARRAY(int ph, int rec, uint[] logic, int period_unit, int start, int start_edge, int end, int end_edge, int option, int p1, int p2, int p3, int p4, ref Array buf);
		int MI_SBL_COUNT_YAKUZAI_DKMY_KOUHATSU(int ph, int rec, uint oya_logic, uint[] logic, int period_unit, int start, int start_edge, int end, int end_edge, int option, out int count);
		int MI_SBL_NYUIN_GENGAKU(int ph, int rec, ref int ten, int ryouyou_mode, int flag1, int flag2, int flag3);
	}
	/// <summary>Engine interface IMCINF08 (named by the rules, no member called).</summary>
	[ComVisible(true)]
	public interface IMCINF08
	{
	}

	// Coclass interfaces: the objects the host hands to ISBLogicHP.Init.
	public interface MCINF01 : IMCINF01 { }
	public interface MCINF02 : IMCINF02 { }
	public interface MCINF03 : IMCINF03 { }
	public interface MCINF04 : IMCINF04 { }
	public interface MCINF05 : IMCINF05 { }
	public interface MCINF06 : IMCINF06 { }
	public interface MCINF07 : IMCINF07 { }
	public interface GBINF01 : IGBINF01 { }
	public interface SBLFunction : ISBLFunction { }
}
