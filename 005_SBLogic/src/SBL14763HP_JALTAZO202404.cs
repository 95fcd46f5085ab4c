/*
 * Computes one total per group of related receipts for one of three logics and reports the grouped
 * source receipts as invalid. CalcHP defers to the base class, which runs CalcHP_Core per receipt.
 * That method returns early on CM_KASAN or nonzero id_hogai records and on any group member with a
 * later member, so only the last one does the work. It sums amounts across the group and may
 * replace that sum with converted values from 5892 records. It then scales the sum by the
 * receipt's id_14 per thousand, with extra factors for 6317 and 6318. Finally it either stores the
 * figure on the receipt in Hoken7Mode or creates a total via MAKE_TOTAL and reports results
 * through MI_SETRONRIKEKKA.
 */
using System;
using System.Collections.Generic;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
    /// <summary>
    /// 老計
    /// </summary>
    [System.Runtime.InteropServices.AutomationProxy(false)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class SBL14763HP_JALTAZO202404 : SBLBase.SBLBaseHP_JALTAZO202404, ISBLogicHP
    {
        //既定義のMyLogic、MyReadPastは使わないこと（このクラスは独自のCalcHPを定義しているため）
        private String[] MyLogic = { "0-14763", "0-18967", "0-16383" };
        /// <summary>
        /// Empty, so ReadPast hands the framework an empty array for this logic.
        /// </summary>
        private String[] MyReadPast = new String[0];
        private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        /// <summary>
        /// Total codes passed to MAKE_TOTAL for logics 18967 and 16383 respectively; logic 14763
        /// uses HokenDefined.TOTAL_KAIGOSHOGUUKAIZEN_KASAN instead.
        /// </summary>
        private readonly Int32 TOTAL_KAIGOTOKUTEIKAIZEN_KASAN = 30172;
        private readonly Int32 TOTAL_KAIGOBASEUP_KASAN = 30173;

        public SBL14763HP_JALTAZO202404()
        {
        }

        /// <summary>
        /// 当HPの登録ロジック番号を返す
        /// </summary>
        /// <returns>UInt32[]</returns>
        public override UInt32[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 当HPの先読み許可ロジック番号を返す
        /// </summary>
        /// <returns>String[]</returns>
        public override String[] ReadPast()
        {
            return MyReadPast;
        }

        /// <summary>
        /// 当HP初期化
        /// </summary>
        /// <param name="oVT">審査起動引数</param>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        /// <summary>
        /// 当HPの終了日を返す
        /// </summary>
        /// <returns></returns>
        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>
        /// SBLogicの動作順序を返す
        /// </summary>
        /// <returns>SBPHASE_HP1 ～ SBPHASE_HP5</returns>
        public override Int16 SBPhase()
        {
            return MySBPhase;
        }


        /// <summary>
        /// SBLogicハンドラ
        /// </summary>
        /// <param name="AlgoHandle">
        /// SBLインターフェースに渡したロジック クラス ハンドル値。HP計算コードから、SBLビリティクラスのMIの呼び出し（ゲッター処理）に使用される。
        /// Handleの意図は以下のとおり。「複数の医科レセからの呼び出し時に、並行処理」が可能であること。
        /// 並行処理が必要なのは、たとえばHPで、時間のかかる処理（通信）が、複数レセを並行処理される可能性がある場合など。
        /// </param>
        /// <param name="AlgoRec"></param>
        /// <param name="Algologic"></param>
        /// <param name="Algo_Hoken_if_buf"></param>
        public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            // MAKE_TOTAL below is passed CM_KASAN, and records whose SHOCHI_ID3 equals it are
            // skipped here.
            if (hoken[rec].SHOCHI_ID3() == HokenDefined.CM_KASAN) return;
            if (hoken[rec].id_hogai != 0) return;

            Int32 algo = 0, _cnt = 0, totalKasan = 0;
            // Room for 31 indexes; the same array is reused for the 5892 search further down.
            System.Array arrAlgo = new Int32[31];
            _cnt = SBL_SEARCH_BY_LC(rec, logic, 2, 0, 80, 0, 96, 0, 0, 0, 0, 0, ref arrAlgo);
            // Only found records with this ku_dencd and a zero id_hogai are grouped with the
            // current one.
            UInt32 denCD = hoken[rec].ku_dencd;

            // Cleared when a grouped record lies after rec. This call then exits before summing it
            // or making any total, leaving the work to the group's last record.
            bool bAfter = true;

            List<Int32> ids = new List<int>();
            for (Int32 i = 0; i < _cnt; i++)
            {
                algo = (Int32)arrAlgo.GetValue(i);
                if ((hoken[algo].id_hogai == 0) && (hoken[algo].ku_dencd == denCD))
                {
                    if (algo > rec) { bAfter = false; break; }
                    // Each grouped record adds its id_12, plus the id_sum of any of the listed
                    // codes found on it.
                    totalKasan += (int)hoken[algo].id_12;
                    ids.Add(algo);

                    UInt32[] resultKasans = {
                            5695, 5696, 5697, 4477, 14551, 4995,

                            18963, 18964, 16396, 16397, 16426
                        };

                    foreach (var rck in resultKasans)
                    {
                        Int32 rck_loc = SBL_SEARCH_1_BY_LC(algo, rck, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                        if (HOKEN_EXIST(rck_loc))
                        {
                            totalKasan += (int)hoken[rck_loc].id_sum;
                        }
                    }
                }
            }

            if (!bAfter) return;

            #region 施設入所者加算
            // The 5892 adjustment runs only when this setting, read from the 202204 base type,
            // equals 1.
            if (SBLBaseHP_JALTAZO202204.GS202204.SBL_KAIGO_USE_KEIKAKUTANISUU == 1)
            {
                _cnt = SBL_SEARCH_BY_LC(rec, 5892, 2, 0, 80, 0, 96, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0, ref arrAlgo);
                if (_cnt > 0)
                {
                    Int32 kanzanTotal = 0;
                    for (Int32 i = 0; i < _cnt; i++)
                    {
                        algo = (Int32)arrAlgo.GetValue(i);
                        // Integer division drops the last four digits, so ku_dencd 1234567 is
                        // compared with an id_14 of 123.
                        if (denCD / 10000 == hoken[algo].id_14)
                        {
                            int result = 0;
                            try
                            {
                                // The number after the last '}' is parsed, so 'abc}250' yields
                                // 250. With no '}' LastIndexOf gives -1 and the whole string is
                                // tried. Text failing TryParse is skipped, and any exception, such
                                // as from a null string, is swallowed.
                                string care5 = hoken[algo].id_3_5_c;
                                var care5SEtuOffset = care5.LastIndexOf("}");

                                if (int.TryParse(care5.Substring(care5SEtuOffset + 1), out result))
                                {
                                    kanzanTotal += result;
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                    // The converted total replaces the summed one only when it is positive and
                    // smaller.
                    if (kanzanTotal > 0 && kanzanTotal < totalKasan)
                        totalKasan = kanzanTotal;
                }
            }
            #endregion

            #region ①社会老人ホーム等の支援減算（入所に関する加減算）

            //③　新規入所者等
            Int32 rifukuCode = (int)hoken[rec].id_14;
            // Starts as the group total and is overwritten by whichever branch applies; 6316 is
            // tested before 6317, then 6318.
            Int32 hiji_kasan = totalKasan;
            //新規入所者
            Int32 shinki = SBL_SEARCH_1_BY_LC(rec, 6316, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            //試行的受入又は受入後6月以内
            Int32 test = SBL_SEARCH_1_BY_LC(rec, 6317, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            //低所得者レベル２以下の者
            Int32 lid = SBL_SEARCH_1_BY_LC(rec, 6318, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            HOKEN_IF(HOKEN_EXIST(shinki));
            // Scaled by id_14 per thousand: a total of 5000 with id_14 900 gives 4500.0 before
            // R4SHA5NYU. The 6317 branch multiplies that result by 0.9 (4050.0) and the 6318
            // branch by 0.8 (3600.0), each passed through R4SHA5NYU again.
            SET_NUM(ref hiji_kasan, R4SHA5NYU((double)hiji_kasan * rifukuCode / 1000.0));//基本サービス費に入所者換算数セット
            HOKEN_ELSE_IF(HOKEN_EXIST(test));
            SET_NUM(ref hiji_kasan, R4SHA5NYU((R4SHA5NYU((double)hiji_kasan * rifukuCode / 1000.0)) * 0.9));//基本サービス費に入所者換算数*90
            HOKEN_ELSE_IF(HOKEN_EXIST(lid));
            SET_NUM(ref hiji_kasan, R4SHA5NYU(R4SHA5NYU((double)hiji_kasan * rifukuCode / 1000.0) * 0.8));//基本サービス費に入所者換算数*80
            HOKEN_ELSE();
            // With none of the three records, the same calculation as the 6316 branch is used.
            SET_NUM(ref hiji_kasan, R4SHA5NYU((double)hiji_kasan * rifukuCode / 1000.0));//基本サービス費に入所者換算数セット
            HOKEN_END_IF();

            #region 7月対応（文字出力項目確認テスト用）
            // In Hoken7Mode the figure is only written to this receipt's id_sum. No total is made
            // and the grouped records are not marked HO_MUKOU.
            if (HokenDefined.Hoken7Mode == true)
            {
                this.hoken[rec].id_sum = hiji_kasan;
                return;
            }
            #endregion
            #endregion
            // Stays -1 when logic is none of the three registered numbers, since no MAKE_TOTAL
            // call is made then.
            Int32 newHoNo = -1;//新規仮想レセ番号ワーク

            if (logic == 14763)
            {
                newHoNo = MAKE_TOTAL(HokenDefined.R_1SHOHOU, new uint[] { logic, 0 }, HokenDefined.CM_KASAN, HokenDefined.TOTAL_KAIGOSHOGUUKAIZEN_KASAN, 1, hiji_kasan);
            }
            else if (logic == 18967)
            {
                newHoNo = MAKE_TOTAL(HokenDefined.R_1SHOHOU, new uint[] { logic, 0 }, HokenDefined.CM_KASAN, TOTAL_KAIGOTOKUTEIKAIZEN_KASAN, 1, hiji_kasan);
            }
            else if (logic == 16383)
            {
                newHoNo = MAKE_TOTAL(HokenDefined.R_1SHOHOU, new uint[] { logic, 0 }, HokenDefined.CM_KASAN, TOTAL_KAIGOBASEUP_KASAN, 1, hiji_kasan);
            }

            if (HOKEN_EXIST(newHoNo))
            {
                // The new total takes the group's ku_dencd and has total_de_tukurareta cleared.
                hoken[newHoNo].ku_dencd = denCD;
                hoken[newHoNo].status.total_de_tukurareta = 0;
                // Each number from 6000 to 6998 found on rec is added to the total; 6999 is not
                // checked because the bound is exclusive.
                for (UInt32 lNum = 6000; lNum < 6999; lNum++)
                {
                    Int32 hanteiNum = SBL_SEARCH_1_BY_LC(rec, lNum, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                    if (HOKEN_EXIST(hanteiNum))
                    {
                        ADD_LOGIC_TO_HOKEN_STRUCT(newHoNo, (Int32)lNum);
                    }
                }

                ((IMCINF07)HokenDefined.HC07).MI_SETRONRIKEKKA(PHALGO_STRUCT(), rec, RET_HO_FLAG(), newHoNo, (Int32)logic, HokenDefined.HO_HYOUKA);

            }

            // Every grouped record collected above gets HO_MUKOU for this logic, whether or not a
            // total was made.
            for (Int32 i = 0; i < ids.Count; i++)
            {
                algo = ids[i];
                ((IMCINF07)HokenDefined.HC07).MI_SETRONRIKEKKA(PHALGO_STRUCT(), rec, RET_HO_FLAG(), algo, (Int32)logic, HokenDefined.HO_MUKOU);
            }
        }
    }
}
