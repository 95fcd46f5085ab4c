/*
 * Computes the points for logic numbers 4559–4568 and 14007, then runs the long series of cm_
 * add-on routines. CalcHP_Core keeps one running total, sos, seeded from the record's master
 * points. It subtracts found reductions and applies the base-class reduction routines. It then
 * scales the total for HOKEN_HOUBETSU_isRousai records, adjusts it by a nisuu band chosen with the
 * calculation date, and passes it to SANTEI. The kRETURN label built along the way is appended to
 * the item name.
 */
#pragma warning disable 1591

using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using SBLBase;
using SBLogic;

using SailBoatLib;

namespace SBLogic
{
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	[Guid("cc13fd65-5788-4af9-b12b-c978790a7dad")]
	public class SBL4559HP : SBLBaseHP, ISBLogicHP
	{
		// 今回使用するロジック番号
		private string[] MyLogic = new string[] {
			/*ロジック（医科入院）*/
			"0-4559",	// 入院基本料
			"0-4560",	// 入院基本料
			"0-4561",	// 入院基本料
			"0-4562",	// 入院基本料
			"0-4563",	// 入院基本料
			"0-4564",	// 入院基本料（夜勤）
			"0-4565",	// 入院基本料（夜勤）
			"0-4566",	// 入院基本料（夜勤）
			"0-4567",	// 入院基本料（夜勤）
			"0-4568",	// 入院基本料（夜勤）
			"0-14007",	// 入院前評価料
		};
		//今回レセプト処理で読んでいるロジック番号を格納

		//他の下位ロジックを読みたい場合はそれも入力する
		private string[] MyReadPast = new string[] {
		};

		//出力順制御
		private Int16 MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

		/// <summary>
		/// Codes 215 and 216 are added under CM_KASAN for the nisuu 1–14 and 15–30 bands from H1804
		/// on. From H2604 they also supply the points through GETTEN_CODE.
		/// </summary>
		private readonly int NCODE_SENMON_KIKAN_1_14 = 215;
		private readonly int NCODE_SENMON_KIKAN_15_30 = 216;

		/*----------------------------------------------------------------------------*/

		/// <summary>コンストラクタ</summary>
		public SBL4559HP()
		{

		}

		/// <summary>診療報酬ロジック動作時必要テーブル登録のインターフェース</summary>
		/// <returns>ロジック格納要素</returns>
		public override UInt32[] GetLogicsHP() { return (ParseMyLogic(MyLogic)); }

		/// <summary>ロジック読み込み依存関係登録のインターフェース</summary>
		/// <returns>ロジック格納配列</returns>
		public override string[] ReadPast() { return (MyReadPast); }

		/// <summary>初期処理 VTなるオブジェクト</summary>
		/// <param name="oVT">各テーブル定義情報</param>
		override public void Init(object[] oVT)
		{
			base.Init(oVT);
		}


		/// 以下は並びについて

		/// <summary>有効開始日の下位定義のインターフェース</summary>
		/// <returns>出力順に使用</returns>
		public override long STARTDATE() { return base.STARTDATE(); }

		/// <summary>有効終了日の下位定義</summary>
		/// <returns>出力順に使用</returns>
		public override long ENDDATE() { return base.ENDDATE(); }


		/// <summary>出力順を規定します。</summary>
		public override short SBPhase() { return MySBPhase; }

