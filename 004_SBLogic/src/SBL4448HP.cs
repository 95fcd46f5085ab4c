/*
 * Computes a service code in i2347 and points in i2352 for rec: the code starts from 3200 plus a
 * care-level digit, and the points come from KAIGO_GETTEN per care level. A date-ranged block then
 * checks six related records in order and, for the first one present, rewrites the code and scales
 * or reduces the points according to logic. A second, independent block searches four more records
 * and posts each one found under its own fixed service code. Finally, a nonzero total is posted
 * under 530000 plus the code, and a zero total marks rec invalid.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;
/////////////////// 自動生成 ///////////////////

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None), Guid("50a857a9-ae68-4dd9-b97d-0eb5eb3350af")]
    [AutomationProxy(false)]
    public class SBL4448HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-4448" };		//担当するロジック番号
        private string[] MyReadPast = { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;	//フェーズ
        public SBL4448HP()
        {
        }

        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        //読込過去データを返す
        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        public override long STARTDATE()
        {
            return base.STARTDATE();	//次ロジック
        }
        public override long ENDDATE()
        {
            return base.ENDDATE();		//次ロジック
        }
        public override short SBPhase()
        {
            return MySBPhase;
        }

        public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {

	Int32 i2473 = 0;
	Int32 i2489 = 0;
	Int32 i2505 = 0;
	Int32 i2521 = 0;
	Int32 i2537 = -1;
	Int32 i2352 = 0;
	Int32 i5475 = 0;
	// The service code under construction is 3200, plus 10 per care level from 1 to 5, plus 1;
	// care level 3 gives 3231.
	Int32 i2347 = 0;
	double d2468 = 0;
	double d2484 = 0;
	double d2500 = 0;
	Int32 i5045 = 0;
	string tmpstr4c = null;/*4448*/

	i5045 = GET_YOUKAIGO_KUBUN(rec);

	i2347 = 3200;
	// No branch covers a care level outside 1 to 5, so such a level leaves the code at 3201 and
	// the points at 0.
	i2352 = 0;
	HOKEN_IF(i5045 == HokenDefined.YOUKAIGO_1);

		ADD(ref i2347, 10);
		// KAIGO_GETTEN receives four candidate point values for this level; the choice among them
		// is made inside it.
		SET_NUM(ref i2352, KAIGO_GETTEN(802, 711, 562, 562));/*4448*/

	HOKEN_ELSE_IF(i5045 == HokenDefined.YOUKAIGO_2);

		ADD(ref i2347, 20);
		SET_NUM(ref i2352, KAIGO_GETTEN(818, 757, 608, 608));/*4448*/

	HOKEN_ELSE_IF(i5045 == HokenDefined.YOUKAIGO_3);

		ADD(ref i2347, 30);
		SET_NUM(ref i2352, KAIGO_GETTEN(834, 803, 654, 654));/*4448*/

	HOKEN_ELSE_IF(i5045 == HokenDefined.YOUKAIGO_4);

		ADD(ref i2347, 40);
		SET_NUM(ref i2352, KAIGO_GETTEN(850, 849, 700, 700));/*4448*/

	HOKEN_ELSE_IF(i5045 == HokenDefined.YOUKAIGO_5);

		ADD(ref i2347, 50);
		SET_NUM(ref i2352, KAIGO_GETTEN(865, 895, 746, 746));/*4448*/

	HOKEN_END_IF();

	ADD(ref i2347, 1);
	// The split is taken before any rewrite: for 3231, d2468 = 3200, d2484 = 31 and d2500 = 1.
	SET_NUM(ref d2468, (i2347 / 100 * 100));
	SET_NUM(ref d2484, (i2347 % 100));
	SET_NUM(ref d2500, (i2347 % 10));
	HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H15_START_DATE, HokenDefined.KEISAN_END_DATE));

		i2473 = SBL_SEARCH_1_BY_LC(rec, 5489, 5,  0, 0, 0, 0, 0, 0, 0, 0, 0);
		i2489 = SBL_SEARCH_1_BY_LC(rec, 5490, 5,  0, 0, 0, 0, 0, 0, 0, 0, 0);
		i2505 = SBL_SEARCH_1_BY_LC(rec, 5491, 5,  0, 0, 0, 0, 0, 0, 0, 0, 0);
		i2521 = SBL_SEARCH_1_BY_LC(rec, 5492, 5,  0, 0, 0, 0, 0, 0, 0, 0, 0);
		i2537 = SBL_SEARCH_1_BY_LC(rec, 5493, 5,  0, 0, 0, 0, 0, 0, 0, 0, 0);/*4448*/
		// iF18 is a sixth candidate, tested last in the chain below.
		Int32 iF18 = SBL_SEARCH_1_BY_LC(rec, 5494, 5,  0, 0, 0, 0, 0, 0, 0, 0, 0);/*4448*/
		// Only the first of the six records found changes anything; any later ones are ignored.
		HOKEN_IF(HOKEN_EXIST(i2473));

			HOKEN_IF(logic == 4431 || logic == 4432 || logic == 4433);

				// Example for code 3231: 3231 - 3200 - 10 + 8000 = 8021, plus (3200 - 2200) / 100
				// * 50 = 500, giving 8521.
				SET_NUM(ref i2347, i2347 - d2468 - 10 + 8000);
				ADD(ref i2347, (d2468 - 2200) / 100 * 50);

			HOKEN_ELSE_IF(logic == 4447 || logic == 4448);

				// Both operands are integers, so the division truncates: (3231 - 3100) / 10 = 13,
				// giving code 8213, and the units digit is dropped.
				SET_NUM(ref i2347, (i2347 - 3100) / 10 + 8200);

			HOKEN_ELSE_IF(logic == 4460 || logic == 4461 || logic == 4462);

				SET_NUM(ref i2347, (i2347 - 4100) / 10 + 8300);

			HOKEN_END_IF();

			HOKEN_IF(d2500 >= 5);

				SET_NUM(ref i2347, i2347 - 1);

			HOKEN_END_IF();
			SET_NUM(ref i2352, R4SHA5NYU(i2352 * 0.7));

		HOKEN_ELSE_IF(HOKEN_EXIST(i2489));

			// From H1710_START_DATE on, only the points change, and only for the listed logic
			// numbers; earlier, 4433 and 4462 also get a new code.
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1710_START_DATE, HokenDefined.KEISAN_END_DATE));

				HOKEN_IF(logic == 4989 || logic == 4991 || logic == 4433 || logic == 4602 || logic == 4462 || logic == 4607); //'HO-8666'//'HO-8355'20100402 add logic/*4448*/

					SET_NUM(ref i2352, R4SHA5NYU(i2352 * 0.7));

				HOKEN_END_IF();

			HOKEN_ELSE();

				HOKEN_IF(logic == 4433 || logic == 4462);

					HOKEN_IF(logic == 4433);

						// For 3231, (3231 - 2410) / 10 = 82 in integer division, times 5 is 410,
						// plus 9000 is 9410, and adding back the units digit 1 gives 9411.
						SET_NUM(ref i2347, (i2347 - 2410) / 10 * 5 + 9000);
						ADD(ref i2347, d2500);	

					HOKEN_ELSE_IF(logic == 4462);

						SET_NUM(ref i2347, (i2347 - 4300) / 10 + 9500);

					HOKEN_END_IF();

					HOKEN_IF(d2500 >= 5);

						SET_NUM(ref i2347, i2347 - 1);

					HOKEN_END_IF();
	
					SET_NUM(ref i2352, R4SHA5NYU(i2352 * 0.7));

				HOKEN_END_IF();

			HOKEN_END_IF();

		HOKEN_ELSE_IF(HOKEN_EXIST(i2505));

			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1710_START_DATE, HokenDefined.KEISAN_END_DATE));

				HOKEN_IF(logic == 4989 || logic == 4991 || logic == 4431 || logic == 4980 || logic == 4432 || logic == 4981 || logic == 4433 || logic == 4602 || logic == 4460 || logic == 4605 || logic == 4461 || logic == 4606 || logic == 4462 || logic == 4607); //'HO-8666'//'HO-8355'20100402 add logic/*4448*/

					SET_NUM(ref i2352, R4SHA5NYU(i2352 * 0.7));

				HOKEN_END_IF();

			HOKEN_ELSE();

				HOKEN_IF(logic == 4431 || logic == 4432 || logic == 4433 || logic == 4460 || logic == 4461 || logic == 4462);

					HOKEN_IF(logic == 4431 || logic == 4432 || logic == 4433);

						// d2468 is a double, so these divisions are not truncated the way the
						// integer-only formulas for 4433 are.
						SET_NUM(ref i2347, (i2347 - d2468 - 10) / 10 * 5 + 9100);
						ADD(ref i2347, (d2468 - 2200) / 100 * 25);
						ADD(ref i2347, d2500);	

					HOKEN_ELSE_IF(logic == 4460 || logic == 4461 || logic == 4462);

						SET_NUM(ref i2347, (i2347 - d2468) / 10 + 9600);
						ADD(ref i2347, (d2468 - 4100) / 100 * 5);

					HOKEN_END_IF();

					HOKEN_IF(d2500 >= 5);

						SET_NUM(ref i2347, i2347 - 1);

					HOKEN_END_IF();

					SET_NUM(ref i2352, R4SHA5NYU(i2352 * 0.7));

				HOKEN_END_IF();

			HOKEN_END_IF();

		HOKEN_ELSE_IF(HOKEN_EXIST(i2521));

			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1710_START_DATE, HokenDefined.KEISAN_END_DATE));

				HOKEN_IF(logic == 4989 || logic == 4991 || logic == 4433 || logic == 4602 || logic == 4462 || logic == 4607); //'HO-8666'//'HO-8355'20100402 add logic/*4448*/

					// This record scales the points by 0.9 instead of 0.7.
					SET_NUM(ref i2352, R4SHA5NYU(i2352 * 0.9));/*4448*/

				HOKEN_END_IF();

			HOKEN_ELSE();

				HOKEN_IF(logic == 4433 || logic == 4462);

					HOKEN_IF(logic == 4433);

						SET_NUM(ref i2347, (i2347 - 2410) / 10 * 5 + 9200);
						ADD(ref i2347, d2500);	

					HOKEN_ELSE_IF(logic == 4462);

						SET_NUM(ref i2347, (i2347 - 4300) / 10 + 9700);

					HOKEN_END_IF();

					HOKEN_IF(d2500 >= 5);

						SET_NUM(ref i2347, i2347 - 1);

					HOKEN_END_IF();
	
					SET_NUM(ref i2352, R4SHA5NYU(i2352 * 0.9));/*4448*/

				HOKEN_END_IF();

			HOKEN_END_IF();

		HOKEN_ELSE_IF(HOKEN_EXIST(i2537));

			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1710_START_DATE, HokenDefined.KEISAN_END_DATE));

				HOKEN_IF(logic == 4989 || logic == 4991 || logic == 4431 || logic == 4980 || logic == 4432 || logic == 4981 || logic == 4433 || logic == 4602 || logic == 4460 || logic == 4605 || logic == 4461 || logic == 4606 || logic == 4462 || logic == 4607); //'HO-8666'//'HO-8355'20100402 add logic/*4448*/

					// For this record the points drop by a flat 12 instead of being scaled.
					SET_NUM(ref i2352, i2352 - 12);/*4448*/

				HOKEN_END_IF();

			HOKEN_ELSE();

				HOKEN_IF(logic == 4431 || logic == 4432 || logic == 4433 || logic == 4460 || logic == 4461 || logic == 4462);

					HOKEN_IF(logic == 4431 || logic == 4432 || logic == 4433);

						SET_NUM(ref i2347, (i2347 - d2468 - 10) / 10 * 5 + 9300);	/*4448*/
						ADD(ref i2347, (d2468 - 2200) / 100 * 25);
						ADD(ref i2347, d2500);	

					HOKEN_ELSE_IF(logic == 4460 || logic == 4461 || logic == 4462);

						SET_NUM(ref i2347, (i2347 - d2468) / 10 + 9800);/*4448*/
						ADD(ref i2347, (d2468 - 4100) / 100 * 5);

					HOKEN_END_IF();

					HOKEN_IF(d2500 >= 5);

						SET_NUM(ref i2347, i2347 - 1);/*4448*/

					HOKEN_END_IF();
	
					SET_NUM(ref i2352, i2352 - 12);/*4448*/
				HOKEN_END_IF();

			HOKEN_END_IF();

		HOKEN_ELSE_IF(HOKEN_EXIST(iF18));/*4448*/

			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1710_START_DATE, HokenDefined.KEISAN_END_DATE));

				HOKEN_IF(logic == 4989 || logic == 4991 || logic == 4433 || logic == 4602 || logic == 4462 || logic == 4607); //'HO-8666'//'HO-8355'20100402 add logic/*4448*/

					SET_NUM(ref i2352, R4SHA5NYU(i2352 * 0.9));/*4448*/

				HOKEN_END_IF();

			HOKEN_ELSE();

				HOKEN_IF(logic == 4433 || logic == 4462);

					HOKEN_IF(logic == 4433);

						SET_NUM(ref i2347, (i2347 - 2410) / 10 * 5 + 9400);	/*4448*/
						ADD(ref i2347, d2500);	

					HOKEN_ELSE_IF(logic == 4462);

						SET_NUM(ref i2347, (i2347 - 4300) / 10 + 9900);/*4448*/

					HOKEN_END_IF();

					HOKEN_IF(d2500 >= 5);

						SET_NUM(ref i2347, i2347 - 1);/*4448*/

					HOKEN_END_IF();
	
					SET_NUM(ref i2352, R4SHA5NYU(i2352 * 0.9));/*4448*/
				HOKEN_END_IF();

			HOKEN_END_IF();

		HOKEN_END_IF();

		HOKEN_END_IF();

		// This step runs after the date block and apart from it; the four search variables are
		// reused, so the earlier results are replaced.
		i2473 = SBL_SEARCH_1_BY_LC(rec, 5698, 5,				0, 0, 0, 0, 0, 0, 0, 0, 0);
		i2489 = SBL_SEARCH_1_BY_LC(rec, 5699, 5,				0, 0, 0, 0, 0, 0, 0, 0, 0);
		i2505 = SBL_SEARCH_1_BY_LC(rec, 14551, 5,				0, 0, 0, 0, 0, 0, 0, 0, 0);/*4541*/
		i2521 = SBL_SEARCH_1_BY_LC(rec, 18220, 5,				0, 0, 0, 0, 0, 0, 0, 0, 0);/*4586*/

		Int32 skAlcoholdrug_flags = 0;
		// At most one of 18220, 5698 and 5699 is posted, in that order of preference; 5698 and
		// 5699 also need the calculation date to be before the literal cutoff in their condition.
		HOKEN_IF(HOKEN_EXIST(i2521));/*4586*/

			// Each posting takes the magnitude of the found record's own master points, stamps a
			// fixed service code on that record, posts it against rec and stores the same amount
			// negated in id_sum.
			SET_NUM(ref skAlcoholdrug_flags, Math.Abs(MASTER_TEN(i2521)));/*4512*/
			SET_HOKEN_KU_DENCD(i2521, 533600);/*4512*/
			SBL_SANTEI(i2521, rec, 18220, skAlcoholdrug_flags, 1);/*4512*/
			hoken[i2521].id_sum = -skAlcoholdrug_flags;/*4512*/

		HOKEN_ELSE_IF(HOKEN_EXIST(i2473) && GET_KEISAN_DATE() < 20080401);/*4541*/

			SET_NUM(ref skAlcoholdrug_flags, Math.Abs(MASTER_TEN(i2473)));/*4512*/
			SET_HOKEN_KU_DENCD(i2473, 533601);/*4512*/
			SBL_SANTEI(i2473, rec, 5698, skAlcoholdrug_flags, 1);/*4512*/
			hoken[i2473].id_sum = -skAlcoholdrug_flags;/*4512*/

		HOKEN_ELSE_IF(HOKEN_EXIST(i2489) && GET_KEISAN_DATE() < 20070401);/*4541*/

			SET_NUM(ref skAlcoholdrug_flags, Math.Abs(MASTER_TEN(i2489)));/*4512*/
			SET_HOKEN_KU_DENCD(i2489, 533602);/*4512*/
			SBL_SANTEI(i2489, rec, 5699, skAlcoholdrug_flags, 1);/*4512*/
			hoken[i2489].id_sum = -skAlcoholdrug_flags;/*4512*/

		HOKEN_END_IF();

		// 14551 is checked on its own, so it can be posted alongside one of the three above.
		HOKEN_IF(HOKEN_EXIST(i2505));

			SET_NUM(ref skAlcoholdrug_flags, Math.Abs(MASTER_TEN(i2505)));/*4574*/
			SET_HOKEN_KU_DENCD(i2505, 533834);/*4579*/
			SBL_SANTEI(i2505, rec, 14551, skAlcoholdrug_flags, 1);/*4574*/
			hoken[i2505].id_sum = -skAlcoholdrug_flags;/*4574*/

		HOKEN_END_IF();

		ADD(ref i2352, i5475);
		// Any nonzero total, negative ones included, is posted; only exactly 0 leads to the
		// invalid marking. For example, 0 points reduced by 12 gives -12, which is posted.
		HOKEN_IF(!(i2352 == 0));

			// Example: code 8213 becomes 538213 before it is stamped on rec.
			ADD(ref i2347, 530000);
			SET_HOKEN_KU_DENCD(rec, i2347);
			SBL_SANTEI_CK(rec, 5,  0, 0, 0, 0, 1, logic, i2352);

		HOKEN_ELSE();

			// This is a real C# if: outside Hoken7Mode the warning is skipped, but the invalid
			// marking still runs.
			if (HokenDefined.Hoken7Mode)
			{
				// Warns only when HOKEN_GAI() is 0, MI_SBL_GET_RONRI_KEKKA gives 0 (or HO_FLAG()
				// is false), and hoken mode is 1.
				HOKEN_IF(hoken[rec].HOKEN_GAI() == 0 && (HO_FLAG() ? ((ISBLFunction)HokenDefined.SBLF).MI_SBL_GET_RONRI_KEKKA(PHALGO_STRUCT(), rec, logic) : 0) == 0 && (byte)GET_NUM_hoken_mode(0) == 1);

					SET_NUM(ref tmpstr4c, HokenDefined.halgo20_tmpstr4c);
/*4448*/
					OUT_WARNINGMSG(tmpstr4c);
				HOKEN_END_IF();

			}

			SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);

		HOKEN_END_IF();
        }

    }
}
