/*
 * Decides whether the prescription on record rec counts as multiple psychotropic drug dosing and
 * whether the drug-group count reaches the level that this method reports as is2to4. The short
 * KouseishinyakuTazaiTouyo overloads all funnel into the six-argument one. That method searches
 * the period once for each of five drug-group logic sets and keeps only lines that also carry the
 * dosing or dispensing action logic. It collects each line's distinct group LC and checks
 * exception comments on that line through the CheckKouseishinReigai helpers. Group counts are
 * compared with thresholds to set flag bits, and then visit-wide exceptions chosen by GS settings
 * are applied. When GB_HOKENDISKOUT_SWITCH is 1, each result is also kept in the static list
 * kouseishinDbgInfo, keyed by visit number and logic.
 */
using System;
using System.Collections.Generic;

using SailBoatLib;

namespace SBLBase
{
    /// <summary>
    /// 向精神薬多剤投与の判定 (KouseishinyakuTazaiTouyo). 004 のロジック
    /// (SBL134HP, SBL1510HP_JALTAZO202304, SBL14895HP_*) と 005 が同じものを使う.
    /// </summary>
    public abstract partial class HokenMacroCall : HokenDefined
    {
        /// <summary>
        /// 向精神薬多剤投与の例外のコメントに付くロジック (ACTION_KOUSEISHIN_YAKUZAI_HO の続き):
        /// ロ 薬剤の切り替え, ハ 臨時の投薬, ニ やむを得ない場合.
        /// </summary>
        private const uint LC_KOUSEISHIN_REIGAI_RO = 16716;
        /// <summary>
        /// Each of these is passed as reigaiLogic to CountKouseishinReigai by the matching
        /// CheckKouseishinReigai method.
        /// </summary>
        private const uint LC_KOUSEISHIN_REIGAI_HA = 16717;
        private const uint LC_KOUSEISHIN_REIGAI_NI = 16718;

        /// <summary>
        /// rec が持つ GLC (グループLC が glcBase から glcBase+99, アクションLC が logic のロジック) の
        /// グループLC. 無ければ 0.
        /// </summary>
        protected uint SearchGlc(int rec, uint logic, uint glcBase)
        {
            // Scans the 100 group LCs from glcBase to glcBase+99 in ascending order and returns
            // the first one for which the engine has a result paired with logic (anything other
            // than -1). For example, glcBase 1600 scans 1600 to 1699.
            for (uint glc = glcBase; glc < glcBase + 100; glc++)
            {
                if (SBLF.MI_SBL_GET_RONRI_KEKKA(PHALGO_STRUCT(), rec, LogicPair.GetLogic(glc, logic)) != -1)
                {
                    return glc;
                }
            }
            return 0;
        }

        /// <summary>
        /// period の中に例外のロジックの記録がいくつあるか. 処方の医師・診療科の指定はそのまま option に.
        /// </summary>
        private int CountKouseishinReigai(int rec, uint reigaiLogic, SearchPeriod period, int dispWarningForShohou, int dispWarningForShinryou)
        {
            // Only the count returned by the search is used. The positions written into loc are
            // not read.
            Array loc = new int[10];
            // R_MUKOU_MUSHI_REC is always set. The same-doctor and same-department bits are added
            // only when the caller passes them nonzero.
            return SBL_SEARCH_BY_LC(rec, reigaiLogic, (int)period, 0, 0, 0, 0,
                HokenDefined.R_MUKOU_MUSHI_REC | dispWarningForShohou | dispWarningForShinryou, 0, 0, 0, 0, ref loc);
        }

        /// <summary>
        /// 抗不安薬・睡眠薬か (臨時の投薬・やむを得ない場合でも数える).
        /// </summary>
        private static bool IsFuanSuimin(SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018 target)
        {
            // True when target has any of FLAG_RO, FLAG_HA or FLAG_ANY_YAKUZAI. Callers pass
            // either one row's target flag or the flags accumulated so far.
            return (target & (SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.FLAG_RO
                            | SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.FLAG_HA
                            | SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.FLAG_ANY_YAKUZAI)) != 0;
        }

