/*
 * Writes a readable trace of the psychotropic multi-drug calculation to hoken.txt and then empties
 * the trace list. The trace comes from the base class's static list kouseishinDbgInfo. The class
 * is registered for the logics in MyLogic and runs in the error-check phase. Its other overrides
 * pass straight to the base or return fixed fields. CalcHP_Core writes only when
 * GB_HOKENDISKOUT_SWITCH is 1, the list has entries, and the current record is the one LOCATE_LC
 * returns for this logic. For each entry it prints the visit date, each drug class with its drugs
 * and exception notes, the verdict, the exceptions allowed by feature settings, and, when
 * reducing, a per-prescription point breakdown.
 */
using System.IO;
using System.Text;
using SBLBase;

namespace SBLogic
{
    #region Assemblyで定義されているインタフェース (1660)

    /// <summary>
    /// Derives from SBLBaseHP_JALTAZO201804, which owns kouseishinDbgInfo and the
    /// KOUSEISHIN_TAZAI_FLAG2018 flags read here. ISBLogicHP is the interface through which the
    /// engine calls the class.
    /// </summary>
    public class SBL134ErrCheck_JALTAZO201804 : SBLBase.SBLBaseHP_JALTAZO201804, SBLBase.ISBLogicHP
    {
        /// <summary>点数／項目</summary>
        private readonly string[] MyLogic = new string[] { "0-134", "0-135", "0-137", "0-139", "0-140", "0-144", "0-145" };
        /// <summary>過去履歴参照月</summary>
        private readonly string[] MyReadPast = new string[0];
        /// <summary>点検フェーズコード</summary>
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_ERRCHECK;  // エラーチェック
        public SBL134ErrCheck_JALTAZO201804()
        {
        }
        // ロジック一括取得
        public override uint[] GetLogicsHP()
        {
            // Hands the MyLogic strings to the base ParseMyLogic, whose result is the list of
            // logic numbers this class answers for.
            return ParseMyLogic(MyLogic);
        }
        // 過去履歴参照
        public override string[] ReadPast()
        {
            // Empty array, so no months of past history are requested.
            return MyReadPast;
        }
        // 初期化
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }
        // 次回診療からの登録起点(Default:月初日)
        public override long STARTDATE()
        {
            return base.STARTDATE();
        }
        // 次回診療からの登録終点(Default:7ヶ月より長かった場合に)
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }
        // 点検モードを返す（SBPHASE_XXXXXX）
        public override short SBPhase()
        {
            // SBPHASE_ERRCHECK places this class in the error-check phase, unlike the classes
            // below that return SBPHASE_DEFAULT.
            return MySBPhase;
        }
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            // Nothing is added here; all of this class's own work is in CalcHP_Core.
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }
        protected override void CalcHP_Core()
        {
            /*
             * 向精神薬デバッグログファイルhoken.txtへ出力
             */
            if (HokenDefined.GB01.GB_HOKENDISKOUT_SWITCH == 1 && SBLBaseHP_JALTAZO201804.kouseishinDbgInfo.Count > 0)
            {
                // Every other record returns here without clearing, so the list survives until the
                // matching record writes it out.
                if (LOCATE_LC(HokenDefined.R_ALL, logic) != rec)
                {
                    // Returning before the using block also skips the Clear at the end.
                    return;
                }

                // Opens in append mode with the system default encoding, so every run adds to
                // hoken.txt instead of replacing it. The using block closes the file even if a
                // write throws.
                using (StreamWriter sw = new StreamWriter("hoken.txt", true, Encoding.Default))
                {
                    WriteLine("", sw);
                    WriteLine(new string('-', 70), sw);
                    WriteLine("向精神薬多剤投与の計算結果", sw);
                    WriteLine("", sw);
                    for (int i = 0; i < SBLBaseHP_JALTAZO201804.kouseishinDbgInfo.Count; i++)
                    {
                        SBLBase.SBLBaseHP_JALTAZO201804.KouseishinDbgInfo2018 dbg = kouseishinDbgInfo[i];
                        int year, month, day;
                        // re_cvisit yields a year offset from 1900, so a year of 118 is printed as
                        // 2018. Logic 1058 is labelled out-of-hospital dispensing, and any other
                        // logic in-hospital.
                        re_cvisit(dbg.cvisit, out year, out month, out day);
                        WriteLine(string.Format("[date:{0}/{1}/{2}({3}) {4}]", year + 1900, month, day, dbg.cvisit, dbg.logic == 1058 ? "院外調剤" : "院内調剤"), sw);

                        // 向精神薬の個数
                        int sum = 0;
                        // Sums the per-class counts. A total of 0 means no psychotropic drug was
                        // found, and only that line is printed for the entry.
                        foreach (int n in dbg.dbgCount)
                        {
                            sum += n;
                        }
                        if (sum == 0)
                        {
                            WriteLine("該当薬剤なし", sw);
                        }
                        else
                        {
                            // reigaiFlags and reigaiMes are parallel arrays of seven entries,
                            // where index i of one matches index i of the other. Reordering one
                            // without the other pairs flags with the wrong text.
                            SBLBase.SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018[] reigaiFlags = new SBLBase.SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018[] {
                                SBLBase.SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.REIGAI1_OTHER_IRYOUKIKAN,     // イ
                                SBLBase.SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.REIGAI2_KIRIKAE,              // ロ
                                SBLBase.SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.REIGAI3_RINJI,                // ハ
                                SBLBase.SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.REIGAI3_RINJI_OVER14DAY,      // ハ
                                SBLBase.SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.REIGAI3_RINJI_FUAN_SUIMIN,    // ハ
                                SBLBase.SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.REIGAI4_YAMUWOENAI,           // ニ
                                SBLBase.SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.REIGAI4_YAMUWOENAI_FUAN_SUIMIN// ニ
                            };
                            string[] reigaiMes = {
                                "例外(イ)[他医療機関で向精神薬多剤投与]に該当",
                                "例外(ロ)[薬剤切り替え]に該当",
                                "例外(ハ)[臨時投与]に該当",
                                "例外(ハ)[臨時投与]に該当するが投薬日数14日超(カウントする)",
                                "例外(ハ)[臨時投与]に該当するが抗不安薬・睡眠薬である(カウントする)",
                                "例外(ニ)[やむを得ない場合]に該当",
                                "例外(ニ)[やむを得ない場合]に該当するが抗不安薬・睡眠薬である(カウントする)"
                            };

                            // classMes, targetLogics and dbgCount share one index: 0 anti-anxiety,
                            // 1 sleep, 2 antidepressant, 3 antipsychotic. The loop below is
                            // bounded by classMes.Length, so dbgCount needs at least four
                            // elements.
                            string[] classMes = {
                                "抗不安薬(3種類以上or睡眠薬と合わせて4種類以上で減算)",
                                "睡眠薬(3種類以上or抗不安薬と合わせて4種類以上で減算)",
                                "抗うつ薬(4種類以上で減算)",
                                "抗精神病薬(4種類以上で減算)"
                            };
                            // Inside the H2804_START_DATE to KEISAN_END_DATE range, the printed
                            // threshold for antidepressants and antipsychotics becomes 3 kinds
                            // instead of 4. Only the message text changes here.
                            if(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2804_START_DATE, HokenDefined.KEISAN_END_DATE))
                            {
                                classMes[2] = "抗うつ薬(3種類以上で減算)";
                                classMes[3] = "抗精神病薬(3種類以上で減算)";
                            }

                            uint[] targetLogics = {(uint)HokenDefined.KOUSEISHIN_LOGIC_CLASS.TYUU_ANTI_FUAN,                  // 抗不安薬
                                                (uint)HokenDefined.KOUSEISHIN_LOGIC_CLASS.TYUU_SUIMIN,                      // 睡眠薬
                                                (uint)HokenDefined.KOUSEISHIN_LOGIC_CLASS.TYUU_ANTI_DEPRESSANT,         // 抗うつ薬
                                                (uint)HokenDefined.KOUSEISHIN_LOGIC_CLASS.TYUU_ANTI_PSYCHOTIC           // 抗精神病薬
                                                };
                            for (int idx = 0; idx < classMes.Length; idx++)
                            {
                                // Classes with a count of 0 print nothing, not even the blank
                                // separator line.
                                if (dbg.dbgCount[idx] > 0)
                                {
                                    WriteLine(string.Format("{0} : {1}種類", classMes[idx], dbg.dbgCount[idx]), sw);
                                    // Each drug in dbgListKI is printed under the class whose
                                    // targetLogics value equals its logic.
                                    for (int idxKi = 0; idxKi < dbg.dbgListKI.Count; idxKi++)
                                    {
                                        if (dbg.dbgListKI[idxKi].logic == targetLogics[idx])
                                        {
                                            string disp = string.Format("-{0} {1}", dbg.dbgListKI[idxKi].kuName, dbg.dbgListKI[idxKi].glc);
                                            for (int idxRei = 0; idxRei < reigaiFlags.Length; idxRei++)
                                            {
                                                // reigai is a bit set, so one drug can collect
                                                // several exception notes, appended in reigaiFlags
                                                // order.
                                                if ((dbg.dbgListKI[idxKi].reigai & reigaiFlags[idxRei]) != 0)
                                                {
                                                    // 例外4の場合、4種類以上の場合はカウントする旨の文言に変更する
                                                    if(reigaiFlags[idxRei]==SBLBase.SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.REIGAI4_YAMUWOENAI &&
                                                        dbg.dbgCount[idx] >= 4)
                                                    {
                                                        // For exception ニ with 4 or more kinds in the class,
                                                        // this counted-anyway wording replaces reigaiMes[5].
                                                        // For example, a count of 4 prints this text and a
                                                        // count of 3 prints the plain message.
                                                        disp += " 例外(ニ)[やむを得ない場合]に該当するが4種類以上である(カウントする)";
                                                    }
                                                    else
                                                    {
                                                        disp = disp + " " + reigaiMes[idxRei];
                                                    }
                                                } 
                                            }
                                            WriteLine(disp, sw);
                                        }
                                    }
                                    WriteLine("", sw);

                                }
                            }

                            // The verdict depends only on whether any bit of the 0x1000F mask is
                            // set in dbg.flags.
                            if ((dbg.flags & (SBLBase.SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018)0x1000F) == 0)
                            {
                                WriteLine("向精神薬多剤投与に該当しない", sw);
                            }
                            else
                            {
                                WriteLine("向精神薬多剤投与に該当する", sw);
                            }

                            // Prints the entry-level exceptions found in dbg.flags. Switching,
                            // temporary and unavoidable exceptions are skipped when their feature
                            // setting is 0, but exception イ is never filtered.
                            for (int idxRei = 0; idxRei < reigaiFlags.Length; idxRei++)
                            {
                                // 機能設定で免除有りの場合以外は表示しない
                                if(HokenDefined.GS.SBL_KOUSEISHIN_KIRIKAE_ALL==0 && reigaiFlags[idxRei]==SBLBase.SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.REIGAI2_KIRIKAE)
                                {
                                    continue;
                                }
                                if((HokenDefined.GS.SBL_KOUSEISHIN_RINJI_ALL == 0) && (
                                    reigaiFlags[idxRei]==SBLBase.SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.REIGAI3_RINJI ||
                                    reigaiFlags[idxRei]==SBLBase.SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.REIGAI3_RINJI_FUAN_SUIMIN ||
                                    reigaiFlags[idxRei]==SBLBase.SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.REIGAI3_RINJI_OVER14DAY))
                                {
                                    continue;
                                }
                                if((HokenDefined.GS.SBL_KOUSEISHIN_ISHI_ALL == 0) && (
                                    reigaiFlags[idxRei]==SBLBase.SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.REIGAI4_YAMUWOENAI ||
                                    reigaiFlags[idxRei]==SBLBase.SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.REIGAI4_YAMUWOENAI_FUAN_SUIMIN)
                                    )
                                {
                                    continue;
                                }

                                if((dbg.flags & reigaiFlags[idxRei])!=0)
                                {
                                    WriteLine(reigaiMes[idxRei], sw);
                                }
                            }

                            // doGenzan alone decides between the reduce and no-reduce verdicts.
                            // The header lines print even when no breakdown follows.
                            if (dbg.doGenzan)
                            {
                                WriteLine("減算する", sw);
                                WriteLine("", sw);
                                WriteLine("(点数計算内訳)", sw);
                                WriteLine("", sw);

                                // 処方ごとの点数計算内訳を出力する
                                if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2804_START_DATE, HokenDefined.KEISAN_END_DATE) &&
                                    dbg.logic == (uint)HokenDefined.KOUSEISHIN_LOGIC_CLASS.GAIRAI_6_IM_COUNT)
                                {
                                    // A breakdown appears only inside the date range and when
                                    // dbg.logic is GAIRAI_6_IM_COUNT. One block is printed per
                                    // dbgListTen item, listing the drugs whose shohouno matches
                                    // with their yakka in yen.
                                    foreach (HokenDefined.KouseishinTenItem item in dbg.dbgListTen)
                                    {
                                        WriteLine(string.Format("処方番号: {0} 投薬日数: {1}日", item.shohouno, item.nisuu), sw);
                                        foreach (SBLBase.SBLBaseHP_JALTAZO201804.KouseishinItem2018 ki in dbg.dbgListKI)
                                        {
                                            if (ki.shohouno == item.shohouno)
                                            {
                                                string disp = string.Format("-{0} {1}円", ki.kuName, ki.yakka);
                                                WriteLine(disp, sw);
                                            }
                                        }
                                        WriteLine("", sw);
                                        WriteLine("向精神薬(減算前)     " + item.kouseishinTenBefore + "点", sw);
                                        WriteLine("減点                 " + item.genzanTen + "点", sw);
                                        WriteLine("向精神薬(減算後)     " + item.kouseishinTen + "点", sw);
                                        // A nonzero otherTenBefore prints before, difference and
                                        // after. For example, 100 before and 80 after prints a
                                        // reduction of 20. A value of 0.0 prints only otherTen.
                                        if (item.otherTenBefore != 0.0)
                                        {
                                            WriteLine("向精神薬以外(減算前) " + item.otherTenBefore + "点", sw);
                                            WriteLine("減点                 " + (item.otherTenBefore - item.otherTen) + "点", sw);
                                            WriteLine("向精神薬以外(減算後) " + item.otherTen + "点", sw);
                                        }
                                        else
                                        {
                                            WriteLine("向精神薬以外         " + item.otherTen + "点", sw);
                                        }
                                        // The total adds the two after-reduction values,
                                        // kouseishinTen and otherTen.
                                        WriteLine("処方内合計点数       " + (item.kouseishinTen + item.otherTen).ToString() + "点", sw);
                                        WriteLine("", sw);
                                    }
                                }
                            }
                            else
                            {
                                WriteLine("減算しない", sw);
                            }
                            WriteLine("", sw);
                        }
                    }
                }
                // Because the list is static, clearing it here means later calls see Count 0 and
                // write nothing until new entries are added.
                SBLBaseHP_JALTAZO201804.kouseishinDbgInfo.Clear();
            }
        }
        #endregion
    }
}
