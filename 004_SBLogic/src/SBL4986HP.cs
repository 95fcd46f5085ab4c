/*
 * Computes the code and points for the single logic entry 0-4986. The care level sets the base
 * code and a point value chosen through KAIGO_GETTEN. For calculation dates from H15_START_DATE to
 * KEISAN_END_DATE, the first of items 5481 to 5485 found may rewrite the code and scale or cut the
 * points by logic. Unlike SBL4425HP there is no add-on search, and any nonzero total is
 * registered; a zero total goes to SBL_JYOUTAI_KETUSTEI. CalcHP hands the host arguments to the
 * base class.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
	/// <summary>
	/// The fixed Guid plus ClassInterfaceType.None expose the class to COM under a stable class ID
	/// and only through its implemented interfaces.
	/// </summary>
	[Guid("e8a6859f-178b-4e8d-aff2-6b4c1c5e3873")]
	[AutomationProxy(false)]
	[ClassInterface(ClassInterfaceType.None)]
	public class SBL4986HP : SBLBase.SBLBaseHP	,SBLBase.ISBLogicHP
	{
		public SBL4986HP()
		{
		}

		/// <summary>
		/// GetLogicsHP turns this entry into the numeric logic list through ParseMyLogic.
		/// </summary>
		string[] MyLogic = new string[] {"0-4986"};
		string[] MyReadPast = new string[0];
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

		protected override void CalcHP_Core()
		{
			// hohei_2 is never assigned in this method, so adding it at the end leaves hohei as it
			// is.
			int hohei, hohei_2 = 0, yobihohei, hokengai, keika_sb, edaban_sb;
			int youkaigo_kubun, yobi_int, hokenjya_ku_dencd;
			double hokenjya_ku_dencd_keta_one = 0, hokenjya_ku_dencd_keta_two = 0, hokenjya_ku_dencd_keta_three = 0;
			

			youkaigo_kubun = GET_YOUKAIGO_KUBUN(rec);


			// The base code is 4201, and each care level adds its tens step plus one, e.g. care
			// level 3 gives 4201 + 31 = 4232.
			hokenjya_ku_dencd = 4201;

			hohei = 0;
			// Each care level passes KAIGO_GETTEN -1, -1 and two point values, e.g. 945 and 850
			// for YOUKAIGO_SHIEN, and the value it returns becomes hohei.
			HOKEN_IF(youkaigo_kubun == HokenDefined.YOUKAIGO_SHIEN);
				ADD(ref hokenjya_ku_dencd, 1);
				SET_NUM(ref hohei, KAIGO_GETTEN(-1, -1, 945, 850));
			HOKEN_ELSE_IF(youkaigo_kubun == HokenDefined.YOUKAIGO_1);
				ADD(ref hokenjya_ku_dencd, 11);
				SET_NUM(ref hohei, KAIGO_GETTEN(-1, -1, 987, 1108));
			HOKEN_ELSE_IF(youkaigo_kubun == HokenDefined.YOUKAIGO_2);
				ADD(ref hokenjya_ku_dencd, 21);
				SET_NUM(ref hohei, KAIGO_GETTEN(-1, -1, 1056, 1179));
			HOKEN_ELSE_IF(youkaigo_kubun == HokenDefined.YOUKAIGO_3);
				ADD(ref hokenjya_ku_dencd, 31);
				SET_NUM(ref hohei, KAIGO_GETTEN(-1, -1, 1124, 1249));
			HOKEN_ELSE_IF(youkaigo_kubun == HokenDefined.YOUKAIGO_4);
				ADD(ref hokenjya_ku_dencd, 41);
				SET_NUM(ref hohei, KAIGO_GETTEN(-1, -1, 1193, 1320));
			HOKEN_ELSE_IF(youkaigo_kubun == HokenDefined.YOUKAIGO_5);
				ADD(ref hokenjya_ku_dencd, 51);
				SET_NUM(ref hohei, KAIGO_GETTEN(-1, -1, 1261, 1390));
			HOKEN_END_IF();

			// The ones digit is 1 or 2 in every case here, so keta_three stays below 5, e.g. 4252
			// gives keta_one 4200 and keta_three 2.
			SET_NUM(ref hokenjya_ku_dencd_keta_one, hokenjya_ku_dencd / 100 * 100);
			SET_NUM(ref hokenjya_ku_dencd_keta_two, hokenjya_ku_dencd % 100);
			SET_NUM(ref hokenjya_ku_dencd_keta_three, hokenjya_ku_dencd % 10);

			// Items 5481 to 5485 are searched, and the branches test them in that order, so only
			// the first one found takes effect.
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),HokenDefined.H15_START_DATE,HokenDefined.KEISAN_END_DATE));
				hokengai = SBL_SEARCH_1_BY_LC(rec, 5481,5);
				keika_sb = SBL_SEARCH_1_BY_LC(rec, 5482,5);
				edaban_sb = SBL_SEARCH_1_BY_LC(rec, 5483,5);
				yobihohei = SBL_SEARCH_1_BY_LC(rec, 5484,5);
				yobi_int = SBL_SEARCH_1_BY_LC(rec, 5485,5);

				// Example for item 5481 with logic 4405 and code 4222: 4222 - 2200 + 8000 = 10022.
				// The points then become R4SHA5NYU(hohei * 0.7).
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
					HOKEN_IF(hokenjya_ku_dencd_keta_three >= 5);
						SET_NUM(ref hokenjya_ku_dencd, hokenjya_ku_dencd - 1);
					HOKEN_END_IF();
						SET_NUM(ref hohei, R4SHA5NYU(hohei * 0.7));
				// From H1710_START_DATE onward, only the points are scaled by 0.7 for the listed
				// logic IDs. Before that date, logic 4407 and 4420 also get a rewritten code.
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
				// Item 5484 takes 12 points away, and from H1710_START_DATE the logic list
				// includes 4986.
				HOKEN_ELSE_IF(HOKEN_EXIST(yobihohei));
					HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),HokenDefined.H1710_START_DATE,HokenDefined.KEISAN_END_DATE));
						HOKEN_IF(logic == 4405 || logic == 4406 || logic == 4407 || logic == 4608 || logic == 4609 || logic == 4982 || logic == 4418 || logic == 4419 || logic == 4420 || logic == 4985 || logic == 4986 || logic == 4987 || logic == 4992 || logic == 4994);
							SET_NUM(ref hohei, hohei - 12);
						HOKEN_END_IF();
					HOKEN_ELSE();
						HOKEN_IF(logic == 4405 || logic == 4406 || logic == 4407 || logic == 4418 || logic == 4419 || logic == 4420);
							HOKEN_IF(logic == 4405 || logic == 4406 || logic == 4407);
								// e.g. logic 4405 with code 4232 gives 4232 - 4200 + 9200 = 9232,
								// plus (4200 - 2200) / 100 * 60 = 1200, for 10432 in all.
								SET_NUM(ref hokenjya_ku_dencd, hokenjya_ku_dencd - hokenjya_ku_dencd_keta_one + 9200);
								ADD(ref hokenjya_ku_dencd, (hokenjya_ku_dencd_keta_one - 2200) / 100 * 60);
							HOKEN_ELSE_IF(logic == 4418 || logic == 4419 || logic == 4420);
								// e.g. logic 4418 with code 4252 gives 4252 - 4200 + 9700 = 9752,
								// plus (4200 - 4100) / 100 * 60 = 60, for 9812 in all.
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

			ADD(ref hohei, hohei_2);
			// Any nonzero total, a negative one included, is registered with 230000 added to the
			// code, e.g. 4232 becomes 234232.
			HOKEN_IF(hohei != 0);
				ADD(ref hokenjya_ku_dencd, 230000);
				SET_HOKEN_KU_DENCD(rec, hokenjya_ku_dencd);
				SBL_SANTEI_CK(rec, 5, 0, 0, 0, 0, 1, logic,hohei);
			HOKEN_ELSE();
				// The warning is considered only in Hoken7Mode, but SBL_JYOUTAI_KETUSTEI runs for
				// a zero total in every mode.
				if (HokenDefined.Hoken7Mode)
				{
					// The text from halgo20_tmpstr4b is emitted only when all three hold:
					// HOKEN_GAI is 0; MI_SBL_GET_RONRI_KEKKA yields 0, or HO_FLAG is false; and
					// hoken mode 0 reads 1.
					HOKEN_IF(hoken[rec].HOKEN_GAI()==0 && (HO_FLAG() ? ((SailBoatLib.ISBLFunction)HokenDefined.SBLF).MI_SBL_GET_RONRI_KEKKA(PHALGO_STRUCT(), rec, logic) : 0) == 0 && (byte)GET_NUM_hoken_mode(0)==1);
						string strWarningMsg = "";
						SET_NUM(ref strWarningMsg, HokenDefined.halgo20_tmpstr4b);
						OUT_WARNINGMSG(strWarningMsg);
					HOKEN_END_IF();
				}
				// Reached whenever the total is exactly 0, including an unmatched care level that
				// left hohei at 0.
				SBL_JYOUTAI_KETUSTEI(rec,logic,HokenDefined.HO_MUKOU);
			HOKEN_END_IF();
		}
		#endregion

		#endregion
	}
}
