/*
 * Computes the code and points for the single logic entry 0-4425. A base code and a fixed point
 * value come from the care level, and the first add-on found among items 7117 to 7121 adjusts
 * them. Then, for calculation dates from H15_START_DATE to KEISAN_END_DATE, the first of items
 * 5481 to 5485 found may rewrite the code and scale or cut the points, depending on logic. CalcHP
 * hands the host arguments to the base class, and CalcHP_Core holds the calculation. A positive
 * total is registered through SET_HOKEN_KU_DENCD and SBL_SANTEI_CK; any other total is passed to
 * SBL_JYOUTAI_KETUSTEI with HO_MUKOU.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
	/// <summary>
	/// The fixed Guid plus ClassInterfaceType.None expose the class to COM under a stable class ID
	/// and only through the interfaces it implements, ISBLogicHP among them.
	/// </summary>
	[Guid("4ad469cc-28d1-487a-9efe-dcc03b40af7d")]
	[AutomationProxy(false)]
	[ClassInterface(ClassInterfaceType.None)]
	public class SBL4425HP : SBLBase.SBLBaseHP	,SBLBase.ISBLogicHP
	{
		public SBL4425HP()
		{
		}

		/// <summary>
		/// GetLogicsHP turns this single entry into the numeric logic list through ParseMyLogic;
		/// the part after the dash matches the class name.
		/// </summary>
		string[] MyLogic = new string[] {"0-4425"};
		/// <summary>
		/// Left empty, so ReadPast reports no logic IDs.
		/// </summary>
		string[] MyReadPast = new string[0];
		/// <summary>
		/// SBPhase returns this value unchanged.
		/// </summary>
		short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;
		
		#region <ISBLogic>

		#region <入出力方法に関する定義>
		// サービス提供物一覧取得メソッド例
		//
		// 定義の型式は配列(string).作成したビジネスロジック固有の
		// サービス提供物を配列に格納してください。
		// 書式は "[ﾛｼﾞｯｸ入り口及び入り口内連番(文字列)]-[サービス提供物(文字列)]"となります。
		// サービス提供物は１つのみとします。
		// ロジック入り口は "0"固定としてください。
		public override UInt32[] GetLogicsHP()
		{
			return ParseMyLogic(this.MyLogic);
		}
		
		// 過誤判定に於いて過誤無視してほしいロジックＩＤの配列で返す
		public override string[] ReadPast()
		{
			return MyReadPast;
		}
		#endregion

		#region <初期化>
		// 初期化
		// 計算処理実行前に呼ばれます。
		// 必要な初期化処理等あればこちらに記入してください。
		// oVTにはデータベースとのコネクション(COdbcConectorクラス)が渡されます。
		public override void Init(object[] oVT)
		{
			// 親の初期化は行うこと
			base.Init (oVT);
		}
		#endregion

		#region <適用開始、終了日>
		// 適用開始日を西暦yyyymmddで返して下さい。
		// SBLはこちらを使って施用有効以外の法郡符合を出力しないように使用します。
		public override Int64 STARTDATE()
		{
			// デフォルトは00010101にしています
			return base.STARTDATE(); 
		}

		// 適用終了日を西暦yyyymmddで返して下さい。
		// SBLはこちらを使って施用有効以外の法郡符合を出力しないように使用します。
		public override Int64 ENDDATE()
		{
			// デフォルトは99991231にしています
			return base.ENDDATE(); 
		}

		// 作成したビジネスロジックがSBLのどの部分まで処理して良いかを返す。
		// 変更するとうまく動かないかもしれないのでご注意。
		public override Int16 SBPhase()
		{
			return MySBPhase;
		}

		// 計算処理
		public override void CalcHP(Int32 AlgoHandle,Int32 AlgoRec,Int32 Algologic,Int32 Algo_Hoken_if_buf)
		{
			// 親のCLACを呼んでください。
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		/// <summary>
		/// Works on the base-class members rec and logic: hohei collects the points and
		/// hokenjya_ku_dencd builds the code that is registered at the end.
		/// </summary>
		protected override void CalcHP_Core()
		{
			// hohei_2 starts at 0 because only three of the add-on branches set it, yet it is
			// always added to hohei at the end.
			int hohei, hohei_2 = 0, yobihohei, hokengai, keika_sb, edaban_sb;
			int youkaigo_kubun, yobi_int, hokenjya_ku_dencd;
			// The three digit parts are filled from the code as it stands after the add-on step,
			// so the later branches work from that value and not from any rewritten one.
			double hokenjya_ku_dencd_keta_one = 0, hokenjya_ku_dencd_keta_two = 0, hokenjya_ku_dencd_keta_three = 0;
			

			youkaigo_kubun = GET_YOUKAIGO_KUBUN(rec);


			// The base code is 6100, the care level adds a tens step, and one more is then added,
			// e.g. care level 2 gives 6100 + 20 + 1 = 6121.
			hokenjya_ku_dencd = 6100;

			// An unmatched care level leaves 0 points. The add-ons below can still make the total
			// positive.
			hohei = 0;
			// Each care level pairs a tens step with a fixed point value, from 1233 for
			// YOUKAIGO_SHIEN up to 1427 for YOUKAIGO_5.
			HOKEN_IF(youkaigo_kubun == HokenDefined.YOUKAIGO_SHIEN);
				ADD(ref hokenjya_ku_dencd, 0);
				SET_NUM(ref hohei, 1233);
			HOKEN_ELSE_IF(youkaigo_kubun == HokenDefined.YOUKAIGO_1);
				ADD(ref hokenjya_ku_dencd, 10);
				SET_NUM(ref hohei, 1259);
			HOKEN_ELSE_IF(youkaigo_kubun == HokenDefined.YOUKAIGO_2);
				ADD(ref hokenjya_ku_dencd, 20);
				SET_NUM(ref hohei, 1301);
			HOKEN_ELSE_IF(youkaigo_kubun == HokenDefined.YOUKAIGO_3);
				ADD(ref hokenjya_ku_dencd, 30);
				SET_NUM(ref hohei, 1343);
			HOKEN_ELSE_IF(youkaigo_kubun == HokenDefined.YOUKAIGO_4);
				ADD(ref hokenjya_ku_dencd, 40);
				SET_NUM(ref hohei, 1385);
			HOKEN_ELSE_IF(youkaigo_kubun == HokenDefined.YOUKAIGO_5);
				ADD(ref hokenjya_ku_dencd, 50);
				SET_NUM(ref hohei, 1427);
			HOKEN_END_IF();
			// The ones digit is set to 1 before any add-on, so a found add-on leaves it between 2
			// and 6.
			ADD(ref hokenjya_ku_dencd,1);

			// Items 7117 to 7121 are tested in that order, and the one found adds 1 to 5 to the
			// ones digit. Items 7117, 7118 and 7120 put their points in hohei_2, which joins the
			// total only after the scaling below. Items 7119 and 7121 change hohei itself, so the
			// scaling applies to them too.
			HOKEN_IF (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7117, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC)));
				ADD(ref hokenjya_ku_dencd,1);
				SET_NUM(ref hohei_2,23);
			HOKEN_ELSE_IF (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7118, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC)));
				ADD(ref hokenjya_ku_dencd,2);
				SET_NUM(ref hohei_2,14);
			// Item 7119 counts only when the calculation date passes CHECK_KEISAN_HANNI against 0
			// and H15_START_DATE.
			HOKEN_ELSE_IF (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),0,HokenDefined.H15_START_DATE) && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7119, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC)));
				ADD(ref hokenjya_ku_dencd,3);
				ADD(ref hohei,5);
			HOKEN_ELSE_IF (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7120, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC)));
				ADD(ref hokenjya_ku_dencd,4);
				SET_NUM(ref hohei_2,7);
			HOKEN_ELSE_IF (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7121, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC)));
				ADD(ref hokenjya_ku_dencd,5);
				ADD(ref hohei,-25);
			HOKEN_END_IF();


			// Integer division keeps the hundreds and above in keta_one, and keta_three takes the
			// ones digit, e.g. 6146 gives 6100 and 6.
			SET_NUM(ref hokenjya_ku_dencd_keta_one, hokenjya_ku_dencd / 100 * 100);
			SET_NUM(ref hokenjya_ku_dencd_keta_two, hokenjya_ku_dencd % 100);
			SET_NUM(ref hokenjya_ku_dencd_keta_three, hokenjya_ku_dencd % 10);

			// The five searches below look for items 5481 to 5485, and the branches test them in
			// that order, so only the first one found takes effect.
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),HokenDefined.H15_START_DATE,HokenDefined.KEISAN_END_DATE));
				hokengai = SBL_SEARCH_1_BY_LC(rec, 5481,5);
				keika_sb = SBL_SEARCH_1_BY_LC(rec, 5482,5);
				edaban_sb = SBL_SEARCH_1_BY_LC(rec, 5483,5);
				yobihohei = SBL_SEARCH_1_BY_LC(rec, 5484,5);
				yobi_int = SBL_SEARCH_1_BY_LC(rec, 5485,5);

				// For item 5481 the upper part of the code is swapped by subtracting and adding
				// according to logic, e.g. logic 4405 turns 6123 into 6123 - 2200 + 8000 = 11923.
				// The points then become R4SHA5NYU(hohei * 0.7), e.g. from 1301 * 0.7 = 910.7.
				HOKEN_IF(HOKEN_EXIST(hokengai));
					HOKEN_IF(logic == 4405 || logic == 4406 || logic == 4407);
						SET_NUM(ref hokenjya_ku_dencd, hokenjya_ku_dencd - 2200 + 8000);
					HOKEN_ELSE_IF(logic == 4413 || logic == 4414);
						SET_NUM(ref hokenjya_ku_dencd, hokenjya_ku_dencd - 3100 + 8300);
					HOKEN_ELSE_IF(logic == 4418 || logic == 4419 || logic == 4420);
						SET_NUM(ref hokenjya_ku_dencd, hokenjya_ku_dencd - 4100 + 8500);
					HOKEN_ELSE_IF(logic == 4423);
						SET_NUM(ref hokenjya_ku_dencd, hokenjya_ku_dencd - 5100 + 8800);
					HOKEN_END_IF();
					// A ones digit of 5 or more, which only add-ons 7120 and 7121 produce, lowers
					// the rewritten code by one.
					HOKEN_IF(hokenjya_ku_dencd_keta_three >= 5);
						SET_NUM(ref hokenjya_ku_dencd, hokenjya_ku_dencd - 1);
					HOKEN_END_IF();
						SET_NUM(ref hohei, R4SHA5NYU(hohei * 0.7));
				// From H1710_START_DATE onward, only the points are scaled by 0.7, and only for
				// the listed logic IDs. Before that date, logic 4407 and 4420 also get a rewritten
				// code.
				HOKEN_ELSE_IF(HOKEN_EXIST(keika_sb));
					HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),HokenDefined.H1710_START_DATE,HokenDefined.KEISAN_END_DATE));
						HOKEN_IF(logic == 4992 || logic == 4994 || logic == 4407 || logic == 4982 || logic == 4420 || logic == 4987);
							SET_NUM(ref hohei, R4SHA5NYU(hohei * 0.7));
						HOKEN_END_IF();
					HOKEN_ELSE();
						HOKEN_IF(logic == 4407 || logic == 4420);
							HOKEN_IF(logic == 4407);
								SET_NUM(ref hokenjya_ku_dencd, hokenjya_ku_dencd - 2400 + 9000);
							HOKEN_ELSE_IF(logic == 4420);
								SET_NUM(ref hokenjya_ku_dencd, hokenjya_ku_dencd - 4300 + 9500);
							HOKEN_END_IF();
							HOKEN_IF(hokenjya_ku_dencd_keta_three >= 5);
								SET_NUM(ref hokenjya_ku_dencd, hokenjya_ku_dencd - 1);
							HOKEN_END_IF();
							SET_NUM(ref hohei, R4SHA5NYU(hohei * 0.7));
						HOKEN_END_IF();
					HOKEN_END_IF();
				// Follows the 5482 case, with factor 0.9 and code bases 9100 and 9600.
				HOKEN_ELSE_IF(HOKEN_EXIST(edaban_sb));
					HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),HokenDefined.H1710_START_DATE,HokenDefined.KEISAN_END_DATE));
						HOKEN_IF(logic == 4992 || logic == 4994 || logic == 4407 || logic == 4982 || logic == 4420 || logic == 4987);
							SET_NUM(ref hohei, R4SHA5NYU(hohei * 0.9));
						HOKEN_END_IF();
					HOKEN_ELSE();
						HOKEN_IF(logic == 4407 || logic == 4420);
							HOKEN_IF(logic == 4407);
								SET_NUM(ref hokenjya_ku_dencd, hokenjya_ku_dencd - 2400 + 9100);
							HOKEN_ELSE_IF(logic == 4420);
								SET_NUM(ref hokenjya_ku_dencd, hokenjya_ku_dencd - 4300 + 9600);
							HOKEN_END_IF();
							HOKEN_IF(hokenjya_ku_dencd_keta_three >= 5);
								SET_NUM(ref hokenjya_ku_dencd, hokenjya_ku_dencd - 1);
							HOKEN_END_IF();
							SET_NUM(ref hohei, R4SHA5NYU(hohei * 0.9));
						HOKEN_END_IF();
					HOKEN_END_IF();
				// Item 5484 takes 12 points away instead of scaling them.
				HOKEN_ELSE_IF(HOKEN_EXIST(yobihohei));
					HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),HokenDefined.H1710_START_DATE,HokenDefined.KEISAN_END_DATE));
						HOKEN_IF(logic == 4405 || logic == 4406 || logic == 4407 || logic == 4608 || logic == 4609 || logic == 4982 || logic == 4418 || logic == 4419 || logic == 4420 || logic == 4985 || logic == 4986 || logic == 4987 || logic == 4992 || logic == 4994);
							SET_NUM(ref hohei, hohei - 12);
						HOKEN_END_IF();
					HOKEN_ELSE();
						HOKEN_IF(logic == 4405 || logic == 4406 || logic == 4407 || logic == 4418 || logic == 4419 || logic == 4420);
							HOKEN_IF(logic == 4405 || logic == 4406 || logic == 4407);
								// Rebuilds the code from its lower two digits, e.g. 6146 with
								// logic 4405 gives 6146 - 6100 + 9200 = 9246, plus (6100 - 2200) /
								// 100 * 60 = 2340, for 11586 in all.
								SET_NUM(ref hokenjya_ku_dencd, hokenjya_ku_dencd - hokenjya_ku_dencd_keta_one + 9200);
								ADD(ref hokenjya_ku_dencd, (hokenjya_ku_dencd_keta_one - 2200) / 100 * 60);
							HOKEN_ELSE_IF(logic == 4418 || logic == 4419 || logic == 4420);
								SET_NUM(ref hokenjya_ku_dencd, hokenjya_ku_dencd - hokenjya_ku_dencd_keta_one + 9700);
								ADD(ref hokenjya_ku_dencd, (hokenjya_ku_dencd_keta_one - 4100) / 100 * 60);
							HOKEN_END_IF();
							HOKEN_IF(hokenjya_ku_dencd_keta_three >= 5);
								SET_NUM(ref hokenjya_ku_dencd, hokenjya_ku_dencd - 1);
							HOKEN_END_IF();
						SET_NUM(ref hohei, hohei - 12);
						HOKEN_END_IF();
					HOKEN_END_IF();
				// Item 5485 follows 5483, with code bases 9400 and 9900.
				HOKEN_ELSE_IF(HOKEN_EXIST(yobi_int));
					HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),HokenDefined.H1710_START_DATE,HokenDefined.KEISAN_END_DATE));
						HOKEN_IF(logic == 4992 || logic == 4994 || logic == 4407 || logic == 4982 || logic == 4420 || logic == 4987);
							SET_NUM(ref hohei, R4SHA5NYU(hohei * 0.9));
						HOKEN_END_IF();
					HOKEN_ELSE();
						HOKEN_IF(logic == 4407 || logic == 4420);
							HOKEN_IF(logic == 4407);
								SET_NUM(ref hokenjya_ku_dencd, hokenjya_ku_dencd - 2400 + 9400);
							HOKEN_ELSE_IF(logic == 4420);
								SET_NUM(ref hokenjya_ku_dencd, hokenjya_ku_dencd - 4300 + 9900);
							HOKEN_END_IF();
							HOKEN_IF(hokenjya_ku_dencd_keta_three >= 5);
								SET_NUM(ref hokenjya_ku_dencd, hokenjya_ku_dencd - 1);
							HOKEN_END_IF();
							SET_NUM(ref hohei, R4SHA5NYU(hohei * 0.9));
						HOKEN_END_IF();
					HOKEN_END_IF();
				HOKEN_END_IF();
			HOKEN_END_IF();

			// The hohei_2 add-on points join only here, so the 0.7 and 0.9 factors don't touch
			// them, e.g. care level 2 with item 7118 and no 548x item gives 1301 + 14 = 1315.
			ADD(ref hohei, hohei_2);
			// A positive total is registered with 230000 added to the code, e.g. 6123 becomes
			// 236123, and SBL_SANTEI_CK receives hohei.
			HOKEN_IF(hohei > 0);
				ADD(ref hokenjya_ku_dencd, 230000);
				SET_HOKEN_KU_DENCD(rec, hokenjya_ku_dencd);
				SBL_SANTEI_CK(rec, 5, 0, 0, 0, 0, 1, logic,hohei);
			HOKEN_ELSE();
				// The warning is considered only in Hoken7Mode, but SBL_JYOUTAI_KETUSTEI with
				// HO_MUKOU runs for a non-positive total in every mode.
				if (HokenDefined.Hoken7Mode)
				{
					// The text from halgo20_tmpstr4b is emitted only when all three hold:
					// HOKEN_GAI is 0; MI_SBL_GET_RONRI_KEKKA yields 0, or HO_FLAG is false, which
					// also counts as 0; and hoken mode 0 reads 1.
					HOKEN_IF(hoken[rec].HOKEN_GAI()==0 && (HO_FLAG() ? ((SailBoatLib.ISBLFunction)HokenDefined.SBLF).MI_SBL_GET_RONRI_KEKKA(PHALGO_STRUCT(), rec, logic) : 0) == 0 && (byte)GET_NUM_hoken_mode(0)==1);
						string strWarningMsg = "";
						SET_NUM(ref strWarningMsg, HokenDefined.halgo20_tmpstr4b);
						OUT_WARNINGMSG(strWarningMsg);
					HOKEN_END_IF();
				}
				SBL_JYOUTAI_KETUSTEI(rec,logic,HokenDefined.HO_MUKOU);
			HOKEN_END_IF();
		}
		#endregion

		#endregion
	}
}