        /// <summary>
        /// 例外(ロ) 薬剤の切り替え: period に切り替えのコメントがあれば除外. countReigaiRo に見つけた数を足す.
        /// </summary>
        protected SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018 CheckKouseishinReigaiRo(int rec, SearchPeriod period, int dispWarningForShohou, int dispWarningForShinryou, ref int countReigaiRo)
        {
            int ct = CountKouseishinReigai(rec, LC_KOUSEISHIN_REIGAI_RO, period, dispWarningForShohou, dispWarningForShinryou);
            // The caller starts countReigaiRo at -1. Math.Max turns that into 0 on the first call,
            // so the value becomes a running sum: -1 with ct 2 gives 2, and a later ct 1 gives 3.
            countReigaiRo = Math.Max(countReigaiRo, 0) + ct;
            if (ct == 0)
            {
                return SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.FLAG_NONE;
            }
            return SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.EXCEPTION_EXIST_KIRIKAE;
        }

        /// <summary>
        /// 例外(ハ) 臨時の投薬: 抗不安薬・睡眠薬と投薬日数 14 日超は数える (14 日超は警告も).
        /// </summary>
        protected SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018 CheckKouseishinReigaiHa(int rec, SearchPeriod period, SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018 target, int dispWarningForShohou, int dispWarningForShinryou)
        {
            // Without a temporary-dosing comment in the period, the target and the dosing days do
            // not matter.
            if (CountKouseishinReigai(rec, LC_KOUSEISHIN_REIGAI_HA, period, dispWarningForShohou, dispWarningForShinryou) == 0)
            {
                return SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.FLAG_NONE;
            }
            // The anxiolytic/hypnotic test comes before the day test, so those targets never get
            // the over-14-days warning bit.
            if (IsFuanSuimin(target))
            {
                return SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.REIGAI3_RINJI_FUAN_SUIMIN;
            }
            // Exactly 14 days is not over. A value of 15 sets FLAG_RINJI_HAYA_OVER, which makes
            // KouseishinyakuTazaiTouyo print its warning message.
            if (TOUYAKU_DAYS(rec) > 14)
            {
                return SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.REIGAI3_RINJI_OVER14DAY
                     | SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.FLAG_RINJI_HAYA_OVER;
            }
            return SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.EXCEPTION_EXIST_RINSHI;
        }

        /// <summary>
        /// 例外(ニ) やむを得ない場合 (精神科の医師の判断): 抗不安薬・睡眠薬は数える.
        /// </summary>
        protected SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018 CheckKouseishinReigaiNi(int rec, SearchPeriod period, SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018 target, int dispWarningForShohou, int dispWarningForShinryou)
        {
            if (CountKouseishinReigai(rec, LC_KOUSEISHIN_REIGAI_NI, period, dispWarningForShohou, dispWarningForShinryou) == 0)
            {
                return SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.FLAG_NONE;
            }
            // As in CheckKouseishinReigaiHa, anxiolytic/hypnotic targets get their own result bit
            // instead of the plain exception bit.
            if (IsFuanSuimin(target))
            {
                return SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.REIGAI4_YAMUWOENAI_FUAN_SUIMIN;
            }
            return SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.EXCEPTION_EXIST_ISHI;
        }

        /// <summary>
        /// 向精神薬多剤投与に当たれば、処方の logic の明細を向精神薬多剤投与の合計レコードにまとめる.
        /// </summary>
        protected void MakeKouseishinTotalRecord(int rec, SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018 flags, uint logic)
        {
            // The total record is made only when at least one of the five drug-group flags is set.
            // The drug-specific exception bits alone do not trigger it.
            if ((flags & (SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.FLAG_RO | SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.FLAG_HA
                        | SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.FLAG_NI | SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.FLAG_HO
                        | SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.FLAG_ANY_YAKUZAI)) == 0)
            {
                return;
            }
            // Groups lines of one prescription carrying logic into a TOTAL_KOUSEISHIN_TAZAITOUYO
            // total with CM_KASAN, count 1 and 0 points.
            MAKE_TOTAL(HokenDefined.R_1SHOHOU, new uint[] { logic, 0 }, HokenDefined.CM_KASAN, HokenDefined.TOTAL_KOUSEISHIN_TAZAITOUYO, 1, 0);
        }
        /// <summary>
        /// Discards both outputs and returns only is2to4.
        /// </summary>
        public bool KouseishinyakuTazaiTouyo(int rec, SearchPeriod period, uint logic, SBLBaseHP_JALTAZO201804.KouseishinOption option)
        {
            bool bIsTazaiTouyo;
            return KouseishinyakuTazaiTouyo(rec, period, logic, option, out bIsTazaiTouyo);
        }