		override public void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		/// <summary>メイン処理</summary>
		protected override void CalcHP_Core()
		{
			// d1 is set only by the switch below and read only by the newborn, nurse-placement and
			// nurse-assistant add-on calls. For logic 14007 it stays 0.
			int d1 = 0;
			// sos is the running total that SANTEI finally receives. Each reduction, multiplier
			// and band amount below is applied to it in order.
			int sos = 0;
			int nyu_add = 0;
			String kRETURN = "";
			int nyu_kikan_nisuu = 0;
			int nyu_zaitaku = 0;
			// dn_nyu is a reference copy of sos that is passed to H22_KIHON_NYUUIN_GENSAN,
			// cm_H14_Over180DaysNyuinGengaku and cm_Gaihaku. It is re-synced with sos at only
			// three places.
			int dn_nyu = 0;

			int nisuu = 0;
			int opeadd_flg1 = 0;
			int jyun_add = 0;
			// Set to 1 when rec is ROUJIN_HOKEN_REC or SEIHO_AGE70OVER_REC with nisuu above 90.
			// For example, nisuu 91 sets it and nisuu 90 does not. It drives the 1478 replacement
			// and DENCD codes further down.
			int rouken_15_30_flg = 0;

			// jyun_add is read only by cm_NyuYouji_Youji_Kasan.
			jyun_add = HokenDefined.BYOINNYUIN_KASAN;
			// Day and night logic numbers share one d1 value; for example, 4561 and 4566 both give
			// NYUINKIHONRYO_3.
			switch (logic)
			{
				case 4559:	/* 1-1 急性期一般入院料 */
				case 4564:	/* 1-3 急性期一般入院料（夜勤） */
					d1 = HokenDefined.NYUINKIHONRYO_1;
					break;
				case 4560:	/* 1-2 急性期一般入院料 */
				case 4565:	/* 1-4 急性期一般入院料（夜勤） */
					d1 = HokenDefined.NYUINKIHONRYO_2;
					break;
				case 4561:	/* 1-3 急性期一般入院料 */
				case 4566:	/* 1-5 急性期一般入院料（夜勤） */
					d1 = HokenDefined.NYUINKIHONRYO_3;
					break;
				case 4562:	/* 1-4 急性期一般入院料 */
				case 4567:	/* 1-6 急性期一般入院料（夜勤） */
					d1 = HokenDefined.NYUINKIHONRYO_4;
					break;
				case 4563:	/* 1-5 急性期一般入院料 */
				case 4568:	/* 1-7 急性期一般入院料（夜勤） */
					d1 = HokenDefined.NYUINKIHONRYO_5;
					break;
			}
			SET_NUM(ref sos, MASTER_TEN(rec));

			SET_NUM(ref dn_nyu, sos);
			// Before H1804 only. An existing 7116 record or a found 5376 item triggers a
			// reduction: 5376's own master points when that item exists, otherwise
			// TEN_INNNAIKANSENBOUSHI_MIJITSUSHI_GENZSAN, after which 7116 is added. A found 5377
			// item is subtracted on its own.
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H1804_START_DATE));
			nyu_add = LOCATE_LC(HokenDefined.R_1SHOHOU, 5376);
			HOKEN_IF(HOKEN_EXIST(CHECK_LC(HokenDefined.R_1REC, 7116)) || HOKEN_EXIST(nyu_add));
			HOKEN_IF(HOKEN_EXIST(nyu_add));
              SUB(ref sos, MASTER_TEN(nyu_add));
			  SANTEI_LOC(5376, nyu_add, 0, 1);
			HOKEN_ELSE();
			 SUB(ref sos, HokenDefined.TEN_INNNAIKANSENBOUSHI_MIJITSUSHI_GENZSAN);
			HOKEN_END_IF();
			ADD_LOGIC(ref sos, 0, 7116);
			HOKEN_END_IF();

			nyu_add = LOCATE_LC(HokenDefined.R_1SHOHOU, 5377);
			HOKEN_IF(HOKEN_EXIST(nyu_add));
             SUB(ref sos, MASTER_TEN(nyu_add));
			SANTEI_LOC(5377, nyu_add, 0, 1);
			HOKEN_END_IF();

			HOKEN_END_IF();

			// 特定入院料・特定入院料減算の取得---------------------
			SBL_NYUIN_GENGAKU(rec, ref sos);

			// dn_nyu takes up the reduction from SBL_NYUIN_GENGAKU only when SBL_NYUIN_GAIHAKU is
			// 1.
			HOKEN_IF(HokenDefined.GS.SBL_NYUIN_GAIHAKU == 1 && sos != dn_nyu);
			SET_NUM(ref dn_nyu, sos);
			HOKEN_END_IF();

			//>新様式減算対応 2014-01-21
			cm_H14NyuinGensan(rec, ref sos);
			// Snapshot taken between the two reduction routines, so the check below can tell
			// whether H22_KIHON_NYUUIN_GENSAN changed the total.
			int b_tyo_gensan = sos;

