/*
 * Connects the receipt-logic macros to the HC01, HC04, HC05, HC07 and SBLF routines, and checks a
 * set of inpatient additions. The wrappers get the algorithm handle from PHALGO_STRUCT(), and the
 * record from REC() unless the caller passes a position. Most of them also read LOGIC() and
 * RET_HO_FLAG() before forwarding. Each addition check stops with 0 when its flag parameter is
 * false, finds its code in R_1SHOHOU and usually a facility record with CHECK_LC in R_1RAIIN, then
 * places SANTEI_LOC or JYOUTAI_KETUSTEI_LOC with HO_MUKOU between HOKEN_IF, HOKEN_ELSE and
 * HOKEN_END_IF calls. Those brackets are plain method calls, so every line between them runs in
 * C#. Each HOKEN_IF here is closed by its own HOKEN_END_IF, innermost first, and every addition
 * check returns 0.
 */
using System.Windows.Forms;


using SBLBase;
using SailBoatLib;

namespace SBLBase
{
	// レセプトロジックの機能メソッドの呼び出しをサポートするクラス

	public abstract partial class HokenMacroCall : HokenDefined
	{
		/// <summary>
		/// Passes rec by ref to HC07, but rec is a value parameter here, so any change HC07 makes
		/// is not seen by the caller; KASAN_CK_LOC_LOGIC2 instead stores its moved rec back.
		/// </summary>
		public void ReplaceItem2(int rec, int ID3, int NCODE, int SEQ)
		{
			int hc07 = PHALGO_STRUCT();
			int idwLogic = LOGIC();
			int hoFlag = RET_HO_FLAG();

			HC07.ReplaceItem2(hc07, ref rec, idwLogic, hoFlag, ID3, NCODE, SEQ);
		}

		/// <summary>
		/// Same preparation as ReplaceItem2, routed to HC07.ReplaceKoItem.
		/// </summary>
		public void ReplaceKoItem(int rec, int ID3, int NCODE, int SEQ)
		{
			int hc07 = PHALGO_STRUCT();
			int idwLogic = LOGIC();
			int hoFlag = RET_HO_FLAG();

			HC07.ReplaceKoItem(hc07, ref rec, idwLogic , hoFlag, ID3, NCODE, SEQ);
		}

		/// <summary>
		/// Takes an explicit handle and start record; the LOCATE_LC_ID helpers below fill it with
		/// S_NORMAL_ALGO as mode and 0, 0 for the ID pair they do not bound.
		/// </summary>
		public int cm_locate_lc(int AlgoHandle, int rec, int hani, int mode, uint logic, int minid14, int maxid14, int minid13, int maxid13)
		{
			return HC07.MI_cm_locate_lc(AlgoHandle, rec, hani, mode, logic, minid14, maxid14, minid13, maxid13);
		}

		/// <summary>
		/// Searches from the caller's LOC rather than REC(), bounded by ID14 only, with the ID13
		/// bounds sent as 0 and 0.
		/// </summary>
		public int LOCATE_LC_ID14_LOC(int HANI, uint LOGIC, int MINID14, int MAXID14, int LOC)
		{
			int hc07 = PHALGO_STRUCT();
			return cm_locate_lc(hc07, LOC, HANI, S_NORMAL_ALGO, LOGIC, MINID14, MAXID14, 0, 0);
		}

		/// <summary>
		/// Starts from the current REC() and bounds the search by ID13 only.
		/// </summary>
		public int LOCATE_LC_ID13(int HANI, uint LOGIC, int MINID13, int MAXID13)
		{
			int hc07 = PHALGO_STRUCT();
			int rec = REC();
			return cm_locate_lc(hc07, rec, HANI, S_NORMAL_ALGO, LOGIC, 0, 0, MINID13, MAXID13);
		}

		/// <summary>
		/// Same ID13 search as LOCATE_LC_ID13, but starting from the caller's LOC.
		/// </summary>
		public int LOCATE_LC_ID13_LOC(int HANI, uint LOGIC, int MINID13, int MAXID13, int LOC)
		{
			int hc07 = PHALGO_STRUCT();
			return cm_locate_lc(hc07, LOC, HANI, S_NORMAL_ALGO, LOGIC, 0, 0, MINID13, MAXID13);
		}

		/// <summary>
		/// Goes to HC01 instead of HC07 and lets the caller pick the mode, where the other locate
		/// helpers fix S_NORMAL_ALGO.
		/// </summary>
		public int LOCATE_LC_MODE(int iHani, uint LOGIC, int MODE)
		{
			int hc01 = PHALGO_STRUCT();
			int rec = REC();
			return HC01.MI_LOCATE_LC_MODE(hc01, rec, iHani, MODE, LOGIC);
		}


		/// <summary>
		/// A rec of -1 is taken as no record and gives 0 without a read; otherwise field 2 is read
		/// and narrowed to int.
		/// </summary>
		public int RAIIN_YEAR(int rec)
		{
			// 来院情報の年のフィールド位置
			if(rec != -1){
				return (int)GET_NUM_HOKEN(rec, 2);
			}else{
				return 0;
			}
		}

		/// <summary>
		/// Same -1 rule as RAIIN_YEAR, reading field 3.
		/// </summary>
		public int RAIIN_MONTH(int rec)
		{
			// 来院情報の月のフィールド位置
			if(rec != -1){
				return (int)GET_NUM_HOKEN(rec, 3);
			}else{
				return 0;
			}
		}

