/*
 * Computes one service line for rec: it builds a numeric service code in i2452 and a point total
 * in i2352, then either stamps the code and points on rec or marks rec invalid. The code starts
 * from a base, takes its tens digit from the care level and its units digit from the first
 * companion record found. The points start from the care level and take that record's adjustment.
 * A date-ranged block then looks up five further records and, for the first one present, rewrites
 * the code and scales or reduces the points depending on logic.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;
/////////////////// 自動生成 ///////////////////

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None), Guid("97bb7b90-a2b6-4f59-a562-4db2e401693b")]
    [AutomationProxy(false)]
    public class SBL4427HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// The logic numbers this class answers for, kept as strings that ParseMyLogic turns into
        /// the array GetLogicsHP returns.
        /// </summary>
        private string[] MyLogic = { "0-4427" };		//担当するロジック番号
        /// <summary>
        /// Empty, so ReadPast reports no past data to load.
        /// </summary>
        private string[] MyReadPast = { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;	//フェーズ
        public SBL4427HP()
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
	// i2537 alone starts at -1, but all five search results are assigned unconditionally inside
	// the dated block before they are read.
	Int32 i2537 = -1;
	Int32 i2352 = 0;
	// Extra points picked by the companion-record branch; they are added to i2352 only after every
	// scaling step.
	Int32 i5475 = 0;
	Int32 i2452 = 0;
	double d2468 = 0;
	double d2484 = 0;
	double d2500 = 0;

	Int32 i5045 = 0;
	string tmpstr4b = null;/*4427*/

	i5045 = GET_YOUKAIGO_KUBUN(rec);
	// The code is 6300, plus 10 per care level, plus 1, plus 1 to 5 from the companion record;
	// care level 3 with record 7118 gives 6300 + 30 + 1 + 2 = 6333.
	i2452 = 6300;
	// If the care level matches no branch, the tens digit and the points stay 0 unless a companion
	// record adds points.
	i2352 = 0;
	HOKEN_IF(i5045 == HokenDefined.YOUKAIGO_SHIEN);

		ADD(ref i2452, 0);
		SET_NUM(ref i2352, 1121);

	HOKEN_ELSE_IF(i5045 == HokenDefined.YOUKAIGO_1);

		ADD(ref i2452, 10);
		SET_NUM(ref i2352, 1145);

	HOKEN_ELSE_IF(i5045 == HokenDefined.YOUKAIGO_2);

		ADD(ref i2452, 20);
		SET_NUM(ref i2352, 1182);

	HOKEN_ELSE_IF(i5045 == HokenDefined.YOUKAIGO_3);

		ADD(ref i2452, 30);
		SET_NUM(ref i2352, 1220);

	HOKEN_ELSE_IF(i5045 == HokenDefined.YOUKAIGO_4);

		ADD(ref i2452, 40);
		SET_NUM(ref i2352, 1258);

	HOKEN_ELSE_IF(i5045 == HokenDefined.YOUKAIGO_5);

		ADD(ref i2452, 50);
		SET_NUM(ref i2352, 1295);

	HOKEN_END_IF();

	ADD(ref i2452, 1);

	// Only the first match among 7117 to 7121 counts: 7117, 7118 and 7120 set bonus points of 23,
	// 14 or 7, 7119 adds 5 directly and 7121 subtracts 25.
	HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7117, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));

		ADD(ref i2452, 1); SET_NUM(ref i5475, 23);

	HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7118, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));

		ADD(ref i2452, 2); SET_NUM(ref i5475, 14);

	// 7119 is only looked for when the calculation date lies in the range from 0 to
	// H15_START_DATE.
	HOKEN_ELSE_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H15_START_DATE) && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7119, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));

		ADD(ref i2452, 3); ADD(ref i2352, 5);

	HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7120, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));

		ADD(ref i2452, 4); SET_NUM(ref i5475, 7);

	HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7121, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));

		ADD(ref i2452, 5); ADD(ref i2352, -25);

	HOKEN_END_IF();
	// The split is taken before any rewrite, and the integer division happens before storing: for
	// 6333, d2468 = 6300, d2484 = 33, d2500 = 3.
	SET_NUM(ref d2468, (i2452 / 100 * 100));
	SET_NUM(ref d2484, (i2452 % 100));
	SET_NUM(ref d2500, (i2452 % 10));
	HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H15_START_DATE, HokenDefined.KEISAN_END_DATE));

		// These are plain assignments, so they run however the HOKEN_IF above resolves; only the
		// first of the five results that exists is then acted on.
		i2473 = SBL_SEARCH_1_BY_LC(rec, 5481, 5,  0, 0, 0, 0, 0, 0, 0, 0, 0);
		i2489 = SBL_SEARCH_1_BY_LC(rec, 5482, 5,  0, 0, 0, 0, 0, 0, 0, 0, 0);
		i2505 = SBL_SEARCH_1_BY_LC(rec, 5483, 5,  0, 0, 0, 0, 0, 0, 0, 0, 0);
		i2521 = SBL_SEARCH_1_BY_LC(rec, 5484, 5,  0, 0, 0, 0, 0, 0, 0, 0, 0);
		i2537 = SBL_SEARCH_1_BY_LC(rec, 5485, 5,  0, 0, 0, 0, 0, 0, 0, 0, 0);
		HOKEN_IF(HOKEN_EXIST(i2473));

			// Each rewrite swaps one base for another: for logic 4405, code 6333 gives 6333 - 2200
			// + 8000 = 12133. Other logic values keep the code but still get the 0.7 scaling
			// below.
			HOKEN_IF(logic == 4405 || logic == 4406 || logic == 4407);

				SET_NUM(ref i2452, i2452 - 2200 + 8000);

			HOKEN_ELSE_IF(logic == 4413 || logic == 4414);

				SET_NUM(ref i2452, i2452 - 3100 + 8300);

			HOKEN_ELSE_IF(logic == 4418 || logic == 4419 || logic == 4420);

				SET_NUM(ref i2452, i2452 - 4100 + 8500);

			HOKEN_ELSE_IF(logic == 4423);

				SET_NUM(ref i2452, i2452 - 5100 + 8800);

			HOKEN_END_IF();

			// d2500 is the units digit from before the rewrite, so a code ending in 5 or 6
			// (records 7120 or 7121) loses 1.
			HOKEN_IF(d2500 >= 5);

				SET_NUM(ref i2452, i2452 - 1);

			HOKEN_END_IF();

			// Example: care level 3 gives 1220 points, and 1220 * 0.7 = 854 is passed through
			// R4SHA5NYU before being stored.
			SET_NUM(ref i2352, R4SHA5NYU(i2352 * 0.7));

		HOKEN_ELSE_IF(HOKEN_EXIST(i2489));

			// From H1710_START_DATE on, only the points change, and only for the listed logic
			// numbers; before that date, 4407 and 4420 also get a new code.
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1710_START_DATE, HokenDefined.KEISAN_END_DATE));

				HOKEN_IF(logic == 4992 || logic == 4994 || logic == 4407 || logic == 4982 || logic == 4420 || logic == 4987);
 
					SET_NUM(ref i2352, R4SHA5NYU(i2352 * 0.7));

				HOKEN_END_IF();

			HOKEN_ELSE();

				HOKEN_IF(logic == 4407 || logic == 4420);

					HOKEN_IF(logic == 4407);

						SET_NUM(ref i2452, i2452 - 2400 + 9000);

					HOKEN_ELSE_IF(logic == 4420);

						SET_NUM(ref i2452, i2452 - 4300 + 9500);

					HOKEN_END_IF();

					HOKEN_IF(d2500 >= 5);

						SET_NUM(ref i2452, i2452 - 1);

					HOKEN_END_IF();

					SET_NUM(ref i2352, R4SHA5NYU(i2352 * 0.7));

				HOKEN_END_IF();

			HOKEN_END_IF();

		HOKEN_ELSE_IF(HOKEN_EXIST(i2505));

			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1710_START_DATE, HokenDefined.KEISAN_END_DATE));

				HOKEN_IF(logic == 4992 || logic == 4994 || logic == 4407 || logic == 4982 || logic == 4420 || logic == 4987);

					SET_NUM(ref i2352, R4SHA5NYU(i2352 * 0.9));

				HOKEN_END_IF();

			HOKEN_ELSE();

				HOKEN_IF(logic == 4407 || logic == 4420);

					HOKEN_IF(logic == 4407);

						SET_NUM(ref i2452, i2452 - 2400 + 9100);

					HOKEN_ELSE_IF(logic == 4420);

						SET_NUM(ref i2452, i2452 - 4300 + 9600);

					HOKEN_END_IF();

					HOKEN_IF(d2500 >= 5);

						SET_NUM(ref i2452, i2452 - 1);

					HOKEN_END_IF();
					SET_NUM(ref i2352, R4SHA5NYU(i2352 * 0.9));

				HOKEN_END_IF();

			HOKEN_END_IF();

		HOKEN_ELSE_IF(HOKEN_EXIST(i2521));
 
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1710_START_DATE, HokenDefined.KEISAN_END_DATE));

				HOKEN_IF(logic == 4405 || logic == 4406 || logic == 4407 || logic == 4608 || logic == 4609 || logic == 4982 || logic == 4418 || logic == 4419 || logic == 4420 || logic == 4985 || logic == 4986 || logic == 4987 || logic == 4992 || logic == 4994);
	
					// For this record the points drop by a flat 12 instead of being scaled.
					SET_NUM(ref i2352, i2352 - 12);

				HOKEN_END_IF();

			HOKEN_ELSE();

				HOKEN_IF(logic == 4405 || logic == 4406 || logic == 4407 || logic == 4418 || logic == 4419 || logic == 4420);

					HOKEN_IF(logic == 4405 || logic == 4406 || logic == 4407);

						// The hundreds part is replaced and 60 is added per hundred above 2200:
						// for 6333, 6333 - 6300 + 9200 = 9233, plus (6300 - 2200) / 100 * 60 =
						// 2460, giving 11693.
						SET_NUM(ref i2452, i2452 - d2468 + 9200);
						ADD(ref i2452, (d2468 - 2200) / 100 * 60);

					HOKEN_ELSE_IF(logic == 4418 || logic == 4419 || logic == 4420);

						SET_NUM(ref i2452, i2452 - d2468 + 9700);
						ADD(ref i2452, (d2468 - 4100) / 100 * 60);

					HOKEN_END_IF();

					HOKEN_IF(d2500 >= 5);

						SET_NUM(ref i2452, i2452 - 1);

					HOKEN_END_IF();

					SET_NUM(ref i2352, i2352 - 12);

				HOKEN_END_IF();

			HOKEN_END_IF();

		HOKEN_ELSE_IF(HOKEN_EXIST(i2537));

			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1710_START_DATE, HokenDefined.KEISAN_END_DATE));

				HOKEN_IF(logic == 4992 || logic == 4994 || logic == 4407 || logic == 4982 || logic == 4420 || logic == 4987);

					SET_NUM(ref i2352, R4SHA5NYU(i2352 * 0.9));

				HOKEN_END_IF();

			HOKEN_ELSE();

				HOKEN_IF(logic == 4407 || logic == 4420);

					HOKEN_IF(logic == 4407);

						SET_NUM(ref i2452, i2452 - 2400 + 9400);

					HOKEN_ELSE_IF(logic == 4420);

						SET_NUM(ref i2452, i2452 - 4300 + 9900);

					HOKEN_END_IF();

					HOKEN_IF(d2500 >= 5);

						SET_NUM(ref i2452, i2452 - 1);

					HOKEN_END_IF();

					SET_NUM(ref i2352, R4SHA5NYU(i2352 * 0.9));

				HOKEN_END_IF();

			HOKEN_END_IF();

		HOKEN_END_IF();

		HOKEN_END_IF();

		// The bonus is added last, so the 0.7 and 0.9 factors never reduce it.
		ADD(ref i2352, i5475);
                
		HOKEN_IF(i2352 > 0);

			// The service code is 230000 plus the computed code, set only when points are above
			// zero.
			ADD(ref i2452, 230000);
			SET_HOKEN_KU_DENCD(rec, i2452);
			SBL_SANTEI_CK(rec,5 ,0, 0, 0, 0, 1, logic, i2352);

		HOKEN_ELSE();
			// This is a real C# if, so the warning is only considered in Hoken7Mode; the invalid
			// marking below runs either way.
			if (HokenDefined.Hoken7Mode)
			{
				// The warning needs all three conditions: HOKEN_GAI() is 0, MI_SBL_GET_RONRI_KEKKA
				// returns 0 (the term counts as 0 when HO_FLAG() is false), and hoken mode is 1.
				HOKEN_IF(hoken[rec].HOKEN_GAI() == 0 && (HO_FLAG() ? ((ISBLFunction)HokenDefined.SBLF).MI_SBL_GET_RONRI_KEKKA(PHALGO_STRUCT(), rec, logic) : 0) == 0 && (byte)GET_NUM_hoken_mode(0) == 1);

					SET_NUM(ref tmpstr4b, HokenDefined.halgo20_tmpstr4b);
/*4427*/
					OUT_WARNINGMSG(tmpstr4b);
				HOKEN_END_IF();

			}

			// With zero or fewer points the claim is always marked invalid, after the optional
			// warning.
			SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);

		HOKEN_END_IF();
        }

    }
}