			//>新様式加算対応 2014-01-21
			H22_KIHON_NYUUIN_GENSAN(rec, HO_FLAG(), ref sos, dn_nyu);
			//【様式改正】入院基礎料等の見直し2022　基礎料減算
			if (b_tyo_gensan != sos)
			{
				// For example, sos 1000 before and 950 after sets dn_nyu to 950. If sos is
				// unchanged, dn_nyu keeps its value.
				dn_nyu = sos;
			}

			//【急性期一般入院料２点数改正】【様式改正】入院基礎料等の見直し2024　特定入院時間減算・特定曜日入院減算等
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2404_START_DATE, HokenDefined.KEISAN_END_DATE));
			// The out call below is a plain call that always executes, so both flags are
			// definitely assigned. That is why they can be read after the band section, outside
			// this date block.
			bool f_genzan_SenjiNyuinGenzan, f_genzan_KinyoubiNyuinGenzan;
			SBL_H24_NYUIN_GENGAKU(rec, ref	sos, logic,out	f_genzan_SenjiNyuinGenzan,out	f_genzan_KinyoubiNyuinGenzan);
			// Codes 285 and 286 are added only for the flag that was set, and only while
			// Hoken7Mode is off.
			HOKEN_IF(f_genzan_SenjiNyuinGenzan && !HokenDefined.Hoken7Mode);
            SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, 285, 0,ref nyu_add,ref	rec);
			HOKEN_END_IF();
			HOKEN_IF(f_genzan_KinyoubiNyuinGenzan && !HokenDefined.Hoken7Mode);
            SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, 286, 0,ref nyu_add,ref	rec);
			HOKEN_END_IF();
			HOKEN_END_IF();

			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H1804_START_DATE));
			nyu_add = LOCATE_LC(HokenDefined.R_1SHOHOU, 5378);
			HOKEN_IF(HOKEN_EXIST(nyu_add));
             SUB(ref sos, MASTER_TEN(nyu_add));
			SANTEI_LOC(5378, nyu_add, 0, 1);
			HOKEN_IF(!(GETDENCD_LOC(rec, 2) == 0));
			SETDENCD_LOC(rec, 2);
			HOKEN_END_IF();
			HOKEN_END_IF();
			HOKEN_END_IF();


			//在院日数日数の求め方。--------------------
			COUNT_NYUIN_KIKAN_NISUU(out	nyu_kikan_nisuu,
									out	nyu_zaitaku,
									out	nisuu);
			HOKEN_IF((ROUJIN_HOKEN_REC(rec) || SEIHO_AGE70OVER_REC(rec)) && nisuu > 90);
			SET_NUM(ref rouken_15_30_flg, 1);
			HOKEN_END_IF();

			// For HOKEN_HOUBETSU_isRousai records: with an 18290 item, the unscaled total goes to
			// id_12. Without it, sos is scaled by 1.3 up to nisuu 14 and by 1.01 after that, each
			// with its own KasanRousaiCode.
			HOKEN_IF(HOKEN_HOUBETSU_isRousai(rec));
			HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 18290, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
			// HOKEN_IF and its partners are ordinary calls, so C# runs every statement between
			// them. This direct field write is guarded by the HO_FLAG() test instead.
			if (HO_FLAG())
			{
              hoken[rec].id_12 = sos;
			}
			HOKEN_ELSE();
			HOKEN_IF(nisuu <= 14);

			// For example, sos 1000 gives 1300.0 to R4SHA5NYU; with the 1.01 factor below it gives
			// 1010.0.
			SET_NUM(ref sos, R4SHA5NYU(sos * 1.3));

			KasanRousaiCode(ref rec, HokenDefined.CM_KASAN, HokenDefined.NCODE_KASAN_ROUSAI_NYUIN13, logic);

			HOKEN_ELSE();

			SET_NUM(ref sos, R4SHA5NYU(sos * 1.01));

			KasanRousaiCode(ref rec, HokenDefined.CM_KASAN, HokenDefined.NCODE_KASAN_ROUSAI_NYUIN101, logic);

			HOKEN_END_IF();
			HOKEN_END_IF();
			HOKEN_END_IF();
			// Before H1804, logics 4559–4563 and the rest use different amounts over bands 14, 30
			// and 180. From H1804 on, only bands 14 and 30 are adjusted. In both periods, nisuu
			// 31–179 leaves sos unchanged.
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H1804_START_DATE));


			HOKEN_IF(4559 <= logic && logic <= 4563);


			HOKEN_IF(nisuu <= 14);
			// 4563 shares the band but not this amount: logic 4560 at nisuu 10 adds 452, while
			// logic 4563 adds 440.
			HOKEN_IF(4559 <= logic && logic <= 4562);
             ADD(ref sos, 452);
			HOKEN_IF(!(GETDENCD_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_SENMON_14DAYS, 0) == 0));
			KASAN_AND_SETLOC(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_SENMON_14DAYS, 0,ref	nyu_add);
			if (HO_FLAG())
			{
				rec = REC();
			}
			HOKEN_END_IF();
			HOKEN_ELSE();
             ADD(ref sos, 440);
			HOKEN_END_IF();
			SET_NUM(ref kRETURN, "14日以内");

			HOKEN_ELSE_IF(nisuu <= 30);
			HOKEN_IF(4559 <= logic && logic <= 4562);
             ADD(ref sos, 207);
			HOKEN_IF(!(GETDENCD_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_SENMON_30DAYS, 0) == 0));
			KASAN_AND_SETLOC(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_SENMON_30DAYS, 0,ref	nyu_add);
			if (HO_FLAG())
			{
				rec = REC();
			}
			HOKEN_END_IF();
			HOKEN_ELSE();
             ADD(ref sos, 195);
			HOKEN_END_IF();
			SET_NUM(ref kRETURN, "15日以上30日以内");

			// Empty branch: nisuu 31 to 179 keeps sos as it is, and only 180 and over subtracts
			// 50.
			HOKEN_ELSE_IF(nisuu < 180);
			HOKEN_ELSE();
             SUB(ref sos, 50);
				HOKEN_IF(!(GETDENCD_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_SENMON_OVER180DAYS, 0) == 0));
				KASAN_AND_SETLOC(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_SENMON_OVER180DAYS, 0,ref	nyu_add);
				if (HO_FLAG())
				{
					rec = REC();
				}
				HOKEN_END_IF();
				SET_NUM(ref kRETURN, "180日以上");
				HOKEN_END_IF();
			HOKEN_ELSE();
			HOKEN_IF(nisuu <= 14);
			// 4568 and 14007 fall outside 4564–4567. They add 300 rather than 312 up to nisuu 14,
			// and 155 rather than 167 up to 30.
			HOKEN_IF(4564 <= logic && logic <= 4567);
             ADD(ref sos, 312);
			HOKEN_ELSE();
             ADD(ref sos, 300);
			HOKEN_END_IF();
			SET_NUM(ref kRETURN, "14日以内");

			HOKEN_ELSE_IF(nisuu <= 30);
			HOKEN_IF(4564 <= logic && logic <= 4567);
             ADD(ref sos, 167);
			HOKEN_ELSE();
             ADD(ref sos, 155);
			HOKEN_END_IF();
			SET_NUM(ref kRETURN, "15日以上30日以内");

			HOKEN_ELSE_IF(nisuu < 180);
			HOKEN_ELSE();
             SUB(ref sos, 30);
			SET_NUM(ref kRETURN, "180日以上");
			HOKEN_END_IF();

			HOKEN_END_IF();
			HOKEN_ELSE();
			HOKEN_IF(nisuu <= 14);

			// From H2604 the amount is GETTEN_CODE for code 215, with 512 as its last argument.
			// From H2004 it is a fixed 512, and before that 452. Code 215 is added in all three
			// cases.
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE));
			ADD(ref sos, GETTEN_CODE(HokenDefined.CM_KASAN, NCODE_SENMON_KIKAN_1_14, 0, 512));
			HOKEN_ELSE_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2004_START_DATE, HokenDefined.H2604_START_DATE));
			ADD(ref sos, 512);
			HOKEN_ELSE();
			ADD(ref sos, 452);
			HOKEN_END_IF();
			SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, NCODE_SENMON_KIKAN_1_14, 0, ref nyu_add, ref rec);
			SET_NUM(ref kRETURN, "14日以内");

			HOKEN_ELSE_IF(nisuu <= 30);

			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE));
			ADD(ref sos, GETTEN_CODE(HokenDefined.CM_KASAN, NCODE_SENMON_KIKAN_15_30, 0, 207));
			HOKEN_ELSE();
			ADD(ref sos, 207);
			HOKEN_END_IF();
			SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, NCODE_SENMON_KIKAN_15_30, 0, ref nyu_add, ref rec);
			SET_NUM(ref kRETURN, "15日以上30日以内");
			HOKEN_END_IF();
			HOKEN_END_IF();


			if (f_genzan_SenjiNyuinGenzan)
			{
				kRETURN += "\r\n特定時間入退院減算";
			}
			if (f_genzan_KinyoubiNyuinGenzan)
			{
				kRETURN += "\r\n特定曜日入退院減算";
			}

			/*新様式加算180日以上の点数変更対応。 10/01/2012--------------*/

			cm_H14_Over180DaysNyuinGengaku(out	rec, logic, HO_FLAG(), ref	sos, dn_nyu);
			/*----------------------------------------------------------*/

			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 20021001L, HokenDefined.KEISAN_END_DATE));

			// nyu_add is reused here. With 5472 present, rec gets DENCD 6 when 5378 is also found
			// and DENCD 4 otherwise. In each case this happens only when GETDENCD_LOC returns
			// non-zero for that code.
			nyu_add = LOCATE_LC(HokenDefined.R_1SHOHOU, 5472);
			HOKEN_IF(HOKEN_EXIST(nyu_add));
			nyu_add = LOCATE_LC(HokenDefined.R_1SHOHOU, 5378);
			HOKEN_IF(HOKEN_EXIST(nyu_add));
			HOKEN_IF(!(GETDENCD_LOC(rec, 6) == 0));
			SETDENCD_LOC(rec, 6);
			HOKEN_END_IF();
			HOKEN_ELSE();
			HOKEN_IF(!(GETDENCD_LOC(rec, 4) == 0));
			SETDENCD_LOC(rec, 4);
			HOKEN_END_IF();
			HOKEN_END_IF();
			HOKEN_END_IF();
			HOKEN_END_IF();
			// The conditional reads as: the date lies in H1804–H2604 and rouken_15_30_flg is 1.
			HOKEN_IF(!CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1804_START_DATE, HokenDefined.H2604_START_DATE) ? false : rouken_15_30_flg == 1);
             // sos is replaced, not adjusted, by the 1478 points, with 928 as GETTEN_CODE's last
             // argument. rec is then marked with DENCD 7.
             SET_NUM(ref sos, GETTEN_CODE(113, 1478, 0, 928));
			SETDENCD_CODE(rec, 113, 1478, 7);
			HOKEN_END_IF();

			//>インデックス加算込みで算定する。 10/01/2012
			SANTEI(sos);

			//入院期間加算で使う文字列追加
			cm_AppendNyuinKikanStrToKoumokuMei(rec, kRETURN);

			// nyu_add and opeadd_flg1 are reused for the 6326 and 6327 search results. For
			// H2404–H2604 they pick the kRETURN slot: 22 with both items and logic 4559, 20 with
			// only 6326 and logic 4559, and 21 whenever else 6327 exists.
			nyu_add = SBL_SEARCH_1_BY_LC(rec, 6326, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			opeadd_flg1 = SBL_SEARCH_1_BY_LC(rec, 6327, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2404_START_DATE, HokenDefined.H2604_START_DATE));
			//>要介護４、要介護５の場合　かつ　特別入院基本料適用の場合
			HOKEN_IF(HOKEN_EXIST(nyu_add) && logic == 4559);
			HOKEN_IF(HOKEN_EXIST(opeadd_flg1));
			SET_HOKEN_SEQ3_STR(rec, 22, kRETURN);
			HOKEN_ELSE();
			SET_HOKEN_SEQ3_STR(rec, 20, kRETURN);
			HOKEN_END_IF();
			//>要介護２以上８０歳で手術あり
			HOKEN_ELSE_IF(HOKEN_EXIST(opeadd_flg1));
			SET_HOKEN_SEQ3_STR(rec, 21, kRETURN);
			HOKEN_IF(!CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H2604_START_DATE) ? false : rouken_15_30_flg == 1);
			SETDENCD_CODE(rec, 113, 1478, 22);
			HOKEN_END_IF();
			HOKEN_END_IF();
			HOKEN_END_IF();

			//◆外泊の算定【点数表の備考を参照】 0203 (外来B票)
			HOKEN_IF(!cm_Gaihaku(rec, logic, HO_FLAG(), dn_nyu, HokenDefined.TRUE));

			//>在宅療養指導管理料（診療所を除く）（急性期一般入院基本料等を算定している場合）
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H2404_START_DATE));
			// Guarded in C# by HO_FLAG(). 18024 is scored with its master points and DENCD 2 when
			// 6276 is found, and marked HO_MUKOU otherwise.
			if (HO_FLAG())
			{
				nyu_add = SBL_SEARCH_1_BY_LC(rec, 18024, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
				opeadd_flg1 = SBL_SEARCH_1_BY_LC(rec, 6276, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
				HOKEN_IF(HOKEN_EXIST(nyu_add));
				HOKEN_IF(HOKEN_EXIST(opeadd_flg1));
				SBL_SANTEI(nyu_add, rec, 18024, MASTER_TEN(nyu_add), 1);
				SETDENCD_LOC(nyu_add, 2);
				HOKEN_ELSE();
				SBL_JYOUTAI_KETUSTEI(nyu_add, 18024, HokenDefined.HO_MUKOU);
				HOKEN_END_IF();
				HOKEN_END_IF();
			}
			HOKEN_END_IF();

			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H2004_START_DATE));
			cm_NyuinJiIgakuKanri_Kasan(rec, logic, HO_FLAG());
			HOKEN_END_IF();

			cm_ShoukaiGairai_Kasan(rec, logic, HO_FLAG());

			//<急性期充実（１Ａ以上）に係るもの
			cm_KyuseiKiByouin_Kasan(rec, logic, HO_FLAG());

			//<急性期充実（特定）（１Ａ以上）に係るもの
			cm_KyuseiKiTokuteiByouin_Kasan(rec, logic, HO_FLAG());

			cm_ChiikiIryouSienByouin_Kasan(rec, logic, HO_FLAG());

			cm_KinkyuIryouKanri_Kasan(rec, logic, HO_FLAG());

			//<在宅患者緊急入院（１Ａ以上）に係るもの
			cm_ZaitakuKanjyaOukyu_Kasan(rec, logic, HO_FLAG());

			cm_ShinRyouroku_Kasan(rec, logic, HO_FLAG());

			cm_NyuYouji_Youji_Kasan(rec, logic, HO_FLAG(), jyun_add);

			//<新生児加算（入院初日のみ）
			cm_ShinseiJi_NyuuJi_Kasan(rec, logic, HO_FLAG(), d1);

			cm_NanByou_NiruiKansen_Kasan(rec, logic, HO_FLAG(), HokenDefined.SANTEI_NANBYOU_KANJYA);

			// Defaults to true and becomes false from H2204 on;
			// cm_ChouJyuushou_JyunChouJyushou_Kasan receives the result.
			bool before_h2204 = true;
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2204_START_DATE, HokenDefined.KEISAN_END_DATE));
			SET_NUM(ref before_h2204, false);
			HOKEN_END_IF();
			cm_ChouJyuushou_JyunChouJyushou_Kasan(rec, logic, HO_FLAG(), before_h2204);

			cm_KangoHaichi_Kasan(rec, logic, HO_FLAG(), d1);

			cm_KangoHojyo_Kasan(rec, logic, HO_FLAG(), d1);

			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H1804_START_DATE));
			YAKAN_KINMU_KANGO(rec, (int)logic);
			HOKEN_END_IF();

			cm_Chiiki_Kasan(rec, logic, HO_FLAG());

			//<療養環境加算に係るもの
			cm_RyouyouKankyo_Kasan(rec, logic, HO_FLAG());

			//HIV感染者療養環境特別加算にかかわるもの
			cm_HIVKansenSha_Kasan(rec, logic, HO_FLAG());
			//重篤な患者対応（重症者療養環境特別加算）に係るもの
			cm_JyuuShouSha_Kasan(rec, logic, HO_FLAG());

			//無菌治療室管理加算に係るもの
			cm_MukinChiryouShitsu_Kasan(rec, logic, HO_FLAG());
			// 放射線治療病室管理加算にかかるもの
			cm_HouShaSenChiryouByoushitsu_Kasan(rec, logic, HO_FLAG());

			//<小児療養環境特別加算に係るもの
			cm_ShouniRyouyouKankyoTokubetu_Kasan(rec, logic, HO_FLAG());
			cm_KanwakeaShinryou_Kasan(rec, logic, HO_FLAG());
			cm_RinShouKenshuu_Kasan(rec, logic, HO_FLAG());

			cm_Ritou_Kasan(rec, logic, HO_FLAG());
			cm_GanShinryoRenkeiKyotenByoin_kasan(rec, logic, HO_FLAG());
			//<栄養管理実施加算に係るもの
			cm_EiyouKanriJisshi_kasan(rec, logic, HO_FLAG());
			//>医療安全対策加算
			cm_IryouAnzzenTaisakuJisshi_kasan(rec, logic, HO_FLAG());

			cm_JyokusouKanjaKanri_kasan(rec, logic, HO_FLAG());
			cm_JyokusouHiRiskKanjaCare_kasan(rec, logic, HO_FLAG());

			cm_ChouKyuseikiNousocchuu_Kasan(rec, logic, HO_FLAG());
			cm_NinsanpuKinkyuHansoNyuin_Kasan(rec, logic, HO_FLAG());

			//<医師事務作業補助体制加算に係るもの
			cm_IshiJimuSagyouHojoTaisei_Kasan(rec, logic, HO_FLAG());

			cm_NiruiKansenshouKanjaRyouyou_Kasan(rec, logic, HO_FLAG());

			//<ハイリスク妊娠管理加算に係るもの
			cm_HiRiskNihshinKanri_Kasan(rec, logic, HO_FLAG());

			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0L, HokenDefined.H2204_START_DATE));
			cm_KoukiGairaiKinkyuNyuinShinryo_Kasan(rec, logic, HO_FLAG());

			cm_KoukiTaiinChousei_Kasan(rec, logic, HO_FLAG());
			HOKEN_END_IF();

			//<高機能専門病院総合評価加算に係るもの
			cm_KoukiSougouHyouka_Kasan(rec, logic, HO_FLAG());

			//<急性期看護補助体制加算、看護補助加算に係るもの
			HOKEN_IF(logic == 4559 || logic == 4560);
			cm_KyuseikiKangoHojyo_Kasan(rec, logic, HO_FLAG());
			//<栄養サポートチーム加算
			cm_EiyouSupportTeam_Kasan(rec, logic, HO_FLAG());
			HOKEN_END_IF();
			cm_KyoudoKoudouShougai_Kasan(rec, logic, HO_FLAG());
			//<重度アルコール依存症入院医療管理加算に係るもの
			cm_JyuudoAlcholIzonshou_Kasan(rec, logic, HO_FLAG());
			//<摂食障害入院医療管理加算に係るもの
			cm_SesshokuShougai_Kasan(rec, logic, HO_FLAG());
			//<救急患者連携搬送入院加算に係るもの
			cm_KyukyuHansouShoukai_Kasan(rec, logic, HO_FLAG());
			//<呼吸ケアチーム加算に係るもの
			cm_KokyuuCareTeam_Kasan(rec, logic, HO_FLAG());
			cm_KyuseikiTaiinChousei_Kasan(rec, logic, HO_FLAG());
			cm_KouhatsuShiyouTaisei_Kasan(rec, logic, HO_FLAG());

			HOKEN_END_IF();
		}
	}
}