		/// <summary>
		/// Same -1 rule as RAIIN_YEAR, reading field 4.
		/// </summary>
		public int RAIIN_DAY(int rec)
		{
			// 来院情報の日のフィールド位置
			if(rec != -1){
				return (int)GET_NUM_HOKEN(rec, 4);
			}else{
				return 0;
			}
		}

		/// <summary>
		/// id3 and ncode are reinterpreted as unsigned, so a value of -1 arrives as 4294967295.
		/// </summary>
		public int cm_check_id3ncode(int AlgoHandle, int rec, int hani, int id3, int ncode, int flag )
		{
			return HC07.MI_cm_check_id3ncode(AlgoHandle, rec, hani, (uint)id3, (uint)ncode, flag);
		}

		/// <summary>
		/// Checks from position LOC with flag 0.
		/// </summary>
		public int CHECK_CODE_FROM_LOC(int HANI, int ID3, int NCODE, int LOC)
		{
			int hc07 = PHALGO_STRUCT();

			return cm_check_id3ncode(hc07, LOC, HANI, ID3, NCODE, 0);
		}

		public int cm_max_touyaku_days(int AlgoHandle, int rec, int hani, ref int id3, ref int ncode,int mode, ref int seq)
		{
			return HC07.MI_cm_max_touyaku_days(AlgoHandle, rec, hani, ref id3, ref ncode, mode, ref seq);
		}

		/// <summary>
		/// seq starts at the fixed 0x0FFFFFFF and whatever HC07 writes back into it is dropped,
		/// while ID3 and NCODE still return to the caller by ref; use the SEQ overload to supply or
		/// read it.
		/// </summary>
		public int MAX_TOUYAKU_DAYS_INID3NCODE(int HANI, ref int ID3, ref int NCODE, int MODE)
		{
			int hc07 = PHALGO_STRUCT();
			int rec = REC();
			int seq = 0x0FFFFFFF;

			return cm_max_touyaku_days(hc07, rec, HANI, ref ID3, ref NCODE, MODE, ref seq);
		}

		/// <summary>
		/// Same search, but the caller supplies SEQ and receives the value HC07 leaves in it.
		/// </summary>
		public int MAX_TOUYAKU_DAYS_INID3NCODESEQ(int HANI, ref int ID3, ref int NCODE, int MODE, ref int SEQ)
		{
			int hc07 = PHALGO_STRUCT();
			int rec = REC();

			return cm_max_touyaku_days(hc07, rec, HANI, ref ID3, ref NCODE, MODE, ref SEQ);
		}

		/// <summary>
		/// The caller's Kaishibi array goes to HC07 with the range and the current record.
		/// </summary>
		public int CHECK_KIKANNAI2(int HANI, int[] Kaishibi)
		{
			int hc07 = PHALGO_STRUCT();
			int rec = REC();

			return HC07.MI_CHECK_KIKANNAI2(hc07, HANI, rec, Kaishibi);
		}

		/// <summary>
		/// HOFLAG is sent as 1 or 0 and logic is narrowed to int; the array is passed without ref,
		/// so HC07 can fill its elements but cannot replace the caller's array.
		/// </summary>
		public int cm_5907_25_ByoumeiKaishibi(int rec, uint logic, bool HOFLAG, ref int[] Kaishibi)
		{
			int hc07 = PHALGO_STRUCT();
			return HC07.FI_cm_5907_25_ByoumeiKaishibi(hc07, rec, (int)logic, HOFLAG ? 1 : 0, Kaishibi);
		}

		/// <summary>
		/// Returns before touching HC05 when HO_FLAG() is false. ID3 is cut to a byte and TEN to
		/// int: an ID3 of 300 arrives as 44, and a TEN above int.MaxValue loses its high bits in
		/// the default unchecked context.
		/// </summary>
		public void CHECKANDMAKE_2(int HANI, int ID3, int NCODE, string STR, long TEN)
		{
			if(!HO_FLAG()) {
				return;
			}
			int hc05 = PHALGO_STRUCT();
			int rec = REC();
			int logic = LOGIC();
			int hoFlag = RET_HO_FLAG();
			
			HC05.MI_CHECKANDMAKE_2(hc05, rec, logic, hoFlag, HANI, (byte)ID3, (uint)NCODE, STR, (int)TEN);
		}

		/// <summary>
		/// Has the same HO_FLAG() gate as CHECKANDMAKE_2; the caller's iRec and uiLogic go as extra
		/// arguments beside REC(), and LOGIC() is not read.
		/// </summary>
		public void CHECKANDMAKE_HOKEN_CHIGAI_MUSHI_R_2(int iHani, int ID3, int iNCode, string STR, long iTen, int iRec, int uiLogic)
		{
			if(!HO_FLAG()) {
				return;
			}

			int hc05 = PHALGO_STRUCT();
			int rec = REC();
			int hoFlag = RET_HO_FLAG();
			
			HC05.MI_CHECKANDMAKE_HOKEN_CHIGAI_MUSHI_R_2(hc05, rec, hoFlag, iHani, (byte)ID3, (uint)iNCode, STR, (int)iTen, iRec, (uint)uiLogic);
		}


		/// <summary>
		/// Sends the state's LOGIC() and HOKEN_LOC() together with the caller's iLOC and iLOGIC.
		/// HC04 gets rec by ref, and the value it leaves there is handed to SET_ALGO_REC after the
		/// call.
		/// </summary>
		public void KASAN_CK_LOC_LOGIC2(int HANI, int CT, int ID3, int NCODE, long TEN, int iLOC, int iLOGIC)
		{
			int hc04 = PHALGO_STRUCT();
			int rec = REC();
			int sb = LOGIC();
			int loc = HOKEN_LOC();
			int hoFlag = RET_HO_FLAG();
			
			HC04.MI_KASAN_CK_LOC_LOGIC2(hc04, ref rec, sb, hoFlag, loc, HANI, CT, (byte)ID3, (uint)NCODE, (int)TEN, iLOC, (uint)iLOGIC);
			SET_ALGO_REC(rec);
		}

