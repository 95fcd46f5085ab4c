/*
 * Computes the billed units and service code for one care-service record in the 18300 family, and
 * posts the add-on and deduction records that sit around it. GetKaigoCodeTen starts from
 * pair.ActionLC. From it, the method picks a category (tujinffkubun 1 to 3), an index tnjcount and
 * a base ten, and sets flags that say which reductions may apply. It then scales ten by reductions
 * found in neighbouring records, builds the service-code string and stores it on rec. After that
 * it walks a series of further records, giving each a code and an amount and summing them into
 * total_ten, which is the base for the percentage add-ons at the end. The blocks therefore depend
 * on their order. Results leave through the ref parameters and the hoken records.
 */
namespace SBLogic
{
	using System;
	using System.Windows.Forms;
	using SailBoatLib;
	using SBLBase;

	public partial class SBL18300HP_JALTAZO202104 : SBLBaseHP_JALTAZO202104, ISBLogicHP
	{

		/// <summary>
		/// Branches are written as HOKEN_IF, HOKEN_ELSE_IF, HOKEN_ELSE and HOKEN_END_IF calls, so
		/// the lines between a matching pair form one block. Plain C# work that belongs to a block,
		/// such as inserts and service-code calls, is further wrapped in if (HO_FLAG()). dencd, ten
		/// and dencdstr are read and written by reference. dencd keeps its incoming value when no
		/// branch below assigns it.
		/// </summary>
		private int GetKaigoCodeTen(uint baselc, int YouKaigoKubun, ref int dencd, ref int ten, ref string dencdstr)
		{
			// Added to dencd once the code has been built. The first two characters of its decimal
			// form are also prefixed to dencdstr in the date check further down.
			const int SERVICECODE_KAN = 530000;
			// tnjcount is the index passed to the GetServiceCode_KA53 methods, and tujinffkubun
			// selects which of those methods runs. When ActionLC matches none of the listed codes,
			// tujinffkubun stays 0, none of the three service-code branches runs, and dencdstr
			// keeps its incoming value.
			int tnjcount = 0;
			int tujinffkubun = 0;
			// Each flag below allows one later adjustment. kaigoplanFlg allows the 23/14/7 plan
			// add-on and shokuin_mihaichiFlg the minus-25 step. Each shzt_ flag allows one step in
			// the 5489 to 5494 reduction chain. gensanFlg allows the 18220 deduction, and
			// sinsei_teibetsuFlg allows the 0.95 factor.
			bool kaigoplanFlg = false;
			bool shokuin_mihaichiFlg = false;
			bool shzt_kaigo_kasanFlg = false;
			bool shzt_nintei_koujoFlg = false;
			bool shzt_transitonFlg = false;
			bool shzt_haichi_kaijoFlg = false;
			bool shzt_riyou_jyoukyouFlg = false;
			bool shzt_renkaFlg = false;
			bool gensanFlg = false;
			// Set only in branches that find the 6206 record. It triggers the 0.97 factor and the
			// 5688 insert further down.
			bool point = false;
			bool sinsei_teibetsuFlg = false;
			// Starts from the final ten, after the service code has been set, and grows with each
			// add-on below. It is the base of the percentage amounts for the 16514 and 18966
			// records.
			int total_ten = 0;

			// The first chain covers tujinffkubun 1. tnjcount runs from 1 to 22 in listing order,
			// then jumps to 29 and 30 for 18312 and 18313. Only this chain sets kaigoplanFlg and
			// shokuin_mihaichiFlg, so the plan add-on and the minus-25 step can only reach these
			// codes. ten comes from GetKaigoTen for the action code and YouKaigoKubun.
			HOKEN_IF(pair.ActionLC == 18300u);
			SET_NUM(ref tujinffkubun, 1);
			SET_NUM(ref tnjcount, 1);
			SET_NUM(ref ten, this.GetKaigoTen(pair.ActionLC, YouKaigoKubun));
			SET_NUM(ref kaigoplanFlg, true);
			SET_NUM(ref shokuin_mihaichiFlg, true);
			SET_NUM(ref shzt_kaigo_kasanFlg, true);
			SET_NUM(ref shzt_transitonFlg, true);
			SET_NUM(ref shzt_riyou_jyoukyouFlg, true);
			SET_NUM(ref sinsei_teibetsuFlg, true);
			// The 1659x codes and 14558 never set sinsei_teibetsuFlg, so the 0.95 factor and the
			// 18945 insert below are out of reach for them, while the neighbouring 183xx codes
			// allow both.
			HOKEN_ELSE_IF(pair.ActionLC == 16591u);
			SET_NUM(ref tujinffkubun, 1);
			SET_NUM(ref tnjcount, 2);
			SET_NUM(ref ten, this.GetKaigoTen(pair.ActionLC, YouKaigoKubun));
			SET_NUM(ref kaigoplanFlg, true);
			SET_NUM(ref shokuin_mihaichiFlg, true);
			SET_NUM(ref shzt_kaigo_kasanFlg, true);
			SET_NUM(ref shzt_transitonFlg, true);
			SET_NUM(ref shzt_riyou_jyoukyouFlg, true);
			HOKEN_ELSE_IF(pair.ActionLC == 16592u);
			SET_NUM(ref tujinffkubun, 1);
			SET_NUM(ref tnjcount, 3);
			SET_NUM(ref ten, this.GetKaigoTen(pair.ActionLC, YouKaigoKubun));
			SET_NUM(ref kaigoplanFlg, true);
			SET_NUM(ref shokuin_mihaichiFlg, true);
			SET_NUM(ref shzt_kaigo_kasanFlg, true);
			SET_NUM(ref shzt_transitonFlg, true);
			SET_NUM(ref shzt_riyou_jyoukyouFlg, true);
			HOKEN_ELSE_IF(pair.ActionLC == 18301u);
			SET_NUM(ref tujinffkubun, 1);
			SET_NUM(ref tnjcount, 4);
			SET_NUM(ref ten, this.GetKaigoTen(pair.ActionLC, YouKaigoKubun));
			SET_NUM(ref kaigoplanFlg, true);
			SET_NUM(ref shokuin_mihaichiFlg, true);
			SET_NUM(ref shzt_kaigo_kasanFlg, true);
			SET_NUM(ref shzt_transitonFlg, true);
			SET_NUM(ref shzt_riyou_jyoukyouFlg, true);
			SET_NUM(ref sinsei_teibetsuFlg, true);
			HOKEN_ELSE_IF(pair.ActionLC == 16593u);
			SET_NUM(ref tujinffkubun, 1);
			SET_NUM(ref tnjcount, 5);
			SET_NUM(ref ten, this.GetKaigoTen(pair.ActionLC, YouKaigoKubun));
			SET_NUM(ref kaigoplanFlg, true);
			SET_NUM(ref shokuin_mihaichiFlg, true);
			SET_NUM(ref shzt_kaigo_kasanFlg, true);
			SET_NUM(ref shzt_transitonFlg, true);
			SET_NUM(ref shzt_riyou_jyoukyouFlg, true);
			HOKEN_ELSE_IF(pair.ActionLC == 16594u);
			SET_NUM(ref tujinffkubun, 1);
			SET_NUM(ref tnjcount, 6);
			SET_NUM(ref ten, this.GetKaigoTen(pair.ActionLC, YouKaigoKubun));
			SET_NUM(ref kaigoplanFlg, true);
			SET_NUM(ref shokuin_mihaichiFlg, true);
			SET_NUM(ref shzt_kaigo_kasanFlg, true);
			SET_NUM(ref shzt_transitonFlg, true);
			SET_NUM(ref shzt_riyou_jyoukyouFlg, true);
			HOKEN_ELSE_IF(pair.ActionLC == 18302u);
			SET_NUM(ref tujinffkubun, 1);
			SET_NUM(ref tnjcount, 7);
			SET_NUM(ref ten, this.GetKaigoTen(pair.ActionLC, YouKaigoKubun));
			SET_NUM(ref kaigoplanFlg, true);
			SET_NUM(ref shokuin_mihaichiFlg, true);
			SET_NUM(ref shzt_kaigo_kasanFlg, true);
			SET_NUM(ref shzt_transitonFlg, true);
			SET_NUM(ref shzt_riyou_jyoukyouFlg, true);
			SET_NUM(ref sinsei_teibetsuFlg, true);
			HOKEN_ELSE_IF(pair.ActionLC == 16595u);
			SET_NUM(ref tujinffkubun, 1);
			SET_NUM(ref tnjcount, 8);
			SET_NUM(ref ten, this.GetKaigoTen(pair.ActionLC, YouKaigoKubun));
			SET_NUM(ref kaigoplanFlg, true);
			SET_NUM(ref shokuin_mihaichiFlg, true);
			SET_NUM(ref shzt_kaigo_kasanFlg, true);
			SET_NUM(ref shzt_transitonFlg, true);
			SET_NUM(ref shzt_riyou_jyoukyouFlg, true);
			HOKEN_ELSE_IF(pair.ActionLC == 18303u);
			SET_NUM(ref tujinffkubun, 1);
			SET_NUM(ref tnjcount, 9);
			SET_NUM(ref ten, this.GetKaigoTen(pair.ActionLC, YouKaigoKubun));
			SET_NUM(ref kaigoplanFlg, true);
			SET_NUM(ref shokuin_mihaichiFlg, true);
			SET_NUM(ref shzt_kaigo_kasanFlg, true);
			SET_NUM(ref shzt_transitonFlg, true);
			SET_NUM(ref shzt_riyou_jyoukyouFlg, true);
			SET_NUM(ref sinsei_teibetsuFlg, true);
			HOKEN_ELSE_IF(pair.ActionLC == 16596u);
			SET_NUM(ref tujinffkubun, 1);
			SET_NUM(ref tnjcount, 10);
			SET_NUM(ref ten, this.GetKaigoTen(pair.ActionLC, YouKaigoKubun));
			SET_NUM(ref kaigoplanFlg, true);
			SET_NUM(ref shokuin_mihaichiFlg, true);
			SET_NUM(ref shzt_kaigo_kasanFlg, true);
			SET_NUM(ref shzt_transitonFlg, true);
			SET_NUM(ref shzt_riyou_jyoukyouFlg, true);
			HOKEN_ELSE_IF(pair.ActionLC == 18304u);
			SET_NUM(ref tujinffkubun, 1);
			SET_NUM(ref tnjcount, 11);
			SET_NUM(ref ten, this.GetKaigoTen(pair.ActionLC, YouKaigoKubun));
			SET_NUM(ref kaigoplanFlg, true);
			SET_NUM(ref shokuin_mihaichiFlg, true);
			SET_NUM(ref shzt_kaigo_kasanFlg, true);
			// From 18304 on, branches also allow the nintei_koujo, haichi_kaijo and renka
			// reductions. 18306 and 18307 are the exception and keep the shorter flag set used by
			// 18300 to 18303.
			SET_NUM(ref shzt_nintei_koujoFlg, true);
			SET_NUM(ref shzt_transitonFlg, true);
			SET_NUM(ref shzt_haichi_kaijoFlg, true);
			SET_NUM(ref shzt_riyou_jyoukyouFlg, true);
			SET_NUM(ref shzt_renkaFlg, true);
			SET_NUM(ref sinsei_teibetsuFlg, true);
			HOKEN_ELSE_IF(pair.ActionLC == 18305u);
			SET_NUM(ref tujinffkubun, 1);
			SET_NUM(ref tnjcount, 12);
			SET_NUM(ref ten, this.GetKaigoTen(pair.ActionLC, YouKaigoKubun));
			SET_NUM(ref kaigoplanFlg, true);
			SET_NUM(ref shokuin_mihaichiFlg, true);
			SET_NUM(ref shzt_kaigo_kasanFlg, true);
			SET_NUM(ref shzt_nintei_koujoFlg, true);
			SET_NUM(ref shzt_transitonFlg, true);
			SET_NUM(ref shzt_haichi_kaijoFlg, true);
			SET_NUM(ref shzt_riyou_jyoukyouFlg, true);
			SET_NUM(ref shzt_renkaFlg, true);
			SET_NUM(ref sinsei_teibetsuFlg, true);
			HOKEN_ELSE_IF(pair.ActionLC == 18306u);
			SET_NUM(ref tujinffkubun, 1);
			SET_NUM(ref tnjcount, 13);
			SET_NUM(ref ten, this.GetKaigoTen(pair.ActionLC, YouKaigoKubun));
			SET_NUM(ref kaigoplanFlg, true);
			SET_NUM(ref shokuin_mihaichiFlg, true);
			SET_NUM(ref shzt_kaigo_kasanFlg, true);
			SET_NUM(ref shzt_transitonFlg, true);
			SET_NUM(ref shzt_riyou_jyoukyouFlg, true);
			SET_NUM(ref sinsei_teibetsuFlg, true);
			HOKEN_ELSE_IF(pair.ActionLC == 18307u);
			SET_NUM(ref tujinffkubun, 1);
			SET_NUM(ref tnjcount, 14);
			SET_NUM(ref ten, this.GetKaigoTen(pair.ActionLC, YouKaigoKubun));
			SET_NUM(ref kaigoplanFlg, true);
			SET_NUM(ref shokuin_mihaichiFlg, true);
			SET_NUM(ref shzt_kaigo_kasanFlg, true);
			SET_NUM(ref shzt_transitonFlg, true);
			SET_NUM(ref shzt_riyou_jyoukyouFlg, true);
			SET_NUM(ref sinsei_teibetsuFlg, true);
			HOKEN_ELSE_IF(pair.ActionLC == 18308u);
			SET_NUM(ref tujinffkubun, 1);
			SET_NUM(ref tnjcount, 15);
			SET_NUM(ref ten, this.GetKaigoTen(pair.ActionLC, YouKaigoKubun));
			SET_NUM(ref kaigoplanFlg, true);
			SET_NUM(ref shokuin_mihaichiFlg, true);
			SET_NUM(ref shzt_kaigo_kasanFlg, true);
			SET_NUM(ref shzt_nintei_koujoFlg, true);
			SET_NUM(ref shzt_transitonFlg, true);
			SET_NUM(ref shzt_haichi_kaijoFlg, true);
			SET_NUM(ref shzt_riyou_jyoukyouFlg, true);
			SET_NUM(ref shzt_renkaFlg, true);
			SET_NUM(ref sinsei_teibetsuFlg, true);
			HOKEN_ELSE_IF(pair.ActionLC == 18309u);
			SET_NUM(ref tujinffkubun, 1);
			SET_NUM(ref tnjcount, 16);
			SET_NUM(ref ten, this.GetKaigoTen(pair.ActionLC, YouKaigoKubun));
			SET_NUM(ref kaigoplanFlg, true);
			SET_NUM(ref shokuin_mihaichiFlg, true);
			SET_NUM(ref shzt_kaigo_kasanFlg, true);
			SET_NUM(ref shzt_nintei_koujoFlg, true);
			SET_NUM(ref shzt_transitonFlg, true);
			SET_NUM(ref shzt_haichi_kaijoFlg, true);
			SET_NUM(ref shzt_riyou_jyoukyouFlg, true);
			SET_NUM(ref shzt_renkaFlg, true);
			SET_NUM(ref sinsei_teibetsuFlg, true);
			HOKEN_ELSE_IF(pair.ActionLC == 18310u);
			SET_NUM(ref tujinffkubun, 1);
			SET_NUM(ref tnjcount, 17);
			SET_NUM(ref ten, this.GetKaigoTen(pair.ActionLC, YouKaigoKubun));
			SET_NUM(ref kaigoplanFlg, true);
			SET_NUM(ref shokuin_mihaichiFlg, true);
			SET_NUM(ref shzt_kaigo_kasanFlg, true);
			SET_NUM(ref shzt_nintei_koujoFlg, true);
			SET_NUM(ref shzt_transitonFlg, true);
			SET_NUM(ref shzt_haichi_kaijoFlg, true);
			SET_NUM(ref shzt_riyou_jyoukyouFlg, true);
			SET_NUM(ref shzt_renkaFlg, true);
			SET_NUM(ref sinsei_teibetsuFlg, true);
			// When the 6206 record exists, dencd is taken from the eight-entry table by
			// YouKaigoKubun, and tnjcount moves on by 6. For example, 18310 starts at 17 and ends
			// at 23.
			HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, (uint)6206, 5, 0, 0, 0, 0, 0, (uint)0, (uint)0, (uint)0, (uint)0)));
			SET_NUM(ref dencd, this.KAIGO_GETCODE(YouKaigoKubun, new int[] { 0, 3001, 3006, 3011, 3016, 3021, -1, -1 }));
			SET_NUM(ref point, true);
			ADD(ref tnjcount, 6);
			HOKEN_END_IF();
			HOKEN_ELSE_IF(pair.ActionLC == 16597u);
			SET_NUM(ref tujinffkubun, 1);
			SET_NUM(ref tnjcount, 18);
			SET_NUM(ref ten, this.GetKaigoTen(pair.ActionLC, YouKaigoKubun));
			SET_NUM(ref kaigoplanFlg, true);
			SET_NUM(ref shokuin_mihaichiFlg, true);
			SET_NUM(ref shzt_kaigo_kasanFlg, true);
			SET_NUM(ref shzt_nintei_koujoFlg, true);
			SET_NUM(ref shzt_transitonFlg, true);
			SET_NUM(ref shzt_haichi_kaijoFlg, true);
			SET_NUM(ref shzt_riyou_jyoukyouFlg, true);
			SET_NUM(ref shzt_renkaFlg, true);
			HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, (uint)6206, 5, 0, 0, 0, 0, 0, (uint)0, (uint)0, (uint)0, (uint)0)));
			SET_NUM(ref dencd, this.KAIGO_GETCODE(YouKaigoKubun, new int[] { 0, 3001, 3006, 3011, 3016, 3021, -1, -1 }));
			SET_NUM(ref point, true);
			ADD(ref tnjcount, 6);
			HOKEN_END_IF();
			HOKEN_ELSE_IF(pair.ActionLC == 16598u);
			SET_NUM(ref tujinffkubun, 1);
			SET_NUM(ref tnjcount, 19);
			SET_NUM(ref ten, this.GetKaigoTen(pair.ActionLC, YouKaigoKubun));
			SET_NUM(ref kaigoplanFlg, true);
			SET_NUM(ref shokuin_mihaichiFlg, true);
			SET_NUM(ref shzt_kaigo_kasanFlg, true);
			SET_NUM(ref shzt_nintei_koujoFlg, true);
			SET_NUM(ref shzt_transitonFlg, true);
			SET_NUM(ref shzt_haichi_kaijoFlg, true);
			SET_NUM(ref shzt_riyou_jyoukyouFlg, true);
			SET_NUM(ref shzt_renkaFlg, true);
			HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, (uint)6206, 5, 0, 0, 0, 0, 0, (uint)0, (uint)0, (uint)0, (uint)0)));
			SET_NUM(ref dencd, this.KAIGO_GETCODE(YouKaigoKubun, new int[] { 0, 3001, 3006, 3011, 3016, 3021, -1, -1 }));
			SET_NUM(ref point, true);
			ADD(ref tnjcount, 6);
			HOKEN_END_IF();
			HOKEN_ELSE_IF(pair.ActionLC == 18311u);
			SET_NUM(ref tujinffkubun, 1);
			SET_NUM(ref tnjcount, 20);
			SET_NUM(ref ten, this.GetKaigoTen(pair.ActionLC, YouKaigoKubun));
			SET_NUM(ref kaigoplanFlg, true);
			SET_NUM(ref shokuin_mihaichiFlg, true);
			SET_NUM(ref shzt_kaigo_kasanFlg, true);
			SET_NUM(ref shzt_nintei_koujoFlg, true);
			SET_NUM(ref shzt_transitonFlg, true);
			SET_NUM(ref shzt_haichi_kaijoFlg, true);
			SET_NUM(ref shzt_riyou_jyoukyouFlg, true);
			SET_NUM(ref shzt_renkaFlg, true);
			SET_NUM(ref sinsei_teibetsuFlg, true);
			HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, (uint)6206, 5, 0, 0, 0, 0, 0, (uint)0, (uint)0, (uint)0, (uint)0)));
			// 18311 has its own table. The other codes of this group that look up 6206, apart from
			// 18312 and 18313, share the table starting 3001.
			SET_NUM(ref dencd, this.KAIGO_GETCODE(YouKaigoKubun, new int[] { 0, 3026, 3031, 3036, 3041, 3046, -1, -1 }));
			SET_NUM(ref point, true);
			ADD(ref tnjcount, 6);
			HOKEN_END_IF();
			HOKEN_ELSE_IF(pair.ActionLC == 16599u);
			SET_NUM(ref tujinffkubun, 1);
			SET_NUM(ref tnjcount, 21);
			SET_NUM(ref ten, this.GetKaigoTen(pair.ActionLC, YouKaigoKubun));
			SET_NUM(ref kaigoplanFlg, true);
			SET_NUM(ref shokuin_mihaichiFlg, true);
			SET_NUM(ref shzt_kaigo_kasanFlg, true);
			SET_NUM(ref shzt_nintei_koujoFlg, true);
			SET_NUM(ref shzt_transitonFlg, true);
			SET_NUM(ref shzt_haichi_kaijoFlg, true);
			SET_NUM(ref shzt_riyou_jyoukyouFlg, true);
			SET_NUM(ref shzt_renkaFlg, true);
			HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, (uint)6206, 5, 0, 0, 0, 0, 0, (uint)0, (uint)0, (uint)0, (uint)0)));
			SET_NUM(ref dencd, this.KAIGO_GETCODE(YouKaigoKubun, new int[] { 0, 3001, 3006, 3011, 3016, 3021, -1, -1 }));
			SET_NUM(ref point, true);
			ADD(ref tnjcount, 6);
			HOKEN_END_IF();
			HOKEN_ELSE_IF(pair.ActionLC == 14558u);
			SET_NUM(ref tujinffkubun, 1);
			SET_NUM(ref tnjcount, 22);
			SET_NUM(ref ten, this.GetKaigoTen(pair.ActionLC, YouKaigoKubun));
			SET_NUM(ref kaigoplanFlg, true);
			SET_NUM(ref shokuin_mihaichiFlg, true);
			SET_NUM(ref shzt_kaigo_kasanFlg, true);
			SET_NUM(ref shzt_nintei_koujoFlg, true);
			SET_NUM(ref shzt_transitonFlg, true);
			SET_NUM(ref shzt_haichi_kaijoFlg, true);
			SET_NUM(ref shzt_riyou_jyoukyouFlg, true);
			SET_NUM(ref shzt_renkaFlg, true);
			HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, (uint)6206, 5, 0, 0, 0, 0, 0, (uint)0, (uint)0, (uint)0, (uint)0)));
			SET_NUM(ref dencd, this.KAIGO_GETCODE(YouKaigoKubun, new int[] { 0, 3001, 3006, 3011, 3016, 3021, -1, -1 }));
			SET_NUM(ref point, true);
			ADD(ref tnjcount, 6);
			HOKEN_END_IF();
			HOKEN_ELSE_IF(pair.ActionLC == 18312u);
			SET_NUM(ref tujinffkubun, 1);
			// 18312 and 18313 step tnjcount by only 2 when the 6206 record exists, giving 31 and
			// 32 instead of 29 and 30.
			SET_NUM(ref tnjcount, 29);
			SET_NUM(ref ten, this.GetKaigoTen(pair.ActionLC, YouKaigoKubun));
			SET_NUM(ref kaigoplanFlg, true);
			SET_NUM(ref shokuin_mihaichiFlg, true);
			SET_NUM(ref shzt_kaigo_kasanFlg, true);
			SET_NUM(ref shzt_nintei_koujoFlg, true);
			SET_NUM(ref shzt_transitonFlg, true);
			SET_NUM(ref shzt_haichi_kaijoFlg, true);
			SET_NUM(ref shzt_riyou_jyoukyouFlg, true);
			SET_NUM(ref shzt_renkaFlg, true);
			SET_NUM(ref sinsei_teibetsuFlg, true);
			HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, (uint)6206, 5, 0, 0, 0, 0, 0, (uint)0, (uint)0, (uint)0, (uint)0)));
			SET_NUM(ref dencd, this.KAIGO_GETCODE(YouKaigoKubun, new int[] { 0, 1101, 1106, 1111, 1116, 1121, -1, -1 }));
			SET_NUM(ref point, true);
			ADD(ref tnjcount, 2);
			HOKEN_END_IF();
			HOKEN_ELSE_IF(pair.ActionLC == 18313u);
			SET_NUM(ref tujinffkubun, 1);
			SET_NUM(ref tnjcount, 30);
			SET_NUM(ref ten, this.GetKaigoTen(pair.ActionLC, YouKaigoKubun));
			SET_NUM(ref kaigoplanFlg, true);
			SET_NUM(ref shokuin_mihaichiFlg, true);
			SET_NUM(ref shzt_kaigo_kasanFlg, true);
			SET_NUM(ref shzt_nintei_koujoFlg, true);
			SET_NUM(ref shzt_transitonFlg, true);
			SET_NUM(ref shzt_haichi_kaijoFlg, true);
			SET_NUM(ref shzt_riyou_jyoukyouFlg, true);
			SET_NUM(ref shzt_renkaFlg, true);
			SET_NUM(ref sinsei_teibetsuFlg, true);
			HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, (uint)6206, 5, 0, 0, 0, 0, 0, (uint)0, (uint)0, (uint)0, (uint)0)));
			SET_NUM(ref dencd, this.KAIGO_GETCODE(YouKaigoKubun, new int[] { 0, 1126, 1131, 1136, 1141, 1146, -1, -1 }));
			SET_NUM(ref point, true);
			ADD(ref tnjcount, 2);
			HOKEN_END_IF();
			HOKEN_END_IF();
			// The second chain handles tujinffkubun 2 and 3. It is a separate HOKEN_IF, so for an
			// ActionLC matched by the first chain none of its branches run and the values set
			// above stay in place. The tujinffkubun 2 codes are the only ones that set gensanFlg.
			HOKEN_IF(pair.ActionLC == 18314u);
			SET_NUM(ref tujinffkubun, 2);
			SET_NUM(ref tnjcount, 1);
			SET_NUM(ref ten, this.GetKaigoTen(pair.ActionLC, YouKaigoKubun));
			SET_NUM(ref shzt_kaigo_kasanFlg, true);
			SET_NUM(ref gensanFlg, true);
			SET_NUM(ref sinsei_teibetsuFlg, true);
			HOKEN_ELSE_IF(pair.ActionLC == 14559u);
			SET_NUM(ref tujinffkubun, 2);
			SET_NUM(ref tnjcount, 2);
			SET_NUM(ref ten, this.GetKaigoTen(pair.ActionLC, YouKaigoKubun));
			SET_NUM(ref shzt_kaigo_kasanFlg, true);
			SET_NUM(ref gensanFlg, true);
			HOKEN_ELSE_IF(pair.ActionLC == 14560u);
			SET_NUM(ref tujinffkubun, 2);
			SET_NUM(ref tnjcount, 3);
			SET_NUM(ref ten, this.GetKaigoTen(pair.ActionLC, YouKaigoKubun));
			SET_NUM(ref shzt_kaigo_kasanFlg, true);
			SET_NUM(ref gensanFlg, true);
			HOKEN_ELSE_IF(pair.ActionLC == 18315u);
			SET_NUM(ref tujinffkubun, 2);
			SET_NUM(ref tnjcount, 4);
			SET_NUM(ref ten, this.GetKaigoTen(pair.ActionLC, YouKaigoKubun));
			SET_NUM(ref shzt_kaigo_kasanFlg, true);
			SET_NUM(ref gensanFlg, true);
			SET_NUM(ref sinsei_teibetsuFlg, true);
			HOKEN_ELSE_IF(pair.ActionLC == 14561u);
			SET_NUM(ref tujinffkubun, 2);
			SET_NUM(ref tnjcount, 5);
			SET_NUM(ref ten, this.GetKaigoTen(pair.ActionLC, YouKaigoKubun));
			SET_NUM(ref shzt_kaigo_kasanFlg, true);
			SET_NUM(ref gensanFlg, true);
			HOKEN_ELSE_IF(pair.ActionLC == 14562u);
			SET_NUM(ref tujinffkubun, 2);
			SET_NUM(ref tnjcount, 6);
			SET_NUM(ref ten, this.GetKaigoTen(pair.ActionLC, YouKaigoKubun));
			SET_NUM(ref shzt_kaigo_kasanFlg, true);
			SET_NUM(ref gensanFlg, true);
			HOKEN_ELSE_IF(pair.ActionLC == 18316u);
			SET_NUM(ref tujinffkubun, 2);
			SET_NUM(ref tnjcount, 7);
			SET_NUM(ref ten, this.GetKaigoTen(pair.ActionLC, YouKaigoKubun));
			SET_NUM(ref shzt_kaigo_kasanFlg, true);
			SET_NUM(ref gensanFlg, true);
			SET_NUM(ref sinsei_teibetsuFlg, true);
			HOKEN_ELSE_IF(pair.ActionLC == 18317u);
			SET_NUM(ref tujinffkubun, 2);
			SET_NUM(ref tnjcount, 8);
			SET_NUM(ref ten, this.GetKaigoTen(pair.ActionLC, YouKaigoKubun));
			SET_NUM(ref shzt_kaigo_kasanFlg, true);
			SET_NUM(ref gensanFlg, true);
			SET_NUM(ref sinsei_teibetsuFlg, true);
			HOKEN_ELSE_IF(pair.ActionLC == 18318u);
			SET_NUM(ref tujinffkubun, 2);
			SET_NUM(ref tnjcount, 9);
			SET_NUM(ref ten, this.GetKaigoTen(pair.ActionLC, YouKaigoKubun));
			SET_NUM(ref shzt_kaigo_kasanFlg, true);
			SET_NUM(ref gensanFlg, true);
			SET_NUM(ref sinsei_teibetsuFlg, true);
			// 18318 and 18319 take dencd from their own five-step tables. 14563, 14564, 14565 and
			// 14566 set point and add 6 without choosing a dencd, so dencd keeps its incoming
			// value on those paths.
			HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, (uint)6206, 5, 0, 0, 0, 0, 0, (uint)0, (uint)0, (uint)0, (uint)0)));
			SET_NUM(ref dencd, this.KAIGO_GETCODE(YouKaigoKubun, new int[] { 0, 3051, 3052, 3053, 3054, 3055, -1, -1 }));
			SET_NUM(ref point, true);
			ADD(ref tnjcount, 6);
			HOKEN_END_IF();
			HOKEN_ELSE_IF(pair.ActionLC == 14563u);
			SET_NUM(ref tujinffkubun, 2);
			SET_NUM(ref tnjcount, 10);
			SET_NUM(ref ten, this.GetKaigoTen(pair.ActionLC, YouKaigoKubun));
			HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, (uint)6206, 5, 0, 0, 0, 0, 0, (uint)0, (uint)0, (uint)0, (uint)0)));
			SET_NUM(ref point, true);
			ADD(ref tnjcount, 6);
			HOKEN_END_IF();
			// For these codes the two flags are set after the 6206 check instead of before it. The
			// flags do not depend on that check, so their values are the same either way.
			SET_NUM(ref shzt_kaigo_kasanFlg, true);
			SET_NUM(ref gensanFlg, true);
			HOKEN_ELSE_IF(pair.ActionLC == 14564u);
			SET_NUM(ref tujinffkubun, 2);
			SET_NUM(ref tnjcount, 11);
			SET_NUM(ref ten, this.GetKaigoTen(pair.ActionLC, YouKaigoKubun));
			HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, (uint)6206, 5, 0, 0, 0, 0, 0, (uint)0, (uint)0, (uint)0, (uint)0)));
			SET_NUM(ref point, true);
			ADD(ref tnjcount, 6);
			HOKEN_END_IF();
			SET_NUM(ref shzt_kaigo_kasanFlg, true);
			SET_NUM(ref gensanFlg, true);
			HOKEN_ELSE_IF(pair.ActionLC == 18319u);
			SET_NUM(ref tujinffkubun, 2);
			SET_NUM(ref tnjcount, 12);
			SET_NUM(ref ten, this.GetKaigoTen(pair.ActionLC, YouKaigoKubun));
			SET_NUM(ref shzt_kaigo_kasanFlg, true);
			SET_NUM(ref gensanFlg, true);
			SET_NUM(ref sinsei_teibetsuFlg, true);
			HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, (uint)6206, 5, 0, 0, 0, 0, 0, (uint)0, (uint)0, (uint)0, (uint)0)));
			SET_NUM(ref dencd, this.KAIGO_GETCODE(YouKaigoKubun, new int[] { 0, 3056, 3057, 3058, 3059, 3060, -1, -1 }));
			SET_NUM(ref point, true);
			ADD(ref tnjcount, 6);
			HOKEN_END_IF();
			HOKEN_ELSE_IF(pair.ActionLC == 14565u);
			SET_NUM(ref tujinffkubun, 2);
			SET_NUM(ref tnjcount, 13);
			SET_NUM(ref ten, this.GetKaigoTen(pair.ActionLC, YouKaigoKubun));
			HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, (uint)6206, 5, 0, 0, 0, 0, 0, (uint)0, (uint)0, (uint)0, (uint)0)));
			SET_NUM(ref point, true);
			ADD(ref tnjcount, 6);
			HOKEN_END_IF();
			SET_NUM(ref shzt_kaigo_kasanFlg, true);
			SET_NUM(ref gensanFlg, true);
			HOKEN_ELSE_IF(pair.ActionLC == 14566u);
			SET_NUM(ref tnjcount, 14);
			SET_NUM(ref tujinffkubun, 2);
			SET_NUM(ref ten, this.GetKaigoTen(pair.ActionLC, YouKaigoKubun));
			HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, (uint)6206, 5, 0, 0, 0, 0, 0, (uint)0, (uint)0, (uint)0, (uint)0)));
			SET_NUM(ref point, true);
			ADD(ref tnjcount, 6);
			HOKEN_END_IF();
			SET_NUM(ref shzt_kaigo_kasanFlg, true);
			SET_NUM(ref gensanFlg, true);
			// The tujinffkubun 3 codes restart tnjcount at 1. They set none of kaigoplanFlg,
			// shokuin_mihaichiFlg or gensanFlg. 18322 to 18325 leave out the nintei_koujo,
			// haichi_kaijo and renka reductions.
			HOKEN_ELSE_IF(pair.ActionLC == 18320u);
			SET_NUM(ref tujinffkubun, 3);
			SET_NUM(ref tnjcount, 1);
			SET_NUM(ref ten, this.GetKaigoTen(pair.ActionLC, YouKaigoKubun));
			SET_NUM(ref shzt_kaigo_kasanFlg, true);
			SET_NUM(ref shzt_nintei_koujoFlg, true);
			SET_NUM(ref shzt_transitonFlg, true);
			SET_NUM(ref shzt_haichi_kaijoFlg, true);
			SET_NUM(ref shzt_riyou_jyoukyouFlg, true);
			SET_NUM(ref shzt_renkaFlg, true);
			SET_NUM(ref sinsei_teibetsuFlg, true);
			HOKEN_ELSE_IF(pair.ActionLC == 18321u);
			SET_NUM(ref tujinffkubun, 3);
			SET_NUM(ref tnjcount, 2);
			SET_NUM(ref ten, this.GetKaigoTen(pair.ActionLC, YouKaigoKubun));
			SET_NUM(ref shzt_kaigo_kasanFlg, true);
			SET_NUM(ref shzt_nintei_koujoFlg, true);
			SET_NUM(ref shzt_transitonFlg, true);
			SET_NUM(ref shzt_haichi_kaijoFlg, true);
			SET_NUM(ref shzt_riyou_jyoukyouFlg, true);
			SET_NUM(ref shzt_renkaFlg, true);
			SET_NUM(ref sinsei_teibetsuFlg, true);
			HOKEN_ELSE_IF(pair.ActionLC == 18322u);
			SET_NUM(ref tujinffkubun, 3);
			SET_NUM(ref tnjcount, 3);
			SET_NUM(ref ten, this.GetKaigoTen(pair.ActionLC, YouKaigoKubun));
			SET_NUM(ref shzt_kaigo_kasanFlg, true);
			SET_NUM(ref shzt_transitonFlg, true);
			SET_NUM(ref shzt_riyou_jyoukyouFlg, true);
			SET_NUM(ref sinsei_teibetsuFlg, true);
			HOKEN_ELSE_IF(pair.ActionLC == 18323u);
			SET_NUM(ref tujinffkubun, 3);
			SET_NUM(ref tnjcount, 4);
			SET_NUM(ref ten, this.GetKaigoTen(pair.ActionLC, YouKaigoKubun));
			SET_NUM(ref shzt_kaigo_kasanFlg, true);
			SET_NUM(ref shzt_transitonFlg, true);
			SET_NUM(ref shzt_riyou_jyoukyouFlg, true);
			SET_NUM(ref sinsei_teibetsuFlg, true);
			HOKEN_ELSE_IF(pair.ActionLC == 18324u);
			SET_NUM(ref tujinffkubun, 3);
			SET_NUM(ref tnjcount, 5);
			SET_NUM(ref ten, this.GetKaigoTen(pair.ActionLC, YouKaigoKubun));
			SET_NUM(ref shzt_kaigo_kasanFlg, true);
			SET_NUM(ref shzt_transitonFlg, true);
			SET_NUM(ref shzt_riyou_jyoukyouFlg, true);
			SET_NUM(ref sinsei_teibetsuFlg, true);
			HOKEN_ELSE_IF(pair.ActionLC == 18325u);
			SET_NUM(ref tujinffkubun, 3);
			SET_NUM(ref tnjcount, 6);
			SET_NUM(ref ten, this.GetKaigoTen(pair.ActionLC, YouKaigoKubun));
			SET_NUM(ref shzt_kaigo_kasanFlg, true);
			SET_NUM(ref shzt_transitonFlg, true);
			SET_NUM(ref shzt_riyou_jyoukyouFlg, true);
			SET_NUM(ref sinsei_teibetsuFlg, true);
			HOKEN_ELSE_IF(pair.ActionLC == 18326u);
			SET_NUM(ref tujinffkubun, 3);
			SET_NUM(ref tnjcount, 7);
			SET_NUM(ref ten, this.GetKaigoTen(pair.ActionLC, YouKaigoKubun));
			SET_NUM(ref shzt_kaigo_kasanFlg, true);
			SET_NUM(ref shzt_nintei_koujoFlg, true);
			SET_NUM(ref shzt_transitonFlg, true);
			SET_NUM(ref shzt_haichi_kaijoFlg, true);
			SET_NUM(ref shzt_riyou_jyoukyouFlg, true);
			SET_NUM(ref shzt_renkaFlg, true);
			SET_NUM(ref sinsei_teibetsuFlg, true);
			HOKEN_ELSE_IF(pair.ActionLC == 18327u);
			SET_NUM(ref tujinffkubun, 3);
			SET_NUM(ref tnjcount, 8);
			SET_NUM(ref ten, this.GetKaigoTen(pair.ActionLC, YouKaigoKubun));
			SET_NUM(ref shzt_kaigo_kasanFlg, true);
			SET_NUM(ref shzt_nintei_koujoFlg, true);
			SET_NUM(ref shzt_transitonFlg, true);
			SET_NUM(ref shzt_haichi_kaijoFlg, true);
			SET_NUM(ref shzt_riyou_jyoukyouFlg, true);
			SET_NUM(ref shzt_renkaFlg, true);
			SET_NUM(ref sinsei_teibetsuFlg, true);
			HOKEN_ELSE_IF(pair.ActionLC == 18328u);
			SET_NUM(ref tujinffkubun, 3);
			SET_NUM(ref tnjcount, 9);
			SET_NUM(ref ten, this.GetKaigoTen(pair.ActionLC, YouKaigoKubun));
			SET_NUM(ref shzt_kaigo_kasanFlg, true);
			SET_NUM(ref shzt_nintei_koujoFlg, true);
			SET_NUM(ref shzt_transitonFlg, true);
			SET_NUM(ref shzt_haichi_kaijoFlg, true);
			SET_NUM(ref shzt_riyou_jyoukyouFlg, true);
			SET_NUM(ref shzt_renkaFlg, true);
			SET_NUM(ref sinsei_teibetsuFlg, true);
			HOKEN_ELSE_IF(pair.ActionLC == 18329u);
			SET_NUM(ref tujinffkubun, 3);
			SET_NUM(ref tnjcount, 10);
			SET_NUM(ref ten, this.GetKaigoTen(pair.ActionLC, YouKaigoKubun));
			SET_NUM(ref shzt_kaigo_kasanFlg, true);
			SET_NUM(ref shzt_nintei_koujoFlg, true);
			SET_NUM(ref shzt_transitonFlg, true);
			SET_NUM(ref shzt_haichi_kaijoFlg, true);
			SET_NUM(ref shzt_riyou_jyoukyouFlg, true);
			SET_NUM(ref shzt_renkaFlg, true);
			SET_NUM(ref sinsei_teibetsuFlg, true);
			HOKEN_ELSE_IF(pair.ActionLC == 18330u);
			SET_NUM(ref tujinffkubun, 3);
			SET_NUM(ref tnjcount, 11);
			SET_NUM(ref ten, this.GetKaigoTen(pair.ActionLC, YouKaigoKubun));
			SET_NUM(ref shzt_kaigo_kasanFlg, true);
			SET_NUM(ref shzt_nintei_koujoFlg, true);
			SET_NUM(ref shzt_transitonFlg, true);
			SET_NUM(ref shzt_haichi_kaijoFlg, true);
			SET_NUM(ref shzt_riyou_jyoukyouFlg, true);
			SET_NUM(ref shzt_renkaFlg, true);
			SET_NUM(ref sinsei_teibetsuFlg, true);
			HOKEN_ELSE_IF(pair.ActionLC == 18331u);
			SET_NUM(ref tujinffkubun, 3);
			SET_NUM(ref tnjcount, 12);
			SET_NUM(ref ten, this.GetKaigoTen(pair.ActionLC, YouKaigoKubun));
			SET_NUM(ref shzt_kaigo_kasanFlg, true);
			SET_NUM(ref shzt_nintei_koujoFlg, true);
			SET_NUM(ref shzt_transitonFlg, true);
			SET_NUM(ref shzt_haichi_kaijoFlg, true);
			SET_NUM(ref shzt_riyou_jyoukyouFlg, true);
			SET_NUM(ref shzt_renkaFlg, true);
			SET_NUM(ref sinsei_teibetsuFlg, true);
			HOKEN_ELSE_IF(pair.ActionLC == 18332u);
			SET_NUM(ref tujinffkubun, 3);
			SET_NUM(ref tnjcount, 13);
			SET_NUM(ref ten, this.GetKaigoTen(pair.ActionLC, YouKaigoKubun));
			SET_NUM(ref shzt_kaigo_kasanFlg, true);
			SET_NUM(ref shzt_nintei_koujoFlg, true);
			SET_NUM(ref shzt_transitonFlg, true);
			SET_NUM(ref shzt_haichi_kaijoFlg, true);
			SET_NUM(ref shzt_riyou_jyoukyouFlg, true);
			SET_NUM(ref shzt_renkaFlg, true);
			SET_NUM(ref sinsei_teibetsuFlg, true);
			// 18332 to 18335 use tables whose first entry is a real code rather than 0. They add 4
			// when the 6206 record exists, which brings tnjcount to 17 through 20.
			HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, (uint)6206, 5, 0, 0, 0, 0, 0, (uint)0, (uint)0, (uint)0, (uint)0)));
			SET_NUM(ref dencd, this.KAIGO_GETCODE(YouKaigoKubun, new int[] { 4306, 4316, 4326, 4336, 4346, 4356, -1, -1 }));
			SET_NUM(ref point, true);
			ADD(ref tnjcount, 4);
			HOKEN_END_IF();
			HOKEN_ELSE_IF(pair.ActionLC == 18333u);
			SET_NUM(ref tujinffkubun, 3);
			SET_NUM(ref tnjcount, 14);
			SET_NUM(ref ten, this.GetKaigoTen(pair.ActionLC, YouKaigoKubun));
			SET_NUM(ref shzt_kaigo_kasanFlg, true);
			SET_NUM(ref shzt_nintei_koujoFlg, true);
			SET_NUM(ref shzt_transitonFlg, true);
			SET_NUM(ref shzt_haichi_kaijoFlg, true);
			SET_NUM(ref shzt_riyou_jyoukyouFlg, true);
			SET_NUM(ref shzt_renkaFlg, true);
			SET_NUM(ref sinsei_teibetsuFlg, true);
			HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, (uint)6206, 5, 0, 0, 0, 0, 0, (uint)0, (uint)0, (uint)0, (uint)0)));
			SET_NUM(ref dencd, this.KAIGO_GETCODE(YouKaigoKubun, new int[] { 4307, 4317, 4327, 4337, 4347, 4357, -1, -1 }));
			SET_NUM(ref point, true);
			ADD(ref tnjcount, 4);
			HOKEN_END_IF();
			HOKEN_ELSE_IF(pair.ActionLC == 18334u);
			SET_NUM(ref tujinffkubun, 3);
			SET_NUM(ref tnjcount, 15);
			SET_NUM(ref ten, this.GetKaigoTen(pair.ActionLC, YouKaigoKubun));
			SET_NUM(ref shzt_kaigo_kasanFlg, true);
			SET_NUM(ref shzt_nintei_koujoFlg, true);
			SET_NUM(ref shzt_transitonFlg, true);
			SET_NUM(ref shzt_haichi_kaijoFlg, true);
			SET_NUM(ref shzt_riyou_jyoukyouFlg, true);
			SET_NUM(ref shzt_renkaFlg, true);
			SET_NUM(ref sinsei_teibetsuFlg, true);
			HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, (uint)6206, 5, 0, 0, 0, 0, 0, (uint)0, (uint)0, (uint)0, (uint)0)));
			SET_NUM(ref dencd, this.KAIGO_GETCODE(YouKaigoKubun, new int[] { 4406, 4416, 4426, 4436, 4446, 4456, -1, -1 }));
			SET_NUM(ref point, true);
			ADD(ref tnjcount, 4);
			HOKEN_END_IF();
			HOKEN_ELSE_IF(pair.ActionLC == 18335u);
			SET_NUM(ref tujinffkubun, 3);
			SET_NUM(ref tnjcount, 16);
			SET_NUM(ref ten, this.GetKaigoTen(pair.ActionLC, YouKaigoKubun));
			SET_NUM(ref shzt_kaigo_kasanFlg, true);
			SET_NUM(ref shzt_nintei_koujoFlg, true);
			SET_NUM(ref shzt_transitonFlg, true);
			SET_NUM(ref shzt_haichi_kaijoFlg, true);
			SET_NUM(ref shzt_riyou_jyoukyouFlg, true);
			SET_NUM(ref shzt_renkaFlg, true);
			SET_NUM(ref sinsei_teibetsuFlg, true);
			HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, (uint)6206, 5, 0, 0, 0, 0, 0, (uint)0, (uint)0, (uint)0, (uint)0)));
			SET_NUM(ref dencd, this.KAIGO_GETCODE(YouKaigoKubun, new int[] { 4407, 4417, 4427, 4437, 4447, 4457, -1, -1 }));
			SET_NUM(ref point, true);
			ADD(ref tnjcount, 4);
			HOKEN_END_IF();
			HOKEN_END_IF();
			// Set only when shokuin_mihaichiFlg holds and the 7121 record is found. It is passed
			// only to GetServiceCode_KA53_I, so it affects the code string for tujinffkubun 1
			// alone.
			bool sonotashochikasan_flg = false;
			HOKEN_IF(shokuin_mihaichiFlg == true && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, (uint)7121, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, (uint)0, (uint)0, (uint)0, (uint)0)));
			SET_NUM(ref sonotashochikasan_flg, true);
			// dencd steps by 5 for 18300, 18302 and 18304 and by 4 for every other code, on top of
			// the value it already holds. ten drops by 25, so 800 becomes 775.
			HOKEN_IF(pair.ActionLC == 18300u || pair.ActionLC == 18302u || pair.ActionLC == 18304u);
			ADD(ref dencd, 5);
			HOKEN_ELSE();
			ADD(ref dencd, 4);
			HOKEN_END_IF();
			ADD(ref ten, -(25));
			HOKEN_END_IF();
			// Six lookups feed a single reduction. The chain below stops at the first record that
			// exists and whose matching flag was set above, so at most one step is applied. The
			// factor is 0.70 for 5489, 5490 and 5491, 0.90 for 5492 and 5494, and a flat minus 12
			// for 5493. For ten 800 these give 560.0, 720.0 and 788.
			int shzt_syokusyu_kasan_5 = 0;
			int shzt_syokusyu_kasan_15 = 0;
			int shzt_syokusyu_kasan_45 = 0;
			int shzt_syokusyu_kasan_60 = 0;
			int shzt_syokusyu_kasan_5D = 0;
			int shzt_syokusyu_kasan_6A = 0;
			bool kaigo_seikou_flg = false;
			bool kaigo_seikou_2_flg = false;
			bool kaigo_seikou_3_flg = false;
			bool kaigo_seikou_4_flg = false;
			bool kaigo_seikou_5_flg = false;
			bool kaigo_seikou_6_flg = false;
			shzt_syokusyu_kasan_5 = SBL_SEARCH_1_BY_LC(rec, (uint)5489, 5, 0, 0, 0, 0, 0, (uint)0, (uint)0, (uint)0, (uint)0);
			shzt_syokusyu_kasan_15 = SBL_SEARCH_1_BY_LC(rec, (uint)5490, 5, 0, 0, 0, 0, 0, (uint)0, (uint)0, (uint)0, (uint)0);
			shzt_syokusyu_kasan_45 = SBL_SEARCH_1_BY_LC(rec, (uint)5491, 5, 0, 0, 0, 0, 0, (uint)0, (uint)0, (uint)0, (uint)0);
			shzt_syokusyu_kasan_60 = SBL_SEARCH_1_BY_LC(rec, (uint)5492, 5, 0, 0, 0, 0, 0, (uint)0, (uint)0, (uint)0, (uint)0);
			shzt_syokusyu_kasan_5D = SBL_SEARCH_1_BY_LC(rec, (uint)5493, 5, 0, 0, 0, 0, 0, (uint)0, (uint)0, (uint)0, (uint)0);
			shzt_syokusyu_kasan_6A = SBL_SEARCH_1_BY_LC(rec, (uint)5494, 5, 0, 0, 0, 0, 0, (uint)0, (uint)0, (uint)0, (uint)0);
			// The seikou flag set in each branch tells the service-code methods which reduction
			// was taken. The change to ten and its flag must stay in the same branch, or the code
			// string and the units will disagree.
			HOKEN_IF(HOKEN_EXIST(shzt_syokusyu_kasan_5) && shzt_kaigo_kasanFlg);
			SET_NUM(ref kaigo_seikou_flg, true);
			SET_NUM(ref ten, this.R4SHA5NYU(ten*0.70));
			HOKEN_ELSE_IF(HOKEN_EXIST(shzt_syokusyu_kasan_15) && shzt_nintei_koujoFlg);
			SET_NUM(ref kaigo_seikou_2_flg, true);
			SET_NUM(ref ten, this.R4SHA5NYU(ten*0.70));
			HOKEN_ELSE_IF(HOKEN_EXIST(shzt_syokusyu_kasan_45) && shzt_transitonFlg);
			SET_NUM(ref kaigo_seikou_3_flg, true);
			SET_NUM(ref ten, this.R4SHA5NYU(ten*0.70));
			HOKEN_ELSE_IF(HOKEN_EXIST(shzt_syokusyu_kasan_60) && shzt_haichi_kaijoFlg);
			SET_NUM(ref kaigo_seikou_4_flg, true);
			SET_NUM(ref ten, this.R4SHA5NYU(ten*0.90));
			HOKEN_ELSE_IF(HOKEN_EXIST(shzt_syokusyu_kasan_5D) && shzt_riyou_jyoukyouFlg);
			SET_NUM(ref kaigo_seikou_5_flg, true);
			// This is the only step in the chain that subtracts instead of multiplying, so
			// R4SHA5NYU is not called here.
			SET_NUM(ref ten, ten-12);
			HOKEN_ELSE_IF(HOKEN_EXIST(shzt_syokusyu_kasan_6A) && shzt_renkaFlg);
			SET_NUM(ref kaigo_seikou_6_flg, true);
			SET_NUM(ref ten, this.R4SHA5NYU(ten*0.90));
			HOKEN_END_IF();
			// The 0.97 factor compounds with the reduction above. For example, 1000 becomes 700
			// after a 0.70 step and then 679.0 here.
			HOKEN_IF(point);
			SET_NUM(ref ten, this.R4SHA5NYU(ten*0.970));
			// point is only set where the 6206 record was found, so this lookup finds that record
			// again. The insert below runs only when no 5688 record is present yet.
			int shzt_yakan_kakusankitan = 0;
			int yakankyori = 0;
			shzt_yakan_kakusankitan = SBL_SEARCH_1_BY_LC(rec, (uint)6206, 5, 0, 0, 0, 0, 0, (uint)0, (uint)0, (uint)0, (uint)0);
			yakankyori = SBL_SEARCH_1_BY_LC(rec, (uint)5688, 6, 0, 0, 0, 0, 0, (uint)0, (uint)0, (uint)0, (uint)0);
			HOKEN_IF(HOKEN_EXIST(shzt_yakan_kakusankitan));
			HOKEN_IF(HOKEN_NOT_EXIST(yakankyori));
			// yakankyori is set to rec + 1 and then passed by reference, together with rec, to
			// MI_SBL_INSERT.
			SET_NUM(ref yakankyori, ( rec+1 ));
			if ( HO_FLAG() )
			{
				((ISBLFunction)HokenDefined.SBLF).MI_SBL_INSERT(PHALGO_STRUCT(), ref rec, pair.ActionLC, ref yakankyori, SHOCHI_ID3(rec), SHOCHI_NCODE(rec), ((int)HokenDefined.ID3_KAIGO), HokenDefined.NCODE_SHOKUIN_MIHAICHI, 0);
			}
			HOKEN_END_IF();
			HOKEN_END_IF();
			HOKEN_END_IF();
			bool sonotakasan1_flg = false;
			// The 0.95 factor applies after every earlier step. Continuing the example, 679
			// becomes 645.05 before R4SHA5NYU. sonotakasan1_flg is set only when the 6455 record
			// exists, and it switches tujinffkubun 2 and 3 to the _EX service-code methods.
			HOKEN_IF(sinsei_teibetsuFlg == true);
			int kaigo_sonotasyoku = 0;
			int kaigo_sonotasyoku6465 = 0;
			kaigo_sonotasyoku = SBL_SEARCH_1_BY_LC(rec, (uint)6455, 5, 0, 0, 0, 0, 0, (uint)0, (uint)0, (uint)0, (uint)0);
			kaigo_sonotasyoku6465 = SBL_SEARCH_1_BY_LC(rec, (uint)18945, 6, 0, 0, 0, 0, 0, (uint)0, (uint)0, (uint)0, (uint)0);
			HOKEN_IF(HOKEN_EXIST(kaigo_sonotasyoku));
			SET_NUM(ref ten, this.R4SHA5NYU(ten*0.950));
			HOKEN_IF(HOKEN_NOT_EXIST(kaigo_sonotasyoku6465));
			// When no 18945 record is present, one is inserted after rec with shincd 2393. The
			// 0.95 factor above is applied whether or not this insert runs.
			SET_NUM(ref kaigo_sonotasyoku6465, ( rec+1 ));
			if ( HO_FLAG() )
			{
				{
					const int SBL_INSERT_shincd = 2393;
					((ISBLFunction)HokenDefined.SBLF).MI_SBL_INSERT(PHALGO_STRUCT(), ref rec, pair.ActionLC, ref kaigo_sonotasyoku6465, SHOCHI_ID3(rec), SHOCHI_NCODE(rec), ((int)HokenDefined.ID3_KAIGO), SBL_INSERT_shincd, 0);
				}
			}
			HOKEN_END_IF();
			SET_NUM(ref sonotakasan1_flg, true);
			HOKEN_END_IF();
			HOKEN_END_IF();
			// The service code is built from tnjcount, YouKaigoKubun and the flags gathered above,
			// and each tujinffkubun calls a different method. Tujinffkubun 1 passes all six seikou
			// flags plus sonotashochikasan_flg and sonotakasan1_flg. Tujinffkubun 2 passes only
			// kaigo_seikou_flg.
			HOKEN_IF(tujinffkubun == 1);
			if ( HO_FLAG() )
			{
				bool riyou_jyoukyou_syori_flg_7 = false;
				// True when a 6461 record is found. The search passes R_MUKOU_MUSHI_REC in the
				// same position as the 7121 and 7117 lookups do.
				riyou_jyoukyou_syori_flg_7 = HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, (uint)6461, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, (uint)0, (uint)0, (uint)0, (uint)0));
				SET_STR(ref dencdstr, this.GetServiceCode_KA53_I(tnjcount, YouKaigoKubun, 0, sonotashochikasan_flg, kaigo_seikou_flg, kaigo_seikou_2_flg, kaigo_seikou_3_flg, kaigo_seikou_4_flg, kaigo_seikou_5_flg, kaigo_seikou_6_flg, sonotakasan1_flg, riyou_jyoukyou_syori_flg_7));
			}
			HOKEN_ELSE_IF(tujinffkubun == 2);
			if ( HO_FLAG() )
			{
				bool riyou_jyoukyou_syori_flg_7_1 = false;
				riyou_jyoukyou_syori_flg_7_1 = HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, (uint)6461, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, (uint)0, (uint)0, (uint)0, (uint)0));
				if (sonotakasan1_flg)
				{
					SET_STR(ref dencdstr, this.GetServiceCode_KA53_RO_EX(tnjcount, YouKaigoKubun, kaigo_seikou_flg, riyou_jyoukyou_syori_flg_7_1));
				}
				else
				{
					SET_STR(ref dencdstr, this.GetServiceCode_KA53_RO(tnjcount, YouKaigoKubun, kaigo_seikou_flg, riyou_jyoukyou_syori_flg_7_1));
				}
			}
			HOKEN_ELSE_IF(tujinffkubun == 3);
			if ( HO_FLAG() )
			{
				// Tujinffkubun 3 passes the six seikou flags but has no 6461 check, unlike the two
				// branches above.
				if (sonotakasan1_flg)
				{
					SET_STR(ref dencdstr, this.GetServiceCode_KA53_HA_EX(tnjcount, YouKaigoKubun, kaigo_seikou_flg, kaigo_seikou_2_flg, kaigo_seikou_3_flg, kaigo_seikou_4_flg, kaigo_seikou_5_flg, kaigo_seikou_6_flg));
				}
				else
				{
					// This is the only path that writes the numeric service code back into dencd
					// before converting it to a string. The other paths set dencdstr alone.
					SET_NUM(ref dencd, this.GetServiceCode_KA53_HA(tnjcount, YouKaigoKubun, kaigo_seikou_flg, kaigo_seikou_2_flg, kaigo_seikou_3_flg, kaigo_seikou_4_flg, kaigo_seikou_5_flg, kaigo_seikou_6_flg));
					SET_STR(ref dencdstr, dencd.ToString());
				}
			}
			HOKEN_END_IF();
			// dencd gains 530000 here, but the code stored on rec below is parsed from dencdstr,
			// not taken from dencd.
			ADD(ref dencd, SERVICECODE_KAN);
			// For calculation dates from H2704_START_DATE up to KEISAN_END_DATE, dencdstr gets
			// "53", the first two characters of SERVICECODE_KAN, in front of it.
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2704_START_DATE, HokenDefined.KEISAN_END_DATE));
			HOKEN_IF((SERVICECODE_KAN.ToString().Length > 2));
			SET_STR(ref dencdstr, ( SERVICECODE_KAN.ToString().Substring(0, 2) + dencdstr ));
			HOKEN_END_IF();
			HOKEN_END_IF();
			// getIntDencd turns the string into the number stored as rec's code.
			// SetTanisuuFromServiceCode then supplies the ten that replaces the computed one, and
			// that value is the base for every percentage below.
			SET_HOKEN_KU_DENCD(rec, getIntDencd(dencdstr));
			ten = this.SetTanisuuFromServiceCode(rec, ten);
			// Each of the three records found here, if present, gets a fixed code: 532601, 532700,
			// or 530000 plus GetSericeCodeKanGen's result. It is posted with the absolute value of
			// its master ten. id_sum holds the negated amount, which is also added into
			// ttl_id_sum. For example, a master ten of -50 posts 50, sets id_sum to -50 and lowers
			// ttl_id_sum by 50.
			int kanigotest = 0;
			int IMIisyoukan = 0;
			int group530 = 0;
			kanigotest = SBL_SEARCH_1_BY_LC(rec, (uint)5695, 5, 0, 0, 0, 0, 0, (uint)0, (uint)0, (uint)0, (uint)0);
			IMIisyoukan = SBL_SEARCH_1_BY_LC(rec, (uint)4437, 5, 0, 0, 0, 0, 0, (uint)0, (uint)0, (uint)0, (uint)0);
			group530 = SBL_SEARCH_1_BY_LC(rec, (uint)14551, 5, 0, 0, 0, 0, 0, (uint)0, (uint)0, (uint)0, (uint)0);
			int tmpTen531 = 0;
			int ttl_id_sum = 0;
			HOKEN_IF(HOKEN_EXIST(kanigotest));
			SET_NUM(ref tmpTen531, Math.Abs(MASTER_TEN(kanigotest)));
			SET_HOKEN_KU_DENCD(kanigotest, 532601);
			SBL_SANTEI(kanigotest, rec, (uint)5695, tmpTen531, 1);
			hoken[kanigotest].id_sum = -tmpTen531;
			ADD(ref ttl_id_sum, -(tmpTen531));
			HOKEN_END_IF();
			HOKEN_IF(HOKEN_EXIST(IMIisyoukan));
			SET_NUM(ref tmpTen531, Math.Abs(MASTER_TEN(IMIisyoukan)));
			SET_HOKEN_KU_DENCD(IMIisyoukan, 532700);
			SBL_SANTEI(IMIisyoukan, rec, (uint)4437, tmpTen531, 1);
			hoken[IMIisyoukan].id_sum = -tmpTen531;
			ADD(ref ttl_id_sum, -(tmpTen531));
			HOKEN_END_IF();
			int group530Result = 0;
			HOKEN_IF(HOKEN_EXIST(group530));
			SET_NUM(ref tmpTen531, Math.Abs(MASTER_TEN(group530)));
			SET_NUM(ref group530Result, this.GetSericeCodeKanGen(pair.ActionLC, YouKaigoKubun));
			ADD(ref group530Result, 530000);
			SET_HOKEN_KU_DENCD(group530, group530Result);
			SBL_SANTEI(group530, rec, (uint)14551, tmpTen531, 1);
			hoken[group530].id_sum = -tmpTen531;
			ADD(ref ttl_id_sum, -(tmpTen531));
			HOKEN_END_IF();
			int kanigoSonota = 0;
			int gensan_rec = 0;
			kanigoSonota = SBL_SEARCH_1_BY_LC(rec, (uint)5698, 5, 0, 0, 0, 0, 0, (uint)0, (uint)0, (uint)0, (uint)0);
			gensan_rec = SBL_SEARCH_1_BY_LC(rec, (uint)18220, 5, 0, 0, 0, 0, 0, (uint)0, (uint)0, (uint)0, (uint)0);
			// Only tujinffkubun 2 codes set gensanFlg, so only they take this deduction. It
			// follows the same absolute-then-negate pattern as the three above.
			HOKEN_IF(HOKEN_EXIST(gensan_rec) && gensanFlg);
			SET_NUM(ref tmpTen531, Math.Abs(MASTER_TEN(gensan_rec)));
			SET_HOKEN_KU_DENCD(gensan_rec, 533600);
			SBL_SANTEI(gensan_rec, rec, (uint)18220, tmpTen531, 1);
			hoken[gensan_rec].id_sum = -tmpTen531;
			ADD(ref ttl_id_sum, -(tmpTen531));
			HOKEN_END_IF();
			// This uses the same lookup code, 14551, as group530. When that record exists, both
			// blocks act on it: this one posts R4SHA5NYU(ten × 0.1), replaces id_sum with its
			// negation, and subtracts it from ttl_id_sum as well. For ten 1000 that is 100. The
			// SET_HOKEN_KU_DENCD call writes back the code the record already holds.
			int group530_rate = 0;
			group530_rate = SBL_SEARCH_1_BY_LC(rec, (uint)14551, 5, 0, 0, 0, 0, 0, (uint)0, (uint)0, (uint)0, (uint)0);
			HOKEN_IF(HOKEN_EXIST(group530_rate));
			SET_NUM(ref tmpTen531, this.R4SHA5NYU(ten*0.1));
			SET_HOKEN_KU_DENCD(group530_rate, (int)hoken[group530_rate].HOKEN_KU_DENCD());
			SBL_SANTEI(group530_rate, rec, (uint)14551, tmpTen531, 1);
			hoken[group530_rate].id_sum = -tmpTen531;
			ADD(ref ttl_id_sum, -(tmpTen531));
			HOKEN_END_IF();
			// The 18487 amount is 10% of ten after the deductions above. For example, ten 1000
			// with ttl_id_sum -150 gives 85.0. This amount is not added to ttl_id_sum or
			// total_ten. When SBL_KAIGO_RYOUYOUKANKYOU_PERMONTH is 1, the base is stored in id_12
			// before DeferCall is made on 18487 and 18488.
			int ryouyou_kankyou = 0;
			ryouyou_kankyou = SBL_SEARCH_1_BY_LC(rec, (uint)18487, 5, 0, 0, 0, 0, 0, (uint)0, (uint)0, (uint)0, (uint)0);
			if (HOKEN_EXIST(ryouyou_kankyou))
			{
				SET_NUM(ref tmpTen531, this.R4SHA5NYU((ten + ttl_id_sum)*0.1));
				SET_HOKEN_KU_DENCD(ryouyou_kankyou, (int)hoken[ryouyou_kankyou].HOKEN_KU_DENCD());
				SBL_SANTEI(ryouyou_kankyou, rec, (uint)18487, tmpTen531, 1);
				hoken[ryouyou_kankyou].id_sum = -tmpTen531;
				if (SBLBaseHP_JALTAZO202004.GS202004.SBL_KAIGO_RYOUYOUKANKYOU_PERMONTH == 1)
				{
					hoken[ryouyou_kankyou].id_12 = ten + ttl_id_sum;
					((IMCINF07)HokenDefined.HC07).DeferCall(PHALGO_STRUCT(), 18487, 18488, 1);
				}
			}
			// total_ten starts from ten without ttl_id_sum, so the deductions above do not lower
			// the base of the later percentage add-ons.
			SET_NUM(ref total_ten, ten);
			// At most one plan add-on applies. 7117 gives 23, 7118 and 7129 give 14, and 7120
			// gives 7, with codes 532591 to 532594 in that order. All of them need kaigoplanFlg,
			// so only tujinffkubun 1 codes reach them. The amount is added to total_ten.
			int kaigoplan_ten = 0;
			int kaigoplan_rec = 0;
			kaigoplan_rec = SBL_SEARCH_1_BY_LC(rec, (uint)18965, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, (uint)0, (uint)0, (uint)0, (uint)0);
			HOKEN_IF(kaigoplanFlg && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, (uint)7117, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, (uint)0, (uint)0, (uint)0, (uint)0)));
			SET_NUM(ref kaigoplan_ten, 23);
			HOKEN_IF(HOKEN_NOT_EXIST(kaigoplan_rec));
			if ( HO_FLAG() )
			{
				// When no 18965 record was found, kaigoplan_rec is set to rec + 1 and InsertKo2
				// receives it and rec by reference. The code and amount are then written to that
				// index.
				kaigoplan_rec = rec + 1;
				((IMCINF07)HokenDefined.HC07).InsertKo2(PHALGO_STRUCT(), ref rec, ref kaigoplan_rec, logic, 119, 2445, 0);
			}
			HOKEN_END_IF();
			SET_HOKEN_KU_DENCD(kaigoplan_rec, 532591);
			SBL_SANTEI(kaigoplan_rec, rec, (uint)18965, kaigoplan_ten, 1);
			ADD(ref total_ten, kaigoplan_ten);
			HOKEN_ELSE_IF(kaigoplanFlg && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, (uint)7118, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, (uint)0, (uint)0, (uint)0, (uint)0)));
			SET_NUM(ref kaigoplan_ten, 14);
			HOKEN_IF(HOKEN_NOT_EXIST(kaigoplan_rec));
			if ( HO_FLAG() )
			{
				kaigoplan_rec = rec + 1;
				((IMCINF07)HokenDefined.HC07).InsertKo2(PHALGO_STRUCT(), ref rec, ref kaigoplan_rec, logic, 119, 2445, 0);
			}
			HOKEN_END_IF();
			SET_HOKEN_KU_DENCD(kaigoplan_rec, 532592);
			SBL_SANTEI(kaigoplan_rec, rec, (uint)18965, kaigoplan_ten, 1);
			ADD(ref total_ten, kaigoplan_ten);
			HOKEN_ELSE_IF(kaigoplanFlg && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, (uint)7129, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, (uint)0, (uint)0, (uint)0, (uint)0)));
			SET_NUM(ref kaigoplan_ten, 14);
			HOKEN_IF(HOKEN_NOT_EXIST(kaigoplan_rec));
			if ( HO_FLAG() )
			{
				kaigoplan_rec = rec + 1;
				((IMCINF07)HokenDefined.HC07).InsertKo2(PHALGO_STRUCT(), ref rec, ref kaigoplan_rec, logic, 119, 2445, 0);
			}
			HOKEN_END_IF();
			SET_HOKEN_KU_DENCD(kaigoplan_rec, 532593);
			SBL_SANTEI(kaigoplan_rec, rec, (uint)18965, kaigoplan_ten, 1);
			ADD(ref total_ten, kaigoplan_ten);
			HOKEN_ELSE_IF(kaigoplanFlg && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, (uint)7120, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, (uint)0, (uint)0, (uint)0, (uint)0)));
			SET_NUM(ref kaigoplan_ten, 7);
			HOKEN_IF(HOKEN_NOT_EXIST(kaigoplan_rec));
			if ( HO_FLAG() )
			{
				kaigoplan_rec = rec + 1;
				((IMCINF07)HokenDefined.HC07).InsertKo2(PHALGO_STRUCT(), ref rec, ref kaigoplan_rec, logic, 119, 2445, 0);
			}
			HOKEN_END_IF();
			SET_HOKEN_KU_DENCD(kaigoplan_rec, 532594);
			SBL_SANTEI(kaigoplan_rec, rec, (uint)18965, kaigoplan_ten, 1);
			ADD(ref total_ten, kaigoplan_ten);
			HOKEN_END_IF();
			// These four add-ons choose their code by ActionLC range: up to 18313, up to 18319,
			// and above that. The tests are numeric, so the 14xxx and 16xxx codes fall in the
			// first range along with 18300 to 18313. Each posted amount is added to total_ten.
			int kanigo_IMI_haichi = 0;
			int IMI_haichi_zoukasan = 0;
			int shzt_manzoku_kotei_kasan = 0;
			int shzt_koukahosyou_kasan = 0;

			kanigo_IMI_haichi = SBL_SEARCH_1_BY_LC(rec, (uint)18420, 6, 0, 0, 0, 0, 0, (uint)0, (uint)0, (uint)0, (uint)0);
			IMI_haichi_zoukasan = SBL_SEARCH_1_BY_LC(rec, (uint)18435, 6, 0, 0, 0, 0, 0, (uint)0, (uint)0, (uint)0, (uint)0);
			shzt_manzoku_kotei_kasan = SBL_SEARCH_1_BY_LC(rec, (uint)18436, 6, 0, 0, 0, 0, 0, (uint)0, (uint)0, (uint)0, (uint)0);
			shzt_koukahosyou_kasan = SBL_SEARCH_1_BY_LC(rec, (uint)18437, 6, 0, 0, 0, 0, 0, (uint)0, (uint)0, (uint)0, (uint)0);
			// Reset because tmpTen531 still holds the last deduction. For kanigo_IMI_haichi with
			// ActionLC above 18319, neither branch runs, so 0 is posted and the record's code
			// stays as it was.
			tmpTen531 = 0;
			int temp_sid = 0;
			HOKEN_IF(HOKEN_EXIST(kanigo_IMI_haichi));
			HOKEN_IF(pair.ActionLC <= 18313u);
			SET_NUM(ref tmpTen531, 120);
			SET_HOKEN_KU_DENCD(kanigo_IMI_haichi, 532704);
			HOKEN_ELSE_IF(pair.ActionLC <= 18319u);
			SET_NUM(ref tmpTen531, 120);
			SET_HOKEN_KU_DENCD(kanigo_IMI_haichi, 533704);
			HOKEN_END_IF();
			SBL_SANTEI_CK(kanigo_IMI_haichi, 4, 0, 0, 0, 0, 1, (uint)18420, tmpTen531);
			ADD(ref total_ten, tmpTen531);
			HOKEN_END_IF();
			// The amount is 30 in every range; only the code changes, to 532707, 533707 or 534707.
			HOKEN_IF(HOKEN_EXIST(IMI_haichi_zoukasan));
			HOKEN_IF(pair.ActionLC <= 18313u);
			SET_NUM(ref tmpTen531, 30);
			SET_HOKEN_KU_DENCD(IMI_haichi_zoukasan, 532707);
			HOKEN_ELSE_IF(pair.ActionLC <= 18319u);
			SET_NUM(ref tmpTen531, 30);
			SET_HOKEN_KU_DENCD(IMI_haichi_zoukasan, 533707);
			HOKEN_ELSE();
			SET_NUM(ref tmpTen531, 30);
			SET_HOKEN_KU_DENCD(IMI_haichi_zoukasan, 534707);
			HOKEN_END_IF();
			SBL_SANTEI_CK(IMI_haichi_zoukasan, 4, 0, 0, 0, 0, 1, (uint)18435, tmpTen531);
			ADD(ref total_ten, tmpTen531);
			HOKEN_END_IF();
			// The amount is the record's own MASTER_TEN. Its stored code is kept for the first
			// range and raised by 1000 for the middle range. Above 18319 no code is written.
			HOKEN_IF(HOKEN_EXIST(shzt_manzoku_kotei_kasan));
			SET_NUM(ref tmpTen531, hoken[shzt_manzoku_kotei_kasan].MASTER_TEN());
			SET_NUM(ref temp_sid, (double)hoken[shzt_manzoku_kotei_kasan].HOKEN_KU_DENCD());
			HOKEN_IF(pair.ActionLC <= 18313u);
			SET_HOKEN_KU_DENCD(shzt_manzoku_kotei_kasan, temp_sid);
			HOKEN_ELSE_IF(pair.ActionLC <= 18319u);
			ADD(ref temp_sid, 1000);
			SET_HOKEN_KU_DENCD(shzt_manzoku_kotei_kasan, temp_sid);
			HOKEN_END_IF();
			SBL_SANTEI_CK(shzt_manzoku_kotei_kasan, 4, 0, 0, 0, 0, 1, (uint)18436, tmpTen531);
			ADD(ref total_ten, tmpTen531);
			HOKEN_END_IF();
			// This works like the block above but adds a third step: above 18319 the stored code
			// is raised by 2000 instead of 1000.
			HOKEN_IF(HOKEN_EXIST(shzt_koukahosyou_kasan));
			SET_NUM(ref tmpTen531, hoken[shzt_koukahosyou_kasan].MASTER_TEN());
			SET_NUM(ref temp_sid, (double)hoken[shzt_koukahosyou_kasan].HOKEN_KU_DENCD());
			HOKEN_IF(pair.ActionLC <= 18313u);
			SET_HOKEN_KU_DENCD(shzt_koukahosyou_kasan, temp_sid);
			HOKEN_ELSE_IF(pair.ActionLC <= 18319u);
			ADD(ref temp_sid, 1000);
			SET_HOKEN_KU_DENCD(shzt_koukahosyou_kasan, temp_sid);
			HOKEN_ELSE();
			ADD(ref temp_sid, 2000);
			SET_HOKEN_KU_DENCD(shzt_koukahosyou_kasan, temp_sid);
			HOKEN_END_IF();
			SBL_SANTEI_CK(shzt_koukahosyou_kasan, 4, 0, 0, 0, 0, 1, (uint)18437, tmpTen531);
			ADD(ref total_ten, tmpTen531);
			HOKEN_END_IF();
			// The 1676x records form a chain. 16765 is posted passing 3 where the others pass 1.
			// 16767 and 16768 are posted only if the 16766 record exists, and are otherwise marked
			// HO_MUKOU. Posting either of them sets vzt_syouka_Seikou_flg, which then keeps 18946
			// from being posted.
			uint check_seq = 16765;
			int vzt_shouka_nichiou = 0;
			vzt_shouka_nichiou = SBL_SEARCH_1_BY_LC(rec, check_seq, 5, 0, 0, 0, 0, 0, (uint)0, (uint)0, (uint)0, (uint)0);
			HOKEN_IF(HOKEN_EXIST(vzt_shouka_nichiou));
			SBL_SANTEI_CK(vzt_shouka_nichiou, 4, 0, 0, 0, 0, 3, check_seq, hoken[vzt_shouka_nichiou].MASTER_TEN());
			ADD(ref total_ten, hoken[vzt_shouka_nichiou].MASTER_TEN() );
			HOKEN_END_IF();
			check_seq = 16766;
			// Starts at -1, but the lookup below overwrites it before the value is read.
			int vzt_shouka = -1;
			vzt_shouka = SBL_SEARCH_1_BY_LC(rec, check_seq, 5, 0, 0, 0, 0, 0, (uint)0, (uint)0, (uint)0, (uint)0);
			HOKEN_IF(HOKEN_EXIST(vzt_shouka));
			SBL_SANTEI_CK(vzt_shouka, 4, 0, 0, 0, 0, 1, check_seq, hoken[vzt_shouka].MASTER_TEN());
			ADD(ref total_ten, hoken[vzt_shouka].MASTER_TEN() );
			HOKEN_END_IF();
			bool vzt_syouka_Seikou_flg = false;
			check_seq = 16767;
			int vzt_shouka_kaijyo = 0;
			vzt_shouka_kaijyo = SBL_SEARCH_1_BY_LC(rec, check_seq, 5, 0, 0, 0, 0, 0, (uint)0, (uint)0, (uint)0, (uint)0);
			HOKEN_IF(HOKEN_EXIST(vzt_shouka_kaijyo));
			// Needs the 16766 record found above. Without it, this record is marked HO_MUKOU and
			// adds nothing to total_ten.
			HOKEN_IF(HOKEN_EXIST(vzt_shouka));
			SBL_SANTEI_CK(vzt_shouka_kaijyo, 4, 0, 0, 0, 0, 1, check_seq, hoken[vzt_shouka_kaijyo].MASTER_TEN());
			SET_NUM(ref vzt_syouka_Seikou_flg, true);
			ADD(ref total_ten, hoken[vzt_shouka_kaijyo].MASTER_TEN() );
			HOKEN_ELSE();
			SBL_JYOUTAI_KETUSTEI(vzt_shouka_kaijyo, check_seq, HokenDefined.HO_MUKOU);
			HOKEN_END_IF();
			HOKEN_END_IF();
			check_seq = 16768;
			int vzt_shouka_tekiou = 0;
			vzt_shouka_tekiou = SBL_SEARCH_1_BY_LC(rec, check_seq, 5, 0, 0, 0, 0, 0, (uint)0, (uint)0, (uint)0, (uint)0);
			HOKEN_IF(HOKEN_EXIST(vzt_shouka_tekiou));
			HOKEN_IF(HOKEN_EXIST(vzt_shouka));
			// Unlike its neighbours, this one is posted through SBL_SANTEI with rec and
			// MASTER_TEN(...) instead of SBL_SANTEI_CK.
			SBL_SANTEI(vzt_shouka_tekiou, rec, check_seq, MASTER_TEN(vzt_shouka_tekiou), 1 );
			SET_NUM(ref vzt_syouka_Seikou_flg, true);
			ADD(ref total_ten, hoken[vzt_shouka_tekiou].MASTER_TEN() );
			HOKEN_ELSE();
			SBL_JYOUTAI_KETUSTEI(vzt_shouka_tekiou, check_seq, HokenDefined.HO_MUKOU);
			HOKEN_END_IF();
			HOKEN_END_IF();
			check_seq = 18946;
			int vzt_shouka_tekiou_he = 0;
			vzt_shouka_tekiou_he = SBL_SEARCH_1_BY_LC(rec, check_seq, 5, 0, 0, 0, 0, 0, (uint)0, (uint)0, (uint)0, (uint)0);
			HOKEN_IF(HOKEN_EXIST(vzt_shouka_tekiou_he));
			// 18946 is posted only when 16766 exists and neither 16767 nor 16768 was posted;
			// otherwise it is marked HO_MUKOU. The code of 16766 is written back unchanged first.
			HOKEN_IF(HOKEN_EXIST(vzt_shouka) && vzt_syouka_Seikou_flg == false);
			SET_HOKEN_KU_DENCD(vzt_shouka, (int)hoken[vzt_shouka].HOKEN_KU_DENCD());
			SBL_SANTEI(vzt_shouka_tekiou_he, rec, check_seq, MASTER_TEN(vzt_shouka_tekiou_he), 1 );
			ADD(ref total_ten, hoken[vzt_shouka_tekiou_he].MASTER_TEN());
			HOKEN_ELSE();
			SBL_JYOUTAI_KETUSTEI(vzt_shouka_tekiou_he, check_seq, HokenDefined.HO_MUKOU);
			HOKEN_END_IF();
			HOKEN_END_IF();
			check_seq = 18947;
			int vzt_syoukan_tekiou_hn = 0;
			vzt_syoukan_tekiou_hn = SBL_SEARCH_1_BY_LC(rec, check_seq, 5, 0, 0, 0, 0, 0, (uint)0, (uint)0, (uint)0, (uint)0);
			// The 18947 record keeps its stored code and master ten, and is added to total_ten
			// whenever it is present.
			HOKEN_IF(HOKEN_EXIST(vzt_syoukan_tekiou_hn));
			SET_HOKEN_KU_DENCD(vzt_syoukan_tekiou_hn, (int)hoken[vzt_syoukan_tekiou_hn].HOKEN_KU_DENCD());
			SBL_SANTEI_CK(vzt_syoukan_tekiou_hn, 4, 0, 0, 0, 0, 1, check_seq, hoken[vzt_syoukan_tekiou_hn].MASTER_TEN() );
			ADD(ref total_ten, hoken[vzt_syoukan_tekiou_hn].MASTER_TEN() );
			HOKEN_END_IF();
			check_seq = 16769;
			int vzt_shouka_keizoku = 0;
			vzt_shouka_keizoku = SBL_SEARCH_1_BY_LC(rec, check_seq, 5, 0, 0, 0, 0, 0, (uint)0, (uint)0, (uint)0, (uint)0);
			// 16769 counts only for calculation dates from H2404_START_DATE up to KEISAN_END_DATE.
			// Outside that range it is neither posted nor added.
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2404_START_DATE, HokenDefined.KEISAN_END_DATE));
			HOKEN_IF(HOKEN_EXIST(vzt_shouka_keizoku));
			SBL_SANTEI_CK(vzt_shouka_keizoku, 4, 0, 0, 0, 0, 1, check_seq, hoken[vzt_shouka_keizoku].MASTER_TEN());
			ADD(ref total_ten, hoken[vzt_shouka_keizoku].MASTER_TEN() );
			HOKEN_END_IF();
			HOKEN_END_IF();
			// These are five fixed-amount add-ons of 460, 460, 30, 110 and 200, with codes 532851,
			// 532856, 532707, 532710 and 532779. Each is posted first and then given its code. The
			// code does not depend on tujinffkubun here.
			int shk_nozokuhilevel1 = 0;
			int shk_nozokuhilevel2 = 0;
			int shk_nozokuhilevel3 = 0;
			int lc31 = 0;
			int shk_syoki_kenkou_kanri = 0;
			shk_nozokuhilevel1 = SBL_SEARCH_1_BY_LC(rec, (uint)16543, 6, 0, 0, 0, 0, 0, (uint)0, (uint)0, (uint)0, (uint)0);
			shk_nozokuhilevel2 = SBL_SEARCH_1_BY_LC(rec, (uint)16544, 6, 0, 0, 0, 0, 0, (uint)0, (uint)0, (uint)0, (uint)0);
			shk_nozokuhilevel3 = SBL_SEARCH_1_BY_LC(rec, (uint)16545, 6, 0, 0, 0, 0, 0, (uint)0, (uint)0, (uint)0, (uint)0);
			lc31 = SBL_SEARCH_1_BY_LC(rec, (uint)16546, 6, 0, 0, 0, 0, 0, (uint)0, (uint)0, (uint)0, (uint)0);
			shk_syoki_kenkou_kanri = SBL_SEARCH_1_BY_LC(rec, (uint)16547, 6, 0, 0, 0, 0, 0, (uint)0, (uint)0, (uint)0, (uint)0);
			int shk_temp = 0;
			HOKEN_IF(HOKEN_EXIST(shk_nozokuhilevel1));
			SET_NUM(ref shk_temp, 460);
			SBL_SANTEI_CK(shk_nozokuhilevel1, 2, 0, 0, 0, 0, 1, (uint)16543, shk_temp);
			SET_HOKEN_KU_DENCD(shk_nozokuhilevel1, 532851);
			ADD(ref total_ten, shk_temp);
			HOKEN_END_IF();
			HOKEN_IF(HOKEN_EXIST(shk_nozokuhilevel2));
			SET_NUM(ref shk_temp, 460);
			SBL_SANTEI_CK(shk_nozokuhilevel2, 2, 0, 0, 0, 0, 1, (uint)16544, shk_temp);
			SET_HOKEN_KU_DENCD(shk_nozokuhilevel2, 532856);
			ADD(ref total_ten, shk_temp);
			HOKEN_END_IF();
			HOKEN_IF(HOKEN_EXIST(shk_nozokuhilevel3));
			SET_NUM(ref shk_temp, 30);
			SBL_SANTEI_CK(shk_nozokuhilevel3, 2, 0, 0, 0, 0, 1, (uint)16545, shk_temp);
			SET_HOKEN_KU_DENCD(shk_nozokuhilevel3, 532707);
			ADD(ref total_ten, shk_temp);
			HOKEN_END_IF();
			HOKEN_IF(HOKEN_EXIST(lc31));
			SET_NUM(ref shk_temp, 110);
			SBL_SANTEI_CK(lc31, 2, 0, 0, 0, 0, 1, (uint)16546, shk_temp);
			SET_HOKEN_KU_DENCD(lc31, 532710);
			ADD(ref total_ten, shk_temp);
			HOKEN_END_IF();
			HOKEN_IF(HOKEN_EXIST(shk_syoki_kenkou_kanri));
			// The exclusion list names the tujinffkubun 3 codes 18320 to 18335 one by one. A code
			// later added to that chain is not excluded unless it is also listed here.
			HOKEN_IF(pair.ActionLC != 18320 && pair.ActionLC != 18321 && pair.ActionLC != 18322 && pair.ActionLC != 18323 && pair.ActionLC != 18324 && pair.ActionLC != 18325 && pair.ActionLC != 18326 && pair.ActionLC != 18327 && pair.ActionLC != 18328 && pair.ActionLC != 18329 && pair.ActionLC != 18330 && pair.ActionLC != 18331 && pair.ActionLC != 18332 && pair.ActionLC != 18333 && pair.ActionLC != 18334 && pair.ActionLC != 18335);
			SET_NUM(ref shk_temp, 200);
			SBL_SANTEI_CK(shk_syoki_kenkou_kanri, 4, 0, 0, 0, 0, 1, (uint)16547, shk_temp);
			SET_HOKEN_KU_DENCD(shk_syoki_kenkou_kanri, 532779);
			ADD(ref total_ten, shk_temp);
			HOKEN_END_IF();
			HOKEN_END_IF();
			// SBL_SEARCH_BY_LC fills tmpListKyoseikinho with indexes of 14764 records and returns
			// their count. Each record's id_sum is added to total_ten.
			Array tmpListKyoseikinho = new int[10];
			int KyoseikinhoCount = 0;
			KyoseikinhoCount = SBL_SEARCH_BY_LC(rec, (uint)14764, 5, 0, 0, 0, 0, 0, (uint)0, (uint)0, (uint)0, (uint)0, ref tmpListKyoseikinho);
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2404_START_DATE, HokenDefined.KEISAN_END_DATE));
			if ( HO_FLAG() )
			{
				// Runs only for dates in the H2404 range; outside it these id_sums are not counted
				// in total_ten.
				for (int cnt = 0; cnt < KyoseikinhoCount; cnt++)
				{
					int tmpHokenIndex = (int)tmpListKyoseikinho.GetValue(cnt);
					ADD(ref total_ten, (int)hoken[tmpHokenIndex].id_sum);
					// When pair.GroupLC is 0, one DeferCall per record is made, using a LogicPair
					// built from 1 and logic.
					if (pair.GroupLC == 0u)
					{
						LogicPair kyoseiCm07 = new LogicPair(1u, logic);
						((IMCINF07)HokenDefined.HC07).DeferCall(PHALGO_STRUCT(), (int)logic, (int)kyoseiCm07.LogicNum, 1);
					}
				}
			}
			HOKEN_END_IF();
			// These lookups drive two percentage add-ons over total_ten. The 16514 record, held in
			// CM14589, takes its rate from the first of 6316, 6317, 6318, 6385 and 6423 that
			// exists.
			int yakuin_Ryboukei_Hukuzatuka = 0;
			int yakuin_Ryboukei_Hukuzatuka_3g = 0;
			int yakuin_bouka_chu_shijyou_Hukuzatuka = 0;
			int yakuin_Rvistit = 0;
			int yakuin_nanB_fukushi_3g = 0;
			int CM14589 = 0;
			int division = 0;
			int groupTen = 0;
			yakuin_Ryboukei_Hukuzatuka = SBL_SEARCH_1_BY_LC(rec, (uint)6316, 5, 0, 0, 0, 0, 0, (uint)0, (uint)0, (uint)0, (uint)0);
			yakuin_Ryboukei_Hukuzatuka_3g = SBL_SEARCH_1_BY_LC(rec, (uint)6317, 5, 0, 0, 0, 0, 0, (uint)0, (uint)0, (uint)0, (uint)0);
			yakuin_bouka_chu_shijyou_Hukuzatuka = SBL_SEARCH_1_BY_LC(rec, (uint)6318, 5, 0, 0, 0, 0, 0, (uint)0, (uint)0, (uint)0, (uint)0);
			yakuin_Rvistit = SBL_SEARCH_1_BY_LC(rec, (uint)6385, 6, 0, 0, 0, 0, 0, (uint)0, (uint)0, (uint)0, (uint)0);
			yakuin_nanB_fukushi_3g = SBL_SEARCH_1_BY_LC(rec, (uint)6423, 5, 0, 0, 0, 0, 0, (uint)0, (uint)0, (uint)0, (uint)0);
			CM14589 = SBL_SEARCH_1_BY_LC(rec, (uint)16514, 5, 0, 0, 0, 0, 0, (uint)0, (uint)0, (uint)0, (uint)0);
			bool CM14589_success = false;
			// The record is inserted only in Hoken7Mode and only when absent. Any one of the
			// 6316, 6317, 6318, 6385 or 6423 records triggers the insert.
			HOKEN_IF((HOKEN_EXIST(yakuin_Ryboukei_Hukuzatuka) || HOKEN_EXIST(yakuin_Ryboukei_Hukuzatuka_3g) || HOKEN_EXIST(yakuin_bouka_chu_shijyou_Hukuzatuka) || HOKEN_EXIST(yakuin_Rvistit) || HOKEN_EXIST(yakuin_nanB_fukushi_3g)) && HOKEN_NOT_EXIST(CM14589));
			// When this insert does not run, CM14589 keeps the lookup result, and the blocks below
			// act only if it refers to an existing record.
			if (HO_FLAG() && HokenDefined.Hoken7Mode)
			{
				CM14589 = rec+1;
				{
					const int CM14589_SBL_INSERTKO2_SEQ = 1702;
					((IMCINF07)HokenDefined.HC07).InsertKo2(PHALGO_STRUCT(), ref rec, ref CM14589, logic, 119, CM14589_SBL_INSERTKO2_SEQ, 0);
				}
			}
			HOKEN_END_IF();
			HOKEN_IF(CM14589);
			// Amounts by source record, for total_ten 2000: 6316 gives 20, 6317 gives 18, 6318
			// gives 16, 6385 gives 38 and 6423 gives 52, each after R4SHA5NYU. SET_HOKEN_SEQ2
			// records which case, 1 to 5, was taken. The code ends in 711 to 715 by case, with
			// 532, 533 or 534 in front for tujinffkubun 1, 2 or 3.
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2404_START_DATE, HokenDefined.KEISAN_END_DATE) && HOKEN_EXIST(CM14589));
			HOKEN_IF(HOKEN_EXIST(yakuin_Ryboukei_Hukuzatuka));
			SET_HOKEN_SEQ2(CM14589, 1);
			SET_NUM(ref division, this.R4SHA5NYU(total_ten*0.01));
			SET_NUM(ref groupTen, 10);
			SBL_SANTEI(CM14589, rec, (uint)16514, division, 1);
			HOKEN_IF(tujinffkubun == 1);
			SET_HOKEN_KU_DENCD(CM14589, 532711);
			HOKEN_ELSE_IF(tujinffkubun == 2);
			SET_HOKEN_KU_DENCD(CM14589, 533711);
			HOKEN_ELSE_IF(tujinffkubun == 3);
			SET_HOKEN_KU_DENCD(CM14589, 534711);
			HOKEN_END_IF();
			HOKEN_ELSE_IF(HOKEN_EXIST(yakuin_Ryboukei_Hukuzatuka_3g));
			SET_HOKEN_SEQ2(CM14589, 2);
			// For 6317 and 6318, the 1% is rounded first and the rounded value is scaled by 0.9 or
			// 0.8, then rounded again. For total_ten 1950 that is 20 (19.5 rounded by R4SHA5NYU),
			// then 18.0 or 16.0.
			SET_NUM(ref division, this.R4SHA5NYU(this.R4SHA5NYU(total_ten*0.01)*0.900));
			SET_NUM(ref groupTen, 10);
			SBL_SANTEI(CM14589, rec, (uint)16514, division, 1);
			HOKEN_IF(tujinffkubun == 1);
			SET_HOKEN_KU_DENCD(CM14589, 532712);
			HOKEN_ELSE_IF(tujinffkubun == 2);
			SET_HOKEN_KU_DENCD(CM14589, 533712);
			HOKEN_ELSE_IF(tujinffkubun == 3);
			SET_HOKEN_KU_DENCD(CM14589, 534712);
			HOKEN_END_IF();
			HOKEN_ELSE_IF(HOKEN_EXIST(yakuin_bouka_chu_shijyou_Hukuzatuka));
			SET_HOKEN_SEQ2(CM14589, 3);
			SET_NUM(ref division, this.R4SHA5NYU(this.R4SHA5NYU(total_ten*0.01)*0.800));
			SET_NUM(ref groupTen, 10);
			SBL_SANTEI(CM14589, rec, (uint)16514, division, 1);
			HOKEN_IF(tujinffkubun == 1);
			SET_HOKEN_KU_DENCD(CM14589, 532713);
			HOKEN_ELSE_IF(tujinffkubun == 2);
			SET_HOKEN_KU_DENCD(CM14589, 533713);
			HOKEN_ELSE_IF(tujinffkubun == 3);
			SET_HOKEN_KU_DENCD(CM14589, 534713);
			HOKEN_END_IF();
			HOKEN_ELSE_IF(HOKEN_EXIST(yakuin_Rvistit));
			SET_HOKEN_SEQ2(CM14589, 4);
			// 6385 and 6423 use a single rounded step at 1.9% and 2.6%, with groupTen 20 and 26
			// instead of 10.
			SET_NUM(ref division, this.R4SHA5NYU(total_ten*0.019));
			SET_NUM(ref groupTen, 20);
			SBL_SANTEI(CM14589, rec, (uint)16514, division, 1);
			HOKEN_IF(tujinffkubun == 1);
			SET_HOKEN_KU_DENCD(CM14589, 532714);
			HOKEN_ELSE_IF(tujinffkubun == 2);
			SET_HOKEN_KU_DENCD(CM14589, 533714);
			HOKEN_ELSE_IF(tujinffkubun == 3);
			SET_HOKEN_KU_DENCD(CM14589, 534714);
			HOKEN_END_IF();
			HOKEN_ELSE_IF(HOKEN_EXIST(yakuin_nanB_fukushi_3g));
			SET_HOKEN_SEQ2(CM14589, 5);
			SET_NUM(ref division, this.R4SHA5NYU(total_ten*0.026));
			SET_NUM(ref groupTen, 26);
			SBL_SANTEI(CM14589, rec, (uint)16514, division, 1);
			HOKEN_IF(tujinffkubun == 1);
			SET_HOKEN_KU_DENCD(CM14589, 532715);
			HOKEN_ELSE_IF(tujinffkubun == 2);
			SET_HOKEN_KU_DENCD(CM14589, 533715);
			HOKEN_ELSE_IF(tujinffkubun == 3);
			SET_HOKEN_KU_DENCD(CM14589, 534715);
			HOKEN_END_IF();
			// With CM14589 present but none of the five source records found, the record is marked
			// HO_MUKOU and CM14589_success is set to true. That value skips the DeferCall below.
			HOKEN_ELSE();
			SBL_JYOUTAI_KETUSTEI(CM14589, (uint)16514, HokenDefined.HO_MUKOU);
			SET_NUM(ref CM14589_success, true);
			HOKEN_END_IF();
			// The deferred call on 16514 receives total_ten in id_12. groupTen goes into id_14
			// only outside Hoken7Mode.
			if (HO_FLAG() && !CM14589_success)
			{
				const int CM14589_SBL_CALLCM07_SEQ = 14763;
				hoken[CM14589].id_12 = total_ten;
				if (!HokenDefined.Hoken7Mode)
				{
					hoken[CM14589].id_14 = groupTen;
				}
				((IMCINF07)HokenDefined.HC07).DeferCall(PHALGO_STRUCT(), 16514, CM14589_SBL_CALLCM07_SEQ, 2);
			}
			HOKEN_END_IF();
			HOKEN_END_IF();
			// The second add-on, 18966, applies for dates from STARTDATE_201910. It needs 6457 or
			// 6458 together with one of 6316, 6385 or 6423; 6317 and 6318 do not count here. The
			// record is inserted after rec when absent, only in Hoken7Mode.
			int yakuin_renkei053_537 = 0;
			int yakuin_renkei053_Dai2nin = 0;
			int yakuin_ninti_reha_jyoho = 0;
			yakuin_renkei053_537 = SBL_SEARCH_1_BY_LC(rec, (uint)6457, 5, 0, 0, 0, 0, 0, (uint)0, (uint)0, (uint)0, (uint)0);
			yakuin_renkei053_Dai2nin = SBL_SEARCH_1_BY_LC(rec, (uint)6458, 5, 0, 0, 0, 0, 0, (uint)0, (uint)0, (uint)0, (uint)0);
			yakuin_ninti_reha_jyoho = SBL_SEARCH_1_BY_LC(rec, (uint)18966, 5, 0, 0, 0, 0, 0, (uint)0, (uint)0, (uint)0, (uint)0);
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), STARTDATE_201910, HokenDefined.KEISAN_END_DATE) && (HOKEN_EXIST(yakuin_renkei053_537) || HOKEN_EXIST(yakuin_renkei053_Dai2nin)) && (HOKEN_EXIST(yakuin_Ryboukei_Hukuzatuka) || HOKEN_EXIST(yakuin_Rvistit) || HOKEN_EXIST(yakuin_nanB_fukushi_3g)) && HOKEN_NOT_EXIST(yakuin_ninti_reha_jyoho));
			if (HO_FLAG() && HokenDefined.Hoken7Mode)
			{
				yakuin_ninti_reha_jyoho = rec+1;
				{
					const int YAKUIN_NINTI_REHA_SBL_INSERTKO2_SEQ = 2450;
					((IMCINF07)HokenDefined.HC07).InsertKo2(PHALGO_STRUCT(), ref rec, ref yakuin_ninti_reha_jyoho, logic, 119, YAKUIN_NINTI_REHA_SBL_INSERTKO2_SEQ, 0);
				}
			}
			HOKEN_END_IF();
			// Posted only while CM14589 exists. division is reset so the amount from the first
			// add-on does not carry over. 6457 takes precedence: total_ten 2000 gives 30 at 1.5%,
			// while 6458 gives 22 at 1.1%. The code ends in 718 or 719 with the same tujinffkubun
			// prefix as above.
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), STARTDATE_201910, HokenDefined.KEISAN_END_DATE) && HOKEN_EXIST(CM14589));
			division = 0;
			HOKEN_IF(HOKEN_EXIST(yakuin_renkei053_537) && (HOKEN_EXIST(yakuin_Ryboukei_Hukuzatuka) || HOKEN_EXIST(yakuin_Rvistit) || HOKEN_EXIST(yakuin_nanB_fukushi_3g)));
			SET_HOKEN_SEQ2(yakuin_ninti_reha_jyoho, 1);
			SET_NUM(ref division, this.R4SHA5NYU(total_ten*0.015));
			SET_NUM(ref groupTen, 15);
			HOKEN_IF(tujinffkubun == 1);
			SET_HOKEN_KU_DENCD(yakuin_ninti_reha_jyoho, 532718);
			HOKEN_ELSE_IF(tujinffkubun == 2);
			SET_HOKEN_KU_DENCD(yakuin_ninti_reha_jyoho, 533718);
			HOKEN_ELSE_IF(tujinffkubun == 3);
			SET_HOKEN_KU_DENCD(yakuin_ninti_reha_jyoho, 534718);
			HOKEN_END_IF();
			SBL_SANTEI(yakuin_ninti_reha_jyoho, rec, (uint)18966, division, 1);
			HOKEN_ELSE_IF(HOKEN_EXIST(yakuin_renkei053_Dai2nin) && (HOKEN_EXIST(yakuin_Ryboukei_Hukuzatuka) || HOKEN_EXIST(yakuin_Rvistit) || HOKEN_EXIST(yakuin_nanB_fukushi_3g)));
			SET_HOKEN_SEQ2(yakuin_ninti_reha_jyoho, 2);
			SET_NUM(ref division, this.R4SHA5NYU(total_ten*0.011));
			SET_NUM(ref groupTen, 11);
			HOKEN_IF(tujinffkubun == 1);
			SET_HOKEN_KU_DENCD(yakuin_ninti_reha_jyoho, 532719);
			HOKEN_ELSE_IF(tujinffkubun == 2);
			SET_HOKEN_KU_DENCD(yakuin_ninti_reha_jyoho, 533719);
			HOKEN_ELSE_IF(tujinffkubun == 3);
			SET_HOKEN_KU_DENCD(yakuin_ninti_reha_jyoho, 534719);
			HOKEN_END_IF();
			SBL_SANTEI(yakuin_ninti_reha_jyoho, rec, (uint)18966, division, 1);
			// CM14589_success is not reset between the two add-ons, so a true value left by the
			// first block also skips the DeferCall here.
			HOKEN_ELSE();
			SBL_JYOUTAI_KETUSTEI(yakuin_ninti_reha_jyoho, (uint)18966, HokenDefined.HO_MUKOU);
			SET_NUM(ref CM14589_success, true);
			HOKEN_END_IF();
			if (HO_FLAG() && !CM14589_success)
			{
				// The deferred call on 18966 and 18967 mirrors the one for 16514: total_ten goes
				// into id_12, and groupTen (15 or 11) goes into id_14 outside Hoken7Mode.
				hoken[yakuin_ninti_reha_jyoho].id_12 = total_ten;
				if (!HokenDefined.Hoken7Mode)
				{
					hoken[yakuin_ninti_reha_jyoho].id_14 = groupTen;
				}
				((IMCINF07)HokenDefined.HC07).DeferCall(PHALGO_STRUCT(), 18966, 18967, 3);
			}
			HOKEN_END_IF();
			return (0);
		}
	}

}