        public bool KouseishinyakuTazaiTouyo(int rec, SearchPeriod period, uint logic, SBLBaseHP_JALTAZO201804.KouseishinOption option, out bool bIsTazaiTouyo)
        {
            decimal ret;
            return KouseishinyakuTazaiTouyo(rec, period, logic, option, out bIsTazaiTouyo, out ret);
        }

        /// <summary>
        /// Returns is2to4. It also sets bIsTazaiTouyo when any drug-group threshold is reached, and
        /// sets tazaiTen to the summed drug amount (id_14) of the matched lines in rec's
        /// prescription.
        /// </summary>
        public bool KouseishinyakuTazaiTouyo(int rec, SearchPeriod period, uint logic, SBLBaseHP_JALTAZO201804.KouseishinOption option, out bool bIsTazaiTouyo, out decimal tazaiTen)
        {
            SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018 flags = 0;

            bool bNoShohou = (option & SBLBaseHP_JALTAZO201804.KouseishinOption.NoShohou) != 0;
            bool bNoIppanmei = (option & SBLBaseHP_JALTAZO201804.KouseishinOption.NoIppanmei) != 0;
            bool bNoDoc = (option & SBLBaseHP_JALTAZO201804.KouseishinOption.NoDoc) != 0;

            // The outputs are set before the early returns, so a disabled or skipped call reports
            // false and 0.
            bIsTazaiTouyo = false;
            tazaiTen = 0;
            // The global switch SBL_ENABLE_KOUSEISHINYAKU_TAZAITOUYO turns the whole check off.
            if (GS.SBL_ENABLE_KOUSEISHINYAKU_TAZAITOUYO == 0)
            {
                return false;
            }
            if (!HO_FLAG())
            {
                return false;
            }

            CHokenPtr hoken = new CHokenPtr();
            // Rows 0 to 3 search a single drug-group action logic each. Row 4 searches the RO and
            // HA logics together. Every row is zero-terminated for the array search.
            uint[][] reigaiLogics = new uint[][] {
                new uint[] {HokenDefined.ACTION_KOUSEISHIN_YAKUZAI_RO, 0},
                new uint[] {HokenDefined.ACTION_KOUSEISHIN_YAKUZAI_HA, 0},
                new uint[] {HokenDefined.ACTION_KOUSEISHIN_YAKUZAI_NI, 0},
                new uint[] {HokenDefined.ACTION_KOUSEISHIN_YAKUZAI_HO, 0},
                new uint[] {HokenDefined.ACTION_KOUSEISHIN_YAKUZAI_RO,HokenDefined.ACTION_KOUSEISHIN_YAKUZAI_HA, 0},
            };

            // Rows 0 to 3 need 3 distinct group LCs and row 4 needs 4. The k-th logic of row i
            // searches group LCs from maxPokaLogic[i] + k*100, so row 4 scans 1600 to 1699 for RO
            // and 1700 to 1799 for HA.
            int[] countNormalLogic = new[] { 3, 3, 3, 3, 4 };
            uint[] maxPokaLogic = new uint[] { 1600, 1700, 1800, 1900, 1600 };
            // target_flag[i] is set when row i reaches its threshold.
            SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018[] target_flag =
            {
               SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.FLAG_RO, SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.FLAG_HA,
               SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.FLAG_NI,SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.FLAG_HO,
               SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.FLAG_ANY_YAKUZAI,
            };
            // genzan_flag[i] is added for every kept line of row i. Row 4 adds nothing.
            SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018[] genzan_flag =
            {
                SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.FLAG_RO_IPPAN,
                SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.FLAG_HA_IPPAN,
                SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.FLAG_NI_IPPAN,
                SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.FLAG_HO_IPPAN,
                SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.FLAG_NONE,
            };
            Array loc = new int[10];
            List<SBLBaseHP_JALTAZO201804.KouseishinItem2018> listKI = new List<SBLBaseHP_JALTAZO201804.KouseishinItem2018>();
            // Holds the distinct group LC count per row. It is used only in the debug record.
            int[] summaryCount = new int[5];

            // The NoDoc option, or the matching GS setting, removes the same-doctor or
            // same-department restriction from every search below.
            int dispWarningForShohou = (GS.SBL_SHOHOUSEN_NODOC != 0 || bNoDoc) ? 0 : HokenDefined.R_SAME_DOCTOR;
            int dispWarningForShinryou = (GS.SBL_TOUYAKU_NOSHINRYO != 0 || bNoDoc) ? 0 : HokenDefined.R_SAME_SHINRYOUKA;


            // For the dispensing action logic, the same-doctor restriction follows
            // SBL_TYOUZAI_NODOC instead of SBL_SHOHOUSEN_NODOC.
            if (logic == HokenDefined.ACTION_LC_TYOUZAIJIHI)
            {
                dispWarningForShohou = (GS.SBL_TYOUZAI_NODOC != 0 || bNoDoc) ? 0 : HokenDefined.R_SAME_DOCTOR;
            }
            else if (logic != HokenDefined.ACTION_LC_TOUYAKUJIHI)
            {
                dispWarningForShinryou = (GS.SBL_TOUYAKU_NOSHINRYO != 0 || bNoDoc) ? 0 : HokenDefined.R_SAME_SHINRYOUKA;
            }

            // -1 marks that no switch-exception search has run yet. CheckKouseishinReigaiRo turns
            // it into a running count.
            int countReigaiRo = -1;
            bool isInric = false;
            // One list per row holding the group LCs of lines without an exception. These lists
            // decide is2to4 later.
            List<uint>[] pokaIppanmeiGlcList = new List<uint>[5];
            for (int i = 0; i < pokaIppanmeiGlcList.Length; i++)
            {
                pokaIppanmeiGlcList[i] = new List<uint>();
            }

            for (int i = 0; i < reigaiLogics.Length; i++)
            {
                // With NoIppanmei, rows whose first logic is RO or HA are skipped. These are rows
                // 0, 1 and 4.
                if ((bNoIppanmei && (reigaiLogics[i][0] == HokenDefined.ACTION_KOUSEISHIN_YAKUZAI_RO || reigaiLogics[i][0] == HokenDefined.ACTION_KOUSEISHIN_YAKUZAI_HA)))
                {
                    continue;
                }
                int ctKouseishin = SBL_SEARCH_BY_LC_ARRAY(rec, reigaiLogics[i], (int)period, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC | dispWarningForShinryou, 0, 0, 0, 0, ref loc);
                // When the same-doctor restriction is on, its result replaces the first search's
                // count and positions in loc.
                if (dispWarningForShohou > 0)
                {
                    ctKouseishin = SBL_SEARCH_BY_LC_SAME_DOCTOR_ARRAY(rec, reigaiLogics[i], (int)period, 0, 0, 0, 0,
                        HokenDefined.R_MUKOU_MUSHI_REC | dispWarningForShinryou, 0, 0, 0, 0, ref loc);
                }
                List<string> descriptionList = new List<string>();
                List<uint> kouseishinGlcList = new List<uint>();
                List<uint> reigaiHaNiGlcList = new List<uint>();
                for (int j = 0; j < ctKouseishin; j++)
                {
                    int recKouseishin = (int)loc.GetValue(j);

                    // A line is kept only if it also carries the action logic being judged. The
                    // dosing and dispensing logics each accept only themselves, and any other
                    // logic accepts either one.
                    if (logic == HokenDefined.ACTION_LC_TOUYAKUJIHI)
                    {
                        if (SBL_SEARCH_1_BY_LC(recKouseishin, HokenDefined.ACTION_LC_TOUYAKUJIHI, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0) == -1)
                        {
                            continue;
                        }
                    }
                    else if (logic == HokenDefined.ACTION_LC_TYOUZAIJIHI)
                    {
                        if (SBL_SEARCH_1_BY_LC(recKouseishin, HokenDefined.ACTION_LC_TYOUZAIJIHI, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0) == -1)
                        {
                            continue;
                        }
                    }
                    else
                    {
                        if (SBL_SEARCH_1_BY_LC_ARRAY(recKouseishin, new uint[] { HokenDefined.ACTION_LC_TOUYAKUJIHI, HokenDefined.ACTION_LC_TYOUZAIJIHI, 0 }, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0) == -1)
                        {
                            continue;
                        }
                    }
                    bool bDoGenzan = false;
                    SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018 exceptionFlags = 0;
                    // Each exception is checked per line unless its *_ALL setting is nonzero.
                    // Those whole-visit checks run after the loop and use FROM_5_BEFORE instead of
                    // FROM_5_BEFORE + 1.
                    if (GS.SBL_KOUSEISHIN_KIRIKAE_ALL == 0)
                    {
                        exceptionFlags |= CheckKouseishinReigaiRo(recKouseishin, SearchPeriod.FROM_5_BEFORE + 1, dispWarningForShohou, dispWarningForShinryou, ref countReigaiRo);
                    }
                    if (GS.SBL_KOUSEISHIN_RINJI_ALL == 0)
                    {
                        exceptionFlags |= CheckKouseishinReigaiHa(recKouseishin, SearchPeriod.FROM_5_BEFORE + 1, target_flag[i], dispWarningForShohou, dispWarningForShinryou);
                    }
                    if (GS.SBL_KOUSEISHIN_ISHI_ALL == 0)
                    {
                        exceptionFlags |= CheckKouseishinReigaiNi(recKouseishin, SearchPeriod.FROM_5_BEFORE + 1, target_flag[i], dispWarningForShohou, dispWarningForShinryou);
                    }
                    if (exceptionFlags != 0)
                    {
                        // In this base class KouseishinSeishiUseReigai returns 0, so exceptions
                        // are ignored under NoIppanmei unless a derived class overrides it.
                        if (KouseishinSeishiUseReigai() != 0 || !bNoIppanmei)
                        {
                            flags |= exceptionFlags;
                            // A line with any EXCEPTION_EXIST bit keeps its group LC out of
                            // pokaIppanmeiGlcList[i], so it cannot count toward is2to4.
                            if ((exceptionFlags & (SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.EXCEPTION_EXIST_MASK)) != 0)
                            {
                                bDoGenzan = true;
                            }
                        }
                    }

                    uint kouseishinGlc = 0;
                    // kouseishinGlc is left holding the last logic's result. The debug item below
                    // is built only for single-logic rows, where that is the only search.
                    for (int k = 0; k < reigaiLogics[i].Length; k++)
                    {
                        if (reigaiLogics[i][k] == 0)
                            break;
                        // Trace for row 4 with k=1: 1600 + 100 gives 1700, so HA group LCs are
                        // looked for in 1700 to 1799.
                        kouseishinGlc = SearchGlc(recKouseishin, reigaiLogics[i][k], (uint)((ulong)maxPokaLogic[i] + (ulong)k * 100));
                        if (kouseishinGlc != 0)
                        {
                            // Two lines sharing a group LC count once toward the row's threshold.
                            if (!kouseishinGlcList.Contains(kouseishinGlc))
                            {
                                kouseishinGlcList.Add(kouseishinGlc);
                            }
                            if (!bDoGenzan && (!pokaIppanmeiGlcList[i].Contains(kouseishinGlc)))
                            {
                                pokaIppanmeiGlcList[i].Add(kouseishinGlc);
                            }
                            if (exceptionFlags == SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.EXCEPTION_EXIST_ISHI && (!reigaiHaNiGlcList.Contains(kouseishinGlc)))
                            {
                                reigaiHaNiGlcList.Add(kouseishinGlc);
                            }
                        }
                    }


                    flags |= genzan_flag[i];

                    // Debug items are recorded for rows 0 to 3 only.
                    if (GB01.GB_HOKENDISKOUT_SWITCH == 1 && reigaiLogics[i][1] == 0)
                    {

                        var info = new SBLBaseHP_JALTAZO201804.KouseishinItem2018
                        {
                            kuName = HC07.GetKU_NAME(PHALGO_STRUCT(), recKouseishin), //for debug
                            loc = recKouseishin,  //for debug
                            logic = reigaiLogics[i][0],
                            glc = kouseishinGlc,  //for debug
                            reigai = exceptionFlags,//for debug
                            yakka = Math.Round(hoken[recKouseishin].id_14, 5) * 10,
                            shohouno = hoken[recKouseishin].id_4
                        };
                        listKI.Add(info);
                    }
                    // Sums only lines in rec's prescription (same id_4), rounded to 5 places after
                    // passing through float. Row 4 is left out because it searches the same RO and
                    // HA logics as rows 0 and 1.
                    if (hoken[recKouseishin].id_4 == hoken[rec].id_4
                        && i != 4)
                    {
                        tazaiTen += Math.Round((decimal)(float)hoken[recKouseishin].id_14, 5);
                    }
                }
                // Any group LC found in the row sets FLAG_EXCEPTION, even below the threshold.
                if ((descriptionList.Count + kouseishinGlcList.Count) > 0)
                {
                    flags |= SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.FLAG_EXCEPTION;
                }
                // Example: row 0 with distinct group LCs 1601, 1605 and 1610 reaches 3, so FLAG_RO
                // is set.
                if ((descriptionList.Count + kouseishinGlcList.Count) >= countNormalLogic[i])
                {
                    flags |= target_flag[i];
                    // Rows 2 and 3 with 4 or more LCs set isInric. Their ISHI-only LCs then count
                    // toward is2to4 despite the exception.
                    if ((descriptionList.Count + kouseishinGlcList.Count) >= 4
                        && ((target_flag[i] & (SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.FLAG_NI | SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.FLAG_HO)) != 0))
                    {
                        isInric = true;
                        foreach (uint glc in reigaiHaNiGlcList)
                        {
                            if (!pokaIppanmeiGlcList[i].Contains(glc))
                            {
                                pokaIppanmeiGlcList[i].Add(glc);
                            }
                        }
                    }
                }
                summaryCount[i] = descriptionList.Count + kouseishinGlcList.Count;
            }


            // Looks for an ID_SUUJI_SHUSHOKU code record. With the same-doctor restriction on, the
            // first same-doctor hit replaces the plain search result.
            int loc_suuji_shushoku = SBL_SEARCH_1_BY_CODE(rec, HokenDefined.ID_SUUJI_SHUSHOKU, 9, -1, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC | dispWarningForShinryou, 0, 0, 0, 0);
            if (dispWarningForShohou > 0)
            {
                int ctSuujiShushoku = SBL_SEARCH_BY_CODE_SAME_DOCTOR(rec, HokenDefined.ID_SUUJI_SHUSHOKU, 9, -1, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC | dispWarningForShinryou, 0, 0, 0, 0, ref loc);
                if ((ctSuujiShushoku > 0))
                {
                    loc_suuji_shushoku = (int)loc.GetValue(0);
                }
            }

            // The code only counts as an exception if its record lies within R_6MONTH of rec's
            // date.
            if (loc_suuji_shushoku != -1 && HC04.MI_CHECK_KIKANNAI(PHALGO_STRUCT(), rec, HokenDefined.R_6MONTH, loc_suuji_shushoku) == 1)  // 実施年月日はrec
            {
                flags |= SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.EXCEPTION_EXIST_SUUJI_SHUSHOKU;
            }

            if (GS.SBL_KOUSEISHIN_KIRIKAE_ALL == 1)
            {
                flags |= CheckKouseishinReigaiRo(rec, SearchPeriod.FROM_5_BEFORE, dispWarningForShohou, dispWarningForShinryou, ref countReigaiRo);
            }

            if (GS.SBL_KOUSEISHIN_RINJI_ALL == 1)
            {
                // Passing the accumulated flags means the anxiolytic/hypnotic test sees every
                // group flag set by the loop.
                flags |= CheckKouseishinReigaiHa(rec, SearchPeriod.FROM_5_BEFORE, flags, dispWarningForShohou, dispWarningForShinryou);
            }

            // The warning is written once per call, whether FLAG_RINJI_HAYA_OVER came from a
            // per-line check or from the whole-visit check.
            if ((flags & SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.FLAG_RINJI_HAYA_OVER) != 0)
            {
                string warning = "臨時投与開始日が入力されていますが、投薬日数が14日を超えています。";
                HC06.MI_OUT_WARNINGMSG(PHALGO_STRUCT(), REC(), RET_HO_FLAG(), warning);
            }

            if (GS.SBL_KOUSEISHIN_ISHI_ALL == 1)
            {
                flags |= CheckKouseishinReigaiNi(rec, SearchPeriod.FROM_5_BEFORE, flags, dispWarningForShohou, dispWarningForShinryou);
            }

            // From H2804_START_DATE on, reaching 4 LCs in rows 2 or 3 clears the
            // EXCEPTION_EXIST_ISHI and FLAG_INRIC bits.
            if (isInric && HC01.MI_GET_KEISAN_DATE(PHALGO_STRUCT(), rec) >= HokenDefined.H2804_START_DATE)
            {
                flags &= ~(SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.EXCEPTION_EXIST_ISHI | SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.FLAG_INRIC);
            }
            // The total record is made only when the caller asks with NoShohou.
            if (bNoShohou)
            {
                MakeKouseishinTotalRecord(rec, flags, logic);
            }
            bool is2to4 = false;
            // is2to4 becomes true if any row's non-exception list reaches its threshold. For
            // example, row 3 with three exception-free LCs qualifies.
            for (int i = 0; i < countNormalLogic.Length; i++)
            {
                if (pokaIppanmeiGlcList[i].Count >= countNormalLogic[i])
                {
                    is2to4 = true;
                }
            }
            // A visit-wide exception cancels is2to4. The numeric-code exception always counts, and
            // each of the other three counts only when its *_ALL setting is 1.
            if ((flags & (SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.EXCEPTION_EXIST_SUUJI_SHUSHOKU |
                          (GS.SBL_KOUSEISHIN_KIRIKAE_ALL == 1 ? SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.EXCEPTION_EXIST_KIRIKAE : SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.FLAG_NONE) |
                          (GS.SBL_KOUSEISHIN_RINJI_ALL == 1 ? SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.EXCEPTION_EXIST_RINSHI : SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.FLAG_NONE) |
                          (GS.SBL_KOUSEISHIN_ISHI_ALL == 1 ? SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.EXCEPTION_EXIST_ISHI : SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.FLAG_NONE)
                    )
                ) != 0)
            {
                if (KouseishinSeishiUseReigai() != 0 || !bNoIppanmei)
                {
                    is2to4 = false;
                }
            }

            // bIsTazaiTouyo depends only on the group flags. Exceptions that cancel is2to4 do not
            // clear it.
            if ((flags & (SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.FLAG_RO | SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.FLAG_HA | SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.FLAG_NI | SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.FLAG_HO | SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.FLAG_ANY_YAKUZAI)) != 0)
            {
                bIsTazaiTouyo = true;
            }

            if (GB01.GB_HOKENDISKOUT_SWITCH == 1 && !bNoIppanmei)
            {
                var info = new SBLBaseHP_JALTAZO201804.KouseishinDbgInfo2018
                {
                    cvisit = hoken[rec].comeh_no,
                    dbgCount = summaryCount,
                    dbgListKI = listKI,
                    flags = flags,
                    doGenzan = is2to4,
                    logic = logic
                };
                bool bFlag = true;
                // The static list keeps one entry per visit number and logic. A repeated call
                // replaces that entry instead of adding another.
                for (int i = 0; i < SBLBaseHP_JALTAZO201804.kouseishinDbgInfo.Count; i++)
                {
                    SBLBaseHP_JALTAZO201804.KouseishinDbgInfo2018 item = SBLBaseHP_JALTAZO201804.kouseishinDbgInfo[i];
                    if (item.cvisit == info.cvisit && item.logic == info.logic)
                    {
                        SBLBaseHP_JALTAZO201804.kouseishinDbgInfo[i] = info;
                        bFlag = false;
                        break;
                    }
                }
                if (bFlag)
                    SBLBaseHP_JALTAZO201804.kouseishinDbgInfo.Add(info);
            }
            return is2to4;
        }

        /// <summary>
        /// 向精神薬多剤投与の例外を一般名処方の判定 (NoIppanmei) でも使うか (2024年6月改定の設定
        /// SBL_KOUSEISHIN_SEISHI_USE_REIGAI). それより前の改定には無い設定なので 0.
        /// </summary>
        protected virtual int KouseishinSeishiUseReigai()
        {
            // A derived class returning nonzero lets exceptions count, and cancel is2to4, even
            // under NoIppanmei.
            return 0;
        }
    }
}