		/// <summary>
		/// Unlike CHECKANDMAKE_2 there is no HO_FLAG() check; HC05 sets LOC through the out
		/// parameter.
		/// </summary>
		public void QUERYMAKE_SETLOC2(int HANI, int ID3, int NCODE, string STR, long TEN, out int LOC)
		{
			int hc05 = PHALGO_STRUCT();
			int rec = REC();
			int logic = LOGIC();
			int hoFlag = RET_HO_FLAG();
			
			HC05.MI_QUERYMAKE_SETLOC2(hc05, rec, logic, hoFlag, HANI, (byte)ID3, (uint)NCODE, STR, (int)TEN, out LOC);
		}


		// [11-8 厚労省通知一部改正に伴う様式20項目により新設]
		public int cm_GanShinryoRenkeiKyotenByoin_kasan(int rec, uint logic, bool renewFlagOn)
		{
			// A false renewFlagOn skips every lookup.
			if(!renewFlagOn) return 0;

			int[] i = new int[1];
			int[] j = new int[1];
		   
			// i is the position of 5508 and j the facility record 6177. Recalculation at master
			// points needs both, the H1804 onward range and IS_NYUIN_KAISHI(rec); there is no else
			// branch, so a failing check marks nothing HO_MUKOU.
			i[0] = LOCATE_LC(R_1SHOHOU, 5508u);
			j[0] = CHECK_LC(R_1RAIIN, 6177u);

			HOKEN_IF((CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H1804_START_DATE, KEISAN_END_DATE) && HOKEN_EXIST(i[0]) && HOKEN_EXIST(j[0]) && IS_NYUIN_KAISHI(rec)));
			SANTEI_LOC(5508, i[0], MASTER_TEN(i[0]), KAI_1);
			HOKEN_END_IF();

			return 0;
		}

		// [11-8 厚労省通知一部改正に伴う様式20項目により新設]
		public int cm_EiyouKanriJisshi_kasan(int rec, uint logic, bool renewFlagOn)
		{
			if(!renewFlagOn) return 0;
			// When the compute date falls in the H2604-to-end range this addition returns 0 before
			// any lookup.
			if(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H2604_START_DATE, KEISAN_END_DATE)) return 0;
			int[] i = new int[1];
			int[] j = new int[1];
		   
			i[0] = LOCATE_LC(R_1SHOHOU, 5509u);
			j[0] = CHECK_LC(R_1RAIIN, 6178u);

