/*
 * Computes the result code and points for logic 4419. The care level adds a two-digit step to the
 * base code 4200, and KAIGO_GETTEN picks the points from a four-value table. Inside the
 * H15_START_DATE to KEISAN_END_DATE range, matches for 5481 to 5485 are tried in that order. The
 * first one found may rebase the code, lower it by one for a last digit of 5 or more, and reduce
 * the points to 70%, to 90% or by 12, depending on the date range and the logic value. Nonzero
 * points are recorded after adding 230000. Otherwise the record is marked HO_MUKOU, with a
 * possible Hoken7Mode warning.
 */
using System;

using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;
namespace SBLogic
{
	[Guid("1b4beb0a-0831-44d5-bd7b-0301736fe18f"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
	public class SBL4419HP : SBLBaseHP, ISBLogicHP
	{
		private String[] MyLogic = { "0-4419" };
		private String[] MyReadPast = { };
		private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;
		//////////////////////////////////////////////////////
		// The explanation of the following property is from the offical  
		// guideline.
		// [このロジックを使用することができる介護給付費算定に係る体制等の種類]  //CL1
		// 0:認知症対応型共同生活介護（短期利用を除く。）（介護予防）   //CL2
		#region original code
		public SBL4419HP()
		{
		}
		public override uint[] GetLogicsHP()
		{
			return ParseMyLogic(MyLogic);
		}
		public override string[] ReadPast() { return MyReadPast; }
		public override void Init(System.Object[] oVT)
		{
			base.Init(oVT);
		}
		public override long STARTDATE()
		{
			return base.STARTDATE();
		}


		public override long ENDDATE()
		{
			return base.ENDDATE();
		}


		public override System.Int16 SBPhase()
		{
			return MySBPhase;
		}

		/// <param name="AlgoHandle"></param>
		/// <param name="AlgoRec"></param>
		/// <param name="Algologic"></param>
		/// <param name="Algo_Hoken_if_buf"></param>
		public override void CalcHP(System.Int32 AlgoHandle, System.Int32 AlgoRec, System.Int32 Algologic, System.Int32 Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		protected override void CalcHP_Core()
		{
			int lc_nsei_kbn;
			int lc_kekka;
			int lc_kekka_junkai;
			int lc_dencd;

			// These snapshot the level-adjusted code right after the level branch: the part from
			// hundreds up, the last two digits and the last digit. The rebases below read the
			// snapshots, not the changing lc_dencd.
			double lc_dencd01 = 0, lc_dencd23 = 0, lc_dencd4 = 0;
			int lc_kasanCd, lc_wariCd = 0;
			int algoH_keisan_lc, algoH_keisan_lc_ext, lc_SearchCount;
			String lc_sHokenMsg = null;

			// 要介護認定区分取得
			lc_nsei_kbn = GET_YOUKAIGO_KUBUN(rec);

			// Starting at 4200, the level step yields 4201, 4211, 4221, 4231, 4241 or 4251. An
			// unmatched level leaves 4200 with 0 points at this stage.
			lc_dencd = 4200;
			lc_kasanCd = 0;
			//欄「介護給付費−地域密着型単位数サービス費(１月)」にat+1を加算

			HOKEN_IF(lc_nsei_kbn == HokenDefined.YOUKAIGO_SHIEN);

			ADD(ref lc_dencd, 1);
			// Each level passes its own four-value table to KAIGO_GETTEN, and its result is the
			// base before any reduction below.
			SET_NUM(ref lc_kasanCd, KAIGO_GETTEN(new int[] {
				1233, //本語内[要支１][地域密着]
				1097, //本語内[要支１][画像地域密着]
			    814, //本語内[総合事業]
				766,  //本語内[総合事業画像]
			}));

			HOKEN_ELSE_IF(lc_nsei_kbn == HokenDefined.YOUKAIGO_1);
			ADD(ref lc_dencd, 11);
			SET_NUM(ref lc_kasanCd, KAIGO_GETTEN(new int[] {
				1259, //本語内[要支２][地域密着]
				1139, //本語内[要支２][画像地域密着]
			    856,  //本語内[総合事業]
				977,   //本語内[総合事業画像]
			}));

			HOKEN_ELSE_IF(lc_nsei_kbn == HokenDefined.YOUKAIGO_2);
			ADD(ref lc_dencd, 21);
			SET_NUM(ref lc_kasanCd, KAIGO_GETTEN(new int[] {
				1300, //本語内[要介護１][地域密着]
				1208, //本語内[要介護１][画像地域密着]
			    925,  //本語内[総合事業]
				1048,  //本語内[総合事業画像]
			}));

			HOKEN_ELSE_IF(lc_nsei_kbn == HokenDefined.YOUKAIGO_3);
			ADD(ref lc_dencd, 31);
			SET_NUM(ref lc_kasanCd, KAIGO_GETTEN(new int[] {
				1340,　//本語内[要介護２][地域密着]
				1276, //本語内[要介護２][画像地域密着]
			    993, //本語内[総合事業]
				1118, //本語内[総合事業画像]
			}));

			HOKEN_ELSE_IF(lc_nsei_kbn == HokenDefined.YOUKAIGO_4);
			ADD(ref lc_dencd, 41);
			SET_NUM(ref lc_kasanCd, KAIGO_GETTEN(new int[] {
				1381,  //本語内[要介護３][地域密着]
				1345, //本語内[要介護３][画像地域密着]
			    1062,  //本語内[総合事業]
				1189, //本語内[総合事業画像]
			}));

			HOKEN_ELSE_IF(lc_nsei_kbn == HokenDefined.YOUKAIGO_5);
			ADD(ref lc_dencd, 51);
			SET_NUM(ref lc_kasanCd, KAIGO_GETTEN(new int[] {
				1422,  //本語内[要介護４][地域密着]
			    1413,  //本語内[要介護４][画像地域密着]
				1130,    //本語内[総合事業]
				1259,    //本語内[総合事業画像]
			}));
			HOKEN_END_IF();
			// Integer division splits the code, e.g. 4231 gives 4200, 31 and 1.
			SET_NUM(ref lc_dencd01, (double)(lc_dencd / 100 * 100));
			SET_NUM(ref lc_dencd23, (double)(lc_dencd % 100));
			SET_NUM(ref lc_dencd4, (double)(lc_dencd % 10));


			//１）「認知症対応型共同生活介護（短期利用を除く。）」（以下「認知症共同生活介護」という。）の注７の規定にかかわらず、同一建物（指定認知症対応型共同生活介護事業所が、指定認知症対応型通所事業所又は指定小規模多機能型居宅介護事業所と同一の建物に所在し、又は隣接する敷地内に所在するものをいう。以下同じ。）に所在する指定認知症対応型通所事業所又は指定小規模多機能型居宅介護事業所において、当該指定認知症対応型共同生活介護事業所の利用者に対し、介護予防小規模多機能型居宅介護若しくは介護予防認知症対応型通所介護(以下「指定介護予防小規模多機能型居宅介護等」という。）、総合事業のうち指定事業として提供される介護予防型サービス（以下「指定介護予防型サービス」という。）費、地域密着型通所介護(以下「指定地域密着型通所介護」という。）費又は指定通所介護費(指定認知症対応型通所介護、指定地域密着型通所介護又は指定通所介護を受けている間、当該利用者に対し、一週間に概ね４回以上指定地域密着型通所介護等（指定地域密着型通所介護又は指定通所介護（これらに相当するサービスを含む。）をいう。以下同じ。）又は、指定介護予防型サービスを行っておらず、かつ、当該指定介護予防型サービス事業所の利用の状況又は当該状況に係る計画上、主として当該指定認知症対応型共同生活介護事業所を構成する共同生活住居の連携隣接施設（共同生活住居と外部サービス利用型指定認知症対応型共同生活介護を受ける入居者が共同生活する住居との関係に準じた密接な関係にある施設をいう。以下同じ。）の利用者が利用する施設であり、かつ、当該指定小規模多機能型居宅サービス等に係る単位及び当該指定認知症対応型共同生活介護事業所に係る指定地域密着型介護予防サービス基準第76条第２項に規定する共同生活住居の数が厚生労働大臣が定める数以下の場合に限る。）費用が算定されない
			//２）「認知症対応型共同生活介護（短期利用を除く。）」（以下「認知症共同生活介護」という。）の注７の規定にかかわらず、同一建物に所在する指定認知症対応型通所介護、地域密着型通所介護又は指定通所介護を受けている間、当該利用者に対し、一週間に概ね４回以上指定地域密着型通所介護等又は、指定介護予防型サービスを行っておらず、かつ、当該指定介護予防型サービス事業所の利用の状況又は当該状況に係る計画上、主として当該指定認知症対応型共同生活介護事業所を構成する共同生活住居の連携隣接施設の利用者が利用する施設であり、かつ、当該指定小規模多機能型居宅サービス等に係る単位及び当該指定認知症対応型共同生活介護事業所に係る指定地域密着型介護予防サービス基準第76条第２項に規定する共同生活住居の数が厚生労働大臣が定める数以下の場合に限る。）費用が算定されない。
			//[led][273][26][省３定６－52]審63-1=81
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H15_START_DATE, HokenDefined.KEISAN_END_DATE));

			// All five searches run up front. The chain below tests them in the order 5481, 5482,
			// 5483, 5484, 5485 and acts only on the first that exists.
			algoH_keisan_lc = SBL_SEARCH_1_BY_LC(rec, 5481, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);	// 日常生活継続短期+社会参加1
			algoH_keisan_lc_ext = SBL_SEARCH_1_BY_LC(rec, 5482, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);	// 日常生活継続短期+社会参加2
			lc_SearchCount = SBL_SEARCH_1_BY_LC(rec, 5483, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);	// 看護職員配置加算１
			lc_kekka = SBL_SEARCH_1_BY_LC(rec, 5484, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);	// 看護職員配置加算２
			lc_kekka_junkai = SBL_SEARCH_1_BY_LC(rec, 5485, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);	// 看護職員配置加算３

			HOKEN_IF(HOKEN_EXIST(algoH_keisan_lc));             // 日常生活継続短期+社会参加1が存在する場合

			HOKEN_IF(logic == 4405 || logic == 4406 || logic == 4407);    //短期入所生活介護併設型
			// Each logic group moves the code into its own series, e.g. 4231 under logic 4419
			// becomes 4231 - 4100 + 8500 = 8631.
			SET_NUM(ref lc_dencd, lc_dencd - 2200 + 8000);
			HOKEN_ELSE_IF(logic == 4413 || logic == 4414);    //小規模生活単独型
			SET_NUM(ref lc_dencd, lc_dencd - 3100 + 8300);
			HOKEN_ELSE_IF(logic == 4418 || logic == 4419 || logic == 4420);    //短期入所生活介護単独型
			SET_NUM(ref lc_dencd, lc_dencd - 4100 + 8500);
			HOKEN_ELSE_IF(logic == 4423);   //短期入所療養介護
			SET_NUM(ref lc_dencd, lc_dencd - 5100 + 8800);
			HOKEN_END_IF();

			// The test reads the last digit saved before the rebase, so the rebase cannot change
			// its outcome. A digit of 5 or more lowers the code by one.
			HOKEN_IF(lc_dencd4 >= 5);       //１月以前15日以降
			SET_NUM(ref lc_dencd, lc_dencd - 1);
			HOKEN_END_IF();
			// The 70% cut applies to every logic in the 5481 branch, including one that matched no
			// rebase group. For example, 1300 points become 910 before R4SHA5NYU.
			SET_NUM(ref lc_kasanCd, R4SHA5NYU(lc_kasanCd * 0.7));    //点数*0.7

			HOKEN_ELSE_IF(HOKEN_EXIST(algoH_keisan_lc_ext));             // 日常生活継続短期+社会参加2が存在する場合

			// For 5482 the date decides the path. From H1710_START_DATE the code is kept and only
			// the listed logics get 70%. Before that date, only 4407 and 4420 are rebased and cut.
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1710_START_DATE, HokenDefined.KEISAN_END_DATE));

			HOKEN_IF(logic == 4992 || logic == 4994 || logic == 4407  // この場合も点数減算の対象にならないのか。
																|| logic == 4982 || logic == 4420 || logic == 4987);   // 短期介護2_H27.7審査616
				  SET_NUM(ref lc_kasanCd, R4SHA5NYU(lc_kasanCd * 0.7));    //点数*0.7　
				HOKEN_END_IF();
			HOKEN_ELSE();

			HOKEN_IF(logic == 4407 || logic == 4420);
			HOKEN_IF(logic == 4407);//短期入所生活介護併設型
			// These rebases remove 2400 or 4300, not the 2200 or 4100 used for 5481. For example,
			// 4231 under 4420 gives 4231 - 4300 + 9500 = 9431.
			SET_NUM(ref lc_dencd, lc_dencd - 2400 + 9000);
			HOKEN_ELSE_IF(logic == 4420);//短期入所生活介護単独型
			SET_NUM(ref lc_dencd, lc_dencd - 4300 + 9500);
			HOKEN_END_IF();

			HOKEN_IF(lc_dencd4 >= 5);       //１月以前15日以降
			SET_NUM(ref lc_dencd, lc_dencd - 1);
			HOKEN_END_IF();

			SET_NUM(ref lc_kasanCd, R4SHA5NYU(lc_kasanCd * 0.7));    //点数*0.7
			HOKEN_END_IF();


			HOKEN_END_IF();

			// 5483 repeats the 5482 shape with a 90% cut and the 9100 or 9600 series.
			HOKEN_ELSE_IF(HOKEN_EXIST(lc_SearchCount));

			//介護（短期+看護体制加算Ⅰ）
			//[led][273][24][事務連絡]
			//期間指定完全一致で有
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1710_START_DATE, HokenDefined.KEISAN_END_DATE));

			HOKEN_IF(logic == 4992 || logic == 4994 || logic == 4407  // この場合も点数減算の対象にならないのか。
																|| logic == 4982 || logic == 4420 || logic == 4987);   // 短期介護2_H27.7審査616
				  SET_NUM(ref lc_kasanCd, R4SHA5NYU(lc_kasanCd * 0.9));    //点数*0.9     
				HOKEN_END_IF();

			HOKEN_ELSE();

			HOKEN_IF(logic == 4407 || logic == 4420);
			HOKEN_IF(logic == 4407);//短期入所生活介護併設型
			SET_NUM(ref lc_dencd, lc_dencd - 2400 + 9100);
			HOKEN_ELSE_IF(logic == 4420);//短期入所生活介護単独型
			SET_NUM(ref lc_dencd, lc_dencd - 4300 + 9600);
			HOKEN_END_IF();

			HOKEN_IF(lc_dencd4 >= 5);       //１月以前15日以降
			SET_NUM(ref lc_dencd, lc_dencd - 1);
			HOKEN_END_IF();
			SET_NUM(ref lc_kasanCd, R4SHA5NYU(lc_kasanCd * 0.9));    //点数*0.9
			HOKEN_END_IF();

			HOKEN_END_IF();

			// From H1710_START_DATE, 5484 subtracts a flat 12 points for the listed logics, 4419
			// among them. Before that date, the code is rebuilt from lc_dencd01 for the short-stay
			// logic groups.
			HOKEN_ELSE_IF(HOKEN_EXIST(lc_kekka));   //デイ、短期入所生活介護集計単位を入力した場合
			//介護職員処遇改善加算(Ⅰ)の点数の取得対象となる要件
			//[led][273][42][事務連絡][加算C][加算D]

			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1710_START_DATE, HokenDefined.KEISAN_END_DATE));

			HOKEN_IF(logic == 4405 || logic == 4406 || logic == 4407
					|| logic == 4608 || logic == 4609   // この場合も点数減算の対象にならないのか。
					|| logic == 4982 || logic == 4418 || logic == 4419 || logic == 4420
					|| logic == 4985 || logic == 4986 || logic == 4987 || logic == 4992 || logic == 4994);   // 点数減算
					  SET_NUM(ref lc_kasanCd, lc_kasanCd - 12);	// H29.1.16　事務連絡
					HOKEN_END_IF();

					HOKEN_ELSE();

					HOKEN_IF(logic == 4405 || logic == 4406 || logic == 4407
							|| logic == 4418 || logic == 4419 || logic == 4420);
					  HOKEN_IF(logic == 4405 || logic == 4406 || logic == 4407);
					  // lc_dencd01 is a double, so these sums are floating-point. Because it is a
					  // whole multiple of 100, the division by 100 stays exact.
					  SET_NUM(ref lc_dencd, lc_dencd - lc_dencd01 + 9200);
					  ADD(ref lc_dencd, (lc_dencd01 - 2200) / 100 * 60);
					HOKEN_ELSE_IF(logic == 4418 || logic == 4419 || logic == 4420);
						// The rebuild keeps the last two digits and adds 60 for each hundred above
						// the group base. For example, 4231 under 4419 gives 4231 - 4200 + 9700 =
						// 9731, plus (4200 - 4100) / 100 * 60 = 60, making 9791.
						SET_NUM(ref lc_dencd, lc_dencd - lc_dencd01 + 9700);
					  ADD(ref lc_dencd, (lc_dencd01 - 4100) / 100 * 60);
				  HOKEN_END_IF();
					  HOKEN_IF(lc_dencd4 >= 5);       //１月以前15日以降
					  SET_NUM(ref lc_dencd, lc_dencd - 1);
					HOKEN_END_IF();
					SET_NUM(ref lc_kasanCd, lc_kasanCd - 12);	// H29.5.1　事務連絡
					HOKEN_END_IF();
					HOKEN_END_IF();

					// 5485 repeats the 5483 pattern, using the 9400 or 9900 series.
					HOKEN_ELSE_IF(HOKEN_EXIST(lc_kekka_junkai));     //介護職員等特定処遇改善加算（IIロ + .IIハ3月30日まで）

					HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1710_START_DATE, HokenDefined.KEISAN_END_DATE));
					//下段
					HOKEN_IF(logic == 4992 || logic == 4994 || logic == 4407
							|| logic == 4982 || logic == 4420 || logic == 4987);
					  SET_NUM(ref lc_kasanCd, R4SHA5NYU(lc_kasanCd * 0.9));    //点数*0.9      
					HOKEN_END_IF();
					HOKEN_ELSE();
					HOKEN_IF(logic == 4407 || logic == 4420);
					HOKEN_IF(logic == 4407);
					SET_NUM(ref lc_dencd, lc_dencd - 2400 + 9400);
					HOKEN_ELSE_IF(logic == 4420);
						SET_NUM(ref lc_dencd, lc_dencd - 4300 + 9900);
					HOKEN_END_IF();
					HOKEN_IF(lc_dencd4 >= 5);       //１月以前15日以降
					SET_NUM(ref lc_dencd, lc_dencd - 1);
					HOKEN_END_IF();
					SET_NUM(ref lc_kasanCd, R4SHA5NYU(lc_kasanCd * 0.9));    //点数*0.9
					HOKEN_END_IF();
					HOKEN_END_IF();

					HOKEN_END_IF();

					HOKEN_END_IF();

					// lc_wariCd is added after all the reductions, so it is not scaled by them.
					ADD(ref lc_kasanCd, lc_wariCd);          // あて点を加算
														// 算定する
					HOKEN_IF(!(lc_kasanCd == 0));
					// With 230000 added, the 5481 example 8631 is stored as 238631.
					ADD(ref lc_dencd, 230000);
					SET_HOKEN_KU_DENCD(rec, lc_dencd);
					SBL_SANTEI_CK(rec, 5, 0, 0, 0, 0, 1, logic, lc_kasanCd);
					HOKEN_ELSE();
					// A warning can be printed only in Hoken7Mode, and it is always
					// halgo20_tmpstr4b. The HO_MUKOU marking after the block happens in either
					// mode.
					if (HokenDefined.Hoken7Mode)
					{
						// The warning gate is the same as in the other logic classes: HOKEN_GAI is
						// 0, MI_SBL_GET_RONRI_KEKKA gives 0 whenever HO_FLAG is set, and hoken
						// mode is 1.
						HOKEN_IF(hoken[rec].HOKEN_GAI() == 0// 保健医療外当してない時
								&& (HO_FLAG() ? ((ISBLFunction)HokenDefined.SBLF).MI_SBL_GET_RONRI_KEKKA(PHALGO_STRUCT(), rec, logic) : 0) == 0// 今回の支給決定で不支給になった場合、エラーメッセージは出さない
								&& (byte)GET_NUM_hoken_mode(0) == 1);

						SET_NUM(ref lc_sHokenMsg, HokenDefined.halgo20_tmpstr4b);
						OUT_WARNINGMSG(lc_sHokenMsg);
						HOKEN_END_IF();
					}
					SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
					HOKEN_END_IF();
		}

		#endregion
	}
}
