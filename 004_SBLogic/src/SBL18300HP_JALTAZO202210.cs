/*
 * Works out the service code and unit count (ten) for one care-service record `rec`, then prices
 * the adjustment and add-on records attached to it. `GetKaigoCodeTen` maps `pair.ActionLC` to a
 * group (`iLp`), a row index (`ii`), a base ten and a set of flags. It then applies at most one
 * reduction from records 5489–5494 plus fixed-rate factors, builds the code string and stores it
 * on `rec`. Deductions, fixed-ten add-ons and percentage add-ons follow. Their records are
 * inserted next to `rec` when missing and `HO_FLAG()` holds, and their tens accumulate in
 * `temp_all_ten`. Later percentage add-ons use that total as their base, so step order matters.
 */
using System;
using System.Windows.Forms;
using SailBoatLib;
using SBLBase;
namespace SBLogic
{
    public partial class SBL18300HP_JALTAZO202210 : SBLBaseHP_JALTAZO202210, ISBLogicHP
    {

        /// <summary>
        /// The results come back through the ref parameters `ten`, `dencd` and `dencdstr`, and
        /// through writes to `hoken` entries found relative to `rec`. The return value is always 0.
        /// The action code tested everywhere is read from the `pair` field. `YouKaigoKubun` is
        /// passed unchanged to `GetKaigoTen`, `KAIGO_GETCODE`, `GetSericeCodeKanGen` and every
        /// `GetServiceCode_KA53_*` builder.
        /// </summary>
        private int GetKaigoCodeTen(uint baselc, int YouKaigoKubun, ref int dencd, ref int ten, ref string dencdstr)
        {
            // This base is added numerically to `dencd` near the end, and its first two characters
            // are prefixed to `dencdstr` inside the date check. Example: `dencd` 4306 becomes
            // 534306.
            int dencdBase = 530000;
            //サービスコードを取得する
            int ii = 0;
            // `iLp` chooses which code builder runs and which 532/533/534 code family the
            // percentage add-ons receive. It stays 0 when `ActionLC` matches no branch; then no
            // builder runs and `dencdstr` keeps the value the caller passed in. `ii` is the row
            // index handed to the builders.
            int iLp = 0;
            // Each flag below enables one later step. `mFlagGojoM` gates the fixed add-on chain
            // for 18965, and `mFlagGojoM_K` gates the 7121 adjustment. Each Sep flag allows one of
            // the six 5489–5494 reductions to apply.
            bool mFlagGojoM = false;
            bool mFlagGojoM_K = false;
            bool mFlagSepGojoM = false;
            bool mFlagSepGojoM_K = false;
            bool mFlagSepGojoM_JK = false;
            bool mFlagSepGojoP = false;
            bool mFlagSepFuku = false;
            bool mFlagSepFuku_K = false;
            // `mFlagTokuchi` is set only by the second chain (`iLp` 2 codes). It allows the 18220
            // deduction to be priced.
            bool mFlagTokuchi = false;

            // Set only when the 6206 record is found. It triggers the 0.97 factor and the
            // insertion of the 5688 record.
            bool mFlagSpecial = false;     //特別地域
            // When set, a present 6455 record applies the 0.95 factor and sets `mFlagFukushi`,
            // which switches the code builders.
            bool mFlagKasan = false;

            // This is the running total used as the base for the percentage add-ons. It starts
            // from the final `ten` and then receives every fixed add-on.
            int temp_all_ten = 0;

            // In the first chain, every branch gives `iLp` 1 and a distinct `ii` (1–22, then 29
            // and 30). Every branch sets `mFlagGojoM` and `mFlagGojoM_K`, so the 7121 adjustment
            // and the 18965 add-ons can apply to any of these codes.
            if (pair.ActionLC == 18300)
            {
                // Each branch fetches its base ten from `GetKaigoTen` for the same `ActionLC`. All
                // later factors and subtractions work on that value.
                iLp = 1; ii = 1; ten = GetKaigoTen(pair.ActionLC, YouKaigoKubun); mFlagGojoM = true;
                mFlagGojoM_K = true; mFlagSepGojoM = true; mFlagSepGojoM_JK = true; mFlagSepFuku = true;
                mFlagKasan = true;

            }
            else if (pair.ActionLC == 16591)
            {
                // The 1659x codes share the flag set of their neighbouring 183xx codes but leave
                // `mFlagKasan` false. They therefore never get the 0.95 factor or the
                // `_EX`/`mFlagFukushi` variant of the code.
                iLp = 1; ii = 2; ten = GetKaigoTen(pair.ActionLC, YouKaigoKubun); mFlagGojoM = true;
                mFlagGojoM_K = true; mFlagSepGojoM = true; mFlagSepGojoM_JK = true; mFlagSepFuku = true;
            }
            else if (pair.ActionLC == 16592)
            {
                iLp = 1; ii = 3; ten = GetKaigoTen(pair.ActionLC, YouKaigoKubun); mFlagGojoM = true;
                mFlagGojoM_K = true; mFlagSepGojoM = true; mFlagSepGojoM_JK = true; mFlagSepFuku = true;
            }
            else if (pair.ActionLC == 18301)
            {
                iLp = 1; ii = 4; ten = GetKaigoTen(pair.ActionLC, YouKaigoKubun); mFlagGojoM = true;
                mFlagGojoM_K = true; mFlagSepGojoM = true; mFlagSepGojoM_JK = true; mFlagSepFuku = true;
                mFlagKasan = true;
            }
            else if (pair.ActionLC == 16593)
            {
                iLp = 1; ii = 5; ten = GetKaigoTen(pair.ActionLC, YouKaigoKubun); mFlagGojoM = true;
                mFlagGojoM_K = true; mFlagSepGojoM = true; mFlagSepGojoM_JK = true; mFlagSepFuku = true;
            }
            else if (pair.ActionLC == 16594)
            {
                iLp = 1; ii = 6; ten = GetKaigoTen(pair.ActionLC, YouKaigoKubun); mFlagGojoM = true;
                mFlagGojoM_K = true; mFlagSepGojoM = true; mFlagSepGojoM_JK = true; mFlagSepFuku = true;
            }
            else if (pair.ActionLC == 18302)
            {
                iLp = 1; ii = 7; ten = GetKaigoTen(pair.ActionLC, YouKaigoKubun); mFlagGojoM = true;
                mFlagGojoM_K = true; mFlagSepGojoM = true; mFlagSepGojoM_JK = true; mFlagSepFuku = true;
                mFlagKasan = true;
            }
            else if (pair.ActionLC == 16595)
            {
                iLp = 1; ii = 8; ten = GetKaigoTen(pair.ActionLC, YouKaigoKubun); mFlagGojoM = true;
                mFlagGojoM_K = true; mFlagSepGojoM = true; mFlagSepGojoM_JK = true; mFlagSepFuku = true;
            }
            else if (pair.ActionLC == 18303)
            {
                iLp = 1; ii = 9; ten = GetKaigoTen(pair.ActionLC, YouKaigoKubun); mFlagGojoM = true;
                mFlagGojoM_K = true; mFlagSepGojoM = true; mFlagSepGojoM_JK = true; mFlagSepFuku = true;
                mFlagKasan = true;
            }
            else if (pair.ActionLC == 16596)
            {
                iLp = 1; ii = 10; ten = GetKaigoTen(pair.ActionLC, YouKaigoKubun); mFlagGojoM = true;
                mFlagGojoM_K = true; mFlagSepGojoM = true; mFlagSepGojoM_JK = true; mFlagSepFuku = true;
            }
            else if (pair.ActionLC == 18304)
            {
                iLp = 1; ii = 11; ten = GetKaigoTen(pair.ActionLC, YouKaigoKubun); mFlagGojoM = true;
                // From 18304 on, the branch also enables `SepGojoM_K`, `SepGojoP` and `SepFuku_K`.
                // This lets the 5490, 5492 and 5494 reductions apply, which the rows above cannot
                // use.
                mFlagGojoM_K = true; mFlagSepGojoM = true; mFlagSepGojoM_K = true; mFlagSepGojoM_JK = true; mFlagSepGojoP = true; mFlagSepFuku = true; mFlagSepFuku_K = true;
                mFlagKasan = true;
            }
            else if (pair.ActionLC == 18305)
            {
                iLp = 1; ii = 12; ten = GetKaigoTen(pair.ActionLC, YouKaigoKubun); mFlagGojoM = true;
                mFlagGojoM_K = true; mFlagSepGojoM = true; mFlagSepGojoM_K = true; mFlagSepGojoM_JK = true; mFlagSepGojoP = true; mFlagSepFuku = true; mFlagSepFuku_K = true;
                mFlagKasan = true;
            }
            else if (pair.ActionLC == 18306)
            {
                iLp = 1; ii = 13; ten = GetKaigoTen(pair.ActionLC, YouKaigoKubun); mFlagGojoM = true;
                mFlagGojoM_K = true; mFlagSepGojoM = true; mFlagSepGojoM_JK = true; mFlagSepFuku = true;
                mFlagKasan = true;
            }
            else if (pair.ActionLC == 18307)
            {
                iLp = 1; ii = 14; ten = GetKaigoTen(pair.ActionLC, YouKaigoKubun); mFlagGojoM = true;
                mFlagGojoM_K = true; mFlagSepGojoM = true; mFlagSepGojoM_JK = true; mFlagSepFuku = true;
                mFlagKasan = true;
            }
            else if (pair.ActionLC == 18308)
            {
                iLp = 1; ii = 15; ten = GetKaigoTen(pair.ActionLC, YouKaigoKubun); mFlagGojoM = true;
                mFlagGojoM_K = true; mFlagSepGojoM = true; mFlagSepGojoM_K = true; mFlagSepGojoM_JK = true; mFlagSepGojoP = true; mFlagSepFuku = true; mFlagSepFuku_K = true;
                mFlagKasan = true;
            }
            else if (pair.ActionLC == 18309)
            {
                iLp = 1; ii = 16; ten = GetKaigoTen(pair.ActionLC, YouKaigoKubun); mFlagGojoM = true;
                mFlagGojoM_K = true; mFlagSepGojoM = true; mFlagSepGojoM_K = true; mFlagSepGojoM_JK = true; mFlagSepGojoP = true; mFlagSepFuku = true; mFlagSepFuku_K = true;
                mFlagKasan = true;
            }
            else if (pair.ActionLC == 18310)
            {
                iLp = 1; ii = 17; ten = GetKaigoTen(pair.ActionLC, YouKaigoKubun); mFlagGojoM = true;
                mFlagGojoM_K = true; mFlagSepGojoM = true; mFlagSepGojoM_K = true; mFlagSepGojoM_JK = true; mFlagSepGojoP = true; mFlagSepFuku = true; mFlagSepFuku_K = true;
                mFlagKasan = true;
                // When 6206 is present, `dencd` is replaced by a table lookup keyed by
                // `YouKaigoKubun`. `ii` is also shifted by 6. Example: 18310 moves from row 17 to
                // row 23.
                if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0)))
                {
                    // Each 6206 branch passes its own eight-entry table to `KAIGO_GETCODE`. 18311
                    // is the only row in this chain whose table differs from 3001…3021.
                    dencd = KAIGO_GETCODE(YouKaigoKubun, new int[] { 0, 3001, 3006, 3011, 3016, 3021, -1, -1 });
                    mFlagSpecial = true;
                    ii += 6;
                }
            }
            else if (pair.ActionLC == 16597)
            {
                // 16597, 16598, 16599 and 14558 shift the same way: rows 18, 19, 21 and 22 become
                // 24, 25, 27 and 28 when 6206 exists.
                iLp = 1; ii = 18; ten = GetKaigoTen(pair.ActionLC, YouKaigoKubun); mFlagGojoM = true;
                mFlagGojoM_K = true; mFlagSepGojoM = true; mFlagSepGojoM_K = true; mFlagSepGojoM_JK = true; mFlagSepGojoP = true; mFlagSepFuku = true; mFlagSepFuku_K = true;
                if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0)))
                {
                    dencd = KAIGO_GETCODE(YouKaigoKubun, new int[] { 0, 3001, 3006, 3011, 3016, 3021, -1, -1 });
                    mFlagSpecial = true;
                    ii += 6;
                }
            }
            else if (pair.ActionLC == 16598)
            {
                iLp = 1; ii = 19; ten = GetKaigoTen(pair.ActionLC, YouKaigoKubun); mFlagGojoM = true;
                mFlagGojoM_K = true; mFlagSepGojoM = true; mFlagSepGojoM_K = true; mFlagSepGojoM_JK = true; mFlagSepGojoP = true; mFlagSepFuku = true; mFlagSepFuku_K = true;
                if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0)))
                {
                    dencd = KAIGO_GETCODE(YouKaigoKubun, new int[] { 0, 3001, 3006, 3011, 3016, 3021, -1, -1 });
                    mFlagSpecial = true;
                    ii += 6;
                }
            }
            else if (pair.ActionLC == 18311)
            {
                iLp = 1; ii = 20; ten = GetKaigoTen(pair.ActionLC, YouKaigoKubun); mFlagGojoM = true;
                mFlagGojoM_K = true; mFlagSepGojoM = true; mFlagSepGojoM_K = true; mFlagSepGojoM_JK = true; mFlagSepGojoP = true; mFlagSepFuku = true; mFlagSepFuku_K = true;
                mFlagKasan = true;
                if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0)))
                {
                    // 18311 uses the 3026…3046 table and moves from row 20 to row 26.
                    dencd = KAIGO_GETCODE(YouKaigoKubun, new int[] { 0, 3026, 3031, 3036, 3041, 3046, -1, -1 });
                    mFlagSpecial = true;
                    ii += 6;
                }
            }
            else if (pair.ActionLC == 16599)
            {
                iLp = 1; ii = 21; ten = GetKaigoTen(pair.ActionLC, YouKaigoKubun); mFlagGojoM = true;
                mFlagGojoM_K = true; mFlagSepGojoM = true; mFlagSepGojoM_K = true; mFlagSepGojoM_JK = true; mFlagSepGojoP = true; mFlagSepFuku = true; mFlagSepFuku_K = true;
                if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0)))
                {
                    dencd = KAIGO_GETCODE(YouKaigoKubun, new int[] { 0, 3001, 3006, 3011, 3016, 3021, -1, -1 });
                    mFlagSpecial = true;
                    ii += 6;
                }
            }
            else if (pair.ActionLC == 14558)
            {
                iLp = 1; ii = 22; ten = GetKaigoTen(pair.ActionLC, YouKaigoKubun); mFlagGojoM = true;
                mFlagGojoM_K = true; mFlagSepGojoM = true; mFlagSepGojoM_K = true; mFlagSepGojoM_JK = true; mFlagSepGojoP = true; mFlagSepFuku = true; mFlagSepFuku_K = true;
                if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0)))
                {
                    dencd = KAIGO_GETCODE(YouKaigoKubun, new int[] { 0, 3001, 3006, 3011, 3016, 3021, -1, -1 });
                    mFlagSpecial = true;
                    ii += 6;
                }
            }
            else if (pair.ActionLC == 18312)
            {
                // 18312 and 18313 start at rows 29 and 30 and shift only by 2, to 31 and 32. Their
                // tables are in the 11xx range.
                iLp = 1; ii = 29; ten = GetKaigoTen(pair.ActionLC, YouKaigoKubun); mFlagGojoM = true;
                mFlagGojoM_K = true; mFlagSepGojoM = true; mFlagSepGojoM_K = true; mFlagSepGojoM_JK = true; mFlagSepGojoP = true; mFlagSepFuku = true; mFlagSepFuku_K = true;
                mFlagKasan = true;
                if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0)))
                {
                    dencd = KAIGO_GETCODE(YouKaigoKubun, new int[] { 0, 1101, 1106, 1111, 1116, 1121, -1, -1 });
                    mFlagSpecial = true;
                    ii += 2;
                }
            }
            else if (pair.ActionLC == 18313)
            {
                iLp = 1; ii = 30; ten = GetKaigoTen(pair.ActionLC, YouKaigoKubun); mFlagGojoM = true;
                mFlagGojoM_K = true; mFlagSepGojoM = true; mFlagSepGojoM_K = true; mFlagSepGojoM_JK = true; mFlagSepGojoP = true; mFlagSepFuku = true; mFlagSepFuku_K = true;
                mFlagKasan = true;
                if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0)))
                {
                    dencd = KAIGO_GETCODE(YouKaigoKubun, new int[] { 0, 1126, 1131, 1136, 1141, 1146, -1, -1 });
                    mFlagSpecial = true;
                    ii += 2;
                }
            }

            // This second chain is a new `if`, not an `else`, so `ActionLC` is tested again. Its
            // values do not overlap the first chain, so at most one branch across both chains
            // runs. These codes get `iLp` 2, `mFlagTokuchi`, and `SepGojoM` as their only Sep
            // flag.
            if (pair.ActionLC == 18314)
            {
                // Only 18314 to 18319 in this chain also set `mFlagKasan`. The 1455x/1456x codes
                // never reach the 0.95 step.
                iLp = 2; ii = 1; ten = GetKaigoTen(pair.ActionLC, YouKaigoKubun);
                mFlagSepGojoM = true; mFlagTokuchi = true; mFlagKasan = true;
            }
            else if (pair.ActionLC == 14559)
            {
                iLp = 2; ii = 2; ten = GetKaigoTen(pair.ActionLC, YouKaigoKubun);
                mFlagSepGojoM = true; mFlagTokuchi = true;
            }
            else if (pair.ActionLC == 14560)
            {
                iLp = 2; ii = 3; ten = GetKaigoTen(pair.ActionLC, YouKaigoKubun);
                mFlagSepGojoM = true; mFlagTokuchi = true;
            }
            else if (pair.ActionLC == 18315)
            {
                iLp = 2; ii = 4; ten = GetKaigoTen(pair.ActionLC, YouKaigoKubun);
                mFlagSepGojoM = true; mFlagTokuchi = true; mFlagKasan = true;
            }
            else if (pair.ActionLC == 14561)
            {
                iLp = 2; ii = 5; ten = GetKaigoTen(pair.ActionLC, YouKaigoKubun);
                mFlagSepGojoM = true; mFlagTokuchi = true;
            }
            else if (pair.ActionLC == 14562)
            {
                iLp = 2; ii = 6; ten = GetKaigoTen(pair.ActionLC, YouKaigoKubun);
                mFlagSepGojoM = true; mFlagTokuchi = true;
            }
            else if (pair.ActionLC == 18316)
            {
                iLp = 2; ii = 7; ten = GetKaigoTen(pair.ActionLC, YouKaigoKubun);
                mFlagSepGojoM = true; mFlagTokuchi = true; mFlagKasan = true;
            }
            else if (pair.ActionLC == 18317)
            {
                iLp = 2; ii = 8; ten = GetKaigoTen(pair.ActionLC, YouKaigoKubun);
                mFlagSepGojoM = true; mFlagTokuchi = true; mFlagKasan = true;
            }
            else if (pair.ActionLC == 18318)
            {
                iLp = 2; ii = 9; ten = GetKaigoTen(pair.ActionLC, YouKaigoKubun);
                mFlagSepGojoM = true; mFlagTokuchi = true; mFlagKasan = true;
                if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0)))
                {
                    // Example: 18318 moves from row 9 to row 15, and 18319 moves from row 12 to
                    // row 18. These two rows take their `dencd` from the 3051…3060 tables.
                    dencd = KAIGO_GETCODE(YouKaigoKubun, new int[] { 0, 3051, 3052, 3053, 3054, 3055, -1, -1 });
                    mFlagSpecial = true;
                    ii += 6;
                }
            }
            else if (pair.ActionLC == 14563)
            {
                iLp = 2; ii = 10; ten = GetKaigoTen(pair.ActionLC, YouKaigoKubun);
                // For 14563, 14564, 14565 and 14566, 6206 sets `mFlagSpecial` and shifts `ii` by 6
                // (10, 11, 13, 14 become 16, 17, 19, 20). `dencd` keeps whatever the caller
                // supplied.
                if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0)))
                {
                    mFlagSpecial = true;
                    ii += 6;
                }
                mFlagSepGojoM = true; mFlagTokuchi = true;
            }
            else if (pair.ActionLC == 14564)
            {
                iLp = 2; ii = 11; ten = GetKaigoTen(pair.ActionLC, YouKaigoKubun);
                if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0)))
                {
                    mFlagSpecial = true;
                    ii += 6;
                }
                mFlagSepGojoM = true; mFlagTokuchi = true;
            }
            else if (pair.ActionLC == 18319)
            {
                iLp = 2; ii = 12; ten = GetKaigoTen(pair.ActionLC, YouKaigoKubun);
                mFlagSepGojoM = true; mFlagTokuchi = true; mFlagKasan = true;
                if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0)))
                {
                    dencd = KAIGO_GETCODE(YouKaigoKubun, new int[] { 0, 3056, 3057, 3058, 3059, 3060, -1, -1 });
                    mFlagSpecial = true;
                    ii += 6;
                }
            }
            else if (pair.ActionLC == 14565)
            {
                iLp = 2; ii = 13; ten = GetKaigoTen(pair.ActionLC, YouKaigoKubun);
                if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0)))
                {
                    mFlagSpecial = true;
                    ii += 6;
                }
                mFlagSepGojoM = true; mFlagTokuchi = true;
            }
            else if (pair.ActionLC == 14566)
            {
                iLp = 2; ii = 14; ten = GetKaigoTen(pair.ActionLC, YouKaigoKubun);
                if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0)))
                {
                    mFlagSpecial = true;
                    ii += 6;
                }
                mFlagSepGojoM = true; mFlagTokuchi = true;
            }
            else if (pair.ActionLC == 18320)
            {
                // The third chain gives `iLp` 3 and rows 1–16 for 18320 to 18335. All of these
                // codes set `mFlagKasan`. The 16547 add-on later excludes exactly this range.
                iLp = 3; ii = 1; ten = GetKaigoTen(pair.ActionLC, YouKaigoKubun);
                mFlagSepGojoM = true; mFlagSepGojoM_K = true; mFlagSepGojoM_JK = true; mFlagSepGojoP = true; mFlagSepFuku = true; mFlagSepFuku_K = true; mFlagKasan = true;
            }
            else if (pair.ActionLC == 18321)
            {
                iLp = 3; ii = 2; ten = GetKaigoTen(pair.ActionLC, YouKaigoKubun);
                mFlagSepGojoM = true; mFlagSepGojoM_K = true; mFlagSepGojoM_JK = true; mFlagSepGojoP = true; mFlagSepFuku = true; mFlagSepFuku_K = true; mFlagKasan = true;
            }
            else if (pair.ActionLC == 18322)
            {
                iLp = 3; ii = 3; ten = GetKaigoTen(pair.ActionLC, YouKaigoKubun);
                // 18322 to 18325 enable only `SepGojoM`, `SepGojoM_JK` and `SepFuku`. The 5490,
                // 5492 and 5494 reductions cannot apply to them.
                mFlagSepGojoM = true; mFlagSepGojoM_JK = true; mFlagSepFuku = true; mFlagKasan = true;
            }
            else if (pair.ActionLC == 18323)
            {
                iLp = 3; ii = 4; ten = GetKaigoTen(pair.ActionLC, YouKaigoKubun);
                mFlagSepGojoM = true; mFlagSepGojoM_JK = true; mFlagSepFuku = true; mFlagKasan = true;
            }
            else if (pair.ActionLC == 18324)
            {
                iLp = 3; ii = 5; ten = GetKaigoTen(pair.ActionLC, YouKaigoKubun);
                mFlagSepGojoM = true; mFlagSepGojoM_JK = true; mFlagSepFuku = true; mFlagKasan = true;
            }
            else if (pair.ActionLC == 18325)
            {
                iLp = 3; ii = 6; ten = GetKaigoTen(pair.ActionLC, YouKaigoKubun);
                mFlagSepGojoM = true; mFlagSepGojoM_JK = true; mFlagSepFuku = true; mFlagKasan = true;
            }
            else if (pair.ActionLC == 18326)
            {
                iLp = 3; ii = 7; ten = GetKaigoTen(pair.ActionLC, YouKaigoKubun);
                mFlagSepGojoM = true; mFlagSepGojoM_K = true; mFlagSepGojoM_JK = true; mFlagSepGojoP = true; mFlagSepFuku = true; mFlagSepFuku_K = true; mFlagKasan = true;
            }
            else if (pair.ActionLC == 18327)
            {
                iLp = 3; ii = 8; ten = GetKaigoTen(pair.ActionLC, YouKaigoKubun);
                mFlagSepGojoM = true; mFlagSepGojoM_K = true; mFlagSepGojoM_JK = true; mFlagSepGojoP = true; mFlagSepFuku = true; mFlagSepFuku_K = true; mFlagKasan = true;
            }
            else if (pair.ActionLC == 18328)
            {
                iLp = 3; ii = 9; ten = GetKaigoTen(pair.ActionLC, YouKaigoKubun);
                mFlagSepGojoM = true; mFlagSepGojoM_K = true; mFlagSepGojoM_JK = true; mFlagSepGojoP = true; mFlagSepFuku = true; mFlagSepFuku_K = true; mFlagKasan = true;
            }
            else if (pair.ActionLC == 18329)
            {
                iLp = 3; ii = 10; ten = GetKaigoTen(pair.ActionLC, YouKaigoKubun);
                mFlagSepGojoM = true; mFlagSepGojoM_K = true; mFlagSepGojoM_JK = true; mFlagSepGojoP = true; mFlagSepFuku = true; mFlagSepFuku_K = true; mFlagKasan = true;
            }
            else if (pair.ActionLC == 18330)
            {
                iLp = 3; ii = 11; ten = GetKaigoTen(pair.ActionLC, YouKaigoKubun);
                mFlagSepGojoM = true; mFlagSepGojoM_K = true; mFlagSepGojoM_JK = true; mFlagSepGojoP = true; mFlagSepFuku = true; mFlagSepFuku_K = true; mFlagKasan = true;
            }
            else if (pair.ActionLC == 18331)
            {
                iLp = 3; ii = 12; ten = GetKaigoTen(pair.ActionLC, YouKaigoKubun);
                mFlagSepGojoM = true; mFlagSepGojoM_K = true; mFlagSepGojoM_JK = true; mFlagSepGojoP = true; mFlagSepFuku = true; mFlagSepFuku_K = true; mFlagKasan = true;
            }
            else if (pair.ActionLC == 18332)
            {
                iLp = 3; ii = 13; ten = GetKaigoTen(pair.ActionLC, YouKaigoKubun);
                mFlagSepGojoM = true; mFlagSepGojoM_K = true; mFlagSepGojoM_JK = true; mFlagSepGojoP = true; mFlagSepFuku = true; mFlagSepFuku_K = true; mFlagKasan = true;
                if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0)))
                {
                    // For `iLp` 3, 6206 shifts rows 13–16 by 4, to 17–20. The tables here have a
                    // non-zero first entry.
                    dencd = KAIGO_GETCODE(YouKaigoKubun, new int[] { 4306, 4316, 4326, 4336, 4346, 4356, -1, -1 });
                    mFlagSpecial = true;
                    ii += 4;
                }
            }
            else if (pair.ActionLC == 18333)
            {
                iLp = 3; ii = 14; ten = GetKaigoTen(pair.ActionLC, YouKaigoKubun);
                mFlagSepGojoM = true; mFlagSepGojoM_K = true; mFlagSepGojoM_JK = true; mFlagSepGojoP = true; mFlagSepFuku = true; mFlagSepFuku_K = true; mFlagKasan = true;
                if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0)))
                {
                    dencd = KAIGO_GETCODE(YouKaigoKubun, new int[] { 4307, 4317, 4327, 4337, 4347, 4357, -1, -1 });
                    mFlagSpecial = true;
                    ii += 4;
                }
            }
            else if (pair.ActionLC == 18334)
            {
                iLp = 3; ii = 15; ten = GetKaigoTen(pair.ActionLC, YouKaigoKubun);
                mFlagSepGojoM = true; mFlagSepGojoM_K = true; mFlagSepGojoM_JK = true; mFlagSepGojoP = true; mFlagSepFuku = true; mFlagSepFuku_K = true; mFlagKasan = true;
                if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0)))
                {
                    dencd = KAIGO_GETCODE(YouKaigoKubun, new int[] { 4406, 4416, 4426, 4436, 4446, 4456, -1, -1 });
                    mFlagSpecial = true;
                    ii += 4;
                }
            }
            else if (pair.ActionLC == 18335)
            {
                iLp = 3; ii = 16; ten = GetKaigoTen(pair.ActionLC, YouKaigoKubun);
                mFlagSepGojoM = true; mFlagSepGojoM_K = true; mFlagSepGojoM_JK = true; mFlagSepGojoP = true; mFlagSepFuku = true; mFlagSepFuku_K = true; mFlagKasan = true;
                if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0)))
                {
                    dencd = KAIGO_GETCODE(YouKaigoKubun, new int[] { 4407, 4417, 4427, 4437, 4447, 4457, -1, -1 });
                    mFlagSpecial = true;
                    ii += 4;
                }
            }

            // `mFlagK` is passed only to the `iLp` 1 builder. When 7121 is present it adds 5 or 4
            // to `dencd` and takes 25 from `ten`. Example: `ten` 700 becomes 675 before any
            // reduction.
            bool mFlagK = false;
            if (mFlagGojoM_K && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7121, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC)))
            {
                mFlagK = true;
                if (pair.ActionLC == 18300 || pair.ActionLC == 18302 || pair.ActionLC == 18304)
                {

                    dencd += 5;
                }
                else
                {

                    dencd += 4;
                }


                ten -= 25;
            }

            // These six variables first hold the results of searching 5489–5494. Later they are
            // reused as scratch record indexes for unrelated searches, so their names do not match
            // their contents after this block.
            int SEARCH_LC_7114 = 0, SEARCH_LC_7115 = 0, SEARCH_LC_7116 = 0, SEARCH_LC_7117 = 0, SEARCH_LC_7118 = 0, SEARCH_LC_7119 = 0;

            // Each flag records which reduction was taken. The flags go to the code builders so
            // the code reflects the reduction.
            bool mFlagTen_7114 = false;
            bool mFlagTen_7115 = false;
            bool mFlagTen_7116 = false;
            bool mFlagTen_7117 = false;
            bool mFlagTen_7118 = false;
            bool mFlagTen_7119 = false;

            SEARCH_LC_7114 = SBL_SEARCH_1_BY_LC(rec, 5489, 5, 0, 0, 0, 0, 0);
            SEARCH_LC_7115 = SBL_SEARCH_1_BY_LC(rec, 5490, 5, 0, 0, 0, 0, 0);
            SEARCH_LC_7116 = SBL_SEARCH_1_BY_LC(rec, 5491, 5, 0, 0, 0, 0, 0);
            SEARCH_LC_7117 = SBL_SEARCH_1_BY_LC(rec, 5492, 5, 0, 0, 0, 0, 0);
            SEARCH_LC_7118 = SBL_SEARCH_1_BY_LC(rec, 5493, 5, 0, 0, 0, 0, 0);
            SEARCH_LC_7119 = SBL_SEARCH_1_BY_LC(rec, 5494, 5, 0, 0, 0, 0, 0);
            // This is an else-if chain, so only the first reduction whose record exists and whose
            // Sep flag is set applies. 5489–5491 use 0.7, 5492 and 5494 use 0.9, and 5493
            // subtracts 12. Example: `ten` 1000 passes 700.0 to `R4SHA5NYU`.
            if (HOKEN_EXIST(SEARCH_LC_7114) && mFlagSepGojoM)
            {
                mFlagTen_7114 = true;
                SET_NUM(ref ten, R4SHA5NYU(ten * 0.7));
            }
            else if (HOKEN_EXIST(SEARCH_LC_7115) && mFlagSepGojoM_K)
            {
                mFlagTen_7115 = true;
                SET_NUM(ref ten, R4SHA5NYU(ten * 0.7));
            }
            else if (HOKEN_EXIST(SEARCH_LC_7116) && mFlagSepGojoM_JK)
            {
                mFlagTen_7116 = true;
                SET_NUM(ref ten, R4SHA5NYU(ten * 0.7));
            }
            else if (HOKEN_EXIST(SEARCH_LC_7117) && mFlagSepGojoP)
            {
                mFlagTen_7117 = true;
                SET_NUM(ref ten, R4SHA5NYU(ten * 0.9));
            }
            else if (HOKEN_EXIST(SEARCH_LC_7118) && mFlagSepFuku)
            {
                mFlagTen_7118 = true;
                SET_NUM(ref ten, ten - 12);
            }
            else if (HOKEN_EXIST(SEARCH_LC_7119) && mFlagSepFuku_K)
            {
                mFlagTen_7119 = true;
                SET_NUM(ref ten, R4SHA5NYU(ten * 0.9));
            }

            // The 0.97 factor comes after the reduction. Example: 700 gives 679.0 to `R4SHA5NYU`.
            // 6206 is searched again here, and 5688 is inserted only when it is absent.
            if (mFlagSpecial)
            {
                SET_NUM(ref ten, R4SHA5NYU(ten * 0.97));
                SEARCH_LC_7114 = SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0);
                SEARCH_LC_7115 = SBL_SEARCH_1_BY_LC(rec, 5688, 6, 0, 0, 0, 0, 0);
                if (HOKEN_EXIST(SEARCH_LC_7114))
                {
                    if (HOKEN_NOT_EXIST(SEARCH_LC_7115))
                    {
                        // The new record's index is set to `rec + 1` before `MI_SBL_INSERT`, which
                        // receives `rec` and that index by ref. Nothing is inserted when
                        // `HO_FLAG()` is false.
                        SET_NUM(ref SEARCH_LC_7115, rec + 1);

                        if (HO_FLAG())
                        {
                            ((ISBLFunction)HokenDefined.SBLF).MI_SBL_INSERT(PHALGO_STRUCT(), ref rec, pair.ActionLC, ref SEARCH_LC_7115, SHOCHI_ID3(rec), SHOCHI_NCODE(rec), (int)HokenDefined.ID3_KAIGO, HokenDefined.NCODE_SHOKUIN_MIHAICHI, 0);
                        }
                    }
                }
            }

            bool mFlagFukushi = false;
            // When 6455 is present, `ten` is multiplied by 0.95, for example 679 to 645.05 before
            // `R4SHA5NYU`. The 18945 record is inserted if missing. `mFlagFukushi` is set whether
            // or not `HO_FLAG()` allowed the insert.
            if (mFlagKasan)
            {
                SEARCH_LC_7114 = SBL_SEARCH_1_BY_LC(rec, 6455, 5, 0, 0, 0, 0, 0);
                SEARCH_LC_7115 = SBL_SEARCH_1_BY_LC(rec, 18945, 6, 0, 0, 0, 0, 0);
                if (HOKEN_EXIST(SEARCH_LC_7114))
                {
                    SET_NUM(ref ten, R4SHA5NYU(ten * 0.95));
                    if (HOKEN_NOT_EXIST(SEARCH_LC_7115))
                    {
                        SET_NUM(ref SEARCH_LC_7115, rec + 1);

                        if (HO_FLAG())
                        {
                            ((ISBLFunction)HokenDefined.SBLF).MI_SBL_INSERT(PHALGO_STRUCT(), ref rec, pair.ActionLC, ref SEARCH_LC_7115, SHOCHI_ID3(rec), SHOCHI_NCODE(rec), (int)HokenDefined.ID3_KAIGO, 2393, 0);
                        }
                    }
                    mFlagFukushi = true;
                }

            }

            // Builds `dencdstr` only under `HO_FLAG()`. For `iLp` 1 the builder receives all six
            // reduction flags, `mFlagK`, `mFlagFukushi` and whether 6461 is present.
            if (iLp == 1)
            {
                if (HO_FLAG())
                {
                    bool bMuko = HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6461, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC));

                    SET_STR(ref dencdstr, GetServiceCode_KA53_I(ii, YouKaigoKubun, 0, mFlagK, mFlagTen_7114, mFlagTen_7115,
                                                                mFlagTen_7116, mFlagTen_7117, mFlagTen_7118, mFlagTen_7119, mFlagFukushi, bMuko));
                }
            }
            else if (iLp == 2)
            {
                // For `iLp` 2, only the 5489 flag and the 6461 check reach the builder.
                // `mFlagFukushi` picks the `_EX` variant.
                if (HO_FLAG())
                {
                    bool bResult = HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6461, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC));
                    if (mFlagFukushi)
                    {
                        SET_STR(ref dencdstr, GetServiceCode_KA53_RO_EX(ii, YouKaigoKubun, mFlagTen_7114, bResult));
                    }
                    else
                    {
                        SET_STR(ref dencdstr, GetServiceCode_KA53_RO(ii, YouKaigoKubun, mFlagTen_7114, bResult));
                    }
                }
            }
            else if (iLp == 3)
            {
                // For `iLp` 3, the `_EX` variant returns the string directly. The plain variant
                // returns a number that overwrites `dencd` and is then converted to text.
                if (HO_FLAG())
                {
                    if (mFlagFukushi)
                    {
                        SET_STR(ref dencdstr, GetServiceCode_KA53_HA_EX(ii, YouKaigoKubun, mFlagTen_7114, mFlagTen_7115,
                                                                     mFlagTen_7116, mFlagTen_7117, mFlagTen_7118, mFlagTen_7119));
                    }
                    else
                    {
                        SET_NUM(ref dencd, GetServiceCode_KA53_HA(ii, YouKaigoKubun, mFlagTen_7114, mFlagTen_7115,
                                                                     mFlagTen_7116, mFlagTen_7117, mFlagTen_7118, mFlagTen_7119));
                        SET_STR(ref dencdstr, dencd.ToString());
                    }
                }
            }

            // The base is added to `dencd` whichever branch ran. `dencdstr` is not affected by
            // this addition.
            ADD(ref dencd, dencdBase);

            // `dencdBase` is always "530000", which is longer than 2 characters. Inside the date
            // range, "53" is therefore prefixed. Example: "4306" becomes "534306".
            if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2704_START_DATE, HokenDefined.KEISAN_END_DATE))
            {
                if (dencdBase.ToString().Length > 2)
                {
                    SET_STR(ref dencdstr, dencdBase.ToString().Substring(0, 2) + dencdstr);
                }
            }

            // The stored code is `getIntDencd(dencdstr)`, not `dencd`. `ten` is then replaced by
            // what `SetTanisuuFromServiceCode` returns for `rec`, and every later percentage uses
            // that value.
            SET_HOKEN_KU_DENCD(rec, getIntDencd(dencdstr));
            ten = SetTanisuuFromServiceCode(rec, ten);

            // Deductions follow. Each found record is priced at the absolute value of its master
            // ten, given a fixed code, and has `id_sum` set to the negative amount.
            // `temp_id_summary` accumulates the total as a negative number.
            int temp_ten = 0;
            int temp_id_summary = 0;
            int lc_master = SBL_SEARCH_1_BY_LC(rec, 5695, 5, 0, 0, 0, 0, 0);
            int lc_keigen = SBL_SEARCH_1_BY_LC(rec, 4437, 5, 0, 0, 0, 0, 0);
            int lc_rino = SBL_SEARCH_1_BY_LC(rec, 14551, 5, 0, 0, 0, 0, 0);
            if (HOKEN_EXIST(lc_master))
            {
                SET_NUM(ref temp_ten, System.Math.Abs(MASTER_TEN(lc_master)));

                SET_HOKEN_KU_DENCD(lc_master, 532601);
                SBL_SANTEI(lc_master, rec, 5695, temp_ten, 1);
                hoken[lc_master].id_sum = -(temp_ten);
                SUB(ref temp_id_summary, temp_ten);
            }
            if (HOKEN_EXIST(lc_keigen))
            {
                SET_NUM(ref temp_ten, System.Math.Abs(MASTER_TEN(lc_keigen)));

                SET_HOKEN_KU_DENCD(lc_keigen, 532700);
                SBL_SANTEI(lc_keigen, rec, 4437, temp_ten, 1);
                hoken[lc_keigen].id_sum = -(temp_ten);
                SUB(ref temp_id_summary, temp_ten);
            }
            int kangenDencd = 0;
            if (HOKEN_EXIST(lc_rino))
            {
                SET_NUM(ref temp_ten, System.Math.Abs(MASTER_TEN(lc_rino)));
                // The 14551 code comes from `GetSericeCodeKanGen` for the current action, plus
                // 530000.
                SET_NUM(ref kangenDencd, GetSericeCodeKanGen(pair.ActionLC, YouKaigoKubun));
                ADD(ref kangenDencd, 530000);

                SET_HOKEN_KU_DENCD(lc_rino, kangenDencd);
                SBL_SANTEI(lc_rino, rec, 14551, temp_ten, 1);
                hoken[lc_rino].id_sum = -(temp_ten);
                SUB(ref temp_id_summary, temp_ten);
            }

            int lc_chiiki = SBL_SEARCH_1_BY_LC(rec, 18220, 5, 0, 0, 0, 0, 0);
            // The 18220 deduction is priced only for second-chain codes, because only they set
            // `mFlagTokuchi`.
            if (HOKEN_EXIST(lc_chiiki) && mFlagTokuchi)
            {
                SET_NUM(ref temp_ten, System.Math.Abs(MASTER_TEN(lc_chiiki)));

                SET_HOKEN_KU_DENCD(lc_chiiki, 533600);
                SBL_SANTEI(lc_chiiki, rec, 18220, temp_ten, 1);
                hoken[lc_chiiki].id_sum = -(temp_ten);
                SUB(ref temp_id_summary, temp_ten);
            }
            // 14551 is searched again and re-priced at 10% of `ten`, replacing the master-ten
            // amount set above. It keeps the code stored a few lines earlier. Example: `ten` 645
            // gives 64.5 to `R4SHA5NYU`.
            lc_rino = SBL_SEARCH_1_BY_LC(rec, 14551, 5, 0, 0, 0, 0, 0);
            if (HOKEN_EXIST(lc_rino))
            {
                SET_NUM(ref temp_ten, R4SHA5NYU(ten * 0.1));

                SET_HOKEN_KU_DENCD(lc_rino, (int)hoken[lc_rino].HOKEN_KU_DENCD());
                SBL_SANTEI(lc_rino, rec, 14551, temp_ten, 1);
                hoken[lc_rino].id_sum = -(temp_ten);
                SUB(ref temp_id_summary, temp_ten);
            }

            // 18487 is 10% of `ten` after all deductions. Example: `ten` 645 with
            // `temp_id_summary` -100 gives 54.5. When the per-month setting is 1, that base is
            // kept in `id_12` and a deferred call links 18487 to 18488.
            lc_master = SBL_SEARCH_1_BY_LC(rec, 18487, 5, 0, 0, 0, 0, 0);
            if (HOKEN_EXIST(lc_master))
            {
                SET_NUM(ref temp_ten, R4SHA5NYU((ten + temp_id_summary) * 0.1));

                SET_HOKEN_KU_DENCD(lc_master, (int)hoken[lc_master].HOKEN_KU_DENCD());
                SBL_SANTEI(lc_master, rec, 18487, temp_ten, 1);
                hoken[lc_master].id_sum = -(temp_ten);
                if (1 == SBLBaseHP_JALTAZO202204.GS202204.SBL_KAIGO_RYOUYOUKANKYOU_PERMONTH)
                {
                    hoken[lc_master].id_12 = (ten + temp_id_summary);
                    ((IMCINF07)HokenDefined.HC07).DeferCall(PHALGO_STRUCT(), 18487, 18488, 1);
                }

            }

            // The add-on base starts from `ten` alone. Deductions stay in `temp_id_summary` and
            // are not subtracted from it.
            temp_all_ten = ten;
            temp_ten = 0;

            // This slot holds the 18965 record. Only the first present of 7117, 7118, 7129 and
            // 7120 is priced, at 23, 14, 14 or 7, with its own code. The record is inserted with
            // 2445 when missing.
            SEARCH_LC_7114 = SBL_SEARCH_1_BY_LC(rec, 18965, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC);
            if (mFlagGojoM &&
                HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7117, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC)))
            {
                temp_ten = 23;

                if (HOKEN_NOT_EXIST(SEARCH_LC_7114))
                {
                    if (HO_FLAG())
                    {
                        SEARCH_LC_7114 = rec + 1;
                        ((IMCINF07)HokenDefined.HC07).InsertKo2(PHALGO_STRUCT(), ref rec, ref SEARCH_LC_7114, logic, 119, 2445, 0);
                    }
                }

                SET_HOKEN_KU_DENCD(SEARCH_LC_7114, 532591);
                SBL_SANTEI(SEARCH_LC_7114, rec, 18965, temp_ten, 1);
                ADD(ref temp_all_ten, temp_ten);
            }
            else
            if (mFlagGojoM &&
                HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7118, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC)))
            {
                temp_ten = 14;

                if (HOKEN_NOT_EXIST(SEARCH_LC_7114))
                {
                    if (HO_FLAG())
                    {
                        SEARCH_LC_7114 = rec + 1;
                        ((IMCINF07)HokenDefined.HC07).InsertKo2(PHALGO_STRUCT(), ref rec, ref SEARCH_LC_7114, logic, 119, 2445, 0);
                    }
                }

                SET_HOKEN_KU_DENCD(SEARCH_LC_7114, 532592);
                SBL_SANTEI(SEARCH_LC_7114, rec, 18965, temp_ten, 1);
                ADD(ref temp_all_ten, temp_ten);
            }
            else
            if (mFlagGojoM &&
                HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7129, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC)))
            {
                temp_ten = 14;

                if (HOKEN_NOT_EXIST(SEARCH_LC_7114))
                {
                    if (HO_FLAG())
                    {
                        SEARCH_LC_7114 = rec + 1;
                        ((IMCINF07)HokenDefined.HC07).InsertKo2(PHALGO_STRUCT(), ref rec, ref SEARCH_LC_7114, logic, 119, 2445, 0);
                    }
                }

                SET_HOKEN_KU_DENCD(SEARCH_LC_7114, 532593);
                SBL_SANTEI(SEARCH_LC_7114, rec, 18965, temp_ten, 1);
                ADD(ref temp_all_ten, temp_ten);
            }
            else
            if (mFlagGojoM &&
                HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7120, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC)))
            {
                temp_ten = 7;

                if (HOKEN_NOT_EXIST(SEARCH_LC_7114))
                {
                    if (HO_FLAG())
                    {
                        SEARCH_LC_7114 = rec + 1;
                        ((IMCINF07)HokenDefined.HC07).InsertKo2(PHALGO_STRUCT(), ref rec, ref SEARCH_LC_7114, logic, 119, 2445, 0);
                    }
                }

                SET_HOKEN_KU_DENCD(SEARCH_LC_7114, 532594);
                SBL_SANTEI(SEARCH_LC_7114, rec, 18965, temp_ten, 1);
                ADD(ref temp_all_ten, temp_ten);
            }

            // These four add-ons pick their code family from the action code. Up to 18313 uses
            // 532xxx, up to 18319 uses 533xxx, and higher codes use 534xxx where a branch exists.
            // 18420 and 18435 have fixed tens of 120 and 30.
            lc_master = SBL_SEARCH_1_BY_LC(rec, 18420, 6, 0, 0, 0, 0, 0);
            int lp_ket = SBL_SEARCH_1_BY_LC(rec, 18435, 6, 0, 0, 0, 0, 0);
            int on_ket = SBL_SEARCH_1_BY_LC(rec, 18436, 6, 0, 0, 0, 0, 0);
            int sw_ket = SBL_SEARCH_1_BY_LC(rec, 18437, 6, 0, 0, 0, 0, 0);

            temp_ten = 0;
            int temp_mk_ten = 0;

            if (HOKEN_EXIST(lc_master))
            {
                if (pair.ActionLC <= 18313)
                {
                    temp_ten = 120;
                    SET_HOKEN_KU_DENCD(lc_master, 532704);
                }
                else if (pair.ActionLC <= 18319)
                {
                    temp_ten = 120;
                    SET_HOKEN_KU_DENCD(lc_master, 533704);
                }
                SBL_SANTEI_CK(lc_master, 4, 0, 0, 0, 0, 1, 18420, temp_ten);
                ADD(ref temp_all_ten, temp_ten);
            }

            if (HOKEN_EXIST(lp_ket))
            {
                if (pair.ActionLC <= 18313)
                {
                    temp_ten = 30;
                    SET_HOKEN_KU_DENCD(lp_ket, 532707);
                }
                else if (pair.ActionLC <= 18319)
                {
                    temp_ten = 30;
                    SET_HOKEN_KU_DENCD(lp_ket, 533707);
                }
                else
                {
                    temp_ten = 30;
                    SET_HOKEN_KU_DENCD(lp_ket, 534707);
                }
                SBL_SANTEI_CK(lp_ket, 4, 0, 0, 0, 0, 1, 18435, temp_ten);
                ADD(ref temp_all_ten, temp_ten);
            }

            if (HOKEN_EXIST(on_ket))
            {
                // `on_ket` keeps its own master ten and existing code. 1000 is added for
                // second-chain codes, for example 532800 to 533800.
                temp_ten = hoken[on_ket].MASTER_TEN();
                temp_mk_ten = (int)hoken[on_ket].HOKEN_KU_DENCD();

                if (pair.ActionLC <= 18313)
                {
                    SET_HOKEN_KU_DENCD(on_ket, temp_mk_ten);
                }
                else if (pair.ActionLC <= 18319)
                {
                    ADD(ref temp_mk_ten, 1000);
                    SET_HOKEN_KU_DENCD(on_ket, temp_mk_ten);
                }

                SBL_SANTEI_CK(on_ket, 4, 0, 0, 0, 0, 1, 18436, temp_ten);
                ADD(ref temp_all_ten, temp_ten);
            }

            if (HOKEN_EXIST(sw_ket))
            {
                // `sw_ket` works the same way but also covers the third chain by adding 2000.
                temp_ten = hoken[sw_ket].MASTER_TEN();
                temp_mk_ten = (int)hoken[sw_ket].HOKEN_KU_DENCD();

                if (pair.ActionLC <= 18313)
                {
                    SET_HOKEN_KU_DENCD(sw_ket, temp_mk_ten);
                }
                else if (pair.ActionLC <= 18319)
                {
                    ADD(ref temp_mk_ten, 1000);
                    SET_HOKEN_KU_DENCD(sw_ket, temp_mk_ten);
                }
                else
                {
                    ADD(ref temp_mk_ten, 2000);
                    SET_HOKEN_KU_DENCD(sw_ket, temp_mk_ten);
                }

                SBL_SANTEI_CK(sw_ket, 4, 0, 0, 0, 0, 1, 18437, temp_ten);
                ADD(ref temp_all_ten, temp_ten);
            }

            // 16765 is priced at its master ten, passing 3 as the seventh argument where every
            // other call here passes 1.
            uint _lc = 16765;
            lc_master = SBL_SEARCH_1_BY_LC(rec, _lc, 5, 0, 0, 0, 0, 0);
            if (HOKEN_EXIST(lc_master))
            {
                temp_ten = (hoken[lc_master].MASTER_TEN());
                SBL_SANTEI_CK(lc_master, 4, 0, 0, 0, 0, 3, _lc, temp_ten);
                ADD(ref temp_all_ten, temp_ten);
            }

            _lc = 16766;
            // From here on, `temp_id_summary` holds the index of the 16766 record, not a ten. It
            // gates 16767, 16768 and 18946.
            temp_id_summary = -1;
            lc_master = SBL_SEARCH_1_BY_LC(rec, _lc, 5, 0, 0, 0, 0, 0);
            temp_id_summary = lc_master;
            if (HOKEN_EXIST(lc_master))
            {
                temp_ten = hoken[lc_master].MASTER_TEN();
                SBL_SANTEI_CK(lc_master, 4, 0, 0, 0, 0, 1, _lc, temp_ten);
                ADD(ref temp_all_ten, temp_ten);
            }

            _lc = 16767;
            bool sav_ten_ok = false;
            lc_master = SBL_SEARCH_1_BY_LC(rec, _lc, 5, 0, 0, 0, 0, 0);
            // 16767 and 16768 are priced only when 16766 exists. Otherwise they are marked
            // `HO_MUKOU`. `sav_ten_ok` records that either of them was priced.
            if (HOKEN_EXIST(lc_master))
            {
                if (HOKEN_EXIST(temp_id_summary))
                {
                    SBL_SANTEI_CK(lc_master, 4, 0, 0, 0, 0, 1, _lc, (hoken[lc_master].MASTER_TEN()));
                    sav_ten_ok = true;

                    ADD(ref temp_all_ten, hoken[lc_master].MASTER_TEN());
                }
                else
                {
                    SBL_JYOUTAI_KETUSTEI(lc_master, _lc, HokenDefined.HO_MUKOU);
                }
            }

            _lc = 16768;
            lc_master = SBL_SEARCH_1_BY_LC(rec, _lc, 5, 0, 0, 0, 0, 0);
            if (HOKEN_EXIST(lc_master))
            {
                if (HOKEN_EXIST(temp_id_summary))
                {
                    SBL_SANTEI(lc_master, rec, _lc, MASTER_TEN(lc_master), 1);

                    sav_ten_ok = true;
                    ADD(ref temp_all_ten, hoken[lc_master].MASTER_TEN());
                }
                else
                {
                    SBL_JYOUTAI_KETUSTEI(lc_master, _lc, HokenDefined.HO_MUKOU);
                }
            }

            _lc = 18946;
            lc_master = SBL_SEARCH_1_BY_LC(rec, _lc, 5, 0, 0, 0, 0, 0);
            // 18946 is priced only when 16766 exists and neither 16767 nor 16768 was priced. In
            // every other case it is marked `HO_MUKOU`.
            if (HOKEN_EXIST(lc_master))
            {
                if (HOKEN_EXIST(temp_id_summary) && (!sav_ten_ok))
                {
                    SET_HOKEN_KU_DENCD(temp_id_summary, (int)hoken[temp_id_summary].HOKEN_KU_DENCD());
                    SBL_SANTEI(lc_master, rec, _lc, MASTER_TEN(lc_master), 1);
                    ADD(ref temp_all_ten, hoken[lc_master].MASTER_TEN());
                }
                else
                {
                    SBL_JYOUTAI_KETUSTEI(lc_master, _lc, HokenDefined.HO_MUKOU);
                }
            }


            _lc = 18947;
            lc_master = SBL_SEARCH_1_BY_LC(rec, _lc, 5, 0, 0, 0, 0, 0);
            // 18947 is priced at its master ten whenever it exists, with no date or group
            // condition.
            if (HOKEN_EXIST(lc_master))
            {
                SET_HOKEN_KU_DENCD(lc_master, (int)hoken[lc_master].HOKEN_KU_DENCD());
                SBL_SANTEI_CK(lc_master, 4, 0, 0, 0, 0, 1, _lc, (hoken[lc_master].MASTER_TEN()));
                ADD(ref temp_all_ten, hoken[lc_master].MASTER_TEN());
            }

            _lc = 16769;
            lc_master = SBL_SEARCH_1_BY_LC(rec, _lc, 5, 0, 0, 0, 0, 0);
            // 16769 counts only when the calculation date falls in the H2404 range.
            if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2404_START_DATE, HokenDefined.KEISAN_END_DATE))
            {
                if (HOKEN_EXIST(lc_master))
                {
                    SBL_SANTEI_CK(lc_master, 4, 0, 0, 0, 0, 1, _lc, hoken[lc_master].MASTER_TEN());
                    ADD(ref temp_all_ten, hoken[lc_master].MASTER_TEN());
                }
            }

            // 16543 to 16547 carry fixed tens of 460, 460, 30, 110 and 200, each with its own
            // code.
            SEARCH_LC_7114 = SBL_SEARCH_1_BY_LC(rec, 16543, 6, 0, 0, 0, 0, 0);
            SEARCH_LC_7115 = SBL_SEARCH_1_BY_LC(rec, 16544, 6, 0, 0, 0, 0, 0);
            SEARCH_LC_7116 = SBL_SEARCH_1_BY_LC(rec, 16545, 6, 0, 0, 0, 0, 0);
            SEARCH_LC_7117 = SBL_SEARCH_1_BY_LC(rec, 16546, 6, 0, 0, 0, 0, 0);
            SEARCH_LC_7118 = SBL_SEARCH_1_BY_LC(rec, 16547, 6, 0, 0, 0, 0, 0);
            temp_ten = 0;
            if (HOKEN_EXIST(SEARCH_LC_7114))
            {
                SET_NUM(ref temp_ten, 460);
                SBL_SANTEI_CK(SEARCH_LC_7114, 2, 0, 0, 0, 0, 1, 16543, temp_ten);
                SET_HOKEN_KU_DENCD(SEARCH_LC_7114, 532851);
                ADD(ref temp_all_ten, temp_ten);
            }
            if (HOKEN_EXIST(SEARCH_LC_7115))
            {
                SET_NUM(ref temp_ten, 460);
                SBL_SANTEI_CK(SEARCH_LC_7115, 2, 0, 0, 0, 0, 1, 16544, temp_ten);
                SET_HOKEN_KU_DENCD(SEARCH_LC_7115, 532856);
                ADD(ref temp_all_ten, temp_ten);
            }
            if (HOKEN_EXIST(SEARCH_LC_7116))
            {
                SET_NUM(ref temp_ten, 30);
                SBL_SANTEI_CK(SEARCH_LC_7116, 2, 0, 0, 0, 0, 1, 16545, temp_ten);
                SET_HOKEN_KU_DENCD(SEARCH_LC_7116, 532707);
                ADD(ref temp_all_ten, temp_ten);
            }
            if (HOKEN_EXIST(SEARCH_LC_7117))
            {
                SET_NUM(ref temp_ten, 110);
                SBL_SANTEI_CK(SEARCH_LC_7117, 2, 0, 0, 0, 0, 1, 16546, temp_ten);
                SET_HOKEN_KU_DENCD(SEARCH_LC_7117, 532710);
                ADD(ref temp_all_ten, temp_ten);
            }
            if (HOKEN_EXIST(SEARCH_LC_7118))
            {
                // 16547 is skipped for 18320 to 18335, which is the whole third chain.
                if (pair.ActionLC < 18320 || pair.ActionLC > 18335)
                {
                    SET_NUM(ref temp_ten, 200);
                    SBL_SANTEI_CK(SEARCH_LC_7118, 4, 0, 0, 0, 0, 1, 16547, temp_ten);
                    SET_HOKEN_KU_DENCD(SEARCH_LC_7118, 532779);
                    ADD(ref temp_all_ten, temp_ten);
                }
            }

            // The search fills at most the ten slots of `hokenLcs` and returns how many it found.
            // Each found record's `id_sum` is added to the base. When `GroupLC` is 0, one deferred
            // call is queued per record.
            int count = 0;
            Array hokenLcs = new int[10];
            count = SBL_SEARCH_BY_LC(rec, 14764, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref hokenLcs);

            if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2404_START_DATE, HokenDefined.KEISAN_END_DATE))
            {
                if (HO_FLAG())
                {
                    for (int jj = 0; jj < count; jj++)
                    {
                        lc_master = (int)hokenLcs.GetValue(jj);

                        ADD(ref temp_all_ten, (int)hoken[lc_master].id_sum);
                        if (pair.GroupLC == 0)
                        {
                            LogicPair lp = new LogicPair(1U, logic);
                            ((IMCINF07)HokenDefined.HC07).DeferCall(PHALGO_STRUCT(), (int)logic, (int)lp.LogicNum, 1);
                        }
                    }
                }
            }

            // These searches feed both the 16514 and 18966 add-ons. `SEARCH_LC_7114` now holds
            // 6385, `SEARCH_LC_7115` holds 6423, and `SEARCH_LC_7116` holds 16514.
            int lc_seika = SBL_SEARCH_1_BY_LC(rec, 6316, 5, 0, 0, 0, 0, 0);
            int lc_shirukon = SBL_SEARCH_1_BY_LC(rec, 6317, 5, 0, 0, 0, 0, 0);
            int lc_denture = SBL_SEARCH_1_BY_LC(rec, 6318, 5, 0, 0, 0, 0, 0);
            SEARCH_LC_7114 = SBL_SEARCH_1_BY_LC(rec, 6385, 6, 0, 0, 0, 0, 0);
            SEARCH_LC_7115 = SBL_SEARCH_1_BY_LC(rec, 6423, 5, 0, 0, 0, 0, 0);
            SEARCH_LC_7116 = SBL_SEARCH_1_BY_LC(rec, 16514, 5, 0, 0, 0, 0, 0);
            temp_ten = 0;
            bool sav_ck_ok = false;
            int temp_id14 = 0;

            // Any of the five records triggers the insert, but only when 16514 is missing.
            if ((HOKEN_EXIST(lc_seika) || HOKEN_EXIST(lc_shirukon) || HOKEN_EXIST(lc_denture) ||
                 HOKEN_EXIST(SEARCH_LC_7114) || HOKEN_EXIST(SEARCH_LC_7115)) &&
                HOKEN_NOT_EXIST(SEARCH_LC_7116))
            {
                // A missing 16514 record is created only in `Hoken7Mode` with `HO_FLAG()` set.
                // Otherwise the pricing block below is skipped.
                if (HO_FLAG() && HokenDefined.Hoken7Mode)
                {
                    SEARCH_LC_7116 = rec + 1;
                    ((IMCINF07)HokenDefined.HC07).InsertKo2(PHALGO_STRUCT(), ref rec, ref SEARCH_LC_7116, logic, 119, 1702, 0);
                }
            }

            if (HOKEN_EXIST(SEARCH_LC_7116))
            {
                if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2404_START_DATE, HokenDefined.KEISAN_END_DATE) && HOKEN_EXIST(SEARCH_LC_7116))
                {
                    // The first present option wins. `SET_HOKEN_SEQ2` records which option was
                    // taken, 1 to 5.
                    if (HOKEN_EXIST(lc_seika))
                    {
                        SET_HOKEN_SEQ2(SEARCH_LC_7116, 1);
                        // 1% of the base. Example: `temp_all_ten` 20000 gives 200.0 to
                        // `R4SHA5NYU`.
                        temp_ten = R4SHA5NYU(temp_all_ten * 0.01);
                        SET_NUM(ref temp_id14, 10);
                        SBL_SANTEI(SEARCH_LC_7116, rec, 16514, temp_ten, 1);
                        if (iLp == 1)
                            SET_HOKEN_KU_DENCD(SEARCH_LC_7116, 532711);
                        else if (iLp == 2)
                            SET_HOKEN_KU_DENCD(SEARCH_LC_7116, 533711);
                        else if (iLp == 3)
                            SET_HOKEN_KU_DENCD(SEARCH_LC_7116, 534711);
                    }
                    else if (HOKEN_EXIST(lc_shirukon))
                    {
                        SET_HOKEN_SEQ2(SEARCH_LC_7116, 2);
                        // 1% is passed through `R4SHA5NYU` first and then scaled by 0.9. Example:
                        // 20000 gives 200, then 180.0.
                        temp_ten = R4SHA5NYU(R4SHA5NYU(temp_all_ten * 0.01) * 0.9);
                        SET_NUM(ref temp_id14, 10);
                        SBL_SANTEI(SEARCH_LC_7116, rec, 16514, temp_ten, 1);
                        if (iLp == 1)
                            SET_HOKEN_KU_DENCD(SEARCH_LC_7116, 532712);
                        else if (iLp == 2)
                            SET_HOKEN_KU_DENCD(SEARCH_LC_7116, 533712);
                        else if (iLp == 3)
                            SET_HOKEN_KU_DENCD(SEARCH_LC_7116, 534712);
                    }
                    else if (HOKEN_EXIST(lc_denture))
                    {
                        SET_HOKEN_SEQ2(SEARCH_LC_7116, 3);
                        // The same two-step calculation with 0.8. Example: 20000 gives 200, then
                        // 160.0.
                        temp_ten = R4SHA5NYU(R4SHA5NYU(temp_all_ten * 0.01) * 0.8);
                        SET_NUM(ref temp_id14, 10);
                        SBL_SANTEI(SEARCH_LC_7116, rec, 16514, temp_ten, 1);
                        if (iLp == 1)
                            SET_HOKEN_KU_DENCD(SEARCH_LC_7116, 532713);
                        else if (iLp == 2)
                            SET_HOKEN_KU_DENCD(SEARCH_LC_7116, 533713);
                        else if (iLp == 3)
                            SET_HOKEN_KU_DENCD(SEARCH_LC_7116, 534713);
                    }
                    else if (HOKEN_EXIST(SEARCH_LC_7114))
                    {
                        SET_HOKEN_SEQ2(SEARCH_LC_7116, 4);
                        // 1.9% of the base. Example: 20000 gives 380.0.
                        temp_ten = R4SHA5NYU(temp_all_ten * 0.019);
                        SET_NUM(ref temp_id14, 20);
                        SBL_SANTEI(SEARCH_LC_7116, rec, 16514, temp_ten, 1);
                        if (iLp == 1)
                            SET_HOKEN_KU_DENCD(SEARCH_LC_7116, 532714);
                        else if (iLp == 2)
                            SET_HOKEN_KU_DENCD(SEARCH_LC_7116, 533714);
                        else if (iLp == 3)
                            SET_HOKEN_KU_DENCD(SEARCH_LC_7116, 534714);
                    }
                    else if (HOKEN_EXIST(SEARCH_LC_7115))
                    {
                        SET_HOKEN_SEQ2(SEARCH_LC_7116, 5);
                        // 2.6% of the base. Example: 20000 gives 520.0.
                        temp_ten = R4SHA5NYU(temp_all_ten * 0.026);
                        SET_NUM(ref temp_id14, 26);
                        SBL_SANTEI(SEARCH_LC_7116, rec, 16514, temp_ten, 1);
                        if (iLp == 1)
                            SET_HOKEN_KU_DENCD(SEARCH_LC_7116, 532715);
                        else if (iLp == 2)
                            SET_HOKEN_KU_DENCD(SEARCH_LC_7116, 533715);
                        else if (iLp == 3)
                            SET_HOKEN_KU_DENCD(SEARCH_LC_7116, 534715);
                    }
                    else
                    {
                        // None of the options is present, so the record is marked `HO_MUKOU`.
                        // `sav_ck_ok` then skips the bookkeeping below.
                        SBL_JYOUTAI_KETUSTEI(SEARCH_LC_7116, 16514, HokenDefined.HO_MUKOU);
                        sav_ck_ok = true;
                    }

                    // Stores the base in `id_12`. `id_14` is written only outside `Hoken7Mode`.
                    // The deferred call links 16514 to 14763.
                    if (HO_FLAG() && !sav_ck_ok)
                    {
                        hoken[SEARCH_LC_7116].id_12 = temp_all_ten;
                        if (!HokenDefined.Hoken7Mode)
                            hoken[SEARCH_LC_7116].id_14 = temp_id14;
                        ((IMCINF07)HokenDefined.HC07).DeferCall(PHALGO_STRUCT(), 16514, 14763, 2);
                    }
                }
            }

            // 18966 needs the calculation date to start from `STARTDATE_201910`, either 6457 or
            // 6458, and one of 6316, 6385 or 6423. It is inserted only in `Hoken7Mode`.
            int lc_kaizen = SBL_SEARCH_1_BY_LC(rec, 6457, 5, 0, 0, 0, 0, 0);
            int lc_kyouka = SBL_SEARCH_1_BY_LC(rec, 6458, 5, 0, 0, 0, 0, 0);
            int lc_eiyou = SBL_SEARCH_1_BY_LC(rec, 18966, 5, 0, 0, 0, 0, 0);
            if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), STARTDATE_201910, HokenDefined.KEISAN_END_DATE) &&
                (HOKEN_EXIST(lc_kaizen) || HOKEN_EXIST(lc_kyouka)) &&
                (HOKEN_EXIST(lc_seika) || HOKEN_EXIST(SEARCH_LC_7114) || HOKEN_EXIST(SEARCH_LC_7115)) &&
                HOKEN_NOT_EXIST(lc_eiyou))
            {
                if (HO_FLAG() && HokenDefined.Hoken7Mode)
                {
                    lc_eiyou = rec + 1;
                    ((IMCINF07)HokenDefined.HC07).InsertKo2(PHALGO_STRUCT(), ref rec, ref lc_eiyou, logic, 119, 2450, 0);
                }
            }

            if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), STARTDATE_201910, HokenDefined.KEISAN_END_DATE) &&
                HOKEN_EXIST(lc_eiyou))
            {
                // 6457 gives 1.5% and 6458 gives 1.1% of the base. Example: 20000 gives 300.0 or
                // 220.0.
                temp_ten = 0;
                if (HOKEN_EXIST(lc_kaizen) && (HOKEN_EXIST(lc_seika) || HOKEN_EXIST(SEARCH_LC_7114) || HOKEN_EXIST(SEARCH_LC_7115)))
                {
                    SET_HOKEN_SEQ2(lc_eiyou, 1);
                    temp_ten = R4SHA5NYU(temp_all_ten * 0.015);
                    SET_NUM(ref temp_id14, 15);
                    if (iLp == 1)
                        SET_HOKEN_KU_DENCD(lc_eiyou, 532718);
                    else if (iLp == 2)
                        SET_HOKEN_KU_DENCD(lc_eiyou, 533718);
                    else if (iLp == 3)
                        SET_HOKEN_KU_DENCD(lc_eiyou, 534718);
                    SBL_SANTEI(lc_eiyou, rec, 18966, temp_ten, 1);
                }
                else if (HOKEN_EXIST(lc_kyouka) && (HOKEN_EXIST(lc_seika) || HOKEN_EXIST(SEARCH_LC_7114) || HOKEN_EXIST(SEARCH_LC_7115)))
                {
                    SET_HOKEN_SEQ2(lc_eiyou, 2);
                    temp_ten = R4SHA5NYU(temp_all_ten * 0.011);
                    SET_NUM(ref temp_id14, 11);
                    if (iLp == 1)
                        SET_HOKEN_KU_DENCD(lc_eiyou, 532719);
                    else if (iLp == 2)
                        SET_HOKEN_KU_DENCD(lc_eiyou, 533719);
                    else if (iLp == 3)
                        SET_HOKEN_KU_DENCD(lc_eiyou, 534719);
                    SBL_SANTEI(lc_eiyou, rec, 18966, temp_ten, 1);
                }
                else
                {
                    // Neither condition holds, so the record is marked `HO_MUKOU`. `sav_ck_ok` is
                    // not reset after the 16514 block, so a `HO_MUKOU` result there also skips the
                    // bookkeeping here.
                    SBL_JYOUTAI_KETUSTEI(lc_eiyou, 18966, HokenDefined.HO_MUKOU);
                    sav_ck_ok = true;
                }

                if (HO_FLAG() && !sav_ck_ok)
                {
                    hoken[lc_eiyou].id_12 = temp_all_ten;
                    if (!HokenDefined.Hoken7Mode)
                        hoken[lc_eiyou].id_14 = temp_id14;
                    ((IMCINF07)HokenDefined.HC07).DeferCall(PHALGO_STRUCT(), 18966, 18967, 3);
                }
            }

            // When 6501 is present, 16382 is inserted if missing and priced at 0.5% of the base.
            // Example: 20000 gives 100.0. Its `id_14` is written regardless of `Hoken7Mode`.
            int lc_kango = SBL_SEARCH_1_BY_LC(rec, 6501, 5, 0, 0, 0, 0, 0);
            int lc_kango_kasan = SBL_SEARCH_1_BY_LC(rec, 16382, 5, 0, 0, 0, 0, 0);
            if (HOKEN_EXIST(lc_kango) &&
                HOKEN_NOT_EXIST(lc_kango_kasan))
            {
                if (HO_FLAG() && HokenDefined.Hoken7Mode)
                {
                    lc_kango_kasan = rec + 1;
                    ((IMCINF07)HokenDefined.HC07).InsertKo2(PHALGO_STRUCT(), ref rec, ref lc_kango_kasan, logic, 119, 2631, 0);
                }
            }

            if (HOKEN_EXIST(lc_kango) && HOKEN_EXIST(lc_kango_kasan))
            {
                if (iLp == 1)
                    SET_HOKEN_KU_DENCD(lc_kango_kasan, 532721);
                else if (iLp == 2)
                    SET_HOKEN_KU_DENCD(lc_kango_kasan, 533721);
                else if (iLp == 3)
                    SET_HOKEN_KU_DENCD(lc_kango_kasan, 534721);
                temp_ten = R4SHA5NYU(temp_all_ten * 0.005);
                SET_NUM(ref temp_id14, 5);
                SBL_SANTEI(lc_kango_kasan, rec, 16382, temp_ten, 1);
                if (HO_FLAG())
                {
                    hoken[lc_kango_kasan].id_12 = temp_all_ten;
                    hoken[lc_kango_kasan].id_14 = temp_id14;
                    ((IMCINF07)HokenDefined.HC07).DeferCall(PHALGO_STRUCT(), 16382, 16383, 3);
                }
            }

            // The caller reads the results from the ref parameters and from the `hoken` entries.
            // The return value carries no information.
            return 0;
        }


    }
}