			HOKEN_IF((CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H1804_START_DATE, KEISAN_END_DATE) && HOKEN_EXIST(i[0]) && HOKEN_EXIST(j[0])));
			SANTEI_LOC(5509, i[0], MASTER_TEN(i[0]), KAI_1);
			HOKEN_END_IF();

			return 0;
		}

		// [16-12 厚労省通知一部改正に伴う様式20項目により新設]
		public int cm_IryouAnzzenTaisakuJisshi_kasan(int rec, uint logic, bool renewFlagOn)
		{
			if(!renewFlagOn) return 0;

			int[] i = new int[1];
			int[] j = new int[1];
			int nyuinMonths = 0, nyuinDays = 0, nyuinNissuu = 0;
			// Reads the admission period for this rec before the lookups.
			SBLF.MI_SBL_GET_NYUIN_PERIOD(PHALGO_STRUCT(), rec, out nyuinMonths, out nyuinDays, out nyuinNissuu);


			i[0] = LOCATE_LC(R_1SHOHOU, 5510u);
			j[0] = CHECK_LC(R_1RAIIN, 6179u);

			// nyuinNissuu must equal 1, as read from the admission period of this record. nyuinMonths
			// and nyuinDays are read but not used.
			HOKEN_IF((CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H1804_START_DATE, KEISAN_END_DATE) && HOKEN_EXIST(i[0]) && HOKEN_EXIST(j[0]) && nyuinNissuu == 1));
			SANTEI_LOC(5510, i[0], MASTER_TEN(i[0]), KAI_1);
			// Inside the same branch, cm_KansenBoushiTaisaku_Kasan also runs when HO_FLAG() holds
			// and the compute date lies between 0 and H2404_START_DATE, so from H2404 onward only
			// 5510 is handled here.
			if(HO_FLAG() && CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, H2404_START_DATE)){
				cm_KansenBoushiTaisaku_Kasan(rec, logic, renewFlagOn);
			}
			HOKEN_END_IF();

			return 0;
		}

		// [16-12 厚労省通知一部改正に伴う様式20項目により新設]
		public int cm_JyokusouKanjaKanri_kasan(int rec, uint logic, bool renewFlagOn)
		{
			if(!renewFlagOn) return 0;

			int[] i = new int[1];
			int[] j = new int[1];
			int[] k = new int[1];
			int[] x = new int[1];

		   // i and k search 5503 in R_1SHOHOU and R_NYUINBI, and i == k requires both searches to
		   // find the same position. x looks for 5512, the code cm_JyokusouHiRiskKanjaCare_kasan
		   // handles, and 5503 is recalculated only while 5512 is absent.
		   i[0] = LOCATE_LC(R_1SHOHOU, 5503u);
		   j[0] = CHECK_LC(R_1RAIIN, 6180u);
		   k[0] = LOCATE_LC(R_NYUINBI, 5503u);
		   x[0] = LOCATE_LC(R_1SHOHOU, 5512u);

		   HOKEN_IF((CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H1804_START_DATE, KEISAN_END_DATE) && HOKEN_EXIST(i[0]) && HOKEN_EXIST(j[0]) && HOKEN_NOT_EXIST(x[0]) && i[0] == k[0]));
		   SANTEI_LOC(5503, i[0], MASTER_TEN(i[0]), KAI_1);
		   HOKEN_END_IF();

		   return 0;
		}

		// [16-12 厚労省通知一部改正に伴う様式20項目により新設]
		public int cm_JyokusouHiRiskKanjaCare_kasan(int rec, uint logic, bool renewFlagOn)
		{
			if(!renewFlagOn) return 0;

			int[] i = new int[1];
			int[] j = new int[1];
			int[] k = new int[1];
			int[] x = new int[1];
			int calc_ten = 0;
			   
			i[0] = LOCATE_LC(R_1SHOHOU, 5512u);
			j[0] = CHECK_LC(R_1RAIIN, 6181u);
			k[0] = LOCATE_LC(R_NYUINBI, 5512u);
			x[0] = CHECK_LC(R_1RAIIN, 6306u);

			HOKEN_IF((CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H1804_START_DATE, KEISAN_END_DATE) && HOKEN_EXIST(i[0]) && HOKEN_EXIST(j[0]) && i[0] == k[0]));
			// calc_ten starts at the master points for 5512. When facility record 6306 exists, it
			// is replaced by GETTEN_LOC's result for i, which gets the master value as its last
			// argument; SANTEI_LOC uses whichever value was set.
			SET_NUM(ref calc_ten, MASTER_TEN(i[0]));
			HOKEN_IF(HOKEN_EXIST(x[0]));
			SET_NUM(ref calc_ten, GETTEN_LOC(i[0], 1, calc_ten));
			HOKEN_END_IF();
			SANTEI_LOC(5512, i[0], calc_ten, KAI_1);
			HOKEN_END_IF();

			return 0;
		}

		// [16-12 厚労省通知一部改正に伴う様式20項目により新設]
		public int cm_HiRiskBunbenKanri_kasan(int rec, uint logic, bool ho_flag)
		{
			// This check is gated by its ho_flag parameter rather than a renewFlagOn.
			if(!ho_flag) return 0;

			int[] i = new int[1];
			int[] j = new int[1];
			int[] k = new int[1];
			float[] x = new float[1];
			   
			i[0] = LOCATE_LC(R_1SHOHOU, 5513u);
			j[0] = CHECK_LC(R_1RAIIN, 6182u);

			HOKEN_IF((CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H1804_START_DATE, KEISAN_END_DATE) && HOKEN_EXIST(i[0])));
			// k gets a count from COUNT_SUM_LC over R_NYUINBI for 5513, taken only once 5513 is
			// found in range. With facility record 6182 present, a count of 8 still recalculates,
			// while 9 marks 5513 HO_MUKOU.
			COUNT_SUM_LC(R_NYUINBI, new uint[] { 5513u, 0u }, 7, out k[0], out x[0]);
			HOKEN_IF((HOKEN_EXIST(j[0]) && k[0] <= 8));
			SANTEI_LOC(5513, i[0], MASTER_TEN(i[0]), KAI_1);
			HOKEN_ELSE();
			JYOUTAI_KETUSTEI_LOC(5513u, i[0], HO_MUKOU);
			HOKEN_END_IF();
			HOKEN_END_IF();

			return 0;
		}

		public int cm_ChouKyuseikiNousocchuu_Kasan(int rec, uint logic, bool renewFlagOn)
		{
			// Same shape as cm_GanShinryoRenkeiKyotenByoin_kasan, with code 5524, facility record
			// 6243 and the H2004 onward range; a failing check marks nothing.
			if (!renewFlagOn) return 0;

			int x = 0;			// 本文中の加算コードチェック用
			int y = 0;			// 特記事項チェック用
			int BCode = 5524;	// 当該加算のベースコード

			x = LOCATE_LC(R_1SHOHOU, (uint)BCode);	// 本文中の加算コードチェック用(加算プラス)
			y = CHECK_LC(R_1RAIIN, 6243u);		// 特記事項チェック用

			// 判定　 x:加算あり / y:施設基準あり
			HOKEN_IF((CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H2004_START_DATE, KEISAN_END_DATE) && HOKEN_EXIST(x) && HOKEN_EXIST(y) && IS_NYUIN_KAISHI(rec)));
			SANTEI_LOC(BCode, x, MASTER_TEN(x), KAI_1);	//加算あり　⇒ 点数再計算
			HOKEN_END_IF();
			return 0;
		}

		public int cm_NinsanpuKinkyuHansoNyuin_Kasan(int rec, uint logic, bool renewFlagOn)
		{
			// Same shape, with code 5525 and facility record 6244.
			if (!renewFlagOn) return 0;

			int x = 0;			// 本文中の加算コードチェック用
			int y = 0;			// 特記事項チェック用
			int BCode = 5525;	// 当該加算のベースコード

			x = LOCATE_LC(R_1SHOHOU, (uint)BCode);	// 本文中の加算コードチェック用(加算プラス)
			y = CHECK_LC(R_1RAIIN, 6244u);		// 特記事項 施設基準チェック用

			// 判定　 x:加算あり / y:施設基準あり
			HOKEN_IF((CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H2004_START_DATE, KEISAN_END_DATE) && HOKEN_EXIST(x) && HOKEN_EXIST(y) && IS_NYUIN_KAISHI(rec)));
			SANTEI_LOC(BCode, x, MASTER_TEN(x), KAI_1);		//加算あり　⇒ 点数再計算
			HOKEN_END_IF();

			return 0;
		}

		// [18-10 医師事務作業補助体制加算先]
		public int cm_IshiJimuSagyouHojoTaisei_Kasan(int rec, uint logic, bool renewFlagOn)
		{
			// Same shape, with code 5526 and facility record 6245.
			if (!renewFlagOn) return 0;

			int x = 0;			// 本文中の加算コードチェック用
			int y = 0;			// 特記事項チェック用
			int BCode = 5526;	// 当該加算のベースコード

			// 医師事務作業補助体制加算の本文中の記載を見ると、施設基準要件（特記事項）の対象は配下保険医療機関も含んでいるので、
			// 特記事項のミサキチェックが必要と思われる。

			x = LOCATE_LC(R_1SHOHOU, (uint)BCode);			// 本文中の加算コードチェック用(加算プラス)
			y = CHECK_LC(R_1RAIIN, 6245u);		// 特記事項 施設基準チェック用

			// 判定　 x:加算あり / y:施設基準あり
			HOKEN_IF((CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H2004_START_DATE, KEISAN_END_DATE) && HOKEN_EXIST(x) && HOKEN_EXIST(y) && IS_NYUIN_KAISHI(rec)));
			SANTEI_LOC(BCode, x, MASTER_TEN(x), KAI_1);	//加算あり　⇒ 点数再計算
			HOKEN_END_IF();

			return 0;
		}

		// [18-10 二類感染症患者療養環境加算先]
		public int cm_NiruiKansenshouKanjaRyouyou_Kasan(int rec, uint logic, bool ho_flag)
		{
			// No facility record is checked; finding 5527 within the H2004 onward range is enough
			// to recalculate.
			if (!ho_flag) return 0;

			int x = 0;			// 本文中の加算コードチェック用
			int BCode = 5527;	// 当該加算のベースコード

			x = LOCATE_LC(R_1SHOHOU, (uint)BCode);			// 本文中の加算コードチェック用(加算プラス)

			// 判定　 x:加算あり
			HOKEN_IF((CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H2004_START_DATE, KEISAN_END_DATE) && HOKEN_EXIST(x)));
			SANTEI_LOC(BCode, x, MASTER_TEN(x), KAI_1);	//加算あり　⇒ 点数再計算
			HOKEN_END_IF();

			return 0;
		}

		public int cm_SeishinkaChiikiIkouJisshi_Kasan(int rec, uint logic, bool ho_flag)
		{
			if (!ho_flag) return 0;

			int x = 0;				// 本文中の加算コードチェック用
			int y = 0;				// 特記事項チェック用
			int BCode = 5528;		// 当該加算のベースコード

			// The facility check is nested here: once 5528 is found in range, a missing 6246 marks
			// the addition HO_MUKOU instead of leaving it unmarked.
			x = LOCATE_LC(R_1SHOHOU, (uint)(BCode));		// 本文中の加算コードチェック用(加算プラス)
			LOCATE_CODE(R_1SHOHOU, ID_SUUJI_SHUSHOKU, 1);	// 主傷病かどうか、重複コードチェック用
			y = CHECK_LC(R_1RAIIN, 6246u);				// 特記事項 施設基準チェック用

			// 判定　x:加算あり / y:施設基準あり
			HOKEN_IF((CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H2004_START_DATE, KEISAN_END_DATE) && HOKEN_EXIST(x)));
			//　施設基準あり
			HOKEN_IF((HOKEN_EXIST (y)));
			SANTEI_LOC(BCode, x, MASTER_TEN(x), KAI_1);	//加算あり　⇒ 点数再計算
			HOKEN_ELSE();
			// 施設基準なし
			JYOUTAI_KETUSTEI_LOC((uint)(BCode), x, HO_MUKOU);	//加算なし　⇒ 加算無効
			HOKEN_END_IF();
			HOKEN_END_IF();

			return 0;
		}

		public int cm_SeishinkaShintaiGappeishouKanri_Kasan1(int rec, uint logic, bool ho_flag)
		{
			if (!ho_flag) return 0;
			// From the H2604 range onward this returns 0 before any lookup.
			if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H2604_START_DATE, KEISAN_END_DATE)) return 0;

			int x = 0;				// 本文中の加算コードチェック用
			int y = 0;				// 主傷病かどうか重複コードチェック用
			int z = 0;				// 特記事項チェック用
			int BCode = 5529;		// 当該加算のベースコード

			x = LOCATE_LC(R_1SHOHOU, (uint)(BCode));			// 本文中の加算コードチェック用(加算プラス)
			// y is the LOCATE_CODE result for ID_SUUJI_SHUSHOKU. The addition needs y to exist,
			// IsKikannaiDay(rec, y, 7, false) to hold and 6247 to be present; otherwise 5529 is
			// marked HO_MUKOU.
			y = LOCATE_CODE(R_1SHOHOU, ID_SUUJI_SHUSHOKU, 0);	// 主傷病かどうか、重複コードチェック用
			z = CHECK_LC(R_1RAIIN, 6247u);	// 特記事項 施設基準チェック用

			//　判定　x:加算あり / y 診療行為あり　/ z:施設基準あり
			HOKEN_IF((CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H2004_START_DATE, KEISAN_END_DATE) && (HOKEN_EXIST (x))));
			//　診療行為あり
			HOKEN_IF((HOKEN_EXIST (y) && IsKikannaiDay(rec, y, 7, false) & HOKEN_EXIST (z)));
			SANTEI_LOC(BCode, x, MASTER_TEN(x), KAI_1);	//加算あり　⇒ 点数再計算
			HOKEN_ELSE();
			// 主傷病なし
			JYOUTAI_KETUSTEI_LOC((uint)(BCode), x, HO_MUKOU);	//加算なし　⇒ 加算無効
			HOKEN_END_IF();
			HOKEN_END_IF();

			return 0;
		}

		public int cm_SeishinkaShintaiGappeishouKanri_Kasan2(int rec, uint logic, bool ho_flag)
		{
			if (!ho_flag) return 0;
			if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H2604_START_DATE, KEISAN_END_DATE)) return 0;

			int x = 0;				// 本文中の加算コードチェック用
			int y = 0;				// 主傷病かどうか重複コードチェック用
			int z = 0;				// 特記事項チェック用
			// BCode starts at 5534. Its only change is the SET_NUM to 5529, the code Kasan1 uses,
			// bracketed by a HOKEN_IF on the H2204 onward range, and the lookups below use
			// whatever code is left. The rest repeats Kasan1, including the H2604 early return and
			// facility record 6247.
			int BCode = 5534;		// 当該加算のベースコード
			// 20220401改定
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H2204_START_DATE, KEISAN_END_DATE));
			SET_NUM(ref BCode, 5529);		// 当該加算のベースコード
			HOKEN_END_IF();

			x = LOCATE_LC(R_1SHOHOU, (uint)(BCode));			// 本文中の加算コードチェック用(加算プラス)
			y = LOCATE_CODE(R_1SHOHOU, ID_SUUJI_SHUSHOKU, 0);	// 主傷病かどうか、重複コードチェック用
			z = CHECK_LC(R_1RAIIN, 6247u);	// 特記事項 施設基準チェック用

			//　判定　x:加算あり / y 診療行為あり　/ z:施設基準あり
			HOKEN_IF((CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H2004_START_DATE, KEISAN_END_DATE) && (HOKEN_EXIST(x))));
			//　診療行為あり
			HOKEN_IF((HOKEN_EXIST(y) && IsKikannaiDay(rec, y, 7, false) & HOKEN_EXIST(z)));
			SANTEI_LOC(BCode, x, MASTER_TEN(x), KAI_1);	//加算あり　⇒ 点数再計算
			HOKEN_ELSE();
			// 主傷病なし
			JYOUTAI_KETUSTEI_LOC((uint)(BCode), x, HO_MUKOU);	//加算なし　⇒ 加算無効
			HOKEN_END_IF();
			HOKEN_END_IF();

			return 0;
		}

		// [18-10 ハイリスク妊娠管理加算先]
		public int cm_HiRiskNihshinKanri_Kasan(int rec, uint logic, bool ho_flag)
		{
			if (!ho_flag) return 0;

			int x = 0;			// 本文中の加算コードチェック用
			int y = 0;			// 特記事項チェック用
			int z = 0;			// ハイリスク分娩管理加算算定かどうかのチェック用
			int BCode = 5535;	// 当該加算のベースコード

			x = LOCATE_LC(R_1SHOHOU, (uint)BCode);	// 本文中の加算コードチェック用(加算プラス)
			y = CHECK_LC(R_1RAIIN, 6248u);	// 特記事項 施設基準チェック用
			// z looks for 5513, the code cm_HiRiskBunbenKanri_kasan handles, and this addition
			// requires z to be absent.
			z = LOCATE_LC(R_1SHOHOU, 5513u);	// ハイリスク分娩管理加算チェック用

			// 判定　 x:加算あり / y:施設基準あり
			HOKEN_IF((CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H2004_START_DATE, KEISAN_END_DATE) && HOKEN_EXIST(x)));
			
			int nyuinbi;
			float temp;
			// COUNT_SUM_LC counts 5535 over R_NYUINBI. With 6248 present and 5513 absent, a count
			// of 20 recalculates and 21 marks the addition HO_MUKOU, as does a missing 6248 or a
			// present 5513.
			COUNT_SUM_LC(R_NYUINBI, new uint[] { (uint)BCode, 0u }, 7, out nyuinbi, out temp);
			HOKEN_IF(HOKEN_EXIST(y) && nyuinbi <= 20 && HOKEN_NOT_EXIST(z));
			SANTEI_LOC(BCode, x, MASTER_TEN(x), KAI_1);		//加算あり　⇒ 点数再計算
			HOKEN_ELSE();
			JYOUTAI_KETUSTEI_LOC((uint)(BCode), x, HO_MUKOU);	//加算なし　⇒ 加算無効
			HOKEN_END_IF();
			HOKEN_END_IF();

			return 0;
		}

		// [18-10 退院支援計画作成加算先]
		public int cm_TaiinShienKeikakuSakusei_Kasan(int rec, uint logic, bool ho_flag)
		{
			if (!ho_flag) return 0;

			int x = 0;			// 本文中の加算コードチェック用
			int y = 0;			// 入院日初日のチェック用
			int z = 0;			// 特記事項チェック用
			int BCode = 5536;	// 当該加算のベースコード
			// The H2404 onward early return comes after the locals but before any lookup.
			if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H2404_START_DATE, KEISAN_END_DATE)) return 0;

			x = LOCATE_LC(R_1SHOHOU, (uint)BCode);	// 本文中の加算コードチェック用(加算プラス)
			y = LOCATE_LC(R_NYUINBI, (uint)BCode);	// 入院日初日のチェック用(加算プラス)
			z = CHECK_LC(R_1RAIIN, 6249u);	// 特記事項 施設基準チェック用

			// 判定　 x:加算あり / z:施設基準あり
			HOKEN_IF((CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H2004_START_DATE, KEISAN_END_DATE) && HOKEN_EXIST(x)));
			// x == y ties the R_1SHOHOU entry to the one found in R_NYUINBI, as in
			// cm_JyokusouKanjaKanri_kasan; failing it or lacking 6249 marks 5536 HO_MUKOU.
			HOKEN_IF((x == y && HOKEN_EXIST(z)));
			SANTEI_LOC(BCode, x, MASTER_TEN(x), KAI_1);	//加算あり　⇒ 点数再計算
			HOKEN_ELSE();
			JYOUTAI_KETUSTEI_LOC((uint)(BCode), x, HO_MUKOU);	//加算なし　⇒ 加算無効
			HOKEN_END_IF();
			HOKEN_END_IF();

			return 0;
		}

		// [18-10 退院支援加算2（Ⅰ）先]
		public int cm_Taiin_Kasan_i(int rec, uint logic, bool ho_flag)
		{
			if (!ho_flag) return 0;

			int x = 0;			// 本文中の加算コードチェック用
			int z = 0;			// 特記事項チェック用
			int BCode = 5537;	// 当該加算のベースコード

			x = LOCATE_LC(R_1SHOHOU, (uint)BCode);	// 本文中の加算コードチェック用(加算プラス)
			z = CHECK_LC(R_1RAIIN, 6249u);	// 特記事項 施設基準チェック用

			// 判定　 x:加算あり / z:施設基準あり
			HOKEN_IF((CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H2004_START_DATE, KEISAN_END_DATE) && HOKEN_EXIST(x)));
			// Needs IS_TAIIN_DAY(rec) and facility record 6249, the same record
			// cm_TaiinShienKeikakuSakusei_Kasan and cm_Taiin_Kasan_ro check.
			HOKEN_IF((IS_TAIIN_DAY(rec) && HOKEN_EXIST(z)));
			SANTEI_LOC(BCode, x, MASTER_TEN(x), KAI_1);	//加算あり　⇒ 点数再計算
			HOKEN_ELSE();
			JYOUTAI_KETUSTEI_LOC((uint)(BCode), x, HO_MUKOU);	//加算なし　⇒ 加算無効
			HOKEN_END_IF();
			HOKEN_END_IF();

			return 0;
		}

		// [18-10 退院支援加算2のうちのろ）先]
		public int cm_Taiin_Kasan_ro(int rec, uint logic, bool ho_flag)
		{
			if (!ho_flag) return 0;

			int x = 0;			// 本文中の加算コードチェック用
			int y = 0;			// 本文中の加算コードチェック用
			int z = 0;			// 特記事項チェック用
			int BCode = 5538;	// 当該加算のベースコード
			int Tcode = 5539;	// 当該加算の包括項目コード

			x = LOCATE_LC(R_1SHOHOU, (uint)BCode);	// 本文中の加算コードチェック用(加算プラス)
			y = LOCATE_LC(R_1SHOHOU, (uint)Tcode);	// 本文中の加算コードチェック用(包括の加算)
			z = CHECK_LC(R_1RAIIN, 6249u);	// 特記事項 施設基準チェック用

			// 判定　 x:加算あり / z:施設基準あり
			HOKEN_IF((CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H2004_START_DATE, KEISAN_END_DATE) && HOKEN_EXIST(x)));
			HOKEN_IF((IS_TAIIN_DAY(rec) && HOKEN_EXIST(z)));
			SANTEI_LOC(BCode, x, MASTER_TEN(x), KAI_1);	//加算あり　⇒ 点数再計算
			// Inside the passing branch, when 5539 is also found, SANTEI_LOC runs a second time
			// for position y at y's master points with BCode. When the outer check fails, only x
			// is marked HO_MUKOU.
			HOKEN_IF(HOKEN_EXIST(y));
			SANTEI_LOC(BCode, y, MASTER_TEN(y), KAI_1);	//包括加算あり　⇒ 点数再計算
			HOKEN_END_IF();
			HOKEN_ELSE();
			JYOUTAI_KETUSTEI_LOC((uint)(BCode), x, HO_MUKOU);	//加算なし　⇒ 加算無効
			HOKEN_END_IF();
			HOKEN_END_IF();

			return 0;
		}

		// [18-10 後期高齢者緊急入院診療加算先]
		public int cm_KoukiGairaiKinkyuNyuinShinryo_Kasan(int rec, uint logic, bool ho_flag)
		{
			if (!ho_flag) return 0;

			int x = 0;			// 本文中の加算コードチェック用
			int y = 0;			// 特記事項チェック用
			int BCode = 5540;	// 当該加算のベースコード

			x = LOCATE_LC(R_1SHOHOU, (uint)BCode);			// 本文中の加算コードチェック用(加算プラス)
			y = CHECK_LC(R_1RAIIN, 6250u);	// 特記事項 施設基準チェック用

			// 判定　 x:加算あり / y:施設基準あり
			HOKEN_IF((CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H2004_START_DATE, KEISAN_END_DATE) && HOKEN_EXIST(x)));
			// Besides admission start and facility record 6250, the record must pass
			// ROUJIN_HOKEN_REC or SEIHO_AGE70OVER_REC; failing any of these marks 5540 HO_MUKOU.
			HOKEN_IF((IS_NYUIN_KAISHI(rec) && HOKEN_EXIST(y) && (ROUJIN_HOKEN_REC(rec) || SEIHO_AGE70OVER_REC(rec))));	// 後期高齢者医療限定
			SANTEI_LOC(BCode, x, MASTER_TEN(x), KAI_1);	//加算あり　⇒ 点数再計算
			HOKEN_ELSE();
			JYOUTAI_KETUSTEI_LOC((uint)(BCode), x, HO_MUKOU);	//加算なし　⇒ 加算無効
			HOKEN_END_IF();
			HOKEN_END_IF();

			return 0;
		}

		// [18-10 高齢者総合的評価加算先]
		public int cm_KoukiSougouHyouka_Kasan(int rec, uint logic, bool ho_flag)
		{
			if (!ho_flag) return 0;

			int x = 0;			// 本文中の加算コードチェック用
			int y = 0;			// 入院日初日のチェック用
			int z = 0;			// 特記事項チェック用
			int BCode = 5541;	// 当該加算のベースコード

			x = LOCATE_LC(R_1SHOHOU, (uint)BCode);	// 本文中の加算コードチェック用(加算プラス)
			y = LOCATE_LC(R_NYUINBI, (uint)BCode);	// 入院日初日のチェック用(加算プラス)
			z = CHECK_LC(R_1RAIIN, 6251u);	// 特記事項 施設基準チェック用

			// Returns 0 at once when 5541 is not found, so neither period branch runs and nothing
			// is marked.
			if (HOKEN_NOT_EXIST(x)) return 0;

			// ４月改定以降
			HOKEN_IF((CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H2204_START_DATE, KEISAN_END_DATE) && HOKEN_EXIST(x)));
			// The period chooses the rule. From H2204 it needs x == y, 6251 and NENREI(rec) >= 40;
			// from H2004 up to H2204 it needs x == y, 6251 and ROUJIN_HOKEN_REC or
			// SEIHO_AGE70OVER_REC. Each inner block sits in a C# if on HO_FLAG(), read after its
			// HOKEN_IF or HOKEN_ELSE_IF. For example, before H2204 with equal positions and 6251
			// present but both record tests false, 5541 is marked HO_MUKOU.
			if (HO_FLAG()) {

				// 判定　 x:加算あり / z:施設基準あり
					HOKEN_IF(x == y && HOKEN_EXIST(z) && NENREI(rec) >= 40);	// 40歳以上しか算定ができないので、加算要件に追加
					SANTEI_LOC(BCode, x, MASTER_TEN(x), KAI_1);	//加算あり　⇒ 点数再計算
					HOKEN_ELSE();
					JYOUTAI_KETUSTEI_LOC((uint)(BCode), x, HO_MUKOU);	//加算なし　⇒ 加算無効
					HOKEN_END_IF();
			}
			// ４月改定前まで
			HOKEN_ELSE_IF((CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H2004_START_DATE, H2204_START_DATE) && HOKEN_EXIST(x)));
			if (HO_FLAG()) {
				HOKEN_IF(x == y && HOKEN_EXIST(z) && (ROUJIN_HOKEN_REC(rec) || SEIHO_AGE70OVER_REC(rec)));	//後期高齢者医療のみ
				SANTEI_LOC(BCode, x, MASTER_TEN(x), KAI_1);	//加算あり　⇒ 点数再計算
				HOKEN_ELSE();
				JYOUTAI_KETUSTEI_LOC((uint)(BCode), x, HO_MUKOU);	//加算なし　⇒ 加算無効
				HOKEN_END_IF();
			}
			HOKEN_END_IF();

			return 0;
		}

		// [18-10 高齢者退院調整加算先]
		public int cm_KoukiTaiinChousei_Kasan(int rec, uint logic, bool ho_flag)
		{
			if (!ho_flag) return 0;

			int x = 0;			// 本文中の加算コードチェック用
			int y = 0;			// 特記事項チェック用
			int BCode = 5542;	// 当該加算のベースコード

			x = LOCATE_LC(R_1SHOHOU, (uint)BCode);	// 本文中の加算コードチェック用(加算プラス)
			y = CHECK_LC(R_1RAIIN, 6252u);	// 特記事項 施設基準チェック用

			// 判定　 x:加算あり / y:施設基準あり
			HOKEN_IF((CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H2004_START_DATE, KEISAN_END_DATE) && HOKEN_EXIST(x)));
			// Same as cm_Taiin_Kasan_i, with facility record 6252 and the added ROUJIN_HOKEN_REC
			// or SEIHO_AGE70OVER_REC requirement.
			HOKEN_IF((IS_TAIIN_DAY(rec) && HOKEN_EXIST(y) && (ROUJIN_HOKEN_REC(rec) || SEIHO_AGE70OVER_REC(rec))));	// 後期高齢者医療のみ
			SANTEI_LOC(BCode, x, MASTER_TEN(x), KAI_1);	//加算あり　⇒ 点数再計算
			HOKEN_ELSE();
			JYOUTAI_KETUSTEI_LOC((uint)(BCode), x, HO_MUKOU);	//加算なし　⇒ 加算無効
			HOKEN_END_IF();
			HOKEN_END_IF();

			return 0;
		}

		
		/// <summary>
		/// Sets Ryouyou_mode to false and the three remaining flags to true.
		/// </summary>
		public int SBL_NYUIN_GENGAKU(int rec, ref int ten)
		{
			return SBL_NYUIN_GENGAKU(rec, ref ten, false, true, true, true);
		}

		/// <summary>
		/// Keeps the caller's Ryouyou_mode and sets the three remaining flags to true.
		/// </summary>
		public int SBL_NYUIN_GENGAKU(int rec, ref int ten, bool Ryouyou_mode)
		{
			return SBL_NYUIN_GENGAKU(rec, ref ten, Ryouyou_mode, true, true, true);
		}
	}
}
