// Stand-in for the check engine's COM interop assembly (SailBoatLib): the interfaces and
// enums that the rule classes of SBLogic.dll call, with just the members the rules call; the
// coclasses that implement them are the plain engine in Engine.cs.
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

	/// <summary>
	/// Search unit of a whole year (SBL14885HP: once a year). Its number is this stand-in's own,
	/// after the eight units of SearchPeriod.
	/// </summary>
	public enum TargetArea
	{
		SBAREA_YEAR = 9,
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
		int MI_CHECK_LC(int ph, int rec, int hani, uint logic);
		void MI_COUNT_SUM_LC_YAKUZAI2(int ph, int rec, int ret_ho_flag, int iHani, uint[] iLogic, uint[] iReigaiLogic, int iFlag, out int iCount, out float fSum, byte bSanzaiKongou, uint[] iTanni, uint[] iReigaiLogic2, uint[] iReigaiLogic3, out int iCount2, float fKijyunten, uint[] iPokaId3, uint[] iPokaNode);
		int MI_GET_KEISAN_DATE(int ph, int rec);
		int MI_IS_TAIIN_DAY(int ph, int i);
		int MI_LOCATE_LC_MODE(int ph, int rec, int iHani, int mode, uint logic);
		double MI_MASTER_TEN(int ph, int rec);
		void MI_SANTEI(int ph, int rec, int ilogic, int ret_ho_flag, int ten);
		int MI_cm_search_abs(int ph, int loc4, int p3, ref int loc2, int p5, int p6, uint p7, int p8, int p9, byte p10);
	}

	/// <summary>Engine interface IMCINF02: the members the rule classes call.</summary>
	[ComVisible(true)]
	public interface IMCINF02
	{
		int MI_CHECK_KOWAKE_HOKEN(int ph, int rec);
		int MI_CHECK_LAST_SHOHOU(int ph, int algorec, int rec, int hani);
		int MI_CHECK_USER(int ph, int rec, int ret_ho_flag, string str);
		int MI_CHECK_USER2(int ph, int rec, int ret_ho_flag, string str);
		int MI_CHECK_USER_KIRIKAE(int ph, int rec, int ret_ho_flag, string str);
		int MI_CHECK_USER_KIRIKAE2(int ph, int rec, int ret_ho_flag, string str);
		int MI_CHECK_USER_OR_FLAG(int ph, int rec, int ret_ho_flag, int flag, string str);
		int MI_CHECK_USER_OR_FLAG_KIRIKAE(int ph, int rec, int ret_ho_flag, int flag, string str);
		int MI_CK_HOKEN_REC_STATUS(int ph, int rec, int rec3);
		int MI_CK_HOKEN_REC_STATUS_WOLOGIC(int ph, int rec, int rec_candidate, uint thisLogic);
		int MI_CK_SICK_KIND(int ph, int rec, int sick_kind, int comehno);
		int MI_COUNT_SHINRYOU_DAYS(int ph, int rec);
		void MI_COUNT_SUM_CODE_ALL_SHOHOU(int ph, int rec, int ret_ho_flag, int hani, uint[] id3, uint[] ncode, out int pcount, out int psum);
		void MI_COUNT_SUM_CODE_COMEHCT(int ph, int rec, int ret_ho_flag, int hani, uint[] id3, uint[] ncode, out int pcount, out int psum, out int pcomehct);
		void MI_COUNT_SUM_ID3(int ph, int rec, int ret_ho_flag, int hani, uint[] id3, out int pcount, out int psum);
		int MI_COUNT_YAKKOU(int ph, int rec, int hani, uint[] id3, sbyte[] yakkou);
		void MI_COUNT_ZAIKEI(int ph, int rec, int hani, uint[] id3, uint[] zaikei, out int loc, out int pcount);
		void MI_COUNT_ZAIKEI_TANNI_KCODE4(int ph, int rec, int hani, uint[] id3, uint[] zaikei, uint[] tanni, uint[] kcode4, out int loc, out int pcount);
		float MI_GETTEN_CODE(int ph, int rec, int ret_ho_flag, byte id3, uint ncode, byte seq, float fDefaultTen);
		string MI_GETTEN_CODE_TEXT(int ph, int rec, int ret_ho_flag, byte ucID3, uint uiNCode, byte ucSeq, float fDefaultTen);
		int MI_GET_HOBETU(int ph, int rec, int ret_ho_flag, int loc);
		int MI_HOKEN_END_IF(int hoken_if_buf);
		void MI_KASAN(int ph, ref int rec, int ilogic, int ret_ho_flag, byte id3, uint ncode, int ten);
		int MI_cm_HOKEN_ELSE(int hoken_if_buf);
		int MI_cm_HOKEN_ELSE_IF(int hoken_if_buf, int x);
		int MI_cm_HOKEN_IF(int hoken_if_buf, int x);
	}

	/// <summary>Engine interface IMCINF03: the members the rule classes call.</summary>
	[ComVisible(true)]
	public interface IMCINF03
	{
		int FI_cm_sum_shoteitenwrate(int ph, int rec, int p3, double kasan_rate);
		int MI_GETDENCD_LOC(int ph, int rec, int ret_ho_flag, int rec4, int seq);
		float MI_GETTEN(int ph, int rec, int ret_ho_flag, int rec4, int logic, byte id3, uint ncode, byte seq, float p9);
		int MI_GET_JYUSHIN_KAISUU(int ph, int rec, int logic, int ret_ho_flag, out int comehnoct, out int daysct, out int kou_flag);
		int MI_GET_ROUSAI_JUSYIN_KAISUU(int ph, int rec, int logic, int ret_ho_flag, ref int comehnoct, ref int daysct, ref int hatsubyo_c, ref int kinkyu_c, int p9, int p10);
		int MI_HOKEN_HOUBETSU_isRousai(int ph, int ret_ho_flag, int rec);
		float MI_HOKEN_KEISAN_KEKKA(int ph, int rec);
		void MI_SANTEI_LOC(int ph, int rec, int ret_ho_flag, uint logic, int loc, int ten, int prity);
		int MI_YAKAN_KINMU_KANGO(int ph, int rec, int rec3, int logic);
	}

	/// <summary>Engine interface IMCINF04: the members the rule classes call.</summary>
	[ComVisible(true)]
	public interface IMCINF04
	{
		void MI_CHANGE_JIHI(int ph, int rec, int ret_ho_flag, int loc);
		void MI_CHANGE_JIHI2(int ph, int sentei_bef_rec, int ret_ho_flag, int total_rec);
		void MI_CHANGE_KAIGO(int ph, int rec, int ret_ho_flag, int loc);
		void MI_CHANGE_SHUHOKEN(int ph, int dsprec, int ret_ho_flag, int loc);
		void MI_CHECKANDMAKE_HOKEN_CHIGAI_MUSHI(int ph, int rec, int logic, int ret_ho_flag, int iHani, int id3, uint iNCode, string str, int iTen);
		void MI_CHECKANDMAKE_HOKEN_CHIGAI_MUSHI_2(int ph, int rec, uint logic, int ret_ho_flag, int r_nyuinbi, int p6, uint p7, string p8, int ten);
		int MI_CHECK_HYOUKA_HANI(int ph, int rec, int hani, uint logic, uint[] reigai);
		int MI_CHECK_KIKANNAI(int ph, int rec, int hani, int loc);
		int MI_CHECK_TUKI5KAI_BYOUIN(int ph, int rec, int ret_ho_flag, ushort byouin);
		int MI_CK_SICK_DATE_TENKI(int ph, int rec, int comehno, uint[] tenki);
		void MI_COUNT_SEIZAI_FLAG(int ph, int rec, int hani, uint[] id3, int seizai_flag, int zaikei_flag, uint[] zaikei, out int flag, out int loc, out int pcount);
		void MI_COUNT_SEIZAI_FLAG2(int ph, int rec, int hani, uint[] id3, int seizai_flag, int zaikei_flag, uint[] zaikei, out int flag, out int loc, out int pcount);
		void MI_DELETE_SAMPLE_TEN(int ph, int rec, int ret_ho_flag, int hani, uint[] logic);
		int MI_GETRONRIKEKKA(int ph, int rec, int ret_ho_flag, int loc, uint logic);
		int MI_GET_EHFLAG(int ph, int rec, int ret_ho_flag, ushort byouin);
		float MI_GET_HO_KANSAN(int ph, int rec, int rec3);
		int MI_GET_KEISAN_DATE_ORG(int ph, int rec);
		int MI_GET_NOMIKATA_DAYS(int ph, int rec, int hani, uint logic);
		int MI_GET_SHOUGAITEIDO_KUBUN(int ph, int rec, int loc);
		int MI_GET_SHOUHIZEI_HASUU(int ph, int rec, int rec3);
		float MI_GET_SHOUHIZEI_RITU(int ph, int rec, int rec3);
		int MI_GET_YOUKAIGO_KUBUN(int ph, int rec, int loc);
		int MI_IS_SHINRYOU(int ph, int rec, int rec3);
		int MI_KANKORYOFORROUJIN(int ph, int rec, int ilogic, int ret_ho_flag);
		void MI_KASAN_AND_SETLOC(int ph, ref int rec, int ilogic, int ret_ho_flag, int temp_hokenloc, byte id3, uint ncode, int ten, ref int loc);
		void MI_KASAN_AND_SETLOC_LOGIC(int ph, ref int rec, int ilogic, int ret_ho_flag, int temp_hokenloc, byte id3, uint ncode, int ten, ref int loc, uint iLOGIC);
		void MI_KASAN_CK_AND_SETLOC(int ph, ref int rec, int ilogic, int ret_ho_flag, int temp_hokenloc, int hani, int ct, byte id3, uint ncode, int ten, ref int loc);
		void MI_KASAN_CK_LOC(int ph, ref int rec, int ilogic, int ret_ho_flag, int temp_hokenloc, int hani, int ct, byte id3, uint ncode, int ten, int loc);
		void MI_KASAN_CK_LOC_LOGIC(int ph, ref int rec, int ilogic, int ret_ho_flag, int temp_hokenloc, int hani, int ct, byte id3, uint ncode, int ten, int iLOC, uint iLOGIC);
		void MI_KASAN_CK_LOC_LOGIC2(int ph, ref int rec, int logic, int ret_ho_flag, int loc, int hani, int ct, byte id3, uint ncode, int ten, int iLOC, uint iLOGIC);
		void MI_KASAN_CK_STR(int p, ref int tmp, int logic, int okFlag, int holoc, int hani, int ct, byte id3, uint ncode, string str, int ten);
		void MI_KASAN_ORGNO(int ph, ref int rec, int ilogic, int ret_ho_flag, int temp_hokenloc, byte id3, uint ncode, int ten, byte orgno);
		void MI_KASAN_ORGNO_INSTERLOC(int p, ref int tmp, int logic, int okFlag, int holoc, byte id3, uint ncode, int ten, byte orgno, int insert_loc);
		void MI_KASAN_SHOUHIZEI(int ph, int rec, int ilogic, int ret_ho_flag);
		int MI_SANTEI_CK(int ph, int rec, int ret_ho_flag, int hani, int count, uint[] logic, int ten);
		int MI_SANTEI_CK_HOKEN_CHIGAI_MUSHI(int ph, int rec, int ret_ho_flag, int hani, int count, uint[] logic, int ten);
		int MI_SANTEI_CK_MAXTEN(int ph, int rec, int ret_ho_flag, int hani, int count, uint[] logic, int ten, int max_ten);
		int MI_SANTEI_CK_REIGAI(int ph, int rec, int ret_ho_flag, int hani, int count, uint[] logic, uint[] reigai_logic, int ten);
		int MI_SANTEI_CK_STAEND(int ph, int rec, int ret_ho_flag, int hani, int count, uint[] logic, int ten, int sta_c, int end_c);
		int MI_SANTEI_CK_WITH_BUI(int ph, int rec, int ret_ho_flag, int hani, int count, uint[] logic, int ten);
		int MI_SANTEI_CK_WITH_BYOUINNO(int ph, int rec, int ret_ho_flag, int hani, int count, uint[] logic, int ten, uint byouin_no);
		int MI_SANTEI_CODE_CK(int ph, int rec, int ilogic, int ret_ho_flag, int hani, int count, byte id3, uint ncode, int ten);
		int MI_SANTEI_CODE_CK_HOKEN_CHIGAI_MUSHI(int ph, int rec, int ilogic, int ret_ho_flag, int hani, int count, byte id3, uint ncode, int ten);
		int MI_SANTEI_CODE_CK_WITH_BUI(int ph, int rec, int ilogic, int ret_ho_flag, int hani, int count, byte id3, uint ncode, int ten);
		int MI_SANTEI_CODE_CK_WITH_BYOUINNO(int ph, int rec, int ilogic, int ret_ho_flag, int hani, int count, byte id3, uint ncode, int ten, uint byouin_no);
		void MI_SET_SUUJI_SHUSHOKU(int algHandle, int algLogic, int hoken_if_int_ret, int loc, int kind, string str);
		void MI_SET_SUUJI_SHUSHOKU_SETVAL(int ph, int rec, int ret_ho_flag, int loc, int kind, string str, byte[] pData);
		float MI_TOUCH_TENSUU_IN_SHOHOU(int ph, int rec, int ret_ho_flag, int hani, uint[] logic, int mode, int days, int f_round);
		int MI_YUKOU_MUKOU_CK(int ph, int rec, int ret_ho_flag, int hani, int count, uint[] logic);
		int MI_YUKOU_MUKOU_CK2(int ph, int rec, int ret_ho_flag, int hani, int count, uint[] logic, uint[] code_logic);
	}

	/// <summary>Engine interface IMCINF05: the members the rule classes call.</summary>
	[ComVisible(true)]
	public interface IMCINF05
	{
		void MI_CHECKANDMAKE(int ph, int rec, int logic, int ret_ho_flag, int hani, byte id3, uint ncode, string str, int ten);
		void MI_CHECKANDMAKE2(int ph, int rec, int logic, int ret_ho_flag, int hani, byte id3, uint ncode, string str, int ten);
		void MI_CHECKANDMAKE3(int ph, int rec, int logic, int ret_ho_flag, int hani, byte id3, uint ncode, string str, int ten, uint iLOGIC);
		void MI_CHECKANDMAKE_2(int ph, int rec, int logic, int ret_ho_flag, int hani, byte id3, uint ncode, string str, int ten);
		void MI_CHECKANDMAKE_HOKEN_CHIGAI_MUSHI_R(int ph, int rec, int ret_ho_flag, int iHani, byte id3, uint iNCode, string str, int iTen, int iRec, uint uiLogic);
		void MI_CHECKANDMAKE_HOKEN_CHIGAI_MUSHI_R_2(int ph, int rec, int ret_ho_flag, int iHani, byte id3, uint iNCode, string str, int iTen, int iRec, uint uiLogic);
		void MI_KASAN_STR(int p, ref int tmp, int logic, int okFlag, int holoc, byte id3, uint ncode, string str, int ten);
		void MI_KASAN_STR_ORGNO(int p, ref int tmp, int logic, int okFlag, int holoc, byte id3, uint ncode, string str, int ten, byte orgno);
		void MI_KENSAKOUMOKUNUMSTR_HANI(int ph, int rec, int ret_ho_flag, int rec4, int min, int max);
		void MI_KENSAKOUMOKUNUMSTR_IJYOU(int ph, int rec, int ret_ho_flag, int rec4, int max);
		void MI_KENSAKOUMOKUNUMSTR_KOUMOKU(int ph, int rec, int ret_ho_flag, int rec4, int min);
		void MI_QUERYMAKE(int ph, int rec, int logic, int ret_ho_flag, int hani, byte id3, uint ncode, string str, int ten);
		void MI_QUERYMAKE2(int ph, int rec, int logic, int ret_ho_flag, int hani, byte id3, uint ncode, string str, int ten);
		void MI_QUERYMAKE_SETLOC(int ph, int rec, int logic, int ret_ho_flag, int hani, byte id3, uint ncode, string str, int ten, ref int loc);
		void MI_QUERYMAKE_SETLOC2(int ph, int rec, int logic, int ret_ho_flag, int hani, byte id3, uint ncode, string str, int ten, out int loc);
		void MI_QUERYMAKE_WITH_BYOUINNO(int ph, int rec, int logic, int ret_ho_flag, int hani, byte id3, uint ncode, string str, int ten, uint byouin_no);
		void MI_TOUCH_CHOUZAIRYOU(int ph, ref int rec, int ret_ho_flag, uint logic, int max);
		void MI_TOUCH_SHOCHI_JIKAN(int ph, int rec, int ret_ho_flag, int rec4, float Y);
	}

	/// <summary>Engine interface IMCINF06: the members the rule classes call.</summary>
	[ComVisible(true)]
	public interface IMCINF06
	{
		void MI_APPENDBAIRITSUINSHOCHIMEI(int ph, int rec, int ret_ho_flag, int point, double bairitsu);
		void MI_APPENDSTRINGINSHOCHIMEI(int ph, int rec, int ret_ho_flag, string p4);
		double MI_CC_KANSAN(int ph, int rec);
		void MI_CHANGE_LOGIC(int ph, int rec, int logic, int ret_ho_flag, uint newlogic);
		int MI_COUNT_NAIFUKUTOUYAKU_DAYS(int ph, int rec, uint logic, uint[] yaku_logic);
		int MI_FILM_MAISUU(int ph, int rec);
		void MI_GENGAKU_TOTALREC_HOSEI(int ph, int rec, int ret_ho_flag, int hani, uint[] id3, uint[] ncode, double ritu);
		int MI_GETDENCD_CODE(int ph, int ret_ho_flag, byte id3, uint ncode, byte seq);
		double MI_GETTEN_LOC(int ph, int ret_ho_flag, int rec, byte seq, float p5);
		int MI_GET_OYA_ID3(int ph, int rec);
		int MI_GET_OYA_NCODE(int ph, int rec);
		void MI_HEISI_GENNGAKU(int ph, int rec, int logic, int ret_ho_flag, int hani, uint iLOGIC, double kaketitu, int prity);
		int MI_HOKEN_BUNJOU_UCHIZEI(int ph, int rec);
		int MI_HOKEN_ID_1(int ph, int rec);
		void MI_HOKEN_IF_CK(int ph, int logic, int ret_ho_flag, int hoken_loc, int hoken_if_buf, int loc);
		int MI_HOKEN_KAZOKU(int ph, int rec);
		int MI_HOKEN_MAKE_DE_TUKURARETA(int ph, int rec);
		int MI_HOKEN_QUERY_MAKE(int ph, int rec);
		int MI_HOKEN_TEN_GA_KINGAKU(int ph, int rec);
		int MI_HOK_BYOUIN_NO(int ph, int rec);
		int MI_IS_NOT_SAME_SHOHOU(int ph, int logic, int loc, int loc2);
		int MI_IS_SAME_SHOHOU(int ph, int logic, int ret_ho_flag, int loc, int loc2);
		double MI_KENSA_INNAI_INGAI(int ph, int rec);
		double MI_KETUEKI_RYOU(int ph, int rec);
		void MI_MUKOU_KUSURI(int ph, int rec, int ret_ho_flag, int hani, uint[] oya_id3, byte ku_syurui);
		int MI_NYUIN_GETU(int ph, int rec);
		int MI_NYUIN_NICHI(int ph, int rec);
		int MI_ORGINAL_SHOHOU(int ph, int rec);
		int MI_OUSHIN_JIKAN(int ph, int rec);
		double MI_OUSHIN_KYORI(int ph, int rec);
		int MI_OUT_ERRMSG(int ph, int rec, int ret_ho_flag, string err_msg);
		void MI_OUT_ERRMSG_WITHSTYLE(int ph, int rec, int ret_ho_flag, string err_msg, uint style);
		void MI_OUT_WARNINGMSG(int ph, int rec, int ret_ho_flag, string err_msg);
		int MI_OYA_ID3(int ph, int rec);
		int MI_OYA_NCODE(int ph, int rec);
		int MI_PRINT_CTL_FLAG(int ph, int rec);
		void MI_SAIHYOUKA_LOC(int ph, int ret_ho_flag, int rec);
		int MI_SHOCHI_ID3(int ph, int rec);
		double MI_SHOCHI_JIKAN(int ph, int rec);
		int MI_SHOCHI_NCODE(int ph, int rec);
		int MI_SHOCHI_SEQ(int ph, int rec);
		double MI_SHUJYUTU_SHINKEISYU(int ph, int rec);
		double MI_SHUJYUTU_SUIKAN(int ph, int rec);
		double MI_SHUJYUTU_YUBISUU(int ph, int rec);
		int MI_TANNI(int ph, int rec);
		int MI_TOUCH_ROUSAI_NAIKASAISHIN_TOKU(int ph, int rec, int logic, int ret_ho_flag, int hani, int kijyun_ten, int ten, int prity);
		int MI_TOUYAKU_DAYS(int ph, int rec);
		double MI_VOLUME(int ph, int rec);
		int MI_YUKETU_RYOU(int ph, int rec);
	}

	/// <summary>Engine interface IMCINF07: the members the rule classes call.</summary>
	[ComVisible(true)]
	public interface IMCINF07
	{
		void Assign_If_Inherited_Handle(int ph, int rec, int p3);
		int CheckUserListBox(int phstp, int executeRec, int[] id3, int[] ncode, int[] seq, string title, string msg, int defIdx);
		int CurrentPhaseInDeferCall { get; }
		void DeferCall(int ph, int GetChildLogic, int defer_call_event_id, int p4);
		void DeferCallNoRepeat(int ph, int p2, int p3, int p4);
		int FI_CHECK_HISANTEI_KOTSUEN_KENSA(int ph, int rec, int rec3);
		float FI_CM_SUM_YUKETU_YAKU_CC_1SHOHOU(int ph, int rec, int rec3, int loc);
		void FI_COUNT_SUM_LC(int ph, int rec, int hani, int flag, uint[] loc, uint[] reigai_loc, ref int count, ref float sum, byte sanzai_kongou, uint[] tanni, uint[] reigai_loc2, uint[] reigai_loc3, ref int pCount, float kijyunten, uint[] poka_id3, uint[] poka_ncode, ref int pCOMEHNOCT, ref int pDAYSCT, uint sta_c, uint end_c);
		void FI_COUNT_SUM_LC_DOUBLE(int ph, int rec, int hani, int flag, uint[] loc, uint[] reigai_loc, ref int count, ref double sum, byte sanzai_kongou, uint[] tanni, uint[] reigai_loc2, uint[] reigai_loc3, ref int pCount, float kijyunten, uint[] poka_id3, uint[] poka_ncode, ref int pCOMEHNOCT, ref int pDAYSCT, uint sta_c, uint end_c);
		double FI_CovDouble(int ph, int rec, double fnum);
		object FI_GET_NUM_HOKEN(int ph, int index, uint PropMember);
		void FI_GET_NUM_HOKEN_ID_HOHDL(int p1, int index, ref Array o);
		int FI_GET_NUM_HOKEN_LOGIC(int ph, int loc, int p3);
		uint FI_GET_NUM_HOKEN_STATUS(int p1, int p2, int p3);
		object FI_GET_NUM_PERSON(int p1, int p2);
		void FI_GET_NUM_PERSON_HONAME_HOLOGIC(int ph, int k, ref Array hok_num);
		object FI_GET_NUM_ho_check_flag(int ph, int rec, uint PropMember);
		object FI_GET_NUM_ho_kidou_mode(int ph, int rec, uint PropMember);
		object FI_GET_NUM_hoken_mode(int ph, int rec, uint PropMember);
		int FI_GET_SHOUNIKA_JIKAN_KUBUN(int ph, int rec, int rec3, int logic);
		int FI_HOKEN_HOUBETSU_IsJihi(int ph, int rec);
		int FI_HOKEN_HOUBETSU_IsKaigo(int ph, int rec);
		int FI_HOKEN_HOUBETSU_IsKenKouhi(int ph, int rec);
		int FI_HOKEN_HOUBETSU_IsKouhi(int ph, int rec);
		int FI_HOKEN_HOUBETSU_IsShinJibai(int ph, int rec);
		int FI_HOKEN_HOUBETSU_IsShougaiFukushi(int ph, int rec);
		int FI_HOKEN_HOUBETSU_IsShuhoken(int ph, int rec);
		int FI_HOKEN_HOUBETSU_getHobetuNo(int ph, int rec);
		int FI_HiTeikeiKouSeisinByouYaku_Kasan(int ph, int rec, int rec3, int logic, int p5);
		int FI_KASAN_JIKASEIZAI_ETC(int ph, int rec, byte ho_flag, int loc, byte id3, int ncode, int ten, int orgno, int flag, string str, byte id3_2, int ncode_2, int ten_2);
		int FI_RIN_SHOU_KENSHUU_KASAN(int ph, int rec, int rec3, int logic, int p5);
		int FI_RITOU_KASAN(int ph, int rec, int rec3, int logic, int p5);
		void FI_SET_NUM_HOKEN(int ph, int ret_ho_flag, int rec, uint PropMember, object dVOLUME);
		void FI_SET_NUM_HOKEN_ID_HOHDL(int p1, int index, Array o);
		void FI_SET_NUM_HOKEN_STATUS(int ph, int p2, int loc, int p4, uint value);
		void FI_SET_NUM_PERSON(int p1, int p2, int p3, object value);
		void FI_SET_NUM_ho_check_flag(int ph, int rec, uint PropMember, int val);
		void FI_SET_NUM_ho_kidou_mode(int ph, int rec, uint PropMember, int val);
		int FI_cm_5907_25_ByoumeiKaishibi(int ph, int rec, int logic, int p4, int[] Kaishibi);
		int FindDKMYKusuri(byte p1, int p2, ref short dkmyId3, ref int dkmyNcode, ref short dkmySeq);
		void GetDate(int ph, int rec, out int tmpyear, out int tmpmonth, out int tmpday, out int tmpflag);
		string GetKUName(short srcId3, int maxCode);
		string GetKUName2(short dkmyId3, int dkmyNcode, int dkmySeq);
		string GetKU_NAME(int ph, int loc);
		string GetKuKcode(short dkmyId3, int dkmyNcode, int dkmySeq);
		int GetKusuriProp(int ph, int rec, int id);
		int GetKusuriPropId3NcodeSeq(int ph, int id3, int ncode, int seq, int id);
		int GetSentakuCommentCount(int ph, int rec, short id3, int ncode);
		void GetSentakuCommentId3Ncode(int ph, int rec, short id3, int ncode, int i, ref short p6, ref int p7);
		void MakeSentakuCommentNcode(int ph, int rec);
		int GetSentakuCommentCount2(int ph, int rec, short id3, int ncode, short cnt);
		void GetSentakuCommentId3Ncode2(int ph, int rec, short id3, int ncode, short cnt, int i, ref short p6, ref int p7);
		void InsertKo(int ph, int rec, int p3, uint p4, int p5, int p6, int p7);
		void InsertKo2(int ph, ref int oyarec, ref int orgSentakuCommentRec, uint logic, int id3, int ncode, int p7);
		void InsertOya(int ph, ref int rec, ref int oya_rec, uint logic, int p5, int p6, int p7);
		int MI_CHECK_KIKANNAI2(int ph, int hani, int rec, int[] Kaishibi);
		int MI_COUNT_SICK_KIND(int ph, int rec, int ret_ho_flag, int sick_kind, int by_logic, int with_utagi, uint iCOMEHNO);
		double MI_CovDouble2(double fnum);
		int MI_GET_HOKEN_REC(int ph, int i);
		int MI_GET_kanjya_futan(int ph, int rec, int loc);
		int MI_GET_kanjya_futanritu(int ph, int rec, int loc);
		int MI_G_CHOUKIKASAN(int ph, int rec);
		int MI_H8YAKKYOKU_CHOUKI_MODE(int ph, int rec);
		ushort MI_HOKEN_FWORK(int ph, int rec);
		int MI_HOKEN_GAI(int ph, int rec);
		int MI_HOKEN_KU_DENCD(int ph, int rec);
		int MI_HOK_COMEH_NO(int ph, int rec);
		int MI_HOK_LOGIC(int ph, int rec, int off);
		int MI_KAIGO_TEN(int ph, int rec, int h1204_ten, int h1504_ten);
		int MI_GetKaigoTen(int ph, int rec, uint logic, int youkaigo_kubun);
		int MI_GetKaigoCodeTen(int ph, int rec, uint logic, int youkaigo_kubun, ref int dencd, ref int ten, ref string dencdstr);
		int MI_GetServiceCode(int ph, string table, int no, int youkaigo_kubun, int sub, int flags);
		void MI_KASAN_AND_SETLOC_STR(int p, ref int tmp, int logic, int okFlag, int holoc, byte id3, uint ncode, int ten, ref int loc, string str);
		void MI_KASAN_CK(int p, ref int tmp, int logic, int okFlag, int holoc, int hani, byte ct, byte id3, uint ncode, int ten);
		void MI_KASAN_CK_STR_AND_SETLOC(int p, ref int tmp, int logic, int okFlag, int holoc, int hani, byte ct, byte id3, uint ncode, string str, int ten, ref int loc);
		int MI_KIJUN_CHOUKI(int ph, int rec);
		double MI_R4SHA5NYUshosuu(int ph, int rec, double dnum, int loc);
		void MI_SAKUJYO_KASANTOTAL_REC(int ph, int rec, int logic, int ret_ho_flag, int kasan_loc);
		void MI_SANTEI_CK_DENCD(int ph, int rec, int ho_flag, int hani, int count, uint[] loc, int ten, int dencd);
		int MI_SANTEI_CK_WITH_KUSURI(int ph, int rec, int ret_ho_flag, int hani, int count, uint[] logic, int ten);
		int MI_SBL_JIDOU_DENSHIKATSUYO(int ph, int rec);
		int MI_SBL_JIDOU_GAIRAIKANSEN(int ph, int rec);
		int MI_SBL_JIDOU_RENKEIKYOUKA(int ph, int rec);
		int MI_SBL_JIDOU_SURVEYRANCE(int ph, int rec);
		void MI_SETDENCD_LOC(int ph, int rec, int ret_ho_flag, int loc, byte dencd);
		void MI_SETRONRIKEKKA(int ph, int rec, int ret_ho_flag, int loc, int logic, int state);
		void MI_SET_HOKEN_TEN_GA_KINGAKU(int ph, int rec, int loc, int val);
		void MI_SET_TEIGENFLAG(int ph, int rec, uint[] iLOGIC, int iF_TEIGEN, int rec5);
		void MI_YUKOU_KO_LC_REIS(int ph, int rec, int ret_ho_flag, int hani, uint iOYA_LOGIC, uint ko_logic, uint[] rei_sho);
		void MI_YUKOU_HI_TEN_LC(int ph, int rec, int ho_flag, int hani, uint logic, int count, int prity);
		void MI_YUKOU_HI_TEN_LC_WITH_BUI(int ph, int rec, int ho_flag, int hani, uint logic, int count);
		void MI_YUKOU_HI_TEN_LC_BY_ID_SUM_WITHOUT_ID(int ph, int rec, int ho_flag, int hani, uint logic, int count);
		int MI_cm_CountNaifukuTouyakuryouDays(int ph, int voh, uint slogic, uint[] p4, int p5);
		int MI_cm_check_id3ncode(int ph, int rec, int hani, uint id3, uint ncode, int flag);
		int MI_cm_locate_lc(int ph, int rec, int hani, int s_normal_algo, uint logic, int minid14, int maxid14, int minid13, int maxid13);
		int MI_cm_max_touyaku_days(int ph, int rec, int hani, ref int id3, ref int ncode, int mode, ref int seq);
		void RedirectLogic(int ph, int rec, int Algologic, int logic, int type);
		void ReplaceItem(int ph, ref int rec, int logic, int ret_ho_flag, int id3, int ncode, int seq);
		void ReplaceItem2(int ph, ref int rec, int logic, int ret_ho_flag, int id3, int ncode, int seq);
		void ReplaceKoItem(int ph, ref int rec, int logic, int ret_ho_flag, int id3, int ncode, int seq);
		int SearchLogicById3Ncode(int ph, int rec, short id3, int ncode, int p5);
		void SetDate(int ph, int orgSentakuCommentRec, int tmpyear, int tmpmonth, int tmpday, int p6);
		short SetTanisuuFromServiceCode(int ph, int rec);
		// Called by the SBLBase macros (HokenDefined.Macros.cs).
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
		// Called by the SBLBase macros (HokenMacroCall): validity of the child lines and the re-evaluation of a record.
		void MI_MUKOU_KO_LC(int ph, int rec, int ho_flag, int hani, uint oya_logic, uint ko_logic);
		void MI_MUKOU_KO_LC_ID3_REI_REIS(int ph, int rec, int ho_flag, int hani, uint oya_logic, uint ko_logic, uint[] id3, uint[] rei, uint[] rei_sho);
		void FI_cm_SaiHyoukaHokenRec(int ph, int rec, int loc, int logic, int ho_flag, int p1, int p2);
		// Past receipts and periods.
		int MI_IS_ReadPast(int ph);
		int MI_GET_KISANBI(int ph, int rec, uint logic);
		int MI_CHECK_KIKANNAI_GETKIKAN(int ph, int rec, int hani, int loc, int[] kikan);
		int MI_CK_INAI(int ph, int rec, int hani, int cvisit);
		// Searches, counts and totals.
		int MI_LOCATE_KUSURI(int ph, int rec, int hani, uint[] id3, int kind, uint[] reigai);
		int MI_LOCATE_LC_ID3NCODE_ARREY(int ph, int rec, int hani, uint[] logics, uint[] id3, uint[] ncode);
		void MI_COUNT_SUM_CODE_REIGAI(int ph, int rec, int ho_flag, int hani, uint[] id3, uint[] ncode, uint[] reigai, out int pcount, out int psum);
		float MI_SUM_CHUSHA_YAKU_CC_IN_1DAY(int ph, int rec, int ho_flag, uint[] logic);
		float MI_SUM_CHUSHA_YAKU_CC_ROUJIN(int ph, int rec, int ho_flag, uint[] logics, out float psum);
		double MI_TouchTenteki(int ph, int rec, int ho_flag, double total, uint[] logic);
		int MI_MAKE_TOTAL(int ph, int rec, int logic, int ho_flag, int hani, uint[] logics, int id9, int id6, int count, double ten);
		int MI_MAKE_TOTAL_ORIGINAL(int ph, int rec, int logic, int ho_flag, int hani, uint[] logics, int id9, int id6, int count, double ten, double original_ten);
		int MI_MAKE_TOTAL_LOGIC(int ph, int rec, int logic, int ho_flag, int hani, uint[] logics, uint[] with_logics, int id9, int id6, int count, double ten);
		void MI_GENNGAKU(int ph, int rec, int logic, int ho_flag, double ritu, int marume);
		// Checks, warnings and automatic additions.
		int MI_IsDigitalSatsuei(int ph, int rec);
		int MI_IsShippu70Over_CalcOverTen(int ph, int rec, out double overTen);
		void MI_ShowEkizaiWarning(int ph, int rec, uint logic);
		void MI_CheckKouseishinChoukiTouyaku(int ph, int rec, int flag);
		void MI_JidouSanteiKansensho2(int ph, int rec, int ho_flag, int mode, short id3, int ncode, int santei);
		void MI_JidouSanteiNyuyoujiKansensho2(int ph, int rec, int ho_flag, int mode, short id3, int ncode);
		// Inpatient reductions and the stay period.
		int FI_cm_Gaihaku(int ph, int rec, int loc, int logic, int ho_flag, int ten, int tokurei);
		int FI_cm_H14NyuinGensan(int ph, int rec, int loc, int ho_flag, ref int ten);
		int FI_cm_H14TokuteiNyuinGensan(int ph, int rec, int loc, int ho_flag, ref int ten);
		int FI_cm_H14TokuteiNyuinRyouTouGensan(int ph, int rec, int loc, int ho_flag, ref int ten, int basis);
		int FI_cm_H14_Over180DaysNyuinGengaku(int ph, int rec, ref int loc, int logic, int ho_flag, ref int ten, int basis);
		int FI_H22_KIHON_NYUUIN_GENSAN(int ph, int rec, int loc, int ho_flag, ref int ten, int basis);
		int FI_H26_YAKIN_CHOUKA_GENZAN(int ph, int rec, int loc, int ho_flag, int tokurei, ref int ten);
		int FI_H30_NYUUIN_GENSAN(int ph, int rec, int loc, int ho_flag, ref int ten, int basis);
		int FI_SBL_2018_NYUIN_TOKUTEIBIGENZAN(int ph, int rec, int loc, int ho_flag, ref int ten, int logic);
		int FI_SBL_H24_NYUIN_GENGAKU(int ph, int rec, int loc, int ho_flag, ref int ten, int logic, out int tokuteiJikan, out int tokuteiYoubi);
		void FI_cm_AppendNyuinKikanStrToKoumokuMei(int ph, int rec, int loc, int ho_flag, string str);
		int FI_cm_CheckManseiToutsuShokaiTuki(int ph, int rec, int loc);
		// Rehabilitation (Rousai and early rehabilitation).
		int FI_cm_CkRihaKouRoukanjya(int ph, int rec, int loc, int logic, int ho_flag, out int tai);
		int FI_cm_CheckOverHatsuByouIn3Month(int ph, int rec, int loc, int logic, int ho_flag, int kaisu, int e, ref int ki_tai);
		int FI_cm_CkSoukiRihabiriKasan(int ph, int rec, int loc, int logic, int ho_flag, ref int ki_tai);
		// Additions of the ward and the stay.
		int FI_cm_Chiiki_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_ZaitakuKanjyaOukyu_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_ShinRyouroku_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_HIVKansenSha_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_KyukyuHansouShoukai_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_KyukyuHansouUkeire_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_RyouyouKankyo_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_KyoudoKoudouShougai_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_KinkyuIryouKanri_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_SesshokuShougai_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_JyuudoAlcholIzonshou_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_ShouniRyouyouKankyoTokubetu_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_JyuuShouSha_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_MukinChiryouShitsu_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_HouShaSenChiryouByoushitsu_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_KyuseikiTaiinChousei_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_ChiikiIryouSienByouin_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_SeiShinKaSoChi_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_NyuinJiIgakuKanri_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_KanwakeaShinryou_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_KokyuuCareTeam_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_TokushuShittukan_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_ShoukaiGairai_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_KyuseiKiByouin_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_KyuseiKiTokuteiByouin_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_KyuseikiKangoHojyo_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_EiyouSupportTeam_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_JyuuShouHifuKaiyou_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_SeiShinKaOukyu_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_JidouShisyunkiSeisinka_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_ShinseijiNyuinIryouKanri_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_RyouyouNyuin_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_SeiShinKaKakuri_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_SeiShinByoutouNyuin_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_ShinryouJyoRyouyou_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_NyuYouji_Youji_Kasan(int ph, int rec, int loc, int logic, int ho_flag, int logic2);
		int FI_cm_ShinseiJi_NyuuJi_Kasan(int ph, int rec, int loc, int logic, int ho_flag, int Loc);
		int FI_cm_KangoHojyo_Kasan(int ph, int rec, int loc, int logic, int ho_flag, int mode);
		int FI_cm_KangoHaichi_Kasan(int ph, int rec, int loc, int logic, int ho_flag, int mode);
		int FI_cm_NanByou_NiruiKansen_Kasan(int ph, int rec, int loc, int logic, int ho_flag, int santeino);
		int FI_cm_ChouJyuushou_JyunChouJyushou_Kasan(int ph, int rec, int loc, int logic, int ho_flag, int mode);
		int FI_cm_TokubetuKango_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_TokubetuKangoHojyo_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_RyouyouByoutou_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
		int FI_cm_ZaitakuJyushou_Kasan(int ph, int rec, int loc, int logic, int ho_flag);
	}

	/// <summary>Engine interface ISBLFunction: the members the rule classes call.</summary>
	[ComVisible(true)]
	public interface ISBLFunction
	{
		void MI_SBL_GET_NYUIN_PERIOD(int ph, int rec, out int months, out int days, out int nissuu);
		int MI_SBL_GET_RANGE(int ph);
		int MI_SBL_GET_RONRI_KEKKA(int ph, int index, uint logic);
		int MI_SBL_HAS_DISEASE(int ph, uint p2, int p3);
		bool MI_SBL_HAS_HOKENSHURUI(int ph, int p2);
		void MI_SBL_INSERT(int ph, ref int rec, uint logic, ref int loc, int p5, int p6, int id3, int nCode, int p9);
		void MI_SBL_INSERT_NOREDO(int ph, ref int i, uint logic, ref int loc, int p5, int p6, int id3, int nCode, int ShochiSeq);
		bool MI_SBL_IS_VALID(int ph, int kRec);
		void MI_SBL_SANTEI(int ph, int h_loc, int rec, uint logic, int point, int prity);
		int MI_SBL_SEARCH_BY_CODE(int ph, int rec, int id3, int ncode, int seq, int period_unit, int start, int start_edge, int end, int end_edge, int option, int p1, int p2, int p3, int p4, ref Array buf);
		int MI_SBL_SEARCH_BY_CODE_ARRAY(int ph, int rec, int[] id3, int[] ncode, int[] seq, int period_unit, int start, int start_edge, int end, int end_edge, int option, int p1, int p2, int p3, int p4, ref Array buf);
		int MI_SBL_SEARCH_BY_LC(int ph, int rec, uint logic, int period_unit, int start, int start_edge, int end, int end_edge, int option, int p1, int p2, int p3, int p4, ref Array buf);
		void MI_SBL_SET_VALIDATION(int ph, int rec, uint thisLogic, int nSet);
		// Called by the SBLBase macros (HokenDefined.Macros.cs, HokenMacroCall.RuleMacros.cs).
		int MI_SBL_SEARCH_BY_LC_ARRAY(int ph, int rec, uint[] logic, int period_unit, int start, int start_edge, int end, int end_edge, int option, int p1, int p2, int p3, int p4, ref Array buf);
		int MI_SBL_COUNT_YAKUZAI_DKMY_KOUHATSU(int ph, int rec, uint oya_logic, uint[] logic, int period_unit, int start, int start_edge, int end, int end_edge, int option, out int count);
		int MI_SBL_NYUIN_GENGAKU(int ph, int rec, ref int ten, int oyado, int renewFlagOn, int nekiri, int mibirai);
	}
	/// <summary>Engine interface IMCINF08 (named by the rules, no member called).</summary>
	[ComVisible(true)]
	public interface IMCINF08
	{
	}

	// The coclasses (the objects the host hands to ISBLogicHP.Init) are the classes in Engine.cs.
}
