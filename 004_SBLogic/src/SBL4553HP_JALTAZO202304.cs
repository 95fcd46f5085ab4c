/*
 * Computes the general-ward admission fee for nine logic numbers. All nine share one scoring
 * routine, and the only per-logic choice is the ward grade constant picked by the switch.
 * CalcHP_Core builds a running point total from the record's master points, applies deductions,
 * the workers' compensation multiplier and the stay-length addition, and then records the total
 * with SANTEI. The add-on routines that follow are bracketed by the HOKEN_IF on cm_Gaihaku. The
 * HOKEN_IF, HOKEN_ELSE_IF, HOKEN_ELSE and HOKEN_END_IF calls are paired like nested blocks, so
 * every edit must keep them balanced.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SBLBase;

namespace SBLogic
{
	/// <summary>
	/// ClassInterfaceType.None generates no class interface for COM, so callers reach this class
	/// through ISBLogicHP and the base class members it overrides.
	/// </summary>
	[AutomationProxy(false)]
	[ClassInterface(ClassInterfaceType.None)]
	public class SBL4553HP_JALTAZO202304 : SBLBaseHP_JALTAZO202304, ISBLogicHP
	{
		// ロジック番号、および参照するレセよ過去ロジック、
		// 本算定の審査の開始年月をそれぞれ固有の定数で定義する。
		// 並び順にデータが格納されるので、必ず同じ順番で指定する。
		// ロジック番号
		private string[] MyLogic = {
			"0-4553",		// 一般病棟■入院患者数100人以下(1類型)
			"0-4554",		// 一般病棟■入院患者数100人以下(2類型)
			"0-4555",		// 一般病棟■入院患者数100人以下(3類型)
			"0-4556",		// 一般病棟■入院患者数101人以上250人以下(1類型)
			"0-4557",		// 一般病棟■入院患者数101人以上250人以下(2類型)
			"0-4558",		// 一般病棟■入院患者数101人以上250人以下(3類型)
			// 2023.12.22 追加
			"0-14019",		// 一般病棟入院料１＊短期滞在手術等基本料加算
			"0-14020",		// 一般病棟入院料２＊短期滞在手術等基本料加算
			"0-14021"		// 一般病棟入院料３＊短期滞在手術等基本料加算
		};

		// 参照するレセよ過去ロジック
		// 並び順で参照するロジックを指定。未使用なので空配列。
		private string[] MyReadPast = new string[]{};

		// ロジック番号ごとの算定判定方法を以下に格納する。
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		// 定数
		readonly int NCODE_TOKUTEISEISIN_KIKAN_H1804 = 243;


		public SBL4553HP_JALTAZO202304()
		{}

		/// <summary>
		/// The numbers come from MyLogic in its order, and each has a case in the switch of
		/// CalcHP_Core; a number added here without a matching case would leave i at 0.
		/// </summary>
		public override uint[] GetLogicsHP()
		{
			return ParseMyLogic(MyLogic);
		}

		public override string[] ReadPast()
		{
			return MyReadPast;
		}

		public override void Init(object[] oVT)
		{
			base.Init(oVT);
			//*** ロジック番号ごとの独自の初期化処理を必要なら記述する ***
		}

		public override long ENDDATE()
		{
			return base.ENDDATE();
		}

		public override short SBPhase()
		{
			return MySBPhase;
		}

		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			//*** ロジック番号ごとの独自の算定ルール判定処理が必要なら記述する ***
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		protected override void CalcHP_Core()
		{
			//************************************************
			//*** ロジック番号ごとの「算定ロジック」を記述 ***
			//************************************************
			int e = 0;
			// i receives the ward grade from the switch and is passed to the newborn and
			// nursing-aid add-ons, and l is passed to the infant add-on. o is the running total
			// and y a snapshot of it that is later passed to cm_Gaihaku.
			int i = 0;
			int l = 0;
			int n = 0;
			int o = 0;
			string x = "";
			int y = 0;
			int asCit = 0;
			int byCit = 0;
			int ct = 0;

			// ●入院料算定に伴う評価コメントを出力するかどうか
			l = HokenDefined.BYOINNYUIN_KASAN;

			// ●対象院内コードを変更する。
			switch (logic)
			{
				// Each grade groups one of the first three logics, one of the next three and one
				// of the last three; for example 4554, 4557 and 14020 all select NYUINKIHONRYO_2.
				case 4553:
				case 4556:
				case 14019:
					i = HokenDefined.NYUINKIHONRYO_1;
					break;
				case 4554:
				case 4557:
				case 14020:
					i = HokenDefined.NYUINKIHONRYO_2;
					break;
				case 4555:
				case 4558:
				case 14021:
					i = HokenDefined.NYUINKIHONRYO_3;
					break;
			}

			// ●点数取得
			SET_NUM(ref o, MASTER_TEN(rec));

			// ●初期化
			SET_NUM(ref y, o);

			// ●減点コメントで使用する入院料取得値
			// ●2022.12 add
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H1804_START_DATE));
			// The date check opened just above stays open until the second HOKEN_END_IF after the
			// 5377 deduction, so both deductions share the pre-2018/04 window. When 5376 is found,
			// its master points are subtracted and it is passed to SANTEI_LOC; otherwise a fixed
			// deduction constant is subtracted.
			ct = LOCATE_LC(HokenDefined.R_1SHOHOU, 5376);
			HOKEN_IF(HOKEN_EXIST(CHECK_LC(HokenDefined.R_1REC, 7116)) || HOKEN_EXIST(ct));
			HOKEN_IF(HOKEN_EXIST(ct));
			// 院内感染対策が認められる場合
			SUB(ref o, MASTER_TEN(ct));
			SANTEI_LOC(5376, ct, 0, 1);
			HOKEN_ELSE();
			// 院内感染対策を行っていない場合
			SUB(ref o, HokenDefined.TEN_INNNAIKANSENBOUSHI_MIJITSUSHI_GENZSAN);
			HOKEN_END_IF();
			// This call sits after the inner else has closed, so it follows both outcomes of the
			// 5376 check.
			ADD_LOGIC(ref o, 0, 7116);
			HOKEN_END_IF();

			// 感染拡大防止等取組加算4減算
			ct = LOCATE_LC(HokenDefined.R_1SHOHOU, 5377);
			HOKEN_IF(HOKEN_EXIST(ct));
			SUB(ref o, MASTER_TEN(ct));
			SANTEI_LOC(5377, ct, 0, 1);
			HOKEN_END_IF();
			HOKEN_END_IF();

			// 入院料減額項目
			SBL_NYUIN_GENGAKU(rec, ref o);

			// ●減点できる場合は初期化で置き換える
			HOKEN_IF(HokenDefined.GS.SBL_NYUIN_GAIHAKU == 1 && !(o == y));
			SET_NUM(ref y, o);
			HOKEN_END_IF();

			// ●入院料減算
			cm_H14NyuinGensan(rec, ref o);

			// ●入院基本料減算
			int ooo = o;
			H22_KIHON_NYUUIN_GENSAN(rec, HO_FLAG(), ref o, y);
			if (ooo != o)
			{
				y = o;
			}

			// 感染対策向上加算減算
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H1804_START_DATE));
			// This uses the same pre-2018/04 window as the earlier deductions. SETDENCD_LOC on rec
			// with 2 runs only when GETDENCD_LOC for rec with 2 is non-zero.
			ct = LOCATE_LC(HokenDefined.R_1SHOHOU, 5378);
			HOKEN_IF(HOKEN_EXIST(ct));
			SUB(ref o, MASTER_TEN(ct));
			SANTEI_LOC(5378, ct, 0, 1);
			// 診療識別を設定する
			HOKEN_IF(!(GETDENCD_LOC(rec, 2) == 0));
			SETDENCD_LOC(rec, 2);
			HOKEN_END_IF();
			HOKEN_END_IF();
			HOKEN_END_IF();


			// ●入院期間と入院日数
			COUNT_NYUIN_KIKAN_NISUU(out asCit, out byCit, out e);


			//●労災保険の場合、入院料を1.3倍、もしくは1.01倍(加算)
			HOKEN_IF(HOKEN_HOUBETSU_isRousai(rec));
			// When 18290 is found, the multiplier is skipped and, under HO_FLAG, o is stored in
			// hoken[rec].id_12. Otherwise stays of 14 days or less take 1.30 times o and longer
			// stays take 1.01 times; for example o = 1000 with e = 10 gives R4SHA5NYU(1300.0).
			// Only the total built so far is scaled, because the stay additions below come after
			// this step.
			HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 18290, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
			if (HO_FLAG())
			{
				hoken[rec].id_12 = o;
			}
			HOKEN_ELSE();
			HOKEN_IF(e <= 14);
			SET_NUM(ref o, R4SHA5NYU(o * 1.30));
			KasanRousaiCode(ref rec, HokenDefined.CM_KASAN, HokenDefined.NCODE_KASAN_ROUSAI_NYUIN13, logic);
			HOKEN_ELSE();
			// 2016.06.15　規模と無関係に1.01倍に変更
			SET_NUM(ref o, R4SHA5NYU(o * 1.01));
			KasanRousaiCode(ref rec, HokenDefined.CM_KASAN, HokenDefined.NCODE_KASAN_ROUSAI_NYUIN101, logic);
			HOKEN_END_IF();
			HOKEN_END_IF();
			HOKEN_END_IF();


			//************************************
			//*** 入院期間による点数加算 ***
			//************************************
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0L, HokenDefined.H1804_START_DATE));	// 2018/04施行前用

			//***********************************************************
			//  入院期間加算（2018/04施行前）
			//***********************************************************
			HOKEN_IF(e <= 14);					// 2週間以内
			// Before 2018/04 the stay additions are fixed literals, and the first bound that e
			// meets decides the branch. For example e = 20 fails e <= 14 and passes e <= 30, so
			// 242 is added and x becomes the 15-to-30-day label.
			ADD(ref o, 499);

			HOKEN_IF(!(GETDENCD_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_T_SEISIN_14DAYS, 0) == 0));
			KASAN_AND_SETLOC(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_T_SEISIN_14DAYS, 0, ref ct);
			// Under HO_FLAG, rec is replaced by REC() once the addition is placed, so every later
			// call in this method that takes rec uses that record.
			if (HO_FLAG())
			{
				rec = REC();
			}
			HOKEN_END_IF();
			SET_NUM(ref x, "14日以内");
			HOKEN_ELSE_IF(e <= 30);					// 2週を超えて30日以内
			ADD(ref o, 242);

			HOKEN_IF(!(GETDENCD_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_T_SEISIN_30DAYS, 0) == 0));
			KASAN_AND_SETLOC(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_T_SEISIN_30DAYS, 0, ref ct);
			if (HO_FLAG())
			{
				rec = REC();
			}
			HOKEN_END_IF();
			SET_NUM(ref x, "15日以上30日以内");
			HOKEN_ELSE_IF(e <= 90);					// 31日以上90日以内
			ADD(ref o, 125);

			HOKEN_IF(!(GETDENCD_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_T_SEISIN_90DAYS, 0) == 0));
			KASAN_AND_SETLOC(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_T_SEISIN_90DAYS, 0, ref ct);
			if (HO_FLAG())
			{
				rec = REC();
			}
			HOKEN_END_IF();
			SET_NUM(ref x, "31日以上90日以内");
			HOKEN_ELSE_IF(e <= 180);					// 91日以上180日以内
			ADD(ref o, 40);

			HOKEN_IF(!(GETDENCD_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_T_SEISIN_180DAYS, 0) == 0));
			KASAN_AND_SETLOC(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_T_SEISIN_180DAYS, 0, ref ct);
			if (HO_FLAG())
			{
				rec = REC();
			}
			HOKEN_END_IF();
			SET_NUM(ref x, "91日以上180日以内");
			// asCit and byCit come from COUNT_NYUIN_KIKAN_NISUU, and asCit 12 passes only with
			// byCit 0. So asCit 12 with byCit 3, or asCit 13, matches no branch, adds nothing and
			// leaves x empty for the label step after SANTEI.
			HOKEN_ELSE_IF(asCit <= 11 || (asCit == 12 && byCit == 0));	// 181日以上1年以内
			ADD(ref o, 25);

			HOKEN_IF(!(GETDENCD_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_T_SEISIN_1YEAR, 0) == 0));
			KASAN_AND_SETLOC(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_KIKAN_T_SEISIN_1YEAR, 0, ref ct);
			if (HO_FLAG())
			{
				rec = REC();
			}
			HOKEN_END_IF();
			SET_NUM(ref x, "181日以上1年以内");
			HOKEN_END_IF();
			HOKEN_ELSE();

			//***************************************************
			//  入院期間加算（2018/04施行後）
			//***************************************************
			HOKEN_IF(e <= 14);					// 2週間以内
			// From 2018/04 the amounts come from GETTEN_CODE on code 243 at indices 0 to 4, one
			// index per period, with a TEN_TOKUTEI_SEISHIN_KIKAN value as the last argument.
			// Unlike the older path, rec is passed by ref to SBL_KASAN_AND_SETLOC here.
			ADD(ref o, GETTEN_CODE(HokenDefined.CM_KASAN, NCODE_TOKUTEISEISIN_KIKAN_H1804, 0, HokenDefined.TEN_TOKUTEI_SEISHIN_KIKAN_1_14()));

			HOKEN_IF(!(GETDENCD_CODE(HokenDefined.CM_KASAN, NCODE_TOKUTEISEISIN_KIKAN_H1804, 0) == 0));
			SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, NCODE_TOKUTEISEISIN_KIKAN_H1804, 0, ref ct, ref rec);
			SETDENCD_LOC(ct, 0);
			HOKEN_END_IF();
			SET_NUM(ref x, "14日以内");
			HOKEN_ELSE_IF(e <= 30);					// 2週を超えて30日以内
			ADD(ref o, GETTEN_CODE(HokenDefined.CM_KASAN, NCODE_TOKUTEISEISIN_KIKAN_H1804, 1, HokenDefined.TEN_TOKUTEI_SEISHIN_KIKAN_15_30()));

			HOKEN_IF(!(GETDENCD_CODE(HokenDefined.CM_KASAN, NCODE_TOKUTEISEISIN_KIKAN_H1804, 1) == 0));
			SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, NCODE_TOKUTEISEISIN_KIKAN_H1804, 0, ref ct, ref rec);
			SETDENCD_LOC(ct, 1);
			SET_HOKEN_SEQ(ct, 1);
			HOKEN_END_IF();
			SET_NUM(ref x, "15日以上30日以内");
			HOKEN_ELSE_IF(e <= 90);					// 31日以上90日以内
			ADD(ref o, GETTEN_CODE(HokenDefined.CM_KASAN, NCODE_TOKUTEISEISIN_KIKAN_H1804, 2, HokenDefined.TEN_TOKUTEI_SEISHIN_KIKAN_31_90()));

			HOKEN_IF(!(GETDENCD_CODE(HokenDefined.CM_KASAN, NCODE_TOKUTEISEISIN_KIKAN_H1804, 2) == 0));
			SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, NCODE_TOKUTEISEISIN_KIKAN_H1804, 0, ref ct, ref rec);
			SETDENCD_LOC(ct, 2);
			SET_HOKEN_SEQ(ct, 2);
			HOKEN_END_IF();
			SET_NUM(ref x, "31日以上90日以内");
			HOKEN_ELSE_IF(e <= 180);					// 91日以上180日以内
			ADD(ref o, GETTEN_CODE(HokenDefined.CM_KASAN, NCODE_TOKUTEISEISIN_KIKAN_H1804, 3, HokenDefined.TEN_TOKUTEI_SEISHIN_KIKAN_91_180()));

			HOKEN_IF(!(GETDENCD_CODE(HokenDefined.CM_KASAN, NCODE_TOKUTEISEISIN_KIKAN_H1804, 3) == 0));
			SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, NCODE_TOKUTEISEISIN_KIKAN_H1804, 0, ref ct, ref rec);
			SETDENCD_LOC(ct, 3);
			SET_HOKEN_SEQ(ct, 3);
			HOKEN_END_IF();
			SET_NUM(ref x, "91日以上180日以内");
			HOKEN_ELSE_IF(asCit <= 11 || (asCit == 12 && byCit == 0));  // 181日以上1年以内
			// Within the 181-day-to-one-year branch, calculation dates from 2020/4 take the code
			// 243 index 4 amount, and earlier dates add the literal 25.
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2004_START_DATE, HokenDefined.KEISAN_END_DATE)); // 2020/4以降
			ADD(ref o, GETTEN_CODE(HokenDefined.CM_KASAN, NCODE_TOKUTEISEISIN_KIKAN_H1804, 4, HokenDefined.TEN_TOKUTEI_SEISHIN_KIKAN_181_1Y()));
			HOKEN_ELSE();
			ADD(ref o, 25);
			HOKEN_END_IF();

			HOKEN_IF(!(GETDENCD_CODE(HokenDefined.CM_KASAN, NCODE_TOKUTEISEISIN_KIKAN_H1804, 4) == 0));
			SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, NCODE_TOKUTEISEISIN_KIKAN_H1804, 0, ref ct, ref rec);
			SETDENCD_LOC(ct, 4);
			SET_HOKEN_SEQ(ct, 4);
			HOKEN_END_IF();
			SET_NUM(ref x, "181日以上1年以内");
			HOKEN_END_IF();
			HOKEN_END_IF();


			//●入院期間が3月以内の場合の加算（コード 244）
			ct = SBL_SEARCH_1_BY_LC(rec, 5930, 6);
			n = SBL_SEARCH_1_BY_CODE(rec, HokenDefined.ID_SUUJI_SHUSHOKU, 1, -1, 6);
			HOKEN_IF(HOKEN_EXIST(ct));
			// && binds tighter than ||. When a record n exists, qualifying depends on
			// CHECK_KIKANNAI against R_3MONTH; when none exists, asCit below 3, or exactly 3 with
			// byCit 0, qualifies. For example asCit = 2 with no n adds the code 244 amount, with
			// 100 as its last argument.
			HOKEN_IF(HOKEN_EXIST(n) && CHECK_KIKANNAI(HokenDefined.R_3MONTH, n) != 0 || HOKEN_NOT_EXIST(n) && (asCit < 3 || asCit == 3 && byCit == 0));
			ADD(ref o, GETTEN_CODE(HokenDefined.CM_KASAN, 244, 0, 100));
			SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, 244, 0, ref n, ref rec);
			HOKEN_END_IF();
			HOKEN_END_IF();


			// o is not changed after this call, so every deduction, multiplier and addition to the
			// fee must come before it.
			SANTEI(o);


			// ●項目名に入院期間の文字列を付加
			cm_AppendNyuinKikanStrToKoumokuMei(rec, x);


			// ct is reused here to hold the 6327 lookup. x is written to SET_HOKEN_SEQ3_STR with
			// 21 only when that lookup finds a record and the date falls from H2404 up to H2604.
			ct = SBL_SEARCH_1_BY_LC(rec, 6327, 5);

			// 2024年6月診療報酬改定対応 ここから
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2404_START_DATE, HokenDefined.H2604_START_DATE));
			HOKEN_IF(HOKEN_EXIST(ct));
			SET_HOKEN_SEQ3_STR(rec, 21, x);
			HOKEN_END_IF();
			HOKEN_END_IF();
			// 2024年6月診療報酬改定対応 ここまで


			HOKEN_IF(!cm_Gaihaku(rec, logic, HO_FLAG(), y));
			// 2022.11 ここから
			ct = SBL_SEARCH_1_BY_LC(rec, 18024, 6);
			n = SBL_SEARCH_1_BY_LC(rec, 6276, 5);

			HOKEN_IF(HOKEN_EXIST(ct));
			// 18024 goes to SBL_SANTEI with its master points only when 6276 is also found and the
			// date is before H2404. Otherwise it goes to SBL_JYOUTAI_KETUSTEI with HO_MUKOU.
			HOKEN_IF(HOKEN_EXIST(n) && CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H2404_START_DATE));
			SBL_SANTEI(ct, rec, 18024, MASTER_TEN(ct), 1);
			SETDENCD_LOC(ct, 2);
			HOKEN_ELSE();
			SBL_JYOUTAI_KETUSTEI(ct, 18024, HokenDefined.HO_MUKOU);
			HOKEN_END_IF();
			HOKEN_END_IF();
			// 2022.11 ここまで

			//  救急医療管理加算
			cm_KinkyuIryouKanri_Kasan(rec, logic, HO_FLAG());

			//  在宅患者緊急入院診療加算
			cm_ZaitakuKanjyaOukyu_Kasan(rec, logic, HO_FLAG());

			//  診療録管理体制加算
			cm_ShinRyouroku_Kasan(rec, logic, HO_FLAG());

			//  乳幼児加算・幼児加算
			cm_NyuYouji_Youji_Kasan(rec, logic, HO_FLAG(), l);

			//  新生児・乳児に係る加算
			cm_ShinseiJi_NyuuJi_Kasan(rec, logic, HO_FLAG(), i);

			//  難病等入院診療加算
			cm_NanByou_NiruiKansen_Kasan(rec, logic, HO_FLAG(), HokenDefined.SANTEI_NANBYOU_KANJYA);

			//  超重症児（者）・準超重症児（者）入院診療加算
			bool dt = true;
			// dt starts true and is set false for dates from H2204 on, and that flag is passed to
			// the severe-disability add-on below.
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2204_START_DATE, HokenDefined.KEISAN_END_DATE));
			SET_NUM(ref dt, false);
			HOKEN_END_IF();
			cm_ChouJyuushou_JyunChouJyushou_Kasan(rec, logic, HO_FLAG(), dt);

			//  看護補助加算
			cm_KangoHojyo_Kasan(rec, logic, HO_FLAG(), i);

			//  夜間勤務等看護加算
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H1804_START_DATE));
			// This runs only for dates before H1804, and logic is cast to int for the call.
			YAKAN_KINMU_KANGO(rec, (int)logic);
			HOKEN_END_IF();

			//  地域加算
			cm_Chiiki_Kasan(rec, logic, HO_FLAG());

			//  療養環境加算
			cm_RyouyouKankyo_Kasan(rec, logic, HO_FLAG());

			//  ＨＩＶ感染者療養環境特別加算
			cm_HIVKansenSha_Kasan(rec, logic, HO_FLAG());

			//  精神科措置入院に係る加算
			cm_SeiShinKaSoChi_Kasan(rec, logic, HO_FLAG());

			//  精神科応急入院施設管理加算
			cm_SeiShinKaOukyu_Kasan(rec, logic, HO_FLAG());

			//  精神科隔離室管理加算
			cm_SeiShinKaKakuri_Kasan(rec, logic, HO_FLAG());

			//  精神病棟入院時医学管理加算
			cm_SeiShinByoutouNyuin_Kasan(rec, logic, HO_FLAG());

			//  児童・思春期精神科入院医療管理加算
			cm_JidouShisyunkiSeisinka_Kasan(rec, logic, HO_FLAG());

			//  臨床研修病院入院診療加算
			cm_RinShouKenshuu_Kasan(rec, logic, HO_FLAG());

			//  離島加算
			cm_Ritou_Kasan(rec, logic, HO_FLAG());

			//  栄養管理実施加算
			cm_EiyouKanriJisshi_kasan(rec, logic, HO_FLAG());

			//  医療安全対策加算 2022/04 その２
			cm_IryouAnzzenTaisakuJisshi_kasan(rec, logic, HO_FLAG());

			//  褥瘡患者管理加算      2022/04 その２
			cm_JyokusouKanjaKanri_kasan(rec, logic, HO_FLAG());

			//  褥瘡ハイリスク患者ケア加算   2022/04 その２
			cm_JyokusouHiRiskKanjaCare_kasan(rec, logic, HO_FLAG());

			//  妊産婦緊急搬送入院加算
			cm_NinsanpuKinkyuHansoNyuin_Kasan(rec, logic, HO_FLAG());

			//  精神科地域移行実施加算   2022
			cm_SeishinkaChiikiIkouJisshi_Kasan(rec, logic, HO_FLAG());

			//  精神科身体合併症管理加算   2022/04 その２
			cm_SeishinkaShintaiGappeishouKanri_Kasan2(rec, logic, HO_FLAG());

			//  ハイリスク妊娠管理加算
			cm_HiRiskNihshinKanri_Kasan(rec, logic, HO_FLAG());

			//  強度行動障害入院医療管理加算              2022/04  その２
			cm_KyoudoKoudouShougai_Kasan(rec, logic, HO_FLAG());

			//  重度のアルコール依存症入院医療管理加算    2022/04  その２
			cm_JyuudoAlcholIzonshou_Kasan(rec, logic, HO_FLAG());

			//  摂食障害入院医療管理加算           2022/04  その２
			cm_SesshokuShougai_Kasan(rec, logic, HO_FLAG());

			//  後発医薬品使用体制加算
			cm_KouhatsuShiyouTaisei_Kasan202304(rec, logic, HO_FLAG());
			// Closes the cm_Gaihaku check, so every add-on routine above sits inside it; an add-on
			// placed after this line would fall outside that check.
			HOKEN_END_IF();
		}
	}
}
