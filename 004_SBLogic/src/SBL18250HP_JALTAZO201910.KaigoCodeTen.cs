/*
 * Computes the service code and billable points for one visiting-rehabilitation entry, hoken[rec],
 * and codes and bills the add-on entries found around it. GetKaigoCodeTen first fixes a kind code
 * from the level and two marker entries. It then dispatches on pair.ActionLC to set a service
 * number, base points, keikakuKubun and a set of flags. Those flags drive one reduction, a
 * service-code lookup chosen by keikakuKubun, and a long run of add-on searches; each writes a
 * code onto its entry, bills it and adds its points to ten or to the running totalTen. The last
 * two blocks turn totalTen into percentage add-ons and queue deferred calls through the HC07
 * interface. ten, dencd and dencdstr return to the caller by reference, and the method returns 0.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SailBoatLib;
using SBLBase;

#pragma warning disable 168
#pragma warning disable 219

namespace SBLogic
{
    /// <summary> 
    /// 訪問リハビリテーション 
    /// </summary> 
    public partial class SBL18250HP_JALTAZO201910 : SBLBaseHP_JALTAZO201910_Kaigo, SBLBase.ISBLogicHP
    {
        #region 訪問リハビリテーション
        /// <summary>
        /// サービスコードと点数を取得
        /// </summary>
        /// <param name="baselc">要介護の基点</param>
        /// <param name="YouKaigoKubun">要介護区分</param>
        /// <param name="dencd">サービスコード</param>
        /// <param name="ten">請求点数</param>
        /// <param name="dencdstr">サービスコード(文字列)</param>
        /// <returns></returns>
        private int GetKaigoCodeTen(uint baselc, int YouKaigoKubun, ref int dencd, ref int ten, ref string dencdstr)
        {
            // btmp only carries the warning text handed to OUT_WARNINGMSG. That happens when a
            // 5690 entry is billed for a YouKaigoKubun outside both recognised groups while
            // Hoken7Mode is on; otherwise btmp stays null.
            string btmp = null;
            //サービス種類コード
            int kindCode = 0;
            // The YouKaigoKubun argument is replaced here by the value GET_YOUKAIGO_KUBUN reads
            // from rec. Every later branch, every GetKaigoTen and KAIGO_GETCODE call and every
            // service-code lookup therefore keys on the record's own level, not on what the caller
            // passed in.
            YouKaigoKubun = GET_YOUKAIGO_KUBUN(rec);
            // bChusei and bZanteiU classify the entry by kind code. The non-YOUSHIEN branch and
            // both marker searches set bChusei; the YOUSHIEN branch and the 18453 marker set
            // bZanteiU. Many add-on blocks below pick a code beginning 25 or 26 when bZanteiU is
            // set and one beginning 22 or 23 otherwise.
            bool bChusei = false;
            // bYobouRiha is set only by 18388, 18390, 18391 and 18394 to 18397. It is read only
            // when 14727 is billed, where it selects 256000/226000 instead of 259000/229000.
            bool bYobouRiha = false;
            // bhaisi is set by every branch with keikakuKubun 2 or 5, bshochi by those with 3 or
            // 6, and bYoushochi by those with 7 or 10. The add-on blocks test bChusei, bhaisi,
            // bshochi and bYoushochi in that order, so only the first true flag decides a code.
            bool bhaisi = false;
            bool bshochi = false;
            bool bYoushochi = false;
            bool bZanteiU = false;
            // bManab marks the within-period variants and bManac the beyond-period variants of the
            // 18386 and 18440 groups. No branch sets both. Near the end they gate billing of 18937
            // and 18938 respectively.
            bool bManab = false;
            bool bManac = false;

            // YOUSHIEN_1 and YOUSHIEN_2 start with kind code 260000 and bZanteiU. Every other
            // YouKaigoKubun, including values outside the known set, starts with 230000 and
            // bChusei.
            HOKEN_IF(YouKaigoKubun == HokenDefined.YOUSHIEN_1 || YouKaigoKubun == HokenDefined.YOUSHIEN_2);
                SET_NUM(ref kindCode, 260000);
                SET_NUM(ref bZanteiU, true);
            HOKEN_ELSE();
                SET_NUM(ref kindCode, 230000);
                SET_NUM(ref bChusei, true);
            HOKEN_END_IF();

            // A found 18452 entry overrides the kind code to 220000; otherwise a found 18453 gives
            // 250000 and sets bZanteiU. Neither branch clears bZanteiU. A YOUSHIEN entry that also
            // has 18452 therefore ends with kind code 220000 and both bChusei and bZanteiU set,
            // which steers the 18420 fallback to 256109.
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 18452, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC)));
                SET_NUM(ref kindCode, 220000);
                SET_NUM(ref bChusei, true);
            HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 18453, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC)));
                SET_NUM(ref kindCode, 250000);
                SET_NUM(ref bChusei, true);
                SET_NUM(ref bZanteiU, true);
            HOKEN_END_IF();

            // serviceNo is the row number handed to the GetServiceCode_* lookup for the chosen
            // keikakuKubun. Numbering restarts in each ActionLC group. Where a branch finds a 6206
            // entry, it shifts serviceNo by that group's fixed step (2, 4, 6, 10, 12, 46 or 52) to
            // reach a different row.
            int serviceNo = 0;
            // The check flags tie the chosen ActionLC to later rules. bCheckResult1 through 6 pair
            // with the six reduction searches: 1 with 5481, 2 with 18454, and 3 to 6 with 5482 to
            // 5485. bCheckResult7 gates the 7117, 7118, 7129 and 7120 add-ons, and bCheckResult8
            // gates the 7121 check that sets blFlame.
            bool bCheckResult7 = false;
            bool bCheckResult8 = false;
            bool bCheckResult1 = false;
            bool bCheckResult2 = false;
            bool bCheckResult3 = false;
            bool bCheckResult4 = false;
            bool bCheckResult5 = false;
            bool bCheckResult6 = false;
            // Both special-management flags are set together by every keikakuKubun 2 and 5 branch.
            // They gate billing of 5690 and 4411 respectively, and no other group reaches those
            // entries.
            bool bTokubetsuKanriKahan = false;
            bool bTokubetsuKanriSidouKahan = false;
            // bEiyouKanri is set only by the keikakuKubun 3 and 6 branches. It is the only route
            // by which an 18215 or 18221 amount is subtracted from ten.
            bool bEiyouKanri = false;
            // bHyojunRiharyou is set wherever a branch finds the 6206 entry. Later it scales ten
            // by 0.97 and may insert a companion entry when no 5688 entry exists.
            bool bHyojunRiharyou = false;
            // bHoumonRihaHi1 is set only for 18398 with SHOCHI_JIKAN from 3.0 to under 8.0. It
            // stops the 14693 and second 18426 add-ons and switches royaku1 to 60.
            bool bHoumonRihaHi1 = false;
            // totalTen is seeded from ten once the ten-affecting add-ons are done. Later add-ons
            // accumulate only here, and the 16514 block finally overwrites it with a percentage
            // amount.
            int totalTen = 0;
            // keikakuKubun takes the values 1 to 7 or 10 from the dispatch. It stays 0 when
            // ActionLC matches no branch, and always for 18398, which is handled outside the
            // chain. A 0 runs no service-code lookup and matches none of the percentage rate
            // branches.
            int keikakuKubun = 0;
            // bServiceCodeOnly is set in the SHOCHI_JIKAN-under-3.0 paths. It keeps
            // SetTanisuuFromServiceCode from replacing the zero ten those paths store.
            bool bServiceCodeOnly = false;

            // 18398 is handled in its own block before the main chain, and no branch of the chain
            // tests 18398. Its keikakuKubun therefore stays 0 and no GetServiceCode_* lookup runs
            // for it. A SHOCHI_JIKAN under 3.0 or at 8.0 and above sets nothing here, leaving
            // dencd and ten as the caller passed them.
            HOKEN_IF(pair.ActionLC == 18398);
                //訪問リハビリ費Ⅰ●091 ★161 \225 \376
                HOKEN_IF(hoken[rec].SHOCHI_JIKAN() >= 3.0 && hoken[rec].SHOCHI_JIKAN() < 8.0);
                    // The bands are half-open. A SHOCHI_JIKAN of 3.5 takes the first band, 4.0 to
                    // under 6.0 the second, and 6.0 to under 8.0 the third. Both dencd and ten
                    // come from KAIGO_GETTEN calls carrying each band's own figures.
                    HOKEN_IF(hoken[rec].SHOCHI_JIKAN() < 4.0);
                        SET_NUM(ref dencd, KAIGO_GETTEN(0, -1, -1, -1, -1, 1561, -1));
                        SET_NUM(ref ten, KAIGO_GETTEN(0, -1, -1, -1, -1, 650, -1, 654));
                    HOKEN_ELSE_IF(hoken[rec].SHOCHI_JIKAN() < 6.0);
                        SET_NUM(ref dencd, KAIGO_GETTEN(0, -1, -1, -1, -1, 1571, -1));
                        SET_NUM(ref ten, KAIGO_GETTEN(0, -1, -1, -1, -1, 900, -1, 905));
                    HOKEN_ELSE();
                        SET_NUM(ref dencd, KAIGO_GETTEN(0, -1, -1, -1, -1, 1581, -1));
                        SET_NUM(ref ten, KAIGO_GETTEN(0, -1, -1, -1, -1, 1250, -1, 1257));
                    HOKEN_END_IF();
                    // The flags below are set only inside the 3.0 to 8.0 range. An 18398 entry
                    // outside it also skips every reduction, the blFlame check and the 7117-group
                    // add-ons.
                    SET_NUM(ref bHoumonRihaHi1, true);
                    SET_NUM(ref bCheckResult1, true);
                    SET_NUM(ref bCheckResult7, true);
                    SET_NUM(ref bCheckResult8, true);
                    SET_NUM(ref bCheckResult2, true);
                HOKEN_END_IF();
            HOKEN_END_IF();

            // Main dispatch. At most one branch matches a given ActionLC. Most branches fix
            // serviceNo, take ten from GetKaigoTen for that ActionLC and level, set the check
            // flags and keikakuKubun, and set one category flag. An ActionLC absent from every
            // branch leaves all of these at their initial values.
            HOKEN_IF(pair.ActionLC == 18386);
                //'訪問リハビリ費Ⅰイ生活行為向上リハ（リハ実施12月以内）
                SET_NUM(ref serviceNo, 1);
                // GetKaigoTen gives the base points for this ActionLC and level. The reduction,
                // the code-based replacement, the 0.97 factor and the ten add-ons below all start
                // from this value.
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult2, true);
                // 18386 is the only branch of its group that sets dencd directly, from
                // KAIGO_GETCODE with the level and a code list. Because keikakuKubun is 1, the
                // GetServiceCode_KA22 call later replaces dencd whenever HO_FLAG() holds.
                SET_NUM(ref dencd, KAIGO_GETCODE(YouKaigoKubun, -1, 1111, 1121, 1131, 1141, 1151, -1, -1));
                SET_NUM(ref keikakuKubun, 1);
                SET_NUM(ref bManab, true);
            // 14731 is the beyond-period counterpart of 18386. It takes serviceNo 2 and bManac
            // instead of bManab, and leaves dencd to the lookup.
            HOKEN_ELSE_IF(pair.ActionLC == 14731);
                //'訪問リハビリ費Ⅰイ生活行為向上リハ（リハ実施12月超）
                SET_NUM(ref serviceNo, 2);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult2, true);
                SET_NUM(ref keikakuKubun, 1);
                SET_NUM(ref bManac, true);
            // 18387 and 14732 repeat the 18386/14731 pattern with serviceNo 3 and 4, again split
            // between bManab and bManac.
            HOKEN_ELSE_IF(pair.ActionLC == 18387);
                //訪問リハビリ費Ⅰロ栄養スクリーニング加算（リハ実施12月以内）
                SET_NUM(ref serviceNo, 3);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult2, true);
                SET_NUM(ref keikakuKubun, 1);
                SET_NUM(ref bManab, true);
            HOKEN_ELSE_IF(pair.ActionLC == 14732);
                //'訪問リハビリ費Ⅰロ栄養スクリーニング加算（リハ実施12月超）
                SET_NUM(ref serviceNo, 4);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult2, true);
                SET_NUM(ref keikakuKubun, 1);
                SET_NUM(ref bManac, true);
            // serviceNo 5 to 10 cover 18388 to 18391, 18816 and 18817. 18388, 18390 and 18391 set
            // bYobouRiha while 18389, 18816 and 18817 set no category flag; the difference matters
            // only if 14727 is present.
            HOKEN_ELSE_IF(pair.ActionLC == 18388);
                //'訪問リハビリ費Ⅰハ（ホ）（ヘ）（ト）加算（リハ実施12月以内）
                SET_NUM(ref serviceNo, 5);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult2, true);
                SET_NUM(ref keikakuKubun, 1);
                SET_NUM(ref bYobouRiha, true);
            HOKEN_ELSE_IF(pair.ActionLC == 18389);
                //'訪問リハビリ費Ⅰハ（ホ）（ヘ）（ト）加算（リハ実施12月超）
                SET_NUM(ref serviceNo, 6);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult2, true);
                SET_NUM(ref keikakuKubun, 1);
            HOKEN_ELSE_IF(pair.ActionLC == 18390);
                //'訪問リハビリ費Ⅰハ（ホ）（ヘ）（ト）加算（リハ実施12月以内）栄養スクリーニング加算を算定
                SET_NUM(ref serviceNo, 7);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult2, true);
                SET_NUM(ref keikakuKubun, 1);
                SET_NUM(ref bYobouRiha, true);
            HOKEN_ELSE_IF(pair.ActionLC == 18391);
                //'訪問リハビリ費Ⅰハ（ホ）（ヘ）（ト）加算（リハ実施12月以内）栄養スクリーニング加算を算定
                SET_NUM(ref serviceNo, 8);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult2, true);
                SET_NUM(ref keikakuKubun, 1);
                SET_NUM(ref bYobouRiha, true);
            HOKEN_ELSE_IF(pair.ActionLC == 18816);
                //'訪問リハビリ費Ⅰロ栄養スクリーニング加算、ハ（ホ）（ヘ）（ト）加算（リハ実施12月以内）
                SET_NUM(ref serviceNo, 9);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult2, true);
                SET_NUM(ref keikakuKubun, 1);
            HOKEN_ELSE_IF(pair.ActionLC == 18817);
                //'訪問リハビリ費Ⅰロ栄養スクリーニング加算、ハ（ホ）（ヘ）（ト）加算（リハ実施12月超）
                SET_NUM(ref serviceNo, 10);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult2, true);
                SET_NUM(ref keikakuKubun, 1);
            // From 18392 through 18819 each branch also checks for 6206. When the entry is found,
            // bHyojunRiharyou is set and serviceNo moves up by 10, so 11 becomes 21 and 20 becomes
            // 30. This selects a different KA22 row and later applies the 0.97 factor to ten.
            HOKEN_ELSE_IF(pair.ActionLC == 18392);
                //'訪問リハビリ費Ⅰイ生活行為向上リハ加算（リハ実施12月以内）
                SET_NUM(ref serviceNo, 11);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult2, true);
                SET_NUM(ref keikakuKubun, 1);
                SET_NUM(ref bManab, true);
                // Every 6206 check in the method uses the same search arguments, so all branches
                // agree on whether that entry is present.
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                    //'入院受入１
                    SET_NUM(ref bHyojunRiharyou, true);
                    ADD(ref serviceNo, 10);
                HOKEN_END_IF();
            HOKEN_ELSE_IF(pair.ActionLC == 14737);
                //'訪問リハビリ費Ⅰイ生活行為向上リハ加算（リハ実施12月超）
                SET_NUM(ref serviceNo, 12);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult2, true);
                SET_NUM(ref keikakuKubun, 1);
                SET_NUM(ref bManac, true);
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                    //入院受入１
                    SET_NUM(ref bHyojunRiharyou, true);
                    ADD(ref serviceNo, 10);
                HOKEN_END_IF();
            HOKEN_ELSE_IF(pair.ActionLC == 18393);
                //'訪問リハビリ費Ⅰロ栄養スクリーニング加算加算（リハ実施12月以内）
                SET_NUM(ref serviceNo, 13);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult2, true);
                SET_NUM(ref keikakuKubun, 1);
                SET_NUM(ref bManab, true);
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                    //'入院受入１
                    SET_NUM(ref bHyojunRiharyou, true);
                    ADD(ref serviceNo, 10);
                HOKEN_END_IF();
            HOKEN_ELSE_IF(pair.ActionLC == 14738);
                //'訪問リハビリ費Ⅰロ栄養スクリーニング加算加算（リハ実施12月超）
                SET_NUM(ref serviceNo, 14);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult2, true);
                SET_NUM(ref keikakuKubun, 1);
                SET_NUM(ref bManac, true);
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                    //'入院受入１
                    SET_NUM(ref bHyojunRiharyou, true);
                    ADD(ref serviceNo, 10);
                HOKEN_END_IF();
            HOKEN_ELSE_IF(pair.ActionLC == 18394);
                //'訪問リハビリ費Ⅰハ（ホ）（ヘ）（ト）加算（リハ実施12月以内）栄養スクリーニング加算を算定
                SET_NUM(ref serviceNo, 15);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult2, true);
                SET_NUM(ref keikakuKubun, 1);
                SET_NUM(ref bYobouRiha, true);
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                    //'入院受入１
                    SET_NUM(ref bHyojunRiharyou, true);
                    ADD(ref serviceNo, 10);
                HOKEN_END_IF();
            HOKEN_ELSE_IF(pair.ActionLC == 18395);
                //'訪問リハビリ費Ⅰハ（ホ）（ヘ）（ト）加算（リハ実施12月超）栄養スクリーニング加算を算定
                SET_NUM(ref serviceNo, 16);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult2, true);
                SET_NUM(ref keikakuKubun, 1);
                SET_NUM(ref bYobouRiha, true);
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                    //'入院受入１
                    SET_NUM(ref bHyojunRiharyou, true);
                    ADD(ref serviceNo, 10);
                HOKEN_END_IF();
            HOKEN_ELSE_IF(pair.ActionLC == 18396);
                //'訪問リハビリ費Ⅰロ栄養スクリーニング加算（リハ実施12月以内）栄養スクリーニング加算を算定
                SET_NUM(ref serviceNo, 17);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult2, true);
                SET_NUM(ref keikakuKubun, 1);
                SET_NUM(ref bYobouRiha, true);
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                    //'入院受入１
                    SET_NUM(ref bHyojunRiharyou, true);
                    ADD(ref serviceNo, 10);
                HOKEN_END_IF();
            HOKEN_ELSE_IF(pair.ActionLC == 18397);
                //'訪問リハビリ費Ⅰロ栄養スクリーニング加算とハ（ホ）（ヘ）（ト）加算を算定（リハ実施12月超）栄養スクリーニング加算を算定
                SET_NUM(ref serviceNo, 18);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult2, true);
                SET_NUM(ref keikakuKubun, 1);
                SET_NUM(ref bYobouRiha, true);
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                    //'入院受入１
                    SET_NUM(ref bHyojunRiharyou, true);
                    ADD(ref serviceNo, 10);
                HOKEN_END_IF();
            HOKEN_ELSE_IF(pair.ActionLC == 18818);
                //'訪問リハビリ費Ⅰロ栄養スクリーニング加算とハ（ホ）（ヘ）（ト）加算を算定（リハ実施12月以内）
                SET_NUM(ref serviceNo, 19);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult2, true);
                SET_NUM(ref keikakuKubun, 1);
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                    //'入院受入１
                    SET_NUM(ref bHyojunRiharyou, true);
                    ADD(ref serviceNo, 10);
                HOKEN_END_IF();
            HOKEN_ELSE_IF(pair.ActionLC == 18819);
                //'訪問リハビリ費Ⅰロ栄養スクリーニング加算とハ（ホ）（ヘ）（ト）加算を算定（リハ実施12月超）
                SET_NUM(ref serviceNo, 20);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult2, true);
                SET_NUM(ref keikakuKubun, 1);
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                    //'入院受入１
                    SET_NUM(ref bHyojunRiharyou, true);
                    ADD(ref serviceNo, 10);
                HOKEN_END_IF();
            // 18820 always takes serviceNo 31. Under 3.0 dencd and ten are 0, and bServiceCodeOnly
            // keeps SetTanisuuFromServiceCode from replacing the zero. The next bands store the
            // literal figures 654, 905 and 1257 rather than KAIGO_GETTEN results. At 8.0 or more
            // no band matches and ten keeps its incoming value.
            HOKEN_ELSE_IF(pair.ActionLC == 18820);
                //サービスコードのみ
                SET_NUM(ref serviceNo, 31);
                HOKEN_IF(hoken[rec].SHOCHI_JIKAN() < 3.0);
                    SET_NUM(ref bServiceCodeOnly, true);
                    SET_NUM(ref dencd, 0);
                    SET_NUM(ref ten, 0);
                HOKEN_ELSE_IF(hoken[rec].SHOCHI_JIKAN() < 4.0);
                    SET_NUM(ref dencd, 0);
                    SET_NUM(ref ten, 654);
                HOKEN_ELSE_IF(hoken[rec].SHOCHI_JIKAN() < 6.0);
                    SET_NUM(ref dencd, 0);
                    SET_NUM(ref ten, 905);
                HOKEN_ELSE_IF(hoken[rec].SHOCHI_JIKAN() < 8.0);
                    SET_NUM(ref dencd, 0);
                    SET_NUM(ref ten, 1257);
                HOKEN_END_IF();
                // bCheckResult7 is not set for 18820, so no 7117-group add-on is billed for it.
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult2, true);
                SET_NUM(ref keikakuKubun, 1);
            // This starts the keikakuKubun 2 group: 18250 to 18264 and 16573 to 16582. serviceNo
            // restarts at 1, and every branch sets bhaisi and both special-management flags. These
            // branches set only bCheckResult1 and 5 from the reduction set, so only the 5481 and
            // 5484 reductions can apply.
            HOKEN_ELSE_IF(pair.ActionLC == 18250);
                //訪問リハ費ⅡA　短期集中リハビリ加算無　初診時評価あり
                SET_NUM(ref serviceNo, 1);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bTokubetsuKanriKahan, true);
                SET_NUM(ref bTokubetsuKanriSidouKahan, true);
                SET_NUM(ref keikakuKubun, 2);
                SET_NUM(ref bhaisi, true);
            HOKEN_ELSE_IF(pair.ActionLC == 16573);
                //.訪問リハ費ⅡA　短期集中リハビリ加算無　初診時評価あり要支援1
                SET_NUM(ref serviceNo, 2);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bTokubetsuKanriKahan, true);
                SET_NUM(ref bTokubetsuKanriSidouKahan, true);
                SET_NUM(ref keikakuKubun, 2);
                SET_NUM(ref bhaisi, true);
            HOKEN_ELSE_IF(pair.ActionLC == 16574);
                //訪問リハ費ⅡA　短期集中リハビリ加算無　初診時評価あり要支援2
                SET_NUM(ref serviceNo, 3);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bTokubetsuKanriKahan, true);
                SET_NUM(ref bTokubetsuKanriSidouKahan, true);
                SET_NUM(ref keikakuKubun, 2);
                SET_NUM(ref bhaisi, true);
            HOKEN_ELSE_IF(pair.ActionLC == 18251);
                //.訪問リハ費ⅡA　短期集中リハビリ加算無　初診時評価なし
                SET_NUM(ref serviceNo, 4);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bTokubetsuKanriKahan, true);
                SET_NUM(ref bTokubetsuKanriSidouKahan, true);
                SET_NUM(ref keikakuKubun, 2);
                SET_NUM(ref bhaisi, true);
            HOKEN_ELSE_IF(pair.ActionLC == 16575);
                //'訪問リハ費ⅡA　短期集中リハビリ加算無　初診時評価なし要支援1
                SET_NUM(ref serviceNo, 5);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bTokubetsuKanriKahan, true);
                SET_NUM(ref bTokubetsuKanriSidouKahan, true);
                SET_NUM(ref keikakuKubun, 2);
                SET_NUM(ref bhaisi, true);
            HOKEN_ELSE_IF(pair.ActionLC == 16576);
                //'訪問リハ費ⅡA　短期集中リハビリ加算無　初診時評価なし要支援2
                SET_NUM(ref serviceNo, 6);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bTokubetsuKanriKahan, true);
                SET_NUM(ref bTokubetsuKanriSidouKahan, true);
                SET_NUM(ref keikakuKubun, 2);
                SET_NUM(ref bhaisi, true);
            HOKEN_ELSE_IF(pair.ActionLC == 18252);
                //'訪問リハ費ⅡA　短期集中リハビリ加算有　初診時評価あり
                SET_NUM(ref serviceNo, 7);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bTokubetsuKanriKahan, true);
                SET_NUM(ref bTokubetsuKanriSidouKahan, true);
                SET_NUM(ref keikakuKubun, 2);
                SET_NUM(ref bhaisi, true);
            HOKEN_ELSE_IF(pair.ActionLC == 16577);
                //'訪問リハ費ⅡA　短期集中リハビリ加算有　初診時評価あり要支援1
                SET_NUM(ref serviceNo, 8);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bTokubetsuKanriKahan, true);
                SET_NUM(ref bTokubetsuKanriSidouKahan, true);
                SET_NUM(ref keikakuKubun, 2);
                SET_NUM(ref bhaisi, true);
            HOKEN_ELSE_IF(pair.ActionLC == 18253);
                //訪問リハ費ⅡA　短期集中リハビリ加算有　初診時評価あり要支援2
                SET_NUM(ref serviceNo, 9);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bTokubetsuKanriKahan, true);
                SET_NUM(ref bTokubetsuKanriSidouKahan, true);
                SET_NUM(ref keikakuKubun, 2);
                SET_NUM(ref bhaisi, true);
            HOKEN_ELSE_IF(pair.ActionLC == 16578);
                //'訪問リハ費ⅡA　短期集中リハビリ加算有　初診時評価なし要介護1
                SET_NUM(ref serviceNo, 10);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bTokubetsuKanriKahan, true);
                SET_NUM(ref bTokubetsuKanriSidouKahan, true);
                SET_NUM(ref keikakuKubun, 2);
                SET_NUM(ref bhaisi, true);
            HOKEN_ELSE_IF(pair.ActionLC == 18254);
                //'訪問リハ費ⅡA　短期集中リハビリ加算有　初診時評価なし要介護2
                SET_NUM(ref serviceNo, 11);
                // From 18254 on, most branches in this group also set bCheckResult3, 4 and 6,
                // making the 5482, 5483 and 5485 reductions possible as well. 18256 and 18257 are
                // the exceptions and keep only 1 and 5.
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult3, true);
                SET_NUM(ref bCheckResult4, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bCheckResult6, true);
                SET_NUM(ref bTokubetsuKanriKahan, true);
                SET_NUM(ref bTokubetsuKanriSidouKahan, true);
                SET_NUM(ref keikakuKubun, 2);
                SET_NUM(ref bhaisi, true);
            HOKEN_ELSE_IF(pair.ActionLC == 18255);
                //'訪問リハ費ⅡA　短期集中リハビリ加算有　初診時評価なし要介護3
                SET_NUM(ref serviceNo, 12);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult3, true);
                SET_NUM(ref bCheckResult4, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bCheckResult6, true);
                SET_NUM(ref bTokubetsuKanriKahan, true);
                SET_NUM(ref bTokubetsuKanriSidouKahan, true);
                SET_NUM(ref keikakuKubun, 2);
                SET_NUM(ref bhaisi, true);
            HOKEN_ELSE_IF(pair.ActionLC == 18256);
                SET_NUM(ref serviceNo, 13);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bTokubetsuKanriKahan, true);
                SET_NUM(ref bTokubetsuKanriSidouKahan, true);
                SET_NUM(ref keikakuKubun, 2);
                SET_NUM(ref bhaisi, true);
            HOKEN_ELSE_IF(pair.ActionLC == 18257);
                SET_NUM(ref serviceNo, 14);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bTokubetsuKanriKahan, true);
                SET_NUM(ref bTokubetsuKanriSidouKahan, true);
                SET_NUM(ref keikakuKubun, 2);
                SET_NUM(ref bhaisi, true);
            HOKEN_ELSE_IF(pair.ActionLC == 18258);
                SET_NUM(ref serviceNo, 15);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult3, true);
                SET_NUM(ref bCheckResult4, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bCheckResult6, true);
                SET_NUM(ref bTokubetsuKanriKahan, true);
                SET_NUM(ref bTokubetsuKanriSidouKahan, true);
                SET_NUM(ref keikakuKubun, 2);
                SET_NUM(ref bhaisi, true);
            HOKEN_ELSE_IF(pair.ActionLC == 18259);
                //'訪問リハ費ⅡA　短期集中リハビリ加算無　生活行為向上リハ有
                SET_NUM(ref serviceNo, 16);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult3, true);
                SET_NUM(ref bCheckResult4, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bCheckResult6, true);
                SET_NUM(ref bTokubetsuKanriKahan, true);
                SET_NUM(ref bTokubetsuKanriSidouKahan, true);
                SET_NUM(ref keikakuKubun, 2);
                SET_NUM(ref bhaisi, true);
            HOKEN_ELSE_IF(pair.ActionLC == 18260);
                //'訪問リハ費ⅡA　短期集中リハビリ加算無　生活行為向上リハ有＋入院受入１
                SET_NUM(ref serviceNo, 17);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult3, true);
                SET_NUM(ref bCheckResult4, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bCheckResult6, true);
                SET_NUM(ref bTokubetsuKanriKahan, true);
                SET_NUM(ref bTokubetsuKanriSidouKahan, true);
                SET_NUM(ref keikakuKubun, 2);
                SET_NUM(ref bhaisi, true);
                // Here a found 6206 entry also replaces dencd through KAIGO_GETCODE and moves
                // serviceNo up by 6, so 17 becomes 23. With keikakuKubun 2 the later KA23_RO call
                // writes only dencdstr. The dencd chosen here is therefore the value that
                // ADD(kindCode) builds on and that returns to the caller.
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                    //'入院受入１
                    SET_NUM(ref dencd, KAIGO_GETCODE(YouKaigoKubun, 2801, 2806, 2811, 2816, 2821, 2826, -1, -1));
                    SET_NUM(ref bHyojunRiharyou, true);
                    ADD(ref serviceNo, 6);
                HOKEN_END_IF();
            HOKEN_ELSE_IF(pair.ActionLC == 16579);
                //訪問リハ費ⅡA　短期集中リハビリ加算無　生活行為向上リハ有
                SET_NUM(ref serviceNo, 18);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult3, true);
                SET_NUM(ref bCheckResult4, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bCheckResult6, true);
                SET_NUM(ref bTokubetsuKanriKahan, true);
                SET_NUM(ref bTokubetsuKanriSidouKahan, true);
                SET_NUM(ref keikakuKubun, 2);
                SET_NUM(ref bhaisi, true);
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                    //'入院受入１
                    SET_NUM(ref dencd, KAIGO_GETCODE(YouKaigoKubun, 2801, 2806, 2811, 2816, 2821, 2826, -1, -1));
                    SET_NUM(ref bHyojunRiharyou, true);
                    ADD(ref serviceNo, 6);
                HOKEN_END_IF();
            HOKEN_ELSE_IF(pair.ActionLC == 16580);
                //訪問リハ費ⅡA　短期集中リハビリ加算無　生活行為向上リハ有
                SET_NUM(ref serviceNo, 19);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult3, true);
                SET_NUM(ref bCheckResult4, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bCheckResult6, true);
                SET_NUM(ref bTokubetsuKanriKahan, true);
                SET_NUM(ref bTokubetsuKanriSidouKahan, true);
                SET_NUM(ref keikakuKubun, 2);
                SET_NUM(ref bhaisi, true);
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                    //'入院受入１
                    SET_NUM(ref dencd, KAIGO_GETCODE(YouKaigoKubun, 2801, 2806, 2811, 2816, 2821, 2826, -1, -1));
                    SET_NUM(ref bHyojunRiharyou, true);
                    ADD(ref serviceNo, 6);
                HOKEN_END_IF();
            HOKEN_ELSE_IF(pair.ActionLC == 18261);
                //訪問リハ費ⅡA　短期集中リハビリ加算無　生活行為向上リハ有
                SET_NUM(ref serviceNo, 20);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult3, true);
                SET_NUM(ref bCheckResult4, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bCheckResult6, true);
                SET_NUM(ref bTokubetsuKanriKahan, true);
                SET_NUM(ref bTokubetsuKanriSidouKahan, true);
                SET_NUM(ref keikakuKubun, 2);
                SET_NUM(ref bhaisi, true);
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                    //'入院受入１
                    SET_NUM(ref dencd, KAIGO_GETCODE(YouKaigoKubun, 2831, 2836, 2841, 2846, 2851, 2856, -1, -1));
                    SET_NUM(ref bHyojunRiharyou, true);
                    ADD(ref serviceNo, 6);
                HOKEN_END_IF();
            HOKEN_ELSE_IF(pair.ActionLC == 16581);
                //訪問リハ費ⅡA　短期集中リハビリ加算無　生活行為向上リハ有
                SET_NUM(ref serviceNo, 21);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult3, true);
                SET_NUM(ref bCheckResult4, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bCheckResult6, true);
                SET_NUM(ref bTokubetsuKanriKahan, true);
                SET_NUM(ref bTokubetsuKanriSidouKahan, true);
                SET_NUM(ref keikakuKubun, 2);
                SET_NUM(ref bhaisi, true);
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                    //'入院受入１
                    SET_NUM(ref dencd, KAIGO_GETCODE(YouKaigoKubun, 2801, 2806, 2811, 2816, 2821, 2826, -1, -1));
                    SET_NUM(ref bHyojunRiharyou, true);
                    ADD(ref serviceNo, 6);
                HOKEN_END_IF();
            HOKEN_ELSE_IF(pair.ActionLC == 16582);
                //訪問リハ費ⅡA　短期集中リハビリ加算無　生活行為向上リハ有
                SET_NUM(ref serviceNo, 22);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult3, true);
                SET_NUM(ref bCheckResult4, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bCheckResult6, true);
                SET_NUM(ref bTokubetsuKanriKahan, true);
                SET_NUM(ref bTokubetsuKanriSidouKahan, true);
                SET_NUM(ref keikakuKubun, 2);
                SET_NUM(ref bhaisi, true);
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                    //'入院受入１
                    SET_NUM(ref dencd, KAIGO_GETCODE(YouKaigoKubun, 2801, 2806, 2811, 2816, 2821, 2826, -1, -1));
                    SET_NUM(ref bHyojunRiharyou, true);
                    ADD(ref serviceNo, 6);
                HOKEN_END_IF();
            // 18262 and 18263 use serviceNo 29 and 30 and step by only 2 when 6206 is found,
            // giving 31 and 32. Each has its own KAIGO_GETCODE list.
            HOKEN_ELSE_IF(pair.ActionLC == 18262);
                //訪問リハ費ⅡA　短期集中リハビリ加算無　生活行為向上リハ有
                SET_NUM(ref serviceNo, 29);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult3, true);
                SET_NUM(ref bCheckResult4, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bCheckResult6, true);
                SET_NUM(ref bTokubetsuKanriKahan, true);
                SET_NUM(ref bTokubetsuKanriSidouKahan, true);
                SET_NUM(ref keikakuKubun, 2);
                SET_NUM(ref bhaisi, true);
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                    //'入院受入１
                    SET_NUM(ref dencd, KAIGO_GETCODE(YouKaigoKubun, 1121, 1126, 1131, 1136, 1141, 1146, -1, -1));
                    SET_NUM(ref bHyojunRiharyou, true);
                    ADD(ref serviceNo, 2);
                HOKEN_END_IF();
            HOKEN_ELSE_IF(pair.ActionLC == 18263);
                //訪問リハ費ⅡA　短期集中リハビリ加算無　生活行為向上リハ有
                SET_NUM(ref serviceNo, 30);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult3, true);
                SET_NUM(ref bCheckResult4, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bCheckResult6, true);
                SET_NUM(ref bTokubetsuKanriKahan, true);
                SET_NUM(ref bTokubetsuKanriSidouKahan, true);
                SET_NUM(ref keikakuKubun, 2);
                SET_NUM(ref bhaisi, true);
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                    //'入院受入１
                    SET_NUM(ref dencd, KAIGO_GETCODE(YouKaigoKubun, 1151, 1156, 1161, 1166, 1171, 1176, -1, -1));
                    SET_NUM(ref bHyojunRiharyou, true);
                    ADD(ref serviceNo, 2);
                HOKEN_END_IF();
            // This is the rehab-fee-only variant for keikakuKubun 2. serviceNo starts at 31 and is
            // replaced by band: 33 under 3.0, 34 under 4.0 and 35 under 6.0. The 6.0 to 8.0 band
            // and values of 8.0 or more keep 31, and 8.0 or more also leaves ten unchanged.
            // bCheckResult7 is not set, so the 7117-group add-ons are skipped.
            HOKEN_ELSE_IF(pair.ActionLC == 18264);
                //'訪問リハ費ⅡB リハ料のみ
                SET_NUM(ref serviceNo, 31);
                HOKEN_IF(hoken[rec].SHOCHI_JIKAN() < 3.0);
                    SET_NUM(ref serviceNo, 33);//'サービスコードのみ
                    SET_NUM(ref dencd, 0);
                    SET_NUM(ref ten, 0);
                    SET_NUM(ref bServiceCodeOnly, true);
                HOKEN_ELSE_IF(hoken[rec].SHOCHI_JIKAN() < 4.0);
                    SET_NUM(ref serviceNo, 34);
                    SET_NUM(ref dencd, 0);
                    SET_NUM(ref ten, KAIGO_GETTEN(0, -1, -1, -1, -1, 650, -1, 654));
                HOKEN_ELSE_IF(hoken[rec].SHOCHI_JIKAN() < 6.0);
                    SET_NUM(ref serviceNo, 35);
                    SET_NUM(ref dencd, 0);
                    SET_NUM(ref ten, KAIGO_GETTEN(0, -1, -1, -1, -1, 900, -1, 905));
                HOKEN_ELSE_IF(hoken[rec].SHOCHI_JIKAN() < 8.0);
                    SET_NUM(ref dencd, 0);
                    SET_NUM(ref ten, KAIGO_GETTEN(0, -1, -1, -1, -1, 1250, -1, 1257));
                HOKEN_END_IF();
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult3, true);
                SET_NUM(ref bCheckResult4, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bCheckResult6, true);
                SET_NUM(ref bTokubetsuKanriKahan, true);
                SET_NUM(ref bTokubetsuKanriSidouKahan, true);
                SET_NUM(ref keikakuKubun, 2);
                SET_NUM(ref bhaisi, true);
            // This starts the keikakuKubun 3 group: 18265 to 18271 and 16583 to 16590. Each branch
            // sets bEiyouKanri and bshochi and only bCheckResult1, so among the reductions only
            // 5481 can apply. The 18420 and first 18426 blocks recognise 18265 to 18270 by exact
            // ActionLC.
            HOKEN_ELSE_IF(pair.ActionLC == 18265);
                //Ⅲ　訪問 リハ費Ⅲイ（理学療法士が訪問）短期集中リハ加算有
                SET_NUM(ref serviceNo, 1);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bEiyouKanri, true);
                SET_NUM(ref keikakuKubun, 3);
                SET_NUM(ref bshochi, true);
            HOKEN_ELSE_IF(pair.ActionLC == 16583);
                SET_NUM(ref serviceNo, 2);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bEiyouKanri, true);
                SET_NUM(ref keikakuKubun, 3);
                SET_NUM(ref bshochi, true);
            HOKEN_ELSE_IF(pair.ActionLC == 16584);
                //'訪問リハ費Ⅲイ（理学療法士が訪問）短期集中リハ加算有要支援2
                SET_NUM(ref serviceNo, 3);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bEiyouKanri, true);
                SET_NUM(ref keikakuKubun, 3);
                SET_NUM(ref bshochi, true);
            HOKEN_ELSE_IF(pair.ActionLC == 18266);
                //'訪問リハ費Ⅲイ（理学療法士が訪問）短期集中リハ加算有要介護1
                SET_NUM(ref serviceNo, 4);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bEiyouKanri, true);
                SET_NUM(ref keikakuKubun, 3);
                SET_NUM(ref bshochi, true);
            HOKEN_ELSE_IF(pair.ActionLC == 16585);
                //'訪問リハ費Ⅲイ（理学療法士が訪問）短期集中リハ加算有要介護2
                SET_NUM(ref serviceNo, 5);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bEiyouKanri, true);
                SET_NUM(ref keikakuKubun, 3);
                SET_NUM(ref bshochi, true);
            HOKEN_ELSE_IF(pair.ActionLC == 16586);
                //'訪問リハ費Ⅲイ（理学療法士が訪問）短期集中リハ加算有要介護3
                SET_NUM(ref serviceNo, 6);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bEiyouKanri, true);
                SET_NUM(ref keikakuKubun, 3);
                SET_NUM(ref bshochi, true);
            HOKEN_ELSE_IF(pair.ActionLC == 18267);
                //'4.    訪問リハ費Ⅲイ（理学療法士が訪問）短期集中リハ加算有要介護4
                SET_NUM(ref serviceNo, 7);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bEiyouKanri, true);
                SET_NUM(ref keikakuKubun, 3);
                SET_NUM(ref bshochi, true);
            HOKEN_ELSE_IF(pair.ActionLC == 18268);
                //.訪問リハ費Ⅲイ（理学療法士が訪問）短期集中リハ加算有要介護5
                SET_NUM(ref serviceNo, 8);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bEiyouKanri, true);
                SET_NUM(ref keikakuKubun, 3);
                SET_NUM(ref bshochi, true);
            HOKEN_ELSE_IF(pair.ActionLC == 18269);
                //'訪問リハビリ費Ⅲ（理学療法士・作業療法士・言語聴覚士以外が訪問）短期集中リハ加算無
                SET_NUM(ref serviceNo, 9);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bEiyouKanri, true);
                SET_NUM(ref keikakuKubun, 3);
                SET_NUM(ref bshochi, true);
                // Of the 6206 checks in this group, only 18269 and 18270 also replace dencd.
                // 16587, 16588, 16589 and 16590 just set the flag and move serviceNo up by 6. For
                // keikakuKubun 3 the KA23_HA call then replaces dencd whenever HO_FLAG() holds.
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                    //'入院受入１
                    SET_NUM(ref dencd, KAIGO_GETCODE(YouKaigoKubun, 3256, 3257, 3258, 3259, 3260, 3261, -1, -1));
                    SET_NUM(ref bHyojunRiharyou, true);
                    ADD(ref serviceNo, 6);
                HOKEN_END_IF();
            HOKEN_ELSE_IF(pair.ActionLC == 16587);
                //'訪問リハ費Ⅲイ（理学療法士が訪問）短期集中リハ加算無要支援2
                SET_NUM(ref serviceNo, 10);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bEiyouKanri, true);
                SET_NUM(ref keikakuKubun, 3);
                SET_NUM(ref bshochi, true);
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                    //'入院受入１
                    SET_NUM(ref bHyojunRiharyou, true);
                    ADD(ref serviceNo, 6);
                HOKEN_END_IF();
            HOKEN_ELSE_IF(pair.ActionLC == 16588);
                //'訪問リハ費Ⅲイ（理学療法士が訪問）短期集中リハ加算無要介護1
                SET_NUM(ref serviceNo, 11);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bEiyouKanri, true);
                SET_NUM(ref keikakuKubun, 3);
                SET_NUM(ref bshochi, true);
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                    //'入院受入１
                    SET_NUM(ref bHyojunRiharyou, true);
                    ADD(ref serviceNo, 6);
                HOKEN_END_IF();
            HOKEN_ELSE_IF(pair.ActionLC == 18270);
                //.訪問リハ費Ⅲイ（理学療法士が訪問）短期集中リハ加算無要介護2
                SET_NUM(ref serviceNo, 12);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bEiyouKanri, true);
                SET_NUM(ref keikakuKubun, 3);
                SET_NUM(ref bshochi, true);
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                    //'入院受入１
                    SET_NUM(ref dencd, KAIGO_GETCODE(YouKaigoKubun, 3262, 3263, 3264, 3265, 3266, 3267, -1, -1));
                    SET_NUM(ref bHyojunRiharyou, true);
                    ADD(ref serviceNo, 6);
                HOKEN_END_IF();
            HOKEN_ELSE_IF(pair.ActionLC == 16589);
                //'訪問リハ費Ⅲイ（理学療法士が訪問）短期集中リハ加算無要介護3
                SET_NUM(ref serviceNo, 13);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bEiyouKanri, true);
                SET_NUM(ref keikakuKubun, 3);
                SET_NUM(ref bshochi, true);
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                    //'入院受入１
                    SET_NUM(ref bHyojunRiharyou, true);
                    ADD(ref serviceNo, 6);
                HOKEN_END_IF();
            HOKEN_ELSE_IF(pair.ActionLC == 16590);
                //'訪問リハ費Ⅲイ（理学療法士が訪問）短期集中リハ加算無要介護4
                SET_NUM(ref serviceNo, 14);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bEiyouKanri, true);
                SET_NUM(ref keikakuKubun, 3);
                SET_NUM(ref bshochi, true);
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                    //'入院受入１
                    SET_NUM(ref bHyojunRiharyou, true);
                    ADD(ref serviceNo, 6);
                HOKEN_END_IF();
            // Under 3.0 serviceNo is 0 and ten is 0, so only the service code is billed. The last
            // band here is a plain else, so every value of 6.0 or more takes serviceNo 23, dencd
            // 20 and the 1250/1257 figures. KAIGO_GETTEN receives -1 as its first argument here,
            // where 18398 and 18264 pass 0.
            HOKEN_ELSE_IF(pair.ActionLC == 18271);
                //'訪問リハビリ費Ⅲ（理学療法士・作業療法士・言語聴覚士以外が訪問）短期集中リハ加算無リハ料のみ
                HOKEN_IF(hoken[rec].SHOCHI_JIKAN() < 3.0);
                    SET_NUM(ref serviceNo, 0);//サービスコードのみ
                    SET_NUM(ref dencd, 0);
                    SET_NUM(ref ten, 0);
                    SET_NUM(ref bServiceCodeOnly, true);
                HOKEN_ELSE_IF(hoken[rec].SHOCHI_JIKAN() < 4.0);
                    SET_NUM(ref serviceNo, 21);
                    SET_NUM(ref dencd, 0);
                    SET_NUM(ref ten, KAIGO_GETTEN(-1, -1, -1, -1, -1, 650, -1, 654));
                HOKEN_ELSE_IF(hoken[rec].SHOCHI_JIKAN() < 6.0);
                    SET_NUM(ref serviceNo, 22);
                    SET_NUM(ref dencd, 0);
                    SET_NUM(ref ten, KAIGO_GETTEN(-1, -1, -1, -1, -1, 900, -1, 905));
                HOKEN_ELSE();
                    SET_NUM(ref serviceNo, 23);
                    SET_NUM(ref dencd, 20);
                    SET_NUM(ref ten, KAIGO_GETTEN(-1, -1, -1, -1, -1, 1250, -1, 1257));
                HOKEN_END_IF();
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bEiyouKanri, true);
                SET_NUM(ref keikakuKubun, 3);
                SET_NUM(ref bshochi, true);
            // This starts the keikakuKubun 7 group, 18272 to 18288, which is looked up through
            // GetServiceCode_KA23_NI. Each branch sets bYoushochi. 18274 to 18277 set only
            // bCheckResult1 and 5; the others also set 3, 4 and 6.
            HOKEN_ELSE_IF(pair.ActionLC == 18272);
                //Ⅴ介護予防（ホ）（ヘ）（ト） 短期集中リハ加算有要支援1
                SET_NUM(ref serviceNo, 1);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult3, true);
                SET_NUM(ref bCheckResult4, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bCheckResult6, true);
                SET_NUM(ref bYoushochi, true);
                SET_NUM(ref keikakuKubun, 7);
            HOKEN_ELSE_IF(pair.ActionLC == 18273);
                //Ⅴ介護予防（ホ）（ヘ）（ト） 短期集中リハ加算有要支援2
                SET_NUM(ref serviceNo, 2);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult3, true);
                SET_NUM(ref bCheckResult4, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bCheckResult6, true);
                SET_NUM(ref bYoushochi, true);
                SET_NUM(ref keikakuKubun, 7);
            HOKEN_ELSE_IF(pair.ActionLC == 18274);
                //Ⅴ. 介護予防（ト） 短期集中リハ加算有要支援1（理学療法士が訪問）
                SET_NUM(ref serviceNo, 3);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bYoushochi, true);
                SET_NUM(ref keikakuKubun, 7);
            HOKEN_ELSE_IF(pair.ActionLC == 18275);
                //Ⅴ. 介護予防（ト） 短期集中リハ加算無要支援2（理学療法士が訪問）
                SET_NUM(ref serviceNo, 4);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bYoushochi, true);
                SET_NUM(ref keikakuKubun, 7);
            HOKEN_ELSE_IF(pair.ActionLC == 18276);
                //Ⅴ．介護予防（ホ）（ヘ）（ト） 短期集中リハ加算無要支援1
                SET_NUM(ref serviceNo, 5);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bYoushochi, true);
                SET_NUM(ref keikakuKubun, 7);
            HOKEN_ELSE_IF(pair.ActionLC == 18277);
                //Ⅴ．介護予防（ホ）（ヘ）（ト） 短期集中リハ加算無要支援2
                SET_NUM(ref serviceNo, 6);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bYoushochi, true);
                SET_NUM(ref keikakuKubun, 7);
            HOKEN_ELSE_IF(pair.ActionLC == 18278);
                //Ⅴ．介護予防（ホ）（ヘ）（ト） 短期集中リハ加算有要支援1＋生活行為向上リハ
                SET_NUM(ref serviceNo, 7);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult3, true);
                SET_NUM(ref bCheckResult4, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bCheckResult6, true);
                SET_NUM(ref bYoushochi, true);
                SET_NUM(ref keikakuKubun, 7);
            HOKEN_ELSE_IF(pair.ActionLC == 18279);
                //Ⅴ．介護予防（ホ）（ヘ）（ト） 短期集中リハ加算有（Ⅰ）要支援2＋生活行為向上リハ
                SET_NUM(ref serviceNo, 8);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult3, true);
                SET_NUM(ref bCheckResult4, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bCheckResult6, true);
                SET_NUM(ref bYoushochi, true);
                SET_NUM(ref keikakuKubun, 7);
            HOKEN_ELSE_IF(pair.ActionLC == 18280);
                //.Ⅴ．介護予防（ト） 短期集中リハ加算有要支援1（理学療法士が訪問）＋生活行為向上リハ
                SET_NUM(ref serviceNo, 9);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult3, true);
                SET_NUM(ref bCheckResult4, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bCheckResult6, true);
                SET_NUM(ref bYoushochi, true);
                SET_NUM(ref keikakuKubun, 7);
            HOKEN_ELSE_IF(pair.ActionLC == 18281);
                //Ⅴ．介護予防（ト） 短期集中リハ加算無要支援2（理学療法士が訪問）＋生活行為向上リハ
                SET_NUM(ref serviceNo, 10);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult3, true);
                SET_NUM(ref bCheckResult4, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bCheckResult6, true);
                SET_NUM(ref bYoushochi, true);
                SET_NUM(ref keikakuKubun, 7);
            HOKEN_ELSE_IF(pair.ActionLC == 18282);
                //Ⅴ．介護予防（ホ）（ヘ）（ト） 短期集中リハ加算無要支援1＋生活行為向上リハ
                SET_NUM(ref serviceNo, 11);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult3, true);
                SET_NUM(ref bCheckResult4, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bCheckResult6, true);
                SET_NUM(ref bYoushochi, true);
                SET_NUM(ref keikakuKubun, 7);
            HOKEN_ELSE_IF(pair.ActionLC == 18283);
                //Ⅴ．介護予防（ホ）（ヘ）（ト） 短期集中リハ加算無要支援2＋生活行為向上リハ
                SET_NUM(ref serviceNo, 12);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult3, true);
                SET_NUM(ref bCheckResult4, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bCheckResult6, true);
                SET_NUM(ref bYoushochi, true);
                SET_NUM(ref keikakuKubun, 7);
            HOKEN_ELSE_IF(pair.ActionLC == 18284);
                //Ⅴ．介護予防（ホ）（ヘ）（ト） 短期集中リハ加算無（I）要支援1＋生活行為向上リハ
                SET_NUM(ref serviceNo, 13);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult3, true);
                SET_NUM(ref bCheckResult4, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bCheckResult6, true);
                SET_NUM(ref bYoushochi, true);
                SET_NUM(ref keikakuKubun, 7);
                // 18284 to 18287 check for 6206. A found entry replaces dencd with a KAIGO_GETCODE
                // result and moves serviceNo up by 4, so 13 becomes 17 and 16 becomes 20.
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                    //'入院受入１
                    SET_NUM(ref dencd, KAIGO_GETCODE(YouKaigoKubun, 4306, 4316, 4326, 4336, 4346, 4356, -1, -1));
                    SET_NUM(ref bHyojunRiharyou, true);
                    ADD(ref serviceNo, 4);
                HOKEN_END_IF();
            HOKEN_ELSE_IF(pair.ActionLC == 18285);
                //Ⅳ 介護予防（ホ）（ヘ）（ト） 理学療法士等が５回以上／月訪問し、かつ必要な情報提供等をすると、3回に１回（２月以上間隔）で算定。理学療法士が訪問し、短期集中リハ加算有要介護1＋入院受入
                SET_NUM(ref serviceNo, 14);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult3, true);
                SET_NUM(ref bCheckResult4, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bCheckResult6, true);
                SET_NUM(ref bYoushochi, true);
                SET_NUM(ref keikakuKubun, 7);
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                    //'入院受入１
                    SET_NUM(ref dencd, KAIGO_GETCODE(YouKaigoKubun, 4307, 4317, 4327, 4337, 4347, 4357, -1, -1));
                    SET_NUM(ref bHyojunRiharyou, true);
                    ADD(ref serviceNo, 4);
                HOKEN_END_IF();
            HOKEN_ELSE_IF(pair.ActionLC == 18286);
                //Ⅳ 介護予防（ホ）（ヘ）（ト） 理学療法士等が５回以上／月訪問し、かつ必要な情報提供等をすると、3回に１回（２月以上間隔）で算定。理学療法士が訪問し、短期集中リハ加算有要介護2＋入院受入
                SET_NUM(ref serviceNo, 15);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult3, true);
                SET_NUM(ref bCheckResult4, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bCheckResult6, true);
                SET_NUM(ref bYoushochi, true);
                SET_NUM(ref keikakuKubun, 7);
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                    //'入院受入１
                    SET_NUM(ref dencd, KAIGO_GETCODE(YouKaigoKubun, 4406, 4416, 4426, 4436, 4446, 4456, -1, -1));
                    SET_NUM(ref bHyojunRiharyou, true);
                    ADD(ref serviceNo, 4);
                HOKEN_END_IF();
            HOKEN_ELSE_IF(pair.ActionLC == 18287);
                //Ⅳ 介護予防（ホ）（ヘ）（ト） 理学療法士等が５回以上／月訪問し、かつ必要な情報提供等をすると、3回に１回（２月以上間隔）で算定。理学療法士が訪問し、短期集中リハ加算無要介護1＋入院受入
                SET_NUM(ref serviceNo, 16);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult3, true);
                SET_NUM(ref bCheckResult4, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bCheckResult6, true);
                SET_NUM(ref bYoushochi, true);
                SET_NUM(ref keikakuKubun, 7);
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                    //'入院受入１
                    SET_NUM(ref dencd, KAIGO_GETCODE(YouKaigoKubun, 4407, 4417, 4427, 4437, 4447, 4457, -1, -1));
                    SET_NUM(ref bHyojunRiharyou, true);
                    ADD(ref serviceNo, 4);
                HOKEN_END_IF();
            // This is banded like 18271, but serviceNo is never set on the under-3.0 path and
            // stays 0. In each other band the second SET_NUM on ten replaces the literal figure
            // with the KAIGO_GETTEN result, so only that value reaches later code.
            HOKEN_ELSE_IF(pair.ActionLC == 18288);
                //Ⅳ 介護予防（ホ）（ヘ）（ト） 理学療法士等が５回以上／月訪問し、かつ必要な情報提供等をすると、3回に１回（２月以上間隔）で算定。理学療法士が訪問し、短期集中リハ加算無リハ料のみ
                HOKEN_IF(hoken[rec].SHOCHI_JIKAN() < 3.0);
                    SET_NUM(ref dencd, 0);
                    SET_NUM(ref ten, 0);
                    SET_NUM(ref bServiceCodeOnly, true);
                HOKEN_ELSE_IF(hoken[rec].SHOCHI_JIKAN() < 4.0);
                    SET_NUM(ref dencd, 0);
                    SET_NUM(ref ten, 650);
                    SET_NUM(ref ten, KAIGO_GETTEN(0, 0, 0, 0, 0, 650, -1, 654));
                    SET_NUM(ref serviceNo, 21);
                HOKEN_ELSE_IF(hoken[rec].SHOCHI_JIKAN() < 6.0);
                    SET_NUM(ref dencd, 0);
                    SET_NUM(ref ten, 900);
                    SET_NUM(ref ten, KAIGO_GETTEN(0, 0, 0, 0, 0, 900, -1, 905));
                    SET_NUM(ref serviceNo, 22);
                HOKEN_ELSE();
                    SET_NUM(ref dencd, 0);
                    SET_NUM(ref ten, 1250);
                    SET_NUM(ref ten, KAIGO_GETTEN(0, 0, 0, 0, 0, 1250, -1, 1257));
                    SET_NUM(ref serviceNo, 23);
                HOKEN_END_IF();
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult3, true);
                SET_NUM(ref bCheckResult4, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bCheckResult6, true);
                SET_NUM(ref bYoushochi, true);
                SET_NUM(ref keikakuKubun, 7);
            // This starts the keikakuKubun 4 group: 18440 to 18451, 14746 to 14753 and 18887 to
            // 18890, looked up through GetServiceCode_KA25. 18440, 18441, 18446 and 18447 set
            // bManab, and 14746, 14747, 14752 and 14753 set bManac. The rest set neither, so 18937
            // and 18938 stay unbilled for them.
            HOKEN_ELSE_IF(pair.ActionLC == 18440);
                //訪問リハ費Ⅶイ（3ヶ月以内に実施・理学療法士が訪問）
                SET_NUM(ref serviceNo, 1);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult2, true);
                SET_NUM(ref keikakuKubun, 4);
                SET_NUM(ref bManab, true);
            HOKEN_ELSE_IF(pair.ActionLC == 14746);
                //'訪問リハ費Ⅶイ（3ヶ月を超えて実施・理学療法士が訪問）
                SET_NUM(ref serviceNo, 2);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult2, true);
                SET_NUM(ref keikakuKubun, 4);
                SET_NUM(ref bManac, true);
            HOKEN_ELSE_IF(pair.ActionLC == 18441);
                //訪問リハ費Ⅶロ（3ヶ月以内に実施・理学療法士・作業療法士・言語聴覚士以外が訪問）
                SET_NUM(ref serviceNo, 3);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult2, true);
                SET_NUM(ref keikakuKubun, 4);
                SET_NUM(ref bManab, true);
            HOKEN_ELSE_IF(pair.ActionLC == 14747);
                //'訪問リハ費Ⅶロ（3ヶ月を超えて実施・.理学療法士・作業療法士・言語聴覚士以外が訪問））
                SET_NUM(ref serviceNo, 4);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult2, true);
                SET_NUM(ref keikakuKubun, 4);
                SET_NUM(ref bManac, true);
            // serviceNo for 18442 to 18445 steps by 2 (5, 7, 9, 11), and 18887 and 18888 use 37
            // and 40. These branches have no 6206 check, so their row is fixed.
            HOKEN_ELSE_IF(pair.ActionLC == 18442);
                //'1009 090 (1)申請前に、実施したもの→090
                SET_NUM(ref serviceNo, 5);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult2, true);
                SET_NUM(ref keikakuKubun, 4);
            HOKEN_ELSE_IF(pair.ActionLC == 18443);
                //1011 090  (2)申請後に、実施（アセスメント時に実施）→090
                SET_NUM(ref serviceNo, 7);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult2, true);
                SET_NUM(ref keikakuKubun, 4);
            HOKEN_ELSE_IF(pair.ActionLC == 18444);
                //1010 040 (3)申請前に、実施しなかったもの→040
                SET_NUM(ref serviceNo, 9);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult2, true);
                SET_NUM(ref keikakuKubun, 4);
            HOKEN_ELSE_IF(pair.ActionLC == 18445);
                //1012 040 (4)申請後に、実施しなかったもの（アセスメント時に実施しなかった）→040
                SET_NUM(ref serviceNo, 11);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult2, true);
                SET_NUM(ref keikakuKubun, 4);
            HOKEN_ELSE_IF(pair.ActionLC == 18887);
                //'介護予防 訪問リハビリ(5)申請前に実施したもの 090
                SET_NUM(ref serviceNo, 37);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult2, true);
                SET_NUM(ref keikakuKubun, 4);
            HOKEN_ELSE_IF(pair.ActionLC == 18888);
                //'介護予防 訪問リハビリ(6)申請後に実施（アセスメント時に実施）090
                SET_NUM(ref serviceNo, 40);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult2, true);
                SET_NUM(ref keikakuKubun, 4);
            HOKEN_ELSE_IF(pair.ActionLC == 18446);
                //訪問リハ費Ⅶ3ヶ月以内に実施（特別地域加算）・理学療法士が訪問
                SET_NUM(ref serviceNo, 13);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult2, true);
                SET_NUM(ref keikakuKubun, 4);
                SET_NUM(ref bManab, true);
                // From 18446 on, a found 6206 entry replaces dencd and moves serviceNo up by 12,
                // so 13 becomes 25. 18889 and 18890 instead step by 46 and 52, turning 43 into 89
                // and 49 into 101. All of them then go through KA25, which replaces dencd again
                // when HO_FLAG() holds.
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                    //'入院受入１
                    SET_NUM(ref dencd, KAIGO_GETCODE(YouKaigoKubun, -1, -1, -1, -1, -1, -1, 1611, 1621));
                    SET_NUM(ref bHyojunRiharyou, true);
                    ADD(ref serviceNo, 12);
                HOKEN_END_IF();
            HOKEN_ELSE_IF(pair.ActionLC == 14752);
                //訪問リハ費Ⅶ3ヶ月を超えて実施（特別地域加算）・理学療法士が訪問
                SET_NUM(ref serviceNo, 14);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult2, true);
                SET_NUM(ref keikakuKubun, 4);
                SET_NUM(ref bManac, true);
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                    //'入院受入１
                    SET_NUM(ref dencd, KAIGO_GETCODE(YouKaigoKubun, -1, -1, -1, -1, -1, -1, 1851, 1853));
                    SET_NUM(ref bHyojunRiharyou, true);
                    ADD(ref serviceNo, 12);
                HOKEN_END_IF();
            HOKEN_ELSE_IF(pair.ActionLC == 18447);
                //訪問リハ費Ⅶ3ヶ月以内に実施（特別地域加算）・理学療法士・作業療法士・言語聴覚士以外が訪問
                SET_NUM(ref serviceNo, 15);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult2, true);
                SET_NUM(ref keikakuKubun, 4);
                SET_NUM(ref bManab, true);
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                    //'入院受入１
                    SET_NUM(ref dencd, KAIGO_GETCODE(YouKaigoKubun, -1, -1, -1, -1, -1, -1, 1711, 1721));
                    SET_NUM(ref bHyojunRiharyou, true);
                    ADD(ref serviceNo, 12);
                HOKEN_END_IF();
            HOKEN_ELSE_IF(pair.ActionLC == 14753);
                //訪問リハ費Ⅶ3ヶ月を超えて実施（特別地域加算）・理学療法士・作業療法士・言語聴覚士以外が訪問
                SET_NUM(ref serviceNo, 16);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult2, true);
                SET_NUM(ref keikakuKubun, 4);
                SET_NUM(ref bManac, true);
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                    //'入院受入１
                    SET_NUM(ref dencd, KAIGO_GETCODE(YouKaigoKubun, -1, -1, -1, -1, -1, -1, 1861, 1863));
                    SET_NUM(ref bHyojunRiharyou, true);
                    ADD(ref serviceNo, 12);
                HOKEN_END_IF();
            HOKEN_ELSE_IF(pair.ActionLC == 18448);
                //訪問リハ費Ⅶ申請前に、実施したもの（特別地域加算）
                SET_NUM(ref serviceNo, 17);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult2, true);
                SET_NUM(ref keikakuKubun, 4);
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                    //'入院受入１
                    SET_NUM(ref dencd, KAIGO_GETCODE(YouKaigoKubun, -1, -1, -1, -1, -1, -1, 3311, 3315));
                    SET_NUM(ref bHyojunRiharyou, true);
                    ADD(ref serviceNo, 12);
                HOKEN_END_IF();
            HOKEN_ELSE_IF(pair.ActionLC == 18449);
                //訪問リハ費Ⅶ申請後に、実施（アセスメント時に実施）（特別地域加算）
                SET_NUM(ref serviceNo, 19);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult2, true);
                SET_NUM(ref keikakuKubun, 4);
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                    //'入院受入１
                    SET_NUM(ref dencd, KAIGO_GETCODE(YouKaigoKubun, -1, -1, -1, -1, -1, -1, 3321, 3325));
                    SET_NUM(ref bHyojunRiharyou, true);
                    ADD(ref serviceNo, 12);
                HOKEN_END_IF();
            HOKEN_ELSE_IF(pair.ActionLC == 18450);
                //訪問リハ費Ⅶ申請前に、実施しなかったもの（特別地域加算）
                SET_NUM(ref serviceNo, 21);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult2, true);
                SET_NUM(ref keikakuKubun, 4);
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                    //'入院受入１
                    SET_NUM(ref dencd, KAIGO_GETCODE(YouKaigoKubun, -1, -1, -1, -1, -1, -1, 3331, 3335));
                    SET_NUM(ref bHyojunRiharyou, true);
                    ADD(ref serviceNo, 12);
                HOKEN_END_IF();
            HOKEN_ELSE_IF(pair.ActionLC == 18451);
                //訪問リハ費Ⅶ申請後に、実施しなかったもの（アセスメント時に実施しなかった）（特別地域加算）
                SET_NUM(ref serviceNo, 23);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult2, true);
                SET_NUM(ref keikakuKubun, 4);
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                    //'入院受入１
                    SET_NUM(ref dencd, KAIGO_GETCODE(YouKaigoKubun, -1, -1, -1, -1, -1, -1, 3341, 3345));
                    SET_NUM(ref bHyojunRiharyou, true);
                    ADD(ref serviceNo, 12);
                HOKEN_END_IF();
            HOKEN_ELSE_IF(pair.ActionLC == 18889);
                //介護予防 訪問リハビリ(7)申請前に実施したもの（特別地域加算）
                SET_NUM(ref serviceNo, 43);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult2, true);
                SET_NUM(ref keikakuKubun, 4);
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                    //'入院受入１
                    SET_NUM(ref dencd, KAIGO_GETCODE(YouKaigoKubun, -1, -1, -1, -1, -1, -1, 3341, 3345));
                    SET_NUM(ref bHyojunRiharyou, true);
                    ADD(ref serviceNo, 46);
                HOKEN_END_IF();
            HOKEN_ELSE_IF(pair.ActionLC == 18890);
                //介護予防 訪問リハビリ(8)申請後に実施しなかったもの（アセスメント時に実施しなかった）（特別地域加算）
                SET_NUM(ref serviceNo, 49);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult2, true);
                SET_NUM(ref keikakuKubun, 4);
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                    //'入院受入１
                    SET_NUM(ref dencd, KAIGO_GETCODE(YouKaigoKubun, -1, -1, -1, -1, -1, -1, 3341, 3345));
                    SET_NUM(ref bHyojunRiharyou, true);
                    ADD(ref serviceNo, 52);
                HOKEN_END_IF();
            // This starts the keikakuKubun 5 group: 18350 to 18363 and 14567 to 14576, looked up
            // through GetServiceCode_KA26_RO. Like group 2 it sets bhaisi and both
            // special-management flags. The 18420 and first 18426 blocks recognise 18350 to 18363
            // by ActionLC range.
            HOKEN_ELSE_IF(pair.ActionLC == 18350);
                //01002 Ⅱ訪問看護B（WCO/ROのいずれかでも適合しない場合→初回加算及び適合しない項目に０点）******
                SET_NUM(ref serviceNo, 1);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bTokubetsuKanriKahan, true);
                SET_NUM(ref bTokubetsuKanriSidouKahan, true);
                SET_NUM(ref keikakuKubun, 5);
                SET_NUM(ref bhaisi, true);
            // 14567, 14568, 14583 and 14584 also need CHECK_KEISAN_HANNI to place the calculation
            // date between H2704_START_DATE and KEISAN_END_DATE. Outside that range the chain
            // moves on, and since no later branch tests the same ActionLC, keikakuKubun stays 0
            // and nothing else in the dispatch is set.
            HOKEN_ELSE_IF(pair.ActionLC == 14567 && CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2704_START_DATE, HokenDefined.KEISAN_END_DATE));
                //09001  Ⅱ訪問看護A（短期集中リハ加算無、WOCもROも適合しない場合→初回加算を算定できない）******
                SET_NUM(ref serviceNo, 2);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bTokubetsuKanriKahan, true);
                SET_NUM(ref bTokubetsuKanriSidouKahan, true);
                SET_NUM(ref keikakuKubun, 5);
                SET_NUM(ref bhaisi, true);
            HOKEN_ELSE_IF(pair.ActionLC == 14568 && CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2704_START_DATE, HokenDefined.KEISAN_END_DATE));
                //09002  Ⅱ訪問看護A（短期集中リハ加算有、WOCもROも適合しない場合→初回加算を算定できない）******
                SET_NUM(ref serviceNo, 3);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bTokubetsuKanriKahan, true);
                SET_NUM(ref bTokubetsuKanriSidouKahan, true);
                SET_NUM(ref keikakuKubun, 5);
                SET_NUM(ref bhaisi, true);
            HOKEN_ELSE_IF(pair.ActionLC == 18351);
                //01004 Ⅱ訪問看護B（短期集中リハ加算無、WOCもROも適合しない場合→初回加算を算定できない）******
                SET_NUM(ref serviceNo, 4);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bTokubetsuKanriKahan, true);
                SET_NUM(ref bTokubetsuKanriSidouKahan, true);
                SET_NUM(ref keikakuKubun, 5);
                SET_NUM(ref bhaisi, true);
            HOKEN_ELSE_IF(pair.ActionLC == 14569);
                //09005  Ⅱ訪問看護A（短期集中リハ加算無、WOCもROも適合しない場合→初回加算及び適合しない項目に０点）******
                SET_NUM(ref serviceNo, 5);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bTokubetsuKanriKahan, true);
                SET_NUM(ref bTokubetsuKanriSidouKahan, true);
                SET_NUM(ref keikakuKubun, 5);
                SET_NUM(ref bhaisi, true);
            HOKEN_ELSE_IF(pair.ActionLC == 14570);
                //09006  Ⅱ訪問看護A（短期集中リハ加算有、WOCもROも適合しない場合→初回加算及び適合しない項目に０点）******
                SET_NUM(ref serviceNo, 6);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bTokubetsuKanriKahan, true);
                SET_NUM(ref bTokubetsuKanriSidouKahan, true);
                SET_NUM(ref keikakuKubun, 5);
                SET_NUM(ref bhaisi, true);
            HOKEN_ELSE_IF(pair.ActionLC == 18352);
                //01005 Ⅱ訪問看護B（短期集中リハ加算無、理学療法士等による訪問、WOCもROも適合しない場合→初回加算及び適合しない項目に０点）******
                SET_NUM(ref serviceNo, 7);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bTokubetsuKanriKahan, true);
                SET_NUM(ref bTokubetsuKanriSidouKahan, true);
                SET_NUM(ref keikakuKubun, 5);
                SET_NUM(ref bhaisi, true);
            HOKEN_ELSE_IF(pair.ActionLC == 14571);
                //09009  Ⅱ訪問看護A（短期集中リハ加算無、WOCのみ適合する場合→初回加算を算定できない）
                SET_NUM(ref serviceNo, 8);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bTokubetsuKanriKahan, true);
                SET_NUM(ref bTokubetsuKanriSidouKahan, true);
                SET_NUM(ref keikakuKubun, 5);
                SET_NUM(ref bhaisi, true);
            HOKEN_ELSE_IF(pair.ActionLC == 18353);
                //01007 Ⅱ訪問看護B（短期集中リハ加算無、WOCのみ適合）
                SET_NUM(ref serviceNo, 9);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bTokubetsuKanriKahan, true);
                SET_NUM(ref bTokubetsuKanriSidouKahan, true);
                SET_NUM(ref keikakuKubun, 5);
                SET_NUM(ref bhaisi, true);
            HOKEN_ELSE_IF(pair.ActionLC == 14572);
                //09010  Ⅱ訪問看護A（短期集中リハ加算無、WOCのみ適合->初回加算及び適合しない項目に０点）******
                SET_NUM(ref serviceNo, 10);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bTokubetsuKanriKahan, true);
                SET_NUM(ref bTokubetsuKanriSidouKahan, true);
                SET_NUM(ref keikakuKubun, 5);
                SET_NUM(ref bhaisi, true);
            HOKEN_ELSE_IF(pair.ActionLC == 18354);
                //01009 Ⅱ訪問看護B（短期集中リハ加算有、WOCのみ適合）******
                SET_NUM(ref serviceNo, 11);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult3, true);
                SET_NUM(ref bCheckResult4, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bCheckResult6, true);
                SET_NUM(ref bTokubetsuKanriKahan, true);
                SET_NUM(ref bTokubetsuKanriSidouKahan, true);
                SET_NUM(ref keikakuKubun, 5);
                SET_NUM(ref bhaisi, true);
            HOKEN_ELSE_IF(pair.ActionLC == 18355);
                //01011 Ⅱ訪問看護B（短期集中リハ加算無、理学療法士等による訪問、WOCのみ適合）
                SET_NUM(ref serviceNo, 12);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult3, true);
                SET_NUM(ref bCheckResult4, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bCheckResult6, true);
                SET_NUM(ref bTokubetsuKanriKahan, true);
                SET_NUM(ref bTokubetsuKanriSidouKahan, true);
                SET_NUM(ref keikakuKubun, 5);
                SET_NUM(ref bhaisi, true);
            HOKEN_ELSE_IF(pair.ActionLC == 18356);
                //01012 Ⅱ訪問看護B（短期集中リハ加算有、理学療法士等による訪問、WOCのみ適合）=＝＞037
                SET_NUM(ref serviceNo, 13);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bTokubetsuKanriKahan, true);
                SET_NUM(ref bTokubetsuKanriSidouKahan, true);
                SET_NUM(ref keikakuKubun, 5);
                SET_NUM(ref bhaisi, true);
            HOKEN_ELSE_IF(pair.ActionLC == 18357);
                //01013 Ⅱ訪問看護B（短期集中リハ加算無、理学療法士等による訪問、WOCのみ適合）
                SET_NUM(ref serviceNo, 14);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bTokubetsuKanriKahan, true);
                SET_NUM(ref bTokubetsuKanriSidouKahan, true);
                SET_NUM(ref keikakuKubun, 5);
                SET_NUM(ref bhaisi, true);
            HOKEN_ELSE_IF(pair.ActionLC == 18358);
                //01014 Ⅱ訪問看護B（短期集中リハ加算有、理学療法士等による訪問、WOCのみ適合->初回加算及び適合しない項目に０点）
                SET_NUM(ref serviceNo, 15);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult3, true);
                SET_NUM(ref bCheckResult4, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bCheckResult6, true);
                SET_NUM(ref bTokubetsuKanriKahan, true);
                SET_NUM(ref bTokubetsuKanriSidouKahan, true);
                SET_NUM(ref keikakuKubun, 5);
                SET_NUM(ref bhaisi, true);
            HOKEN_ELSE_IF(pair.ActionLC == 18359);
                //短期集中リハビリ加算無、生活行為向上リハビリ加算有、WOC、RO両方適合
                SET_NUM(ref serviceNo, 16);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult3, true);
                SET_NUM(ref bCheckResult4, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bCheckResult6, true);
                SET_NUM(ref bTokubetsuKanriKahan, true);
                SET_NUM(ref bTokubetsuKanriSidouKahan, true);
                SET_NUM(ref keikakuKubun, 5);
                SET_NUM(ref bhaisi, true);
            HOKEN_ELSE_IF(pair.ActionLC == 18360);
                //短期集中リハビリ加算無、生活行為向上リハビリ加算有、WOC、RO両方適合、入院受入１
                SET_NUM(ref serviceNo, 17);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult3, true);
                SET_NUM(ref bCheckResult4, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bCheckResult6, true);
                SET_NUM(ref bTokubetsuKanriKahan, true);
                SET_NUM(ref bTokubetsuKanriSidouKahan, true);
                SET_NUM(ref keikakuKubun, 5);
                SET_NUM(ref bhaisi, true);
                // Here a found 6206 entry sets dencd and moves serviceNo up by 6. Unlike group 2,
                // the KA26_RO call for keikakuKubun 5 writes dencd as well, so this dencd is
                // replaced whenever HO_FLAG() holds.
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                    //'入院受入１
                    SET_NUM(ref dencd, KAIGO_GETCODE(YouKaigoKubun, -1, -1, -1, -1, -1, -1, 2611, 2621));
                    SET_NUM(ref bHyojunRiharyou, true);
                    ADD(ref serviceNo, 6);
                HOKEN_END_IF();
            HOKEN_ELSE_IF(pair.ActionLC == 14573);
                //09014  Ⅱ訪問看護A（短期集中リハ加算無、生活行為向上リハ加算有WOC、RO両方適合WOCに初回加算及び適合しない項目に
                SET_NUM(ref serviceNo, 18);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult3, true);
                SET_NUM(ref bCheckResult4, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bCheckResult6, true);
                SET_NUM(ref bTokubetsuKanriKahan, true);
                SET_NUM(ref bTokubetsuKanriSidouKahan, true);
                SET_NUM(ref keikakuKubun, 5);
                SET_NUM(ref bhaisi, true);
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                    //'入院受入１
                    SET_NUM(ref dencd, KAIGO_GETCODE(YouKaigoKubun, -1, -1, -1, -1, -1, -1, 2611, 2621));
                    SET_NUM(ref bHyojunRiharyou, true);
                    ADD(ref serviceNo, 6);
                HOKEN_END_IF();
            HOKEN_ELSE_IF(pair.ActionLC == 14574);
                //09015  Ⅱ訪問看護A（短期集中リハ加算有、生活行為向上リハ加算有WOC、RO両方適合WOCに初回加算及び適合しない項目に
                SET_NUM(ref serviceNo, 19);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult3, true);
                SET_NUM(ref bCheckResult4, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bCheckResult6, true);
                SET_NUM(ref bTokubetsuKanriKahan, true);
                SET_NUM(ref bTokubetsuKanriSidouKahan, true);
                SET_NUM(ref keikakuKubun, 5);
                SET_NUM(ref bhaisi, true);
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                    //'入院受入１
                    SET_NUM(ref dencd, KAIGO_GETCODE(YouKaigoKubun, -1, -1, -1, -1, -1, -1, 2611, 2621));
                    SET_NUM(ref bHyojunRiharyou, true);
                    ADD(ref serviceNo, 6);
                HOKEN_END_IF();
            HOKEN_ELSE_IF(pair.ActionLC == 18361);
                //01016 Ⅱ訪問看護B（短期集中リハ加算無、理学療法士等による訪問、生活行為向上リハ加算有、WOC、RO両方適合）
                SET_NUM(ref serviceNo, 20);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult3, true);
                SET_NUM(ref bCheckResult4, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bCheckResult6, true);
                SET_NUM(ref bTokubetsuKanriKahan, true);
                SET_NUM(ref bTokubetsuKanriSidouKahan, true);
                SET_NUM(ref keikakuKubun, 5);
                SET_NUM(ref bhaisi, true);
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                    //'入院受入１
                    SET_NUM(ref dencd, KAIGO_GETCODE(YouKaigoKubun, -1, -1, -1, -1, -1, -1, 2666, 2671));
                    SET_NUM(ref bHyojunRiharyou, true);
                    ADD(ref serviceNo, 6);
                HOKEN_END_IF();
            HOKEN_ELSE_IF(pair.ActionLC == 14575);
                //09019  Ⅱ訪問看護A（短期集中リハ加算無、理学療法士等による訪問、生活行為向上リハ加算有WOC、RO両方適合WOCに初回加算及び適合しない項目に
                SET_NUM(ref serviceNo, 21);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult3, true);
                SET_NUM(ref bCheckResult4, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bCheckResult6, true);
                SET_NUM(ref bTokubetsuKanriKahan, true);
                SET_NUM(ref bTokubetsuKanriSidouKahan, true);
                SET_NUM(ref keikakuKubun, 5);
                SET_NUM(ref bhaisi, true);
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                    //'入院受入１
                    SET_NUM(ref dencd, KAIGO_GETCODE(YouKaigoKubun, -1, -1, -1, -1, -1, -1, 2611, 2621));
                    SET_NUM(ref bHyojunRiharyou, true);
                    ADD(ref serviceNo, 6);
                HOKEN_END_IF();
            HOKEN_ELSE_IF(pair.ActionLC == 14576);
                //09020  Ⅱ訪問看護A（短期集中リハ加算有、理学療法士等による訪問、生活行為向上リハ加算有WOC、RO両方適合WOCに初回加算及び適合しない項目に
                SET_NUM(ref serviceNo, 22);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult3, true);
                SET_NUM(ref bCheckResult4, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bCheckResult6, true);
                SET_NUM(ref bTokubetsuKanriKahan, true);
                SET_NUM(ref bTokubetsuKanriSidouKahan, true);
                SET_NUM(ref keikakuKubun, 5);
                SET_NUM(ref bhaisi, true);
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                    //'入院受入１
                    SET_NUM(ref dencd, KAIGO_GETCODE(YouKaigoKubun, -1, -1, -1, -1, -1, -1, 2611, 2621));
                    SET_NUM(ref bHyojunRiharyou, true);
                    ADD(ref serviceNo, 6);
                HOKEN_END_IF();
            HOKEN_ELSE_IF(pair.ActionLC == 18362);
                //01022 Ⅱ訪問看護B（短期集中リハ加算無、WOCもROも適合しない場合→初回加算及び適合しない項目に０点）
                SET_NUM(ref serviceNo, 29);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult3, true);
                SET_NUM(ref bCheckResult4, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bCheckResult6, true);
                SET_NUM(ref bTokubetsuKanriKahan, true);
                SET_NUM(ref bTokubetsuKanriSidouKahan, true);
                SET_NUM(ref keikakuKubun, 5);
                SET_NUM(ref bhaisi, true);
                // 18362 and 18363 use serviceNo 29 and 30 and step by 2 when 6206 is found, as
                // 18262 and 18263 do in group 2.
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                    //'入院受入１
                    SET_NUM(ref dencd, KAIGO_GETCODE(YouKaigoKubun, -1, -1, -1, -1, -1, -1, 1041, 1046));
                    SET_NUM(ref bHyojunRiharyou, true);
                    ADD(ref serviceNo, 2);
                HOKEN_END_IF();
            HOKEN_ELSE_IF(pair.ActionLC == 18363);
                //01023 Ⅱ訪問看護B（短期集中リハ加算無、理学療法士等による訪問、WOCもROも適合しない場合→初回加算及び適合しない項目に０点）
                SET_NUM(ref serviceNo, 30);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult7, true);
                SET_NUM(ref bCheckResult8, true);
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult3, true);
                SET_NUM(ref bCheckResult4, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bCheckResult6, true);
                SET_NUM(ref bTokubetsuKanriKahan, true);
                SET_NUM(ref bTokubetsuKanriSidouKahan, true);
                SET_NUM(ref keikakuKubun, 5);
                SET_NUM(ref bhaisi, true);
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                    //'入院受入１
                    SET_NUM(ref dencd, KAIGO_GETCODE(YouKaigoKubun, -1, -1, -1, -1, -1, -1, 1051, 1056));
                    SET_NUM(ref bHyojunRiharyou, true);
                    ADD(ref serviceNo, 2);
                HOKEN_END_IF();
            HOKEN_ELSE_IF(pair.ActionLC == 18364);
                //01024 Ⅱ訪問看護B（短期集中リハ加算有、理学療法士等による訪問、WOCもROも適合しない場合→初回加算及び適合しない項目に０点）
                SET_NUM(ref serviceNo, 1);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bEiyouKanri, true);
                SET_NUM(ref keikakuKubun, 6);
                SET_NUM(ref bshochi, true);
            HOKEN_ELSE_IF(pair.ActionLC == 14577);
                SET_NUM(ref serviceNo, 2);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bEiyouKanri, true);
                SET_NUM(ref keikakuKubun, 6);
                SET_NUM(ref bshochi, true);
            HOKEN_ELSE_IF(pair.ActionLC == 14578);
                //09024  Ⅱ訪問看護A（短期集中リハ加算有、WOCもROも適合しない場合→初回加算及び適合しない項目に０点）
                SET_NUM(ref serviceNo, 3);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bEiyouKanri, true);
                SET_NUM(ref keikakuKubun, 6);
                SET_NUM(ref bshochi, true);
            HOKEN_ELSE_IF(pair.ActionLC == 18365);
                //01026 Ⅱ訪問看護B（短期集中リハ加算有、理学療法士等による訪問、WOCもROも適合しない場合→初回加算及び適合しない項目に０点）
                SET_NUM(ref serviceNo, 4);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bEiyouKanri, true);
                SET_NUM(ref keikakuKubun, 6);
                SET_NUM(ref bshochi, true);
            HOKEN_ELSE_IF(pair.ActionLC == 14579);
                //09029  Ⅱ訪問看護A（短期集中リハ加算無、WOCのみ適合する場合→初回加算及び適合しない項目に０点）
                SET_NUM(ref serviceNo, 5);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bEiyouKanri, true);
                SET_NUM(ref keikakuKubun, 6);
                SET_NUM(ref bshochi, true);
            HOKEN_ELSE_IF(pair.ActionLC == 14580);
                SET_NUM(ref serviceNo, 6);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bEiyouKanri, true);
                SET_NUM(ref keikakuKubun, 6);
                SET_NUM(ref bshochi, true);
            HOKEN_ELSE_IF(pair.ActionLC == 18366);
                //01031 Ⅱ訪問看護B（短期集中リハ加算無、理学療法士等による訪問、WOCのみ適合する場合→初回加算及び適合しない項目に０点）
                SET_NUM(ref serviceNo, 7);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bEiyouKanri, true);
                SET_NUM(ref keikakuKubun, 6);
                SET_NUM(ref bshochi, true);
            HOKEN_ELSE_IF(pair.ActionLC == 18367);
                //01032 Ⅱ訪問看護B（短期集中リハ加算有、理学療法士等による訪問、WOCのみ適合）
                SET_NUM(ref serviceNo, 8);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bEiyouKanri, true);
                SET_NUM(ref keikakuKubun, 6);
                SET_NUM(ref bshochi, true);
            HOKEN_ELSE_IF(pair.ActionLC == 18368);
                //01034 Ⅱ訪問看護B（短期集中リハ加算有、理学療法士等による訪問、WOCのみ適合する場合→初回加算及び適合しない項目に０点）
                SET_NUM(ref serviceNo, 9);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bEiyouKanri, true);
                SET_NUM(ref keikakuKubun, 6);
                SET_NUM(ref bshochi, true);
                // 18368, 14586, 14588, 18369, 14583 and 14584 check for 6206 and step serviceNo by
                // 6. Of their KAIGO_GETCODE lists, only 18369 uses a different pair.
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                    //'入院受入１
                    SET_NUM(ref dencd, KAIGO_GETCODE(YouKaigoKubun, -1, -1, -1, -1, -1, -1, 3313, 3323));
                    SET_NUM(ref bHyojunRiharyou, true);
                    ADD(ref serviceNo, 6);
                HOKEN_END_IF();
            HOKEN_ELSE_IF(pair.ActionLC == 14586);
                //09036  Ⅱ訪問看護A（短期集中リハ加算無、生活行為向上リハ加算有WOCもROも適合しない場合→初回加算及び適合しない項目に０点
                SET_NUM(ref serviceNo, 10);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bEiyouKanri, true);
                SET_NUM(ref keikakuKubun, 6);
                SET_NUM(ref bshochi, true);
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                    //'入院受入１
                    SET_NUM(ref dencd, KAIGO_GETCODE(YouKaigoKubun, -1, -1, -1, -1, -1, -1, 3313, 3323));
                    SET_NUM(ref bHyojunRiharyou, true);
                    ADD(ref serviceNo, 6);
                HOKEN_END_IF();
            HOKEN_ELSE_IF(pair.ActionLC == 14588);
                //09038  Ⅱ訪問看護A（短期集中リハ加算有、生活行為向上リハ加算有WOCもROも適合しない場合→初回加算及び適合しない項目に０点
                SET_NUM(ref serviceNo, 11);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bEiyouKanri, true);
                SET_NUM(ref keikakuKubun, 6);
                SET_NUM(ref bshochi, true);
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                    //'入院受入１
                    SET_NUM(ref dencd, KAIGO_GETCODE(YouKaigoKubun, -1, -1, -1, -1, -1, -1, 3313, 3323));
                    SET_NUM(ref bHyojunRiharyou, true);
                    ADD(ref serviceNo, 6);
                HOKEN_END_IF();
            HOKEN_ELSE_IF(pair.ActionLC == 18369);
                //01038 Ⅱ訪問看護B（短期集中リハ加算無、理学療法士等による訪問、生活行為向上リハ加算有、WOCもROも適合しない場合→初回加算及び適合しない項目に０点
                SET_NUM(ref serviceNo, 12);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bEiyouKanri, true);
                SET_NUM(ref keikakuKubun, 6);
                SET_NUM(ref bshochi, true);
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                    //'入院受入１
                    SET_NUM(ref dencd, KAIGO_GETCODE(YouKaigoKubun, -1, -1, -1, -1, -1, -1, 3314, 3324));
                    SET_NUM(ref bHyojunRiharyou, true);
                    ADD(ref serviceNo, 6);
                HOKEN_END_IF();
            HOKEN_ELSE_IF(pair.ActionLC == 14583 && CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2704_START_DATE, HokenDefined.KEISAN_END_DATE));
                //09041  Ⅱ訪問看護A（短期集中リハ加算無、生活行為向上リハ加算有、特別管理加算、特別管理指導加算否、WOCもROも適合しない場合→初回加算及び適合しない項目に０点
                SET_NUM(ref serviceNo, 13);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bEiyouKanri, true);
                SET_NUM(ref keikakuKubun, 6);
                SET_NUM(ref bshochi, true);
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                    //'入院受入１
                    SET_NUM(ref dencd, KAIGO_GETCODE(YouKaigoKubun, -1, -1, -1, -1, -1, -1, 3313, 3323));
                    SET_NUM(ref bHyojunRiharyou, true);
                    ADD(ref serviceNo, 6);
                HOKEN_END_IF();
            HOKEN_ELSE_IF(pair.ActionLC == 14584 && CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2704_START_DATE, HokenDefined.KEISAN_END_DATE));
                //09042  Ⅱ訪問看護A（短期集中リハ加算有、生活行為向上リハ加算有、特別管理加算、特別管理指導加算否、WOCもROも適合しない場合→初回加算及び適合しない項目に０点
                SET_NUM(ref serviceNo, 14);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bEiyouKanri, true);
                SET_NUM(ref keikakuKubun, 6);
                SET_NUM(ref bshochi, true);
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                    //'入院受入１
                    SET_NUM(ref dencd, KAIGO_GETCODE(YouKaigoKubun, -1, -1, -1, -1, -1, -1, 3313, 3323));
                    SET_NUM(ref bHyojunRiharyou, true);
                    ADD(ref serviceNo, 6);
                HOKEN_END_IF();
            HOKEN_ELSE_IF(pair.ActionLC == 18370);
                //Ⅱ訪問看護B（WCO/ROのいずれかでも適合しない場合→初回加算及び適合しない項目に０点）******
                SET_NUM(ref serviceNo, 1);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult3, true);
                SET_NUM(ref bCheckResult4, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bCheckResult6, true);
                SET_NUM(ref keikakuKubun, 10);
                SET_NUM(ref bYoushochi, true);
            HOKEN_ELSE_IF(pair.ActionLC == 18371);
                //01042 Ⅱ訪問看護B（WOCもROも適合しない場合→初回加算及び適合しない項目に０点）******
                SET_NUM(ref serviceNo, 2);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult3, true);
                SET_NUM(ref bCheckResult4, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bCheckResult6, true);
                SET_NUM(ref keikakuKubun, 10);
                SET_NUM(ref bYoushochi, true);
            HOKEN_ELSE_IF(pair.ActionLC == 18372);
                //訪問看護B（短期集中リハ加算無、WOCもROも適合しない場合→初回加算及び適合しない項目に０点）
                //'01044
                SET_NUM(ref serviceNo, 3);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref keikakuKubun, 10);
                SET_NUM(ref bYoushochi, true);
            HOKEN_ELSE_IF(pair.ActionLC == 18373);
                //訪問看護B（短期集中リハ加算無、理学療法士等による訪問、WOCもROも適合しない場合→初回加算及び適合しない項目に０点）
                //'01046
                SET_NUM(ref serviceNo, 4);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref keikakuKubun, 10);
                SET_NUM(ref bYoushochi, true);
            HOKEN_ELSE_IF(pair.ActionLC == 18374);
                //訪問看護B（短期集中リハ加算有、WOCもROも適合しない場合→初回加算及び適合しない項目に０点）
                //'01047
                SET_NUM(ref serviceNo, 5);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref keikakuKubun, 10);
                SET_NUM(ref bYoushochi, true);
            HOKEN_ELSE_IF(pair.ActionLC == 18375);
                //訪問看護B（短期集中リハ加算有、理学療法士等による訪問、WOCもROも適合しない場合→初回加算及び適合しない項目に０点）
                //'01048
                SET_NUM(ref serviceNo, 6);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref keikakuKubun, 10);
                SET_NUM(ref bYoushochi, true);
            HOKEN_ELSE_IF(pair.ActionLC == 18376);
                //訪問看護B（短期集中リハ加算無、WOCのみ適合・＝＞初回加算を算定できない）
                SET_NUM(ref serviceNo, 7);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult3, true);
                SET_NUM(ref bCheckResult4, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bCheckResult6, true);
                SET_NUM(ref keikakuKubun, 10);
                SET_NUM(ref bYoushochi, true);
            HOKEN_ELSE_IF(pair.ActionLC == 18377);
                //訪問看護B（短期集中リハ加算無、理学療法士等による訪問、WOCのみ適合・＝＞初回加算を算定できない）
                SET_NUM(ref serviceNo, 8);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult3, true);
                SET_NUM(ref bCheckResult4, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bCheckResult6, true);
                SET_NUM(ref keikakuKubun, 10);
                SET_NUM(ref bYoushochi, true);
            HOKEN_ELSE_IF(pair.ActionLC == 18378);
                //訪問看護B（短期集中リハ加算無、WOCのみ適合→初回加算及び適合しない項目に０点）
                //'01053
                SET_NUM(ref serviceNo, 9);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult3, true);
                SET_NUM(ref bCheckResult4, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bCheckResult6, true);
                SET_NUM(ref keikakuKubun, 10);
                SET_NUM(ref bYoushochi, true);
            HOKEN_ELSE_IF(pair.ActionLC == 18379);
                //訪問看護B（短期集中リハ加算無、理学療法士等による訪問、WOCのみ適合→初回加算及び適合しない項目に０点）
                //'01054
                SET_NUM(ref serviceNo, 10);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult3, true);
                SET_NUM(ref bCheckResult4, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bCheckResult6, true);
                SET_NUM(ref keikakuKubun, 10);
                SET_NUM(ref bYoushochi, true);
            HOKEN_ELSE_IF(pair.ActionLC == 18380);
                //訪問看護B（短期集中リハ加算有、WOCのみ適合、初回加算及び適合しない項目に０点）
                //'01058
                SET_NUM(ref serviceNo, 11);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult3, true);
                SET_NUM(ref bCheckResult4, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bCheckResult6, true);
                SET_NUM(ref keikakuKubun, 10);
                SET_NUM(ref bYoushochi, true);
            HOKEN_ELSE_IF(pair.ActionLC == 18381);
                //訪問看護B（短期集中リハ加算無、理学療法士等による訪問、WOCのみ適合・＝＞初回加算を算定できない）
                //'01060
                SET_NUM(ref serviceNo, 12);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult3, true);
                SET_NUM(ref bCheckResult4, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bCheckResult6, true);
                SET_NUM(ref keikakuKubun, 10);
                SET_NUM(ref bYoushochi, true);
            HOKEN_ELSE_IF(pair.ActionLC == 18382);
                //訪問看護B（短期集中リハ加算有、理学療法士等による訪問、WOCのみ適合）
                //'01062
                SET_NUM(ref serviceNo, 13);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult3, true);
                SET_NUM(ref bCheckResult4, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bCheckResult6, true);
                SET_NUM(ref keikakuKubun, 10);
                SET_NUM(ref bYoushochi, true);
                // 18382 to 18385 check for 6206. A found entry replaces dencd and steps serviceNo
                // by 4, so 13 becomes 17.
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                    //'入院受入１
                    SET_NUM(ref dencd, KAIGO_GETCODE(YouKaigoKubun, -1, -1, -1, -1, -1, -1, 4325, 4326));
                    SET_NUM(ref bHyojunRiharyou, true);
                    ADD(ref serviceNo, 4);
                HOKEN_END_IF();
            HOKEN_ELSE_IF(pair.ActionLC == 18383);
                //01064 訪問看護B（短期集中リハ加算有、理学療法士等による訪問、WOCのみ適合する場合→初回加算及び適合しない項目に０点）
                SET_NUM(ref serviceNo, 14);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult3, true);
                SET_NUM(ref bCheckResult4, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bCheckResult6, true);
                SET_NUM(ref keikakuKubun, 10);
                SET_NUM(ref bYoushochi, true);
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                    //'入院受入１
                    SET_NUM(ref dencd, KAIGO_GETCODE(YouKaigoKubun, -1, -1, -1, -1, -1, -1, 4327, 4328));
                    SET_NUM(ref bHyojunRiharyou, true);
                    ADD(ref serviceNo, 4);
                HOKEN_END_IF();
            HOKEN_ELSE_IF(pair.ActionLC == 18384);
                //01066 訪問看護B（短期集中リハ加算無、生活行為向上リハ加算有）
                SET_NUM(ref serviceNo, 15);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult3, true);
                SET_NUM(ref bCheckResult4, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bCheckResult6, true);
                SET_NUM(ref keikakuKubun, 10);
                SET_NUM(ref bYoushochi, true);
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                    //'入院受入１
                    SET_NUM(ref dencd, KAIGO_GETCODE(YouKaigoKubun, -1, -1, -1, -1, -1, -1, 4329, 4330));
                    SET_NUM(ref bHyojunRiharyou, true);
                    ADD(ref serviceNo, 4);
                HOKEN_END_IF();
            HOKEN_ELSE_IF(pair.ActionLC == 18385);
                //01068 訪問看護B（短期集中リハ加算無、理学療法士等による訪問、生活行為向上リハ加算有）
                SET_NUM(ref serviceNo, 16);
                SET_NUM(ref ten, GetKaigoTen(pair.ActionLC, YouKaigoKubun));
                SET_NUM(ref bCheckResult1, true);
                SET_NUM(ref bCheckResult3, true);
                SET_NUM(ref bCheckResult4, true);
                SET_NUM(ref bCheckResult5, true);
                SET_NUM(ref bCheckResult6, true);
                SET_NUM(ref keikakuKubun, 10);
                SET_NUM(ref bYoushochi, true);
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6206, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                    //'入院受入１
                    SET_NUM(ref dencd, KAIGO_GETCODE(YouKaigoKubun, -1, -1, -1, -1, -1, -1, 4331, 4332));
                    SET_NUM(ref bHyojunRiharyou, true);
                    ADD(ref serviceNo, 4);
                HOKEN_END_IF();
            HOKEN_END_IF();

            // blFlame is passed to the KA22, KA25, KA23_RO and KA26_RO lookups. It becomes true
            // only when the chosen branch set bCheckResult8 and the 7121 search, made with
            // R_MUKOU_MUSHI_REC, finds an entry.
            bool blFlame = false;
            //       通所リハ/介護予防通所リハの「リハマネ加算１の(1)」等算定時は以下の算定不可
            //    ２次、３次予防が通所リハビリ/介護予防通所リハビリを利用している場合(事業対象者が介護予防通所リハビリを利用している場合)
            //        ※短期集中リハビリ加算、生活行為向上リハビリテーション実施加算、リハビリテーションマネジメント加算Ａ(1)、
            //　　　　　リハビリテーションマネジメント加算Ｂ(1)、リハビリテーションマネジメント加算Ｃ(1)を算定している場合
            //　　一般入院治療室管理料を算定している場合【全報】、特別入院診療計画（計画管理病棟）【全報】を算定している場合
            //　　算定していない場合は訪問看護費/介護予防訪問看護費に短期集中リハビリ加算が加算。			
            //　　ロ共同指導を行った場合	→　規約２７
            HOKEN_IF(bCheckResult8 && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7121, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC)));
                SET_NUM(ref blFlame, true);
            HOKEN_END_IF();

            // tmp1 to tmp6 are reused as scratch indices for unrelated searches below. Each block
            // assigns the ones it reads before reading them, so their meaning changes from block
            // to block.
            int tmp1 = 0;
            int tmp2 = 0;
            int tmp3 = 0;
            int tmp4 = 0;
            int tmp5 = 0;
            int tmp6 = 0;

            double dforcheck = 0.0d;
            double dforcheck2 = 0.0d;
            double dforcheck3 = 0.0d;
            double dforcheck4 = 0.0d;

            // dencd is split into parts. dforcheck keeps all but the last two digits, dforcheck2
            // the last two, dforcheck3 the last one and dforcheck4 the tens part. For dencd 1571
            // they are 1500, 71, 1 and 70. The integer division happens before the cast, so
            // dforcheck is always a whole hundred.
            SET_NUM(ref dforcheck, (double)(dencd / 100 * 100));
            SET_NUM(ref dforcheck2, (double)(dencd % 100));
            SET_NUM(ref dforcheck3, (double)(dencd % 10));
            SET_NUM(ref dforcheck4, dforcheck2 - dforcheck3);

            // Each bManaKasan1Check flag records which single reduction was applied. The flags are
            // passed on to the service-code lookups, so the reduction also reaches the code
            // chosen, not only ten.
            bool bManaKasan1Check1 = false;
            bool bManaKasan1Check6 = false;
            bool bManaKasan1Check2 = false;
            bool bManaKasan1Check3 = false;
            bool bManaKasan1Check4 = false;
            bool bManaKasan1Check5 = false;

            // Each search returns one index: five for 5481 to 5485 and one for 18454, all with 5.
            // They are read only by the reduction chain that follows.
            tmp1 = SBL_SEARCH_1_BY_LC(rec, 5481, 5);
            tmp2 = SBL_SEARCH_1_BY_LC(rec, 5482, 5);
            tmp3 = SBL_SEARCH_1_BY_LC(rec, 5483, 5);
            tmp4 = SBL_SEARCH_1_BY_LC(rec, 5484, 5);
            tmp5 = SBL_SEARCH_1_BY_LC(rec, 5485, 5);
            tmp6 = SBL_SEARCH_1_BY_LC(rec, 18454, 5);

            // The reductions form one chain tested in a fixed order: 5481, 18454, 5482, 5483,
            // 5484, 5485. At most one applies even when several entries exist. 5481, 18454 and
            // 5482 scale ten by 0.7; 5483 and 5485 scale it by 0.9; 5484 subtracts a flat 12.
            // Example: ten 900 with 5483 found and bCheckResult4 set passes 900 × 0.9 to
            // R4SHA5NYU.
            HOKEN_IF(HOKEN_EXIST(tmp1) && bCheckResult1);
                SET_NUM(ref bManaKasan1Check1, true);
                SET_NUM(ref ten, R4SHA5NYU(ten * 0.7));
            HOKEN_ELSE_IF(HOKEN_EXIST(tmp6) && bCheckResult2);
                SET_NUM(ref bManaKasan1Check6, true);
                SET_NUM(ref ten, R4SHA5NYU(ten * 0.7));
            HOKEN_ELSE_IF(HOKEN_EXIST(tmp2) && bCheckResult3);
                SET_NUM(ref bManaKasan1Check2, true);
                SET_NUM(ref ten, R4SHA5NYU(ten * 0.7));
            HOKEN_ELSE_IF(HOKEN_EXIST(tmp3) && bCheckResult4);
                SET_NUM(ref bManaKasan1Check3, true);
                SET_NUM(ref ten, R4SHA5NYU(ten * 0.9));
            HOKEN_ELSE_IF(HOKEN_EXIST(tmp4) && bCheckResult5);
                SET_NUM(ref bManaKasan1Check4, true);
                // The 5484 case subtracts directly with no rounding call. A ten below 12, such as
                // the 0 from an under-3.0 branch, becomes negative here.
                SET_NUM(ref ten, ten - 12);
            HOKEN_ELSE_IF(HOKEN_EXIST(tmp5) && bCheckResult6);
                SET_NUM(ref bManaKasan1Check5, true);
                SET_NUM(ref ten, R4SHA5NYU(ten * 0.9));
            HOKEN_END_IF();

            // The service-code lookup is chosen by keikakuKubun. Every call sits inside if
            // (HO_FLAG()), so when that is false dencd and dencdstr keep their dispatch values.
            // Values 1 and 4 go to GetServiceCode_KA22 and KA25 with blFlame and the 5481 and
            // 18454 reduction flags. A keikakuKubun of 0 matches no branch here.
            HOKEN_IF(keikakuKubun == 1 || keikakuKubun == 4);
                HOKEN_IF(keikakuKubun == 1);
                    //'①訪問リハビリ計画書の場合
                    if (HO_FLAG())
                    {
                        // dencdstr is rebuilt from the returned number, so the string and dencd
                        // agree before the kind-code prefix is added.
                        SET_NUM(ref dencd, GetServiceCode_KA22(serviceNo, YouKaigoKubun, blFlame, bManaKasan1Check1, bManaKasan1Check6));
                        SET_STR(ref dencdstr, dencd.ToString());
                    }
                HOKEN_ELSE_IF(keikakuKubun == 4);
                    //'④介護予防訪問リハビリテーション計画書の場合
                    if (HO_FLAG())
                    {
                        SET_NUM(ref dencd, GetServiceCode_KA25(serviceNo, YouKaigoKubun, blFlame, bManaKasan1Check1, bManaKasan1Check6));
                        SET_STR(ref dencdstr, dencd.ToString());
                    }
                HOKEN_END_IF();
            HOKEN_ELSE();
                HOKEN_IF(keikakuKubun == 2);
                    //'②訪問リハビリ移行時の場合
                    if (HO_FLAG())
                    {
                        // keikakuKubun 2 is the only lookup that returns a string. Only dencdstr
                        // is written, so dencd keeps the value it had before: the caller's value,
                        // unless a 6206 branch set it. The third argument is a literal 0 here and
                        // in the KA26_RO call.
                        SET_STR(ref dencdstr, GetServiceCode_KA23_RO(serviceNo, YouKaigoKubun, 0, blFlame, bManaKasan1Check1, bManaKasan1Check2, bManaKasan1Check3, bManaKasan1Check4, bManaKasan1Check5));
                    }
                HOKEN_ELSE_IF(keikakuKubun == 5);
                    //'⑤介護予防訪問リハビリテーション移行時の場合
                    if (HO_FLAG())
                    {
                        SET_NUM(ref dencd, GetServiceCode_KA26_RO(serviceNo, YouKaigoKubun, 0, blFlame, bManaKasan1Check1, bManaKasan1Check2, bManaKasan1Check3, bManaKasan1Check4, bManaKasan1Check5));
                        SET_STR(ref dencdstr, dencd.ToString());
                    }
                HOKEN_ELSE_IF(keikakuKubun == 3);
                    //'③訪問リハビリ廃止時の場合
                    if (HO_FLAG())
                    {
                        // keikakuKubun 3 and 6 pass only the 5481 reduction flag. This matches the
                        // dispatch, where those groups set only bCheckResult1.
                        SET_NUM(ref dencd, GetServiceCode_KA23_HA(serviceNo, YouKaigoKubun, bManaKasan1Check1));
                        SET_STR(ref dencdstr, dencd.ToString());
                    }
                HOKEN_ELSE_IF(keikakuKubun == 6);
                    //'⑥介護予防訪問リハビリテーション移行時の場合
                    if (HO_FLAG())
                    {
                        SET_NUM(ref dencd, GetServiceCode_KA26_HA(serviceNo, YouKaigoKubun, bManaKasan1Check1));
                        SET_STR(ref dencdstr, dencd.ToString());
                    }
                HOKEN_ELSE_IF(keikakuKubun == 7);
                    //'⑦訪問リハビリ計画変更時の場合（生活行為向上リハビリ）
                    if (HO_FLAG())
                    {
                        // keikakuKubun 7 and 10 pass the flags for 5481 through 5485 but neither
                        // blFlame nor the 18454 flag.
                        SET_NUM(ref dencd, GetServiceCode_KA23_NI(serviceNo, YouKaigoKubun, bManaKasan1Check1, bManaKasan1Check2, bManaKasan1Check3, bManaKasan1Check4, bManaKasan1Check5));
                        SET_STR(ref dencdstr, dencd.ToString());
                    }
                HOKEN_ELSE_IF(keikakuKubun == 10);
                    //'⑩介護予防訪問リハビリ計画変更時の場合（予防生活向上リハビリ）
                    if (HO_FLAG())
                    {
                        SET_NUM(ref dencd, GetServiceCode_KA26_NI(serviceNo, YouKaigoKubun, bManaKasan1Check1, bManaKasan1Check2, bManaKasan1Check3, bManaKasan1Check4, bManaKasan1Check5));
                        SET_STR(ref dencdstr, dencd.ToString());
                    }
                HOKEN_END_IF();
            HOKEN_END_IF();

            // The kind code is added numerically to dencd; for example 230000 + 1111 gives 231111.
            // This sum is what the caller receives in dencd.
            ADD(ref dencd, kindCode);
            // Inside the H2704 date range the first two digits of the kind code are also prefixed
            // to dencdstr: kindCode 230000 and dencdstr "1111" give "231111". Length > 2 holds for
            // every kind code the method assigns, since each has six digits. Outside the range
            // dencdstr carries no prefix.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2704_START_DATE, HokenDefined.KEISAN_END_DATE));
                HOKEN_IF(kindCode.ToString().Length > 2);
                    SET_STR(ref dencdstr, kindCode.ToString().Substring(0, 2) + dencdstr);
                HOKEN_END_IF();
            HOKEN_END_IF();

            // The entry's own code comes from dencdstr through getIntDencd, not from the numeric
            // dencd, so for keikakuKubun 2 it follows the KA23_RO string.
            // SetTanisuuFromServiceCode then replaces ten with its result, except for
            // service-code-only entries, whose ten stays 0.
            SET_HOKEN_KU_DENCD(rec, getIntDencd(dencdstr));
            if (bServiceCodeOnly == false) ten = SetTanisuuFromServiceCode(rec, ten);

            // The 0.97 factor applies after the code-based points are in place and before any
            // add-on. For example, 1000 passes 1000 × 0.97 to R4SHA5NYU.
            HOKEN_IF(bHyojunRiharyou);
                // 入院受入加算を適用する場合
                SET_NUM(ref ten, R4SHA5NYU(ten * 0.97));

                // Both searches use codes the inline comments name. tmp3 matters only for deciding
                // whether an entry has to be inserted.
                tmp1 = SBL_SEARCH_1_BY_LC(rec, 6206, 5);    // 入院受入加算
                tmp3 = SBL_SEARCH_1_BY_LC(rec, 5688, 6);    // 入院受注情報加算(未配置)
                // When the 6206 entry exists but no 5688 entry does, MI_SBL_INSERT adds one under
                // HO_FLAG(). tmp3 is set to rec + 1 first, and both tmp3 and rec are passed by
                // reference, so either may come back changed. The new entry uses pair.ActionLC and
                // NCODE_SHOKUIN_MIHAICHI.
                HOKEN_IF(HOKEN_EXIST(tmp1));
                    HOKEN_IF(HOKEN_NOT_EXIST(tmp3));
                        SET_NUM(ref tmp3, rec + 1);
                        if (HO_FLAG())
                            ((ISBLFunction)HokenDefined.SBLF).MI_SBL_INSERT(PHALGO_STRUCT(), ref rec, pair.ActionLC, ref tmp3, SHOCHI_ID3(rec), SHOCHI_NCODE(rec), (int)HokenDefined.ID3_KAIGO, HokenDefined.NCODE_SHOKUIN_MIHAICHI, 0);
                    HOKEN_END_IF();
                HOKEN_END_IF();
            HOKEN_END_IF();

            // tmpI holds the amount billed for each add-on in turn. It is reset to 0 before blocks
            // whose inner branches may not assign it, so a stale figure is not added.
            int tmpI = 0;

            tmp1 = SBL_SEARCH_1_BY_LC(rec, 5690, 4);
            tmp2 = SBL_SEARCH_1_BY_LC(rec, 5691, 4);
            tmp3 = SBL_SEARCH_1_BY_LC(rec, 5692, 4);
            // 5690 is billed only for the groups that set bTokubetsuKanriKahan, keikakuKubun 2 and
            // 5. tmp2 and tmp3 from these searches are reassigned below before being read.
            HOKEN_IF(HOKEN_EXIST(tmp1) && bTokubetsuKanriKahan);
                // YOUSHIEN_1 and YOUSHIEN_2 get 262601, and YOUKAIGO_SHIEN through YOUKAIGO_5 get
                // 232601. Any other value gets no code and, in Hoken7Mode, a warning, but the
                // entry is still billed below.
                HOKEN_IF(YouKaigoKubun == HokenDefined.YOUSHIEN_1 || YouKaigoKubun == HokenDefined.YOUSHIEN_2);
                    SET_HOKEN_KU_DENCD(tmp1, 262601);
                HOKEN_ELSE_IF(YouKaigoKubun == HokenDefined.YOUKAIGO_SHIEN || YouKaigoKubun == HokenDefined.YOUKAIGO_1
                  || YouKaigoKubun == HokenDefined.YOUKAIGO_2 || YouKaigoKubun == HokenDefined.YOUKAIGO_3
                  || YouKaigoKubun == HokenDefined.YOUKAIGO_4 || YouKaigoKubun == HokenDefined.YOUKAIGO_5);
                    SET_HOKEN_KU_DENCD(tmp1, 232601);
                HOKEN_ELSE();
                    if (HokenDefined.Hoken7Mode)
                    {
                        SET_NUM(ref btmp, HokenDefined.halgo20_tmpstr4d);
                        OUT_WARNINGMSG(btmp);
                    }
                HOKEN_END_IF();
                // The entry is billed at the absolute value of its master points and its id_sum is
                // set to the negated amount. ten is not changed. For master points of 500 or -500,
                // tmpI is 500 and id_sum becomes -500.
                SET_NUM(ref tmpI, Math.Abs(MASTER_TEN(tmp1)));
                SBL_SANTEI(tmp1, rec, 5690, tmpI, 1);
                hoken[tmp1].id_sum = -tmpI;
            HOKEN_END_IF();
            // 4411 is billed with code 232700 for groups 2 and 5 whatever the level. It follows
            // the same absolute-value and negated id_sum pattern and leaves ten alone.
            tmp2 = SBL_SEARCH_1_BY_LC(rec, 4411, 4);
            HOKEN_IF(HOKEN_EXIST(tmp2) && bTokubetsuKanriSidouKahan);
                SET_NUM(ref tmpI, Math.Abs(MASTER_TEN(tmp2)));
                SET_HOKEN_KU_DENCD(tmp2, 232700);
                SBL_SANTEI(tmp2, rec, 4411, tmpI, 1);
                hoken[tmp2].id_sum = -tmpI;
            HOKEN_END_IF();
            tmp1 = SBL_SEARCH_1_BY_LC(rec, 5693, 4);
            tmp2 = SBL_SEARCH_1_BY_LC(rec, 5694, 4);
            tmp3 = SBL_SEARCH_1_BY_LC(rec, 18215, 4);
            tmp4 = SBL_SEARCH_1_BY_LC(rec, 18221, 4);

            tmpI = 0;
            // The nutrition deduction applies only to groups 3 and 6, through bEiyouKanri. 18215
            // is preferred and coded 233600; 18221 is used only when 18215 is absent and is coded
            // 263600. Unlike the special-management entries, the amount is also subtracted from
            // ten: ten 1000 with master points of -20 gives tmpI 20 and ten 980.
            HOKEN_IF(HOKEN_EXIST(tmp3) && bEiyouKanri);
                //''栄養改善指導加算
                SET_NUM(ref tmpI, Math.Abs(MASTER_TEN(tmp3)));
                SET_HOKEN_KU_DENCD(tmp3, 233600);
                SBL_SANTEI(tmp3, rec, 18215, tmpI, 1);
                hoken[tmp3].id_sum = -tmpI;
                SUB(ref ten, tmpI);
            HOKEN_ELSE_IF(HOKEN_EXIST(tmp4) && bEiyouKanri);
                SET_NUM(ref tmpI, Math.Abs(MASTER_TEN(tmp4)));
                SET_HOKEN_KU_DENCD(tmp4, 263600);
                SBL_SANTEI(tmp4, rec, 18221, tmpI, 1);
                hoken[tmp4].id_sum = -tmpI;
                SUB(ref ten, tmpI);
            HOKEN_END_IF();

            tmp3 = SBL_SEARCH_1_BY_LC(rec, 18420, 6);
            tmp4 = SBL_SEARCH_1_BY_LC(rec, 18426, 6);
            tmp5 = SBL_SEARCH_1_BY_LC(rec, 18427, 6);

            tmpI = 0;
            // 18420's code and points depend on ActionLC, tested in order. 18264 and 18271 get 60.
            // The 18265 to 18270 set and the ranges 18250 to 18264, 18350 to 18363 and 18364 to
            // 18369 get 120. Because 18264 is tested first, it never reaches its range. If nothing
            // matches, tmpI stays 0 and the entry keeps its code.
            HOKEN_IF(HOKEN_EXIST(tmp3));
                //短期集中リハビリ加算
                HOKEN_IF(pair.ActionLC == 18264);
                    SET_NUM(ref tmpI, 60);
                    SET_HOKEN_KU_DENCD(tmp3, 232705);
                HOKEN_ELSE_IF(pair.ActionLC == 18271);
                    SET_NUM(ref tmpI, 60);
                    SET_HOKEN_KU_DENCD(tmp3, 233705);
                HOKEN_ELSE_IF(pair.ActionLC == 18265 || pair.ActionLC == 18266 || pair.ActionLC == 18267 || pair.ActionLC == 18268 || pair.ActionLC == 18269 || pair.ActionLC == 18270);
                    SET_NUM(ref tmpI, 120);
                    SET_HOKEN_KU_DENCD(tmp3, 233704);
                HOKEN_ELSE_IF(pair.ActionLC >= 18250 && pair.ActionLC <= 18264);
                    SET_NUM(ref tmpI, 120);
                    SET_HOKEN_KU_DENCD(tmp3, 232704);
                HOKEN_ELSE_IF(pair.ActionLC >= 18350 && pair.ActionLC <= 18363);
                    SET_NUM(ref tmpI, 120);
                    SET_HOKEN_KU_DENCD(tmp3, 262704);
                HOKEN_ELSE_IF(pair.ActionLC >= 18364 && pair.ActionLC <= 18369);
                    SET_NUM(ref tmpI, 120);
                    SET_HOKEN_KU_DENCD(tmp3, 263704);
                // The fallbacks cover ActionLC values outside the listed ranges. bChusei with
                // bZanteiU gives 256109. bChusei alone gives 226109 unless ActionLC is 18398,
                // which drops to the last test and gets 60 and 226110. An 18398 entry with both
                // flags set therefore takes 256109 at 120.
                HOKEN_ELSE_IF(bChusei && bZanteiU);
                    SET_NUM(ref tmpI, 120);
                    SET_HOKEN_KU_DENCD(tmp3, 256109);
                HOKEN_ELSE_IF(bChusei && pair.ActionLC != 18398);
                    SET_NUM(ref tmpI, 120);
                    SET_HOKEN_KU_DENCD(tmp3, 226109);
                HOKEN_ELSE_IF(pair.ActionLC == 18398);
                    SET_NUM(ref tmpI, 60);
                    SET_HOKEN_KU_DENCD(tmp3, 226110);
                HOKEN_END_IF();
                // tmpI is passed by value, so the same amount handed to SBL_SANTEI_CK is the
                // amount added to ten.
                SBL_SANTEI_CK(tmp3, 4, 0, 0, 0, 0, 1, 18420, tmpI);
                ADD(ref ten, tmpI);
            HOKEN_END_IF();
            // 18426 takes its code from the same ActionLC ranges and its points from its own
            // master value; an ActionLC outside the ranges keeps the entry's existing code. The
            // same entry is looked up again as sakan7 below, where its code may be set again and a
            // fixed 200 is added to totalTen.
            HOKEN_IF(HOKEN_EXIST(tmp4));
                HOKEN_IF(pair.ActionLC == 18265 || pair.ActionLC == 18266 || pair.ActionLC == 18267 || pair.ActionLC == 18268 || pair.ActionLC == 18269 || pair.ActionLC == 18270);
                    SET_HOKEN_KU_DENCD(tmp4, 233706);
                HOKEN_ELSE_IF(pair.ActionLC >= 18250 && pair.ActionLC <= 18264);
                    SET_HOKEN_KU_DENCD(tmp4, 232706);
                HOKEN_ELSE_IF(pair.ActionLC >= 18350 && pair.ActionLC <= 18363);
                    SET_HOKEN_KU_DENCD(tmp4, 262706);
                HOKEN_ELSE_IF(pair.ActionLC >= 18364 && pair.ActionLC <= 18369);
                    SET_HOKEN_KU_DENCD(tmp4, 263706);
                HOKEN_END_IF();
                SET_NUM(ref tmpI, hoken[tmp4].MASTER_TEN());
                SBL_SANTEI(tmp4, rec, 18426, tmpI, 1);
                ADD(ref ten, tmpI);
            HOKEN_END_IF();
            // 18427 is billed only for kind codes 230000 and 220000. SET_HOKEN_SEQ2 records
            // keikakuKubun as a sequence number. For 230000, values 2, 3 and 7 map to 2, 3 and 4,
            // and 5, 6 and 10 map to 6, 7 and 8. For 220000, 1 maps to 1 and 4 to 5. Other
            // combinations bill without a sequence number.
            HOKEN_IF(HOKEN_EXIST(tmp5));
                HOKEN_IF(kindCode == 230000);
                    SET_NUM(ref tmpI, hoken[tmp5].MASTER_TEN());
                    SBL_SANTEI(tmp5, rec, 18427, tmpI, 1);
                    ADD(ref ten, tmpI);
                    HOKEN_IF(keikakuKubun == 2 || keikakuKubun == 5);
                        HOKEN_IF(keikakuKubun == 2);
                            SET_HOKEN_SEQ2(tmp5, 2);
                        HOKEN_ELSE_IF(keikakuKubun == 5);
                            SET_HOKEN_SEQ2(tmp5, 6);
                        HOKEN_END_IF();
                    HOKEN_ELSE_IF(keikakuKubun == 3 || keikakuKubun == 6);
                        HOKEN_IF(keikakuKubun == 3);
                            SET_HOKEN_SEQ2(tmp5, 3);
                        HOKEN_ELSE_IF(keikakuKubun == 6);
                            SET_HOKEN_SEQ2(tmp5, 7);
                        HOKEN_END_IF();
                    HOKEN_ELSE_IF(keikakuKubun == 7 || keikakuKubun == 10);
                        HOKEN_IF(keikakuKubun == 7);
                            SET_HOKEN_SEQ2(tmp5, 4);
                        HOKEN_ELSE_IF(keikakuKubun == 10);
                            SET_HOKEN_SEQ2(tmp5, 8);
                        HOKEN_END_IF();
                    HOKEN_END_IF();
                HOKEN_ELSE_IF(kindCode == 220000);
                    SET_NUM(ref tmpI, hoken[tmp5].MASTER_TEN());
                    SBL_SANTEI(tmp5, rec, 18427, tmpI, 1);
                    ADD(ref ten, tmpI);
                    HOKEN_IF(keikakuKubun == 1 || keikakuKubun == 4);
                        HOKEN_IF(keikakuKubun == 1);
                            SET_HOKEN_SEQ2(tmp5, 1);
                        HOKEN_ELSE_IF(keikakuKubun == 4);
                            SET_HOKEN_SEQ2(tmp5, 5);
                        HOKEN_END_IF();
                    HOKEN_END_IF();
                HOKEN_END_IF();
            HOKEN_END_IF();

            int royaku1 = 0;
            // 14729 is billed only for YOUKAIGO_4 or YOUKAIGO_5 without bZanteiU. The listed
            // 18386-group ActionLC values give 120, and an 18398 entry with SHOCHI_JIKAN 3.0 to
            // under 8.0 gives 60. Since 18398 is not in the list, the two never conflict. Any
            // other ActionLC still calls SBL_SANTEI_CK, with 0, and adds 0.
            tmp1 = SBL_SEARCH_1_BY_LC(rec, 14729, 6);
            HOKEN_IF((YouKaigoKubun == HokenDefined.YOUKAIGO_5 || YouKaigoKubun == HokenDefined.YOUKAIGO_4) && HOKEN_EXIST(tmp1) && bZanteiU == false);
                //'要介護4又は要介護5の場合、２８算定可能
                HOKEN_IF(pair.ActionLC == 18386 || pair.ActionLC == 14731 || pair.ActionLC == 18387 || pair.ActionLC == 14732 || pair.ActionLC == 18392 || pair.ActionLC == 14737 || pair.ActionLC == 18393 || pair.ActionLC == 14738);
                    SET_NUM(ref royaku1, 120);
                HOKEN_END_IF();
                HOKEN_IF(bHoumonRihaHi1);
                    SET_NUM(ref royaku1, 60);
                HOKEN_END_IF();
                SBL_SANTEI_CK(tmp1, 4, 0, 16, 0, 0, 1, 14729, royaku1);
                ADD(ref ten, royaku1);
            HOKEN_END_IF();

            int royaku3 = 0;
            // 14728 always gets code 226277 and 90 points when present without bZanteiU. Its
            // SBL_SANTEI_CK call passes 2, 80, 96 and 7 where the other calls here pass 4, 0, 0
            // and 1.
            tmp2 = SBL_SEARCH_1_BY_LC(rec, 14728, 6);
            HOKEN_IF(HOKEN_EXIST(tmp2) && bZanteiU == false);
                SET_HOKEN_KU_DENCD(tmp2, 226277);
                SET_NUM(ref royaku3, 90);

                SBL_SANTEI_CK(tmp2, 2, 0, 80, 0, 96, 7, 14728, royaku3);
                ADD(ref ten, royaku3);
            HOKEN_END_IF();

            // From here on ten is final for the caller and only totalTen grows. totalTen then
            // serves as the base for the percentage add-ons at the end.
            SET_NUM(ref totalTen, ten);
            int sakan1 = 0;
            int tmptensaku1 = 0;
            // tmptensaku1 is the 18965 entry that carries whichever 7117-group add-on applies. If
            // the search finds none, one is inserted under HO_FLAG() in the matching branch.
            tmptensaku1 = SBL_SEARCH_1_BY_LC(rec, 18965, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC);
            // The 7117, 7118, 7129 and 7120 checks form one chain, so only the first one found is
            // billed: 23, 14, 14 or 7 points. Codes are 262591 to 262594 under bZanteiU and 232591
            // to 232594 otherwise. Each needs bCheckResult7 from the dispatch and adds only to
            // totalTen.
            HOKEN_IF(bCheckResult7 && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7117, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC)));
                SET_NUM(ref sakan1, 23);
                HOKEN_IF(HOKEN_NOT_EXIST(tmptensaku1));
                    if (HO_FLAG())
                    {
                        // tmptensaku1 is set to rec + 1 and passed by reference together with rec,
                        // so after InsertKo2 it holds whatever position the call leaves. That
                        // position is then coded and billed.
                        tmptensaku1 = rec + 1;
                        ((IMCINF07)HokenDefined.HC07).InsertKo2(PHALGO_STRUCT(), ref rec, ref tmptensaku1, logic, 119, 2445, 0);
                    }
                HOKEN_END_IF();

                // If HO_FLAG() was false at the insert, tmptensaku1 keeps the original search
                // result, and the coding and billing below receive that value.
                HOKEN_IF(bZanteiU);
                    SET_HOKEN_KU_DENCD(tmptensaku1, 262591);
                    SBL_SANTEI(tmptensaku1, rec, 18965, sakan1, 1);
                HOKEN_ELSE();
                    SET_HOKEN_KU_DENCD(tmptensaku1, 232591);
                    SBL_SANTEI(tmptensaku1, rec, 18965, sakan1, 1);
                HOKEN_END_IF();
                ADD(ref totalTen, sakan1);
            HOKEN_ELSE_IF(bCheckResult7 && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7118, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC)));
                SET_NUM(ref sakan1, 14);
                HOKEN_IF(HOKEN_NOT_EXIST(tmptensaku1));
                    if (HO_FLAG())
                    {
                        tmptensaku1 = rec + 1;
                        ((IMCINF07)HokenDefined.HC07).InsertKo2(PHALGO_STRUCT(), ref rec, ref tmptensaku1, logic, 119, 2445, 0);
                    }
                HOKEN_END_IF();

                HOKEN_IF(bZanteiU);
                    SET_HOKEN_KU_DENCD(tmptensaku1, 262592);
                    SBL_SANTEI(tmptensaku1, rec, 18965, sakan1, 1);
                HOKEN_ELSE();
                    SET_HOKEN_KU_DENCD(tmptensaku1, 232592);
                    SBL_SANTEI(tmptensaku1, rec, 18965, sakan1, 1);
                HOKEN_END_IF();
                ADD(ref totalTen, sakan1);
            HOKEN_ELSE_IF(bCheckResult7 && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7129, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC)));
                SET_NUM(ref sakan1, 14);
                HOKEN_IF(HOKEN_NOT_EXIST(tmptensaku1));
                    if (HO_FLAG())
                    {
                        tmptensaku1 = rec + 1;
                        ((IMCINF07)HokenDefined.HC07).InsertKo2(PHALGO_STRUCT(), ref rec, ref tmptensaku1, logic, 119, 2445, 0);
                    }
                HOKEN_END_IF();

                HOKEN_IF(bZanteiU);
                    SET_HOKEN_KU_DENCD(tmptensaku1, 262593);
                    SBL_SANTEI(tmptensaku1, rec, 18965, sakan1, 1);
                HOKEN_ELSE();
                    SET_HOKEN_KU_DENCD(tmptensaku1, 232593);
                    SBL_SANTEI(tmptensaku1, rec, 18965, sakan1, 1);
                HOKEN_END_IF();
                ADD(ref totalTen, sakan1);
            HOKEN_ELSE_IF(bCheckResult7 && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7120, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC)));
                SET_NUM(ref sakan1, 7);
                HOKEN_IF(HOKEN_NOT_EXIST(tmptensaku1));
                    if (HO_FLAG())
                    {
                        tmptensaku1 = rec + 1;
                        ((IMCINF07)HokenDefined.HC07).InsertKo2(PHALGO_STRUCT(), ref rec, ref tmptensaku1, logic, 119, 2445, 0);
                    }
                HOKEN_END_IF();

                HOKEN_IF(bZanteiU);
                    SET_HOKEN_KU_DENCD(tmptensaku1, 262594);
                    SBL_SANTEI(tmptensaku1, rec, 18965, sakan1, 1);
                HOKEN_ELSE();
                    SET_HOKEN_KU_DENCD(tmptensaku1, 232594);
                    SBL_SANTEI(tmptensaku1, rec, 18965, sakan1, 1);
                HOKEN_END_IF();
                ADD(ref totalTen, sakan1);
            HOKEN_END_IF();

            int sakan2 = -1;
            int sakan3 = -1;
            int sakan4 = -1;
            int sakan5 = -1;
            int sakan6 = -1;
            int sakan7 = -1;
            int tensku2 = 0;
            //短期集中リハビリテーション実施加算
            sakan2 = -1;
            sakan3 = -1;
            sakan4 = -1;
            sakan5 = -1;
            sakan6 = -1;
            sakan7 = -1;

            // The four entries 14693 to 14696 are billed only with bChusei, each at a fixed
            // amount: 24, 30, 240 and 76, added to totalTen. 14693 is skipped for an 18398 entry
            // with SHOCHI_JIKAN 3.0 to under 8.0. Codes begin 256 under bZanteiU and 226
            // otherwise.
            sakan2 = SBL_SEARCH_1_BY_LC(rec, 14693, 6);
            sakan3 = SBL_SEARCH_1_BY_LC(rec, 14694, 6);
            sakan4 = SBL_SEARCH_1_BY_LC(rec, 14695, 6);
            sakan5 = SBL_SEARCH_1_BY_LC(rec, 14696, 6);
            HOKEN_IF(bChusei);
                HOKEN_IF(HOKEN_EXIST(sakan2) && bHoumonRihaHi1 == false);
                    HOKEN_IF(bZanteiU);
                        SET_HOKEN_KU_DENCD(sakan2, 256117);
                    HOKEN_ELSE();
                        SET_HOKEN_KU_DENCD(sakan2, 226117);
                    HOKEN_END_IF();
                    SET_NUM(ref tensku2, 24);
                    SBL_SANTEI_CK(sakan2, 4, 0, 0, 0, 0, 1, 14693, tensku2);
                    ADD(ref totalTen, tensku2);
                HOKEN_END_IF();
                HOKEN_IF(HOKEN_EXIST(sakan3));
                    HOKEN_IF(bZanteiU);
                        SET_HOKEN_KU_DENCD(sakan3, 256250);
                    HOKEN_ELSE();
                        SET_HOKEN_KU_DENCD(sakan3, 226250);
                    HOKEN_END_IF();
                    SET_NUM(ref tensku2, 30);
                    SBL_SANTEI_CK(sakan3, 4, 0, 0, 0, 0, 1, 14694, tensku2);
                    ADD(ref totalTen, tensku2);
                HOKEN_END_IF();
                HOKEN_IF(HOKEN_EXIST(sakan4));
                    HOKEN_IF(bZanteiU);
                        SET_HOKEN_KU_DENCD(sakan4, 256111);
                    HOKEN_ELSE();
                        SET_HOKEN_KU_DENCD(sakan4, 226111);
                    HOKEN_END_IF();
                    SET_NUM(ref tensku2, 240);
                    SBL_SANTEI_CK(sakan4, 4, 0, 0, 0, 0, 1, 14695, tensku2);
                    ADD(ref totalTen, tensku2);
                HOKEN_END_IF();
                HOKEN_IF(HOKEN_EXIST(sakan5));
                    HOKEN_IF(bZanteiU);
                        SET_HOKEN_KU_DENCD(sakan5, 256254);
                    HOKEN_ELSE();
                        SET_HOKEN_KU_DENCD(sakan5, 226254);
                    HOKEN_END_IF();

                    SET_NUM(ref tensku2, 76);
                    SBL_SANTEI_CK(sakan5, 4, 0, 0, 0, 0, 1, 14696, tensku2);
                    ADD(ref totalTen, tensku2);
                HOKEN_END_IF();
            HOKEN_END_IF();
            //生活行為向上リハビリテーション実施加算
            sakan6 = SBL_SEARCH_1_BY_LC(rec, 14697, 6);
            // 14697 is always billed at 184 once found. Its code depends on bZanteiU and on the
            // first true flag among bChusei, bhaisi, bshochi and bYoushochi. If none is true, the
            // entry keeps its existing code but is still billed.
            HOKEN_IF(HOKEN_EXIST(sakan6));
                HOKEN_IF(bZanteiU);
                    HOKEN_IF(bChusei);
                        SET_HOKEN_KU_DENCD(sakan6, 251920);
                    HOKEN_ELSE_IF(bhaisi);
                        SET_HOKEN_KU_DENCD(sakan6, 262920);
                    HOKEN_ELSE_IF(bshochi);
                        SET_HOKEN_KU_DENCD(sakan6, 263920);
                    HOKEN_ELSE_IF(bYoushochi);
                        SET_HOKEN_KU_DENCD(sakan6, 264920);
                    HOKEN_END_IF();
                HOKEN_ELSE();
                    HOKEN_IF(bChusei);
                        SET_HOKEN_KU_DENCD(sakan6, 221920);
                    HOKEN_ELSE_IF(bhaisi);
                        SET_HOKEN_KU_DENCD(sakan6, 232920);
                    HOKEN_ELSE_IF(bshochi);
                        SET_HOKEN_KU_DENCD(sakan6, 233920);
                    HOKEN_ELSE_IF(bYoushochi);
                        SET_HOKEN_KU_DENCD(sakan6, 234920);
                    HOKEN_END_IF();
                HOKEN_END_IF();
                SET_NUM(ref tensku2, 184);
                SBL_SANTEI_CK(sakan6, 4, 0, 0, 0, 0, 1, 14697, tensku2);
                ADD(ref totalTen, tensku2);
            HOKEN_END_IF();
            sakan7 = SBL_SEARCH_1_BY_LC(rec, 18426, 6);
            // The second pass over 18426 bills 200 unless bHoumonRihaHi1 is set. The code depends
            // on bZanteiU and on the first true flag among bChusei, bhaisi and bshochi. bYoushochi
            // is not consulted, so groups 7 and 10 keep whatever code the earlier 18426 block
            // left.
            HOKEN_IF(HOKEN_EXIST(sakan7) && bHoumonRihaHi1 == false);
                HOKEN_IF(bZanteiU);
                    HOKEN_IF(bChusei);
                        SET_HOKEN_KU_DENCD(sakan7, 256121);
                    HOKEN_ELSE_IF(bhaisi);
                        SET_HOKEN_KU_DENCD(sakan7, 262706);
                    HOKEN_ELSE_IF(bshochi);
                        SET_HOKEN_KU_DENCD(sakan7, 263706);
                    HOKEN_END_IF();
                HOKEN_ELSE();
                    HOKEN_IF(bChusei);
                        SET_HOKEN_KU_DENCD(sakan7, 226121);
                    HOKEN_ELSE_IF(bhaisi);
                        SET_HOKEN_KU_DENCD(sakan7, 232706);
                    HOKEN_ELSE_IF(bshochi);
                        SET_HOKEN_KU_DENCD(sakan7, 233706);
                    HOKEN_END_IF();
                HOKEN_END_IF();
                SET_NUM(ref tensku2, 200);
                SBL_SANTEI_CK(sakan7, 4, 0, 0, 0, 0, 1, 18426, tensku2);
                ADD(ref totalTen, tensku2);
            HOKEN_END_IF();

            int ColSakan1 = -1;
            int ColSakan2 = -1;
            int ColSakan3 = -1;
            int ColSakan4 = -1;
            int ColSakan5 = -1;
            int ColSakan6 = -1;

            ColSakan1 = SBL_SEARCH_1_BY_LC(rec, 14730, 6);
            // 14730 is billed only with bChusei. Its existing code is read and written back
            // unchanged, and it is billed at its own master points.
            HOKEN_IF(HOKEN_EXIST(ColSakan1) && bChusei);
                //'退所時情報提供   2.5×1単位(限度６月に１回）
                SET_HOKEN_KU_DENCD(ColSakan1, (int)hoken[ColSakan1].HOKEN_KU_DENCD());
                SET_NUM(ref tensku2, hoken[ColSakan1].MASTER_TEN());
                SBL_SANTEI_CK(ColSakan1, 4, 0, 0, 0, 0, 1, 14730, tensku2);
                ADD(ref totalTen, tensku2);
            HOKEN_END_IF();

            // SBL_SEARCH_BY_LC fills a ten-slot array with the indices of the 14699 entries. The
            // loop walks the array in order and stops at the first -1, coding and billing each
            // entry at 8 points, so three entries add 24 to totalTen. The seventh argument to
            // SBL_SANTEI_CK is 3 here instead of 1.
            Array tmp1array = new int[10];
            int cnt3 = SBL_SEARCH_BY_LC(rec, 14699, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref tmp1array);
            if (cnt3 > 0)
            {
                foreach (int td in tmp1array)
                {
                    if (td == -1) break;
                    ColSakan2 = td;//'入所者緊急時対応加算
                    // The code follows the 14697 pattern: bZanteiU chooses 256275 or 26x775
                    // against 226275 or 23x775, and the first true category flag picks the middle
                    // digits. With no category flag set, the entry keeps its code but is still
                    // billed.
                    if (bZanteiU)
                    {
                        if (bChusei)
                        {
                            SET_HOKEN_KU_DENCD(ColSakan2, 256275);
                        }
                        else if (bhaisi)
                        {
                            SET_HOKEN_KU_DENCD(ColSakan2, 262775);
                        }
                        else if (bshochi)
                        {
                            SET_HOKEN_KU_DENCD(ColSakan2, 263775);
                        }
                        else if (bYoushochi)
                        {
                            SET_HOKEN_KU_DENCD(ColSakan2, 264775);
                        }
                    }
                    else
                    {
                        if (bChusei)
                        {
                            SET_HOKEN_KU_DENCD(ColSakan2, 226275);
                        }
                        else if (bhaisi)
                        {
                            SET_HOKEN_KU_DENCD(ColSakan2, 232775);
                        }
                        else if (bshochi)
                        {
                            SET_HOKEN_KU_DENCD(ColSakan2, 233775);
                        }
                        else if (bYoushochi)
                        {
                            SET_HOKEN_KU_DENCD(ColSakan2, 234775);
                        }
                    }

                    SET_NUM(ref tensku2, 8);
                    SBL_SANTEI_CK(ColSakan2, 4, 0, 0, 0, 0, 3, 14699, tensku2);
                    ADD(ref totalTen, tensku2);
                }
            }

            ColSakan3 = SBL_SEARCH_1_BY_LC(rec, 18436, 6);
            // 18436's code depends on the group and on the entry's SHOCHI_NCODE. 2424 and 2425 are
            // recognised under bZanteiU, 1651 and 1652 otherwise. bChusei is tested before
            // keikakuKubun, so an entry with bChusei and keikakuKubun 2 still takes 226133 or
            // 226134. Any other NCODE, or keikakuKubun 1, 4, 7 or 10 without bChusei, keeps the
            // existing code; the entry is billed at its master points regardless.
            HOKEN_IF(HOKEN_EXIST(ColSakan3));
                //'認知症専門ケア加算 3単位
                HOKEN_IF(bChusei);
                    HOKEN_IF(bZanteiU);
                        HOKEN_IF(hoken[ColSakan3].SHOCHI_NCODE() == 2424);
                            SET_HOKEN_KU_DENCD(ColSakan3, 256133);
                        HOKEN_ELSE_IF(hoken[ColSakan3].SHOCHI_NCODE() == 2425);
                            SET_HOKEN_KU_DENCD(ColSakan3, 256134);
                        HOKEN_END_IF();
                    HOKEN_ELSE();
                        HOKEN_IF(hoken[ColSakan3].SHOCHI_NCODE() == 1651);
                            SET_HOKEN_KU_DENCD(ColSakan3, 226133);
                        HOKEN_ELSE_IF(hoken[ColSakan3].SHOCHI_NCODE() == 1652);
                            SET_HOKEN_KU_DENCD(ColSakan3, 226134);
                        HOKEN_END_IF();
                    HOKEN_END_IF();
                HOKEN_ELSE_IF(keikakuKubun == 2 || keikakuKubun == 5);
                    HOKEN_IF(bZanteiU);
                        HOKEN_IF(hoken[ColSakan3].SHOCHI_NCODE() == 2424);
                            SET_HOKEN_KU_DENCD(ColSakan3, 266133);
                        HOKEN_ELSE_IF(hoken[ColSakan3].SHOCHI_NCODE() == 2425);
                            SET_HOKEN_KU_DENCD(ColSakan3, 266134);
                        HOKEN_END_IF();
                    HOKEN_ELSE();
                        HOKEN_IF(hoken[ColSakan3].SHOCHI_NCODE() == 1651);
                            SET_HOKEN_KU_DENCD(ColSakan3, 232714);
                        HOKEN_ELSE_IF(hoken[ColSakan3].SHOCHI_NCODE() == 1652);
                            SET_HOKEN_KU_DENCD(ColSakan3, 232715);
                        HOKEN_END_IF();
                    HOKEN_END_IF();
                HOKEN_ELSE_IF(keikakuKubun == 3 || keikakuKubun == 6);
                    HOKEN_IF(bZanteiU);
                        HOKEN_IF(hoken[ColSakan3].SHOCHI_NCODE() == 2424);
                            SET_HOKEN_KU_DENCD(ColSakan3, 266135);
                        HOKEN_ELSE_IF(hoken[ColSakan3].SHOCHI_NCODE() == 2425);
                            SET_HOKEN_KU_DENCD(ColSakan3, 266136);
                        HOKEN_END_IF();
                    HOKEN_ELSE();
                        HOKEN_IF(hoken[ColSakan3].SHOCHI_NCODE() == 1651);
                            SET_HOKEN_KU_DENCD(ColSakan3, 233714);
                        HOKEN_ELSE_IF(hoken[ColSakan3].SHOCHI_NCODE() == 1652);
                            SET_HOKEN_KU_DENCD(ColSakan3, 233715);
                        HOKEN_END_IF();
                    HOKEN_END_IF();
                HOKEN_END_IF();
                SET_NUM(ref tensku2, hoken[ColSakan3].MASTER_TEN());
                SBL_SANTEI_CK(ColSakan3, 4, 0, 0, 0, 0, 1, 18436, tensku2);
                ADD(ref totalTen, tensku2);
            HOKEN_END_IF();
            ColSakan4 = SBL_SEARCH_1_BY_LC(rec, 14726, 6);
            // 14726 keeps its code and is billed a fixed 50, added to totalTen for every entry
            // type.
            HOKEN_IF(HOKEN_EXIST(ColSakan4));
                //'サービス提供体制強化加算（Ⅰイ）
                SET_HOKEN_KU_DENCD(ColSakan4, (int)hoken[ColSakan4].HOKEN_KU_DENCD());
                SET_NUM(ref tensku2, 50);
                SBL_SANTEI_CK(ColSakan4, 4, 0, 0, 0, 0, 1, 14726, tensku2);
                ADD(ref totalTen, tensku2);
            HOKEN_END_IF();

            ColSakan5 = SBL_SEARCH_1_BY_LC(rec, 14727, 6);
            // 14727 is billed a fixed 511 only with bChusei. bYobouRiha switches the code from
            // 259000/229000 to 256000/226000.
            HOKEN_IF(HOKEN_EXIST(ColSakan5) && bChusei);
                HOKEN_IF(bZanteiU);
                    HOKEN_IF(bYobouRiha);
                        //介護予防訪問リハビリテーションの場合
                        SET_HOKEN_KU_DENCD(ColSakan5, 256000);
                    HOKEN_ELSE();
                        SET_HOKEN_KU_DENCD(ColSakan5, 259000);
                    HOKEN_END_IF();
                HOKEN_ELSE();
                    HOKEN_IF(bYobouRiha);
                        //介護予防訪問リハビリテーションの場合
                        SET_HOKEN_KU_DENCD(ColSakan5, 226000);
                    HOKEN_ELSE();
                        SET_HOKEN_KU_DENCD(ColSakan5, 229000);
                    HOKEN_END_IF();
                HOKEN_END_IF();

                SET_NUM(ref tensku2, 511);
                SBL_SANTEI_CK(ColSakan5, 4, 0, 0, 0, 0, 1, 14727, tensku2);
                ADD(ref totalTen, tensku2);
            HOKEN_END_IF();

            //リハビリテーションマネジメント加算（ロ）
            ColSakan1 = SBL_SEARCH_1_BY_LC(rec, 18944, 4);
            // 18944, searched with 4, applies only to keikakuKubun 3. The entry is billed with 0,
            // its id_sum is set to minus the absolute master points, and the same amount is
            // subtracted from totalTen; a master value of 30 lowers totalTen by 30.
            HOKEN_IF(HOKEN_EXIST(ColSakan1) && keikakuKubun == 3);
                //(7)訪問リハビリテーション費廃止時
                SET_NUM(ref tmpI, Math.Abs(MASTER_TEN(ColSakan1)));
                SET_HOKEN_KU_DENCD(ColSakan1, (int)hoken[ColSakan1].HOKEN_KU_DENCD());
                SBL_SANTEI(ColSakan1, rec, 18944, 0, 1);
                hoken[ColSakan1].id_sum = -tmpI;
                SUB(ref totalTen, tmpI);
            HOKEN_END_IF();

            int ColSakan8 = 0;
            ColSakan2 = 0;
            ColSakan2 = SBL_SEARCH_1_BY_LC(rec, 18937, 6);
            // 18937 is billed at its master points only for branches that set bManab, and 18938
            // below likewise needs bManac. No branch sets both flags, so at most one of the two is
            // added.
            HOKEN_IF(HOKEN_EXIST(ColSakan2));
                //'リハビリテーションマネジメント加算Ａ（1）算定ケース（ｲ）
                HOKEN_IF(bManab);
                    SET_NUM(ref ColSakan8, hoken[ColSakan2].MASTER_TEN());
                    SET_HOKEN_KU_DENCD(ColSakan2, (int)hoken[ColSakan2].HOKEN_KU_DENCD());
                    SBL_SANTEI_CK(ColSakan2, 4, 0, 16, 0, 0, 1, 18937, ColSakan8);
                    ADD(ref totalTen, ColSakan8);
                HOKEN_END_IF();
            HOKEN_END_IF();
            int ColSakan9 = 0;
            ColSakan3 = 0;
            ColSakan3 = SBL_SEARCH_1_BY_LC(rec, 18938, 6);
            HOKEN_IF(HOKEN_EXIST(ColSakan3));
                //'リハビリテーションマネジメント加算Ｂ（1）算定ケース（ｲ）
                HOKEN_IF(bManac);
                    SET_NUM(ref ColSakan9, hoken[ColSakan3].MASTER_TEN());
                    SET_HOKEN_KU_DENCD(ColSakan3, (int)hoken[ColSakan3].HOKEN_KU_DENCD());
                    SBL_SANTEI_CK(ColSakan3, 4, 0, 16, 0, 0, 1, 18938, ColSakan9);
                    ADD(ref totalTen, ColSakan9);
                HOKEN_END_IF();
            HOKEN_END_IF();

            Array tmpArray = new int[10];
            // The 14764 entries are collected into a ten-slot array. For kind codes 230000 and
            // 260000, the loop runs cnt4 times and adds each entry's id_sum to totalTen. Other
            // kind codes skip the whole step.
            int cnt4 = SBL_SEARCH_BY_LC(rec, 14764, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref tmpArray);
            HOKEN_IF(kindCode == 230000 || kindCode == 260000);
                if (HO_FLAG())
                {
                    for (int t = 0; t < cnt4; t++)
                    {
                        tmpI = (int)tmpArray.GetValue(t);
                        ADD(ref totalTen, (int)hoken[tmpI].id_sum);
                        if (pair.GroupLC == 0)
                        {
                            // A new LogicPair(1, logic) is built on every pass only to obtain
                            // LogicNum for DeferCall. With GroupLC 0, one deferred call is queued
                            // per 14764 entry.
                            LogicPair pac = new LogicPair(1, logic);
                            ((IMCINF07)HokenDefined.HC07).DeferCall(PHALGO_STRUCT(), (int)logic, (int)pac.LogicNum, 1);
                        }
                    }
                }
            HOKEN_END_IF();

            // These five searches mark which related service is present. The first one found, in
            // the order 6316, 6317, 6318, 6385, 6423, decides the rate table below; 6423 is
            // searched with 5, the others with 6.
            int tmpsch = SBL_SEARCH_1_BY_LC(rec, 6316, 6);
            int tmpsph = SBL_SEARCH_1_BY_LC(rec, 6317, 6);
            int tmpsch2 = SBL_SEARCH_1_BY_LC(rec, 6318, 6);
            int tmpY = SBL_SEARCH_1_BY_LC(rec, 6385, 6);
            int tmpYh = SBL_SEARCH_1_BY_LC(rec, 6423, 5);
            int tmpCol1 = -1;

            // tmpCol1 is the 16514 entry that carries the percentage add-on. If any of the five
            // services is present and no 16514 exists, one is inserted, but only under HO_FLAG()
            // in Hoken7Mode. Otherwise tmpCol1 stays as found and the block below runs only if a
            // 16514 entry already existed.
            tmpCol1 = SBL_SEARCH_1_BY_LC(rec, 16514, 5);
            bool iSetJyotai = false;
            // totalTenBase keeps the running total before totalTen is overwritten. The 18966 block
            // and the id_12 fields need this undiscounted base.
            int totalTenBase = totalTen;
            int tenRate = 0;
            HOKEN_IF((HOKEN_EXIST(tmpsch) || HOKEN_EXIST(tmpsph) || HOKEN_EXIST(tmpsch2) || HOKEN_EXIST(tmpY) || HOKEN_EXIST(tmpYh)) && HOKEN_NOT_EXIST(tmpCol1));
                if (HO_FLAG() && HokenDefined.Hoken7Mode)
                {
                    tmpCol1 = rec + 1;
                    ((IMCINF07)HokenDefined.HC07).InsertKo2(PHALGO_STRUCT(), ref rec, ref tmpCol1, logic, 119, 1702, 0);
                }
            HOKEN_END_IF();
            int tmpCol2 = 0;
            // tmpCol2 starts as the kind code and gets a suffix chosen by service and
            // keikakuKubun; for example 230000 + 2711 gives 232711. totalTen is then replaced by
            // the percentage amount, not increased. This amount is billed on 16514.
            HOKEN_IF(HOKEN_EXIST(tmpCol1));
                tmpCol2 = 0;
                ADD(ref tmpCol2, kindCode);
                HOKEN_IF(HOKEN_EXIST(tmpsch));
                    //'介護予防認知症対応型共同生活介護
                    SET_HOKEN_SEQ2(tmpCol1, 1);
                    // For 6316, keikakuKubun 1 and 4 use 1.6% and the others 1.0%. totalTen 1000
                    // with keikakuKubun 2 passes 1000 × 0.010 to R4SHA5NYU and sets tenRate 10. A
                    // keikakuKubun of 0 matches no branch, so the full base is billed with tenRate
                    // 0 and the bare kind code.
                    HOKEN_IF(keikakuKubun == 1 || keikakuKubun == 4);
                        SET_NUM(ref totalTen, R4SHA5NYU(totalTen * 0.016));
                        SET_NUM(ref tenRate, 16);
                        ADD(ref tmpCol2, 6104);
                    HOKEN_ELSE_IF(keikakuKubun == 2 || keikakuKubun == 5);
                        SET_NUM(ref totalTen, R4SHA5NYU(totalTen * 0.010));
                        SET_NUM(ref tenRate, 10);
                        ADD(ref tmpCol2, 2711);
                    HOKEN_ELSE_IF(keikakuKubun == 3 || keikakuKubun == 6);
                        SET_NUM(ref totalTen, R4SHA5NYU(totalTen * 0.010));
                        SET_NUM(ref tenRate, 10);
                        ADD(ref tmpCol2, 3711);
                    HOKEN_ELSE_IF(keikakuKubun == 7 || keikakuKubun == 10);
                        SET_NUM(ref totalTen, R4SHA5NYU(totalTen * 0.010));
                        SET_NUM(ref tenRate, 10);
                        ADD(ref tmpCol2, 4711);
                    HOKEN_END_IF();
                    SET_HOKEN_KU_DENCD(tmpCol1, tmpCol2);
                    SBL_SANTEI(tmpCol1, rec, 16514, totalTen, 1);
                // 6317 uses the same rates with suffixes 6105, 2712, 3712 and 4712, then scales
                // the rounded amount by 0.9. totalTen 1000 with keikakuKubun 1 passes 1000 × 0.016
                // to R4SHA5NYU, then that result × 0.9 to R4SHA5NYU again, with tenRate 16.
                HOKEN_ELSE_IF(HOKEN_EXIST(tmpsph));
                    //'介護予防小規模多機能型居宅介護
                    SET_HOKEN_SEQ2(tmpCol1, 2);
                    HOKEN_IF(keikakuKubun == 1 || keikakuKubun == 4);
                        SET_NUM(ref totalTen, R4SHA5NYU(R4SHA5NYU(totalTen * 0.016) * 0.9));
                        SET_NUM(ref tenRate, 16);
                        ADD(ref tmpCol2, 6105);
                    HOKEN_ELSE_IF(keikakuKubun == 2 || keikakuKubun == 5);
                        SET_NUM(ref totalTen, R4SHA5NYU(R4SHA5NYU(totalTen * 0.010) * 0.9));
                        SET_NUM(ref tenRate, 10);
                        ADD(ref tmpCol2, 2712);
                    HOKEN_ELSE_IF(keikakuKubun == 3 || keikakuKubun == 6);
                        SET_NUM(ref totalTen, R4SHA5NYU(R4SHA5NYU(totalTen * 0.010) * 0.9));
                        SET_NUM(ref tenRate, 10);
                        ADD(ref tmpCol2, 3712);
                    HOKEN_ELSE_IF(keikakuKubun == 7 || keikakuKubun == 10);
                        SET_NUM(ref totalTen, R4SHA5NYU(R4SHA5NYU(totalTen * 0.010) * 0.9));
                        SET_NUM(ref tenRate, 10);
                        ADD(ref tmpCol2, 4712);
                    HOKEN_END_IF();
                    SET_HOKEN_KU_DENCD(tmpCol1, tmpCol2);
                    SBL_SANTEI(tmpCol1, rec, 16514, totalTen, 1);
                // 6318 matches 6317 except for a 0.8 factor and the suffixes 6106, 2713, 3713 and
                // 4713.
                HOKEN_ELSE_IF(HOKEN_EXIST(tmpsch2));
                    //'介護予防認知症対応型通所介護
                    SET_HOKEN_SEQ2(tmpCol1, 3);
                    HOKEN_IF(keikakuKubun == 1 || keikakuKubun == 4);
                        SET_NUM(ref totalTen, R4SHA5NYU(R4SHA5NYU(totalTen * 0.016) * 0.8));
                        SET_NUM(ref tenRate, 16);
                        ADD(ref tmpCol2, 6106);
                    HOKEN_ELSE_IF(keikakuKubun == 2 || keikakuKubun == 5);
                        SET_NUM(ref totalTen, R4SHA5NYU(R4SHA5NYU(totalTen * 0.010) * 0.8));
                        SET_NUM(ref tenRate, 10);
                        ADD(ref tmpCol2, 2713);
                    HOKEN_ELSE_IF(keikakuKubun == 3 || keikakuKubun == 6);
                        SET_NUM(ref totalTen, R4SHA5NYU(R4SHA5NYU(totalTen * 0.010) * 0.8));
                        SET_NUM(ref tenRate, 10);
                        ADD(ref tmpCol2, 3713);
                    HOKEN_ELSE_IF(keikakuKubun == 7 || keikakuKubun == 10);
                        SET_NUM(ref totalTen, R4SHA5NYU(R4SHA5NYU(totalTen * 0.010) * 0.8));
                        SET_NUM(ref tenRate, 10);
                        ADD(ref tmpCol2, 4713);
                    HOKEN_END_IF();
                    SET_HOKEN_KU_DENCD(tmpCol1, tmpCol2);
                    SBL_SANTEI(tmpCol1, rec, 16514, totalTen, 1);
                // 6385 applies only while the calculation date is inside the H2704 range;
                // otherwise the chain falls through to 6423 or to invalidation. Rates are 2.9% for
                // keikakuKubun 1 and 4 and 1.9% otherwise, with no extra factor.
                HOKEN_ELSE_IF(HOKEN_EXIST(tmpY)
                    && CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2704_START_DATE, HokenDefined.KEISAN_END_DATE));
                    //'介護予防サービス費対象サービス（訪問型サービスＡ）
                    SET_HOKEN_SEQ2(tmpCol1, 4);
                    HOKEN_IF(keikakuKubun == 1 || keikakuKubun == 4);
                        SET_NUM(ref totalTen, R4SHA5NYU(totalTen * 0.029));
                        SET_NUM(ref tenRate, 29);
                        ADD(ref tmpCol2, 6107);
                    HOKEN_ELSE_IF(keikakuKubun == 2 || keikakuKubun == 5);
                        SET_NUM(ref totalTen, R4SHA5NYU(totalTen * 0.019));
                        SET_NUM(ref tenRate, 19);
                        ADD(ref tmpCol2, 2710);
                    HOKEN_ELSE_IF(keikakuKubun == 3 || keikakuKubun == 6);
                        SET_NUM(ref totalTen, R4SHA5NYU(totalTen * 0.019));
                        SET_NUM(ref tenRate, 19);
                        ADD(ref tmpCol2, 3710);
                    HOKEN_ELSE_IF(keikakuKubun == 7 || keikakuKubun == 10);
                        SET_NUM(ref totalTen, R4SHA5NYU(totalTen * 0.019));
                        SET_NUM(ref tenRate, 19);
                        ADD(ref tmpCol2, 4710);
                    HOKEN_END_IF();
                    SET_HOKEN_KU_DENCD(tmpCol1, tmpCol2);
                    SBL_SANTEI(tmpCol1, rec, 16514, totalTen, 1);
                // 6423 uses 3.9% for keikakuKubun 1 and 4 and 2.6% otherwise, with suffixes 6108,
                // 2709, 3709 and 4709.
                HOKEN_ELSE_IF(HOKEN_EXIST(tmpYh));
                    //'介護予防サービス費対象サービス（訪問型サービス第１号）
                    SET_HOKEN_SEQ2(tmpCol1, 5);
                    HOKEN_IF(keikakuKubun == 1 || keikakuKubun == 4);
                        SET_NUM(ref totalTen, R4SHA5NYU(totalTen * 0.039));
                        SET_NUM(ref tenRate, 39);
                        ADD(ref tmpCol2, 6108);
                    HOKEN_ELSE_IF(keikakuKubun == 2 || keikakuKubun == 5);
                        SET_NUM(ref totalTen, R4SHA5NYU(totalTen * 0.026));
                        SET_NUM(ref tenRate, 26);
                        ADD(ref tmpCol2, 2709);
                    HOKEN_ELSE_IF(keikakuKubun == 3 || keikakuKubun == 6);
                        SET_NUM(ref totalTen, R4SHA5NYU(totalTen * 0.026));
                        SET_NUM(ref tenRate, 26);
                        ADD(ref tmpCol2, 3709);
                    HOKEN_ELSE_IF(keikakuKubun == 7 || keikakuKubun == 10);
                        SET_NUM(ref totalTen, R4SHA5NYU(totalTen * 0.026));
                        SET_NUM(ref tenRate, 26);
                        ADD(ref tmpCol2, 4709);
                    HOKEN_END_IF();
                    SET_HOKEN_KU_DENCD(tmpCol1, tmpCol2);
                    SBL_SANTEI(tmpCol1, rec, 16514, totalTen, 1);
                // This is reached when 16514 exists but none of the five services applies,
                // including 6385 outside its date range. The entry is set to HO_MUKOU, and
                // iSetJyotai suppresses the id_12 step both here and in the 18966 block.
                HOKEN_ELSE();
                    SBL_JYOUTAI_KETUSTEI(tmpCol1, 16514, HokenDefined.HO_MUKOU);
                    SET_NUM(ref iSetJyotai, true);
                HOKEN_END_IF();
                // On a billed 16514 entry, the pre-percentage base goes to id_12 and, outside
                // Hoken7Mode, the rate goes to id_14. A deferred call from 16514 to 14763 is then
                // queued.
                if (HO_FLAG() && iSetJyotai == false)
                {
                    hoken[tmpCol1].id_12 = totalTenBase;
                    if (!HokenDefined.Hoken7Mode)
                    {
                        hoken[tmpCol1].id_14 = tenRate;
                    }
                    ((IMCINF07)HokenDefined.HC07).DeferCall(PHALGO_STRUCT(), 16514, 14763, 2);
                }
            HOKEN_END_IF();
            // 6457 and 6458 select the rate table for the 18966 add-on, which applies only from
            // STARTDATE_201910 onward.
            int tmpCol4 = SBL_SEARCH_1_BY_LC(rec, 6457, 5);
            int tmpCol5 = SBL_SEARCH_1_BY_LC(rec, 6458, 5);
            int tmpCol3 = SBL_SEARCH_1_BY_LC(rec, 18966, 5);
            // An 18966 entry is inserted under HO_FLAG() in Hoken7Mode when the date is in range,
            // 6457 or 6458 exists, one of 6316, 6385 or 6423 exists and no 18966 exists. 6317 and
            // 6318 do not qualify here.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), STARTDATE_201910, HokenDefined.KEISAN_END_DATE) && (HOKEN_EXIST(tmpCol4) || HOKEN_EXIST(tmpCol5))
                && (HOKEN_EXIST(tmpsch) || HOKEN_EXIST(tmpY) || HOKEN_EXIST(tmpYh))
                && HOKEN_NOT_EXIST(tmpCol3));
                if (HO_FLAG() && HokenDefined.Hoken7Mode)
                {
                    tmpCol3 = rec + 1;
                    ((IMCINF07)HokenDefined.HC07).InsertKo2(PHALGO_STRUCT(), ref rec, ref tmpCol3, logic, 119, 2450, 0);
                }
            HOKEN_END_IF();
            int tmpnum2 = 0;
            // This block depends on the 16514 entry, tmpCol1, not on tmpCol3. It computes from
            // totalTenBase because totalTen now holds the 16514 amount.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), STARTDATE_201910, HokenDefined.KEISAN_END_DATE) && HOKEN_EXIST(tmpCol1));
                tmpCol2 = 0;
                tmpnum2 = 0;
                ADD(ref tmpCol2, kindCode);
                // 6457 is tested before 6458. 6457 gives 2.1% for keikakuKubun 1 and 4 and 1.5%
                // otherwise; 6458 gives 1.7% and 1.1%. Example: base 1000, keikakuKubun 5 with
                // 6457 passes 1000 × 0.015 to R4SHA5NYU, sets tenRate 15 and codes kind code +
                // 2718.
                HOKEN_IF(HOKEN_EXIST(tmpCol4) && (HOKEN_EXIST(tmpsch) || HOKEN_EXIST(tmpY) || HOKEN_EXIST(tmpYh)));
                    SET_HOKEN_SEQ2(tmpCol3, 1);

                    HOKEN_IF(keikakuKubun == 1 || keikakuKubun == 4);
                        SET_NUM(ref tmpnum2, R4SHA5NYU(totalTenBase * 0.021));
                        SET_NUM(ref tenRate, 21);
                        ADD(ref tmpCol2, 6112);
                    HOKEN_ELSE_IF(keikakuKubun == 2 || keikakuKubun == 5);
                        SET_NUM(ref tmpnum2, R4SHA5NYU(totalTenBase * 0.015));
                        SET_NUM(ref tenRate, 15);
                        ADD(ref tmpCol2, 2718);
                    HOKEN_ELSE_IF(keikakuKubun == 3 || keikakuKubun == 6);
                        SET_NUM(ref tmpnum2, R4SHA5NYU(totalTenBase * 0.015));
                        SET_NUM(ref tenRate, 15);
                        ADD(ref tmpCol2, 3718);
                    HOKEN_ELSE_IF(keikakuKubun == 7 || keikakuKubun == 10);
                        SET_NUM(ref tmpnum2, R4SHA5NYU(totalTenBase * 0.015));
                        SET_NUM(ref tenRate, 15);
                        ADD(ref tmpCol2, 4718);
                    HOKEN_END_IF();
                    // Here the amount is billed before the code is written, the reverse of the
                    // order in the 16514 block.
                    SBL_SANTEI(tmpCol3, rec, 18966, tmpnum2, 1);
                    SET_HOKEN_KU_DENCD(tmpCol3, tmpCol2);
                HOKEN_ELSE_IF(HOKEN_EXIST(tmpCol5) && (HOKEN_EXIST(tmpsch) || HOKEN_EXIST(tmpY) || HOKEN_EXIST(tmpYh)));
                    SET_HOKEN_SEQ2(tmpCol3, 1);
                    HOKEN_IF(keikakuKubun == 1 || keikakuKubun == 4);
                        SET_NUM(ref tmpnum2, R4SHA5NYU(totalTenBase * 0.017));
                        SET_NUM(ref tenRate, 17);
                        ADD(ref tmpCol2, 6113);
                    HOKEN_ELSE_IF(keikakuKubun == 2 || keikakuKubun == 5);
                        SET_NUM(ref tmpnum2, R4SHA5NYU(totalTenBase * 0.011));
                        SET_NUM(ref tenRate, 11);
                        ADD(ref tmpCol2, 2719);
                    HOKEN_ELSE_IF(keikakuKubun == 3 || keikakuKubun == 6);
                        SET_NUM(ref tmpnum2, R4SHA5NYU(totalTenBase * 0.011));
                        SET_NUM(ref tenRate, 11);
                        ADD(ref tmpCol2, 3719);
                    HOKEN_ELSE_IF(keikakuKubun == 7 || keikakuKubun == 10);
                        SET_NUM(ref tmpnum2, R4SHA5NYU(totalTenBase * 0.011));
                        SET_NUM(ref tenRate, 11);
                        ADD(ref tmpCol2, 4719);
                    HOKEN_END_IF();
                    SBL_SANTEI(tmpCol3, rec, 18966, tmpnum2, 1);
                    SET_HOKEN_KU_DENCD(tmpCol3, tmpCol2);
                // With neither 6457 nor 6458, or none of the qualifying services, the 18966 entry
                // is set to HO_MUKOU and iSetJyotai is raised.
                HOKEN_ELSE();
                    SBL_JYOUTAI_KETUSTEI(tmpCol3, 18966, HokenDefined.HO_MUKOU);
                    SET_NUM(ref iSetJyotai, true);
                HOKEN_END_IF();

                // iSetJyotai is shared with the 16514 block. If that entry was invalidated, the
                // 18966 entry gets no id_12 or id_14 and no deferred call, even when it was billed
                // above.
                if (HO_FLAG() && iSetJyotai == false)
                {
                    hoken[tmpCol3].id_12 = totalTenBase;
                    if (!HokenDefined.Hoken7Mode)
                    {
                        hoken[tmpCol3].id_14 = tenRate;
                    }
                    ((IMCINF07)HokenDefined.HC07).DeferCall(PHALGO_STRUCT(), 18966, 18967, 2);
                }
            HOKEN_END_IF();
            // The results travel back through ten, dencd and dencdstr; this is the method's only
            // return.
            return 0;
        }
        #endregion
    }
}
