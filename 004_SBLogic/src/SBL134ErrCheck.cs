/*
 * Writes a readable report of the psychotropic multi-drug calculation to hoken.txt when the 裏モード
 * disk-output switch is 1 and the shared HokenDefined.kouseishinDbgInfo list holds entries. The
 * class registers several logic codes at the error-check phase. CalcHP_Core writes the report only
 * for the record that LOCATE_LC finds first for the current logic, so the entries are printed
 * once. For each entry it prints the visit date and the counts per drug category with each drug's
 * exception notes. It then prints whether the case counts, the enabled exception notes and, when a
 * reduction applies, a points breakdown per prescription. The shared list is cleared afterwards.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using SailBoatLib;

namespace SBLogic
{
    #region SBL134ErrCheck    
    [Guid("29B8366F-F911-47a4-8D95-70D7996F9DD3")]
    [ClassInterface(ClassInterfaceType.None)]
    [System.Runtime.InteropServices.AutomationProxy(false)]
    public class SBL134ErrCheck : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        /// <summary>
        /// Logic codes this class answers for; ParseMyLogic turns them into the uint array that
        /// GetLogicsHP returns.
        /// </summary>
        private string[] MyLogic = { "0-134", "0-135", "0-137", "0-139", "0-140", "0-144", "0-145" };
        /// <summary>
        /// No past-data conditions are needed, so ReadPast returns an empty array.
        /// </summary>
        private string[] MyReadPast = { };
        /// <summary>
        /// Runs at the error-check phase rather than at SBPHASE_DEFAULT.
        /// </summary>
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_ERRCHECK;

        #region 諸定義

        public SBL134ErrCheck() : base() { }

        /// <summary>
        /// 自分が担当するロジックのロジックコードを返します
        /// </summary>
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(this.MyLogic);
        }

        /// <summary>
        /// 過去のデータを読み込む条件式をStringの配列にして返します
        /// </summary>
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
            return base.STARTDATE();
        }

        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        public override short SBPhase()
        {
            return this.MySBPhase;
        }

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        #endregion



        /// <summary>
        /// 算定ロジック処理記述位置
        /// </summary>
        protected override void CalcHP_Core()
        {
            // 裏モードON かつ debugInfoが出力されている場合のみ
            if (((IGBINF01)SBLBase.HokenDefined.GB01).GB_HOKENDISKOUT_SWITCH == 1 && SBLBase.HokenDefined.kouseishinDbgInfo.Count > 0)
            {
                // 処方
                // 外来のIG_SBLogic起動時にデバッグ情報が登録されているため
                // 処方日が当該レセプトでない場合は処理しない
                if (this.LOCATE_LC(SBLBase.HokenDefined.R_ALL, this.logic) != this.rec)
                {
                    // Returning here also leaves the debug list in place, so it is still there
                    // when the matching record runs.
                    return;
                }

                // Opened in append mode with the system default encoding, so each run adds to the
                // end of hoken.txt; the using block closes the file even if a write throws.
                using (System.IO.StreamWriter sw = new System.IO.StreamWriter("hoken.txt", true, System.Text.Encoding.Default))
                {
                    WriteLine("", sw);
                    WriteLine(new string('-', 70), sw);
                    WriteLine("向精神薬多剤投与の計算結果", sw);
                    WriteLine("", sw);

                    // Walks the shared list by index; nothing inside the loop adds to it or
                    // removes from it.
                    for (int i = 0; i < SBLBase.HokenDefined.kouseishinDbgInfo.Count; i++)
                    {
                        SBLBase.HokenDefined.KouseishinDbgInfo info = SBLBase.HokenDefined.kouseishinDbgInfo[i];

                        int y, m, d;
                        // re_cvisit splits the visit value into a year offset, a month and a day;
                        // the year is printed after adding 1900 to the offset.
                        this.re_cvisit(info.cvisit, out y, out m, out d);
                        // Logic 1058 is reported as 院外調剤 and every other logic value as 院内調剤.
                        WriteLine(string.Format("[date:{0}/{1}/{2}({3}) {4}]", y + 1900, m, d, info.cvisit, info.logic == 1058 ? "院外調剤" : "院内調剤"), sw);

                        // A total of zero over all category counts means no psychotropic drug was
                        // counted, so only that note is printed and the rest of the entry is
                        // skipped.
                        int sum = 0;
                        foreach (int c in info.dbgCount)
                        {
                            sum += c;
                        }
                        if (sum == 0)
                        {
                            WriteLine("該当薬剤なし", sw);
                            continue;
                        }

                        // Exception flags in a fixed order; reigaiMsgs must keep the same order
                        // because both arrays are read by the same index, for example
                        // REIGAI2_KIRIKAE at index 1 prints the drug-switch message.
                        SBLBase.HokenDefined.KOUSEISHIN_TAZAI_FLAG[] reigais = {
                          SBLBase.HokenDefined.KOUSEISHIN_TAZAI_FLAG.REIGAI1_OTHER_IRYOUKIKAN,
                          SBLBase.HokenDefined.KOUSEISHIN_TAZAI_FLAG.REIGAI2_KIRIKAE,
                          SBLBase.HokenDefined.KOUSEISHIN_TAZAI_FLAG.REIGAI3_RINJI,
                          SBLBase.HokenDefined.KOUSEISHIN_TAZAI_FLAG.REIGAI3_RINJI_OVER14DAY,
                          SBLBase.HokenDefined.KOUSEISHIN_TAZAI_FLAG.REIGAI3_RINJI_FUAN_SUIMIN,
                          SBLBase.HokenDefined.KOUSEISHIN_TAZAI_FLAG.REIGAI4_YAMUWOENAI,
                          SBLBase.HokenDefined.KOUSEISHIN_TAZAI_FLAG.REIGAI4_YAMUWOENAI_FUAN_SUIMIN
                        };

                        string[] reigaiMsgs = {
                          "例外(イ)[他医療機関で向精神薬多剤投与]に該当",
                          "例外(ロ)[薬剤切り替え]に該当",
                          "例外(ハ)[臨時投与]に該当",
                          "例外(ハ)[臨時投与]に該当するが投薬日数14日超(カウントする)",
                          "例外(ハ)[臨時投与]に該当するが抗不安薬・睡眠薬である(カウントする)",
                          "例外(ニ)[やむを得ない場合]に該当",
                          "例外(ニ)[やむを得ない場合]に該当するが抗不安薬・睡眠薬である(カウントする)"
                        };

                        // Category labels indexed like dbgCount and the logics array below: 0
                        // anxiolytics, 1 hypnotics, 2 antidepressants, 3 antipsychotics.
                        string[] genzans = {
                          "抗不安薬(3種類以上で減算)",
                          "睡眠薬(3種類以上で減算)",
                          "抗うつ薬(4種類以上で減算)",
                          "抗精神病薬(4種類以上で減算)"
                        };

                        // From H2804_START_DATE onward, the antidepressant and antipsychotic
                        // labels show a threshold of three kinds instead of four; only the printed
                        // text changes here.
                        if (this.CHECK_KEISAN_HANNI(this.GET_KEISAN_DATE(), SBLBase.HokenDefined.H2804_START_DATE, SBLBase.HokenDefined.KEISAN_END_DATE))
                        {
                            genzans[2] = "抗うつ薬(3種類以上で減算)";
                            genzans[3] = "抗精神病薬(3種類以上で減算)";
                        }

                        // Item logic code for each category, parallel to genzans: a drug whose
                        // logic is 16714 is listed under index 2, antidepressants.
                        uint[] logics = { 16712, 16713, 16714, 16715 };

                        // Reads dbgCount[0] to dbgCount[3], so each entry needs at least four
                        // counts.
                        for (int j = 0; j < genzans.Length; j++)
                        {
                            // 件数
                            if (info.dbgCount[j] > 0)
                            {
                                WriteLine(string.Format("{0} : {1}種類", genzans[j], info.dbgCount[j]), sw);
                                // Each matching drug line carries its name and its glc value. It
                                // also gets a note for every exception bit set on that drug, in
                                // reigais order.
                                for (int k = 0; k < info.dbgListKI.Count; k++)
                                {
                                    if (info.dbgListKI[k].logic == logics[j])
                                    {
                                        string line = string.Format("-{0} {1}", info.dbgListKI[k].kuName, info.dbgListKI[k].glc);
                                        for (int l = 0; l < reigais.Length; l++)
                                        {
                                            if ((info.dbgListKI[k].reigai & reigais[l]) != 0)
                                            {
                                                line = line + " " + reigaiMsgs[l];
                                            }
                                        }
                                        WriteLine(line, sw);
                                    }
                                }
                                WriteLine("", sw);
                            }
                        }

                        // Only the four base exception flags are tested here; a sub-flag such as
                        // REIGAI3_RINJI_OVER14DAY does not change this line on its own.
                        if ((info.flags & (SBLBase.HokenDefined.KOUSEISHIN_TAZAI_FLAG.REIGAI1_OTHER_IRYOUKIKAN |
                                           SBLBase.HokenDefined.KOUSEISHIN_TAZAI_FLAG.REIGAI2_KIRIKAE |
                                           SBLBase.HokenDefined.KOUSEISHIN_TAZAI_FLAG.REIGAI3_RINJI |
                                           SBLBase.HokenDefined.KOUSEISHIN_TAZAI_FLAG.REIGAI4_YAMUWOENAI)) == 0)
                        {
                            WriteLine("向精神薬多剤投与に該当しない", sw);
                        }
                        else
                        {
                            WriteLine("向精神薬多剤投与に該当する", sw);
                        }

                        // Exception notes for the whole entry. A GS switch left at 0 hides its
                        // group, so with SBL_KOUSEISHIN_RINJI_ALL at 0 none of the three
                        // temporary-use notes appear even when their flags are set.
                        for (int j = 0; j < reigais.Length; j++)
                        {
                            if (SBLBase.HokenDefined.GS.SBL_KOUSEISHIN_KIRIKAE_ALL == 0 &&
                                reigais[j] == SBLBase.HokenDefined.KOUSEISHIN_TAZAI_FLAG.REIGAI2_KIRIKAE)
                            {
                                continue;
                            }
                            if (SBLBase.HokenDefined.GS.SBL_KOUSEISHIN_RINJI_ALL == 0 &&
                                (reigais[j] == SBLBase.HokenDefined.KOUSEISHIN_TAZAI_FLAG.REIGAI3_RINJI ||
                                 reigais[j] == SBLBase.HokenDefined.KOUSEISHIN_TAZAI_FLAG.REIGAI3_RINJI_FUAN_SUIMIN ||
                                 reigais[j] == SBLBase.HokenDefined.KOUSEISHIN_TAZAI_FLAG.REIGAI3_RINJI_OVER14DAY))
                            {
                                continue;
                            }
                            if (SBLBase.HokenDefined.GS.SBL_KOUSEISHIN_ISHI_ALL == 0 &&
                                (reigais[j] == SBLBase.HokenDefined.KOUSEISHIN_TAZAI_FLAG.REIGAI4_YAMUWOENAI ||
                                 reigais[j] == SBLBase.HokenDefined.KOUSEISHIN_TAZAI_FLAG.REIGAI4_YAMUWOENAI_FUAN_SUIMIN))
                            {
                                continue;
                            }
                            if ((info.flags & reigais[j]) != 0)
                            {
                                WriteLine(reigaiMsgs[j], sw);
                            }
                        }

                        if (info.doGenzan)
                        {
                            WriteLine("減算する", sw);
                            // 減算のときは、処方Gと処方番号で結び付けられた薬剤の明細を表示する

                            WriteLine("", sw);
                            WriteLine("(点数計算内訳)", sw);
                            WriteLine("", sw);

                            // The breakdown is printed only from H2804_START_DATE onward and only
                            // for entries whose logic is 1510; any other reduction gets just the
                            // heading.
                            if (this.CHECK_KEISAN_HANNI(this.GET_KEISAN_DATE(), SBLBase.HokenDefined.H2804_START_DATE, SBLBase.HokenDefined.KEISAN_END_DATE) &&
                                info.logic == 1510)
                            {
                                // Each point item is one prescription; drugs are matched to it by
                                // shohouno and shown with their yakka price.
                                foreach (SBLBase.HokenDefined.KouseishinTenItem t in info.dbgListTen)
                                {
                                    WriteLine(string.Format("処方番号: {0} 投薬日数: {1}日", t.shohouno, t.nisuu), sw);
                                    foreach (SBLBase.HokenDefined.KouseishinItem item in info.dbgListKI)
                                    {
                                        if (item.shohouno == t.shohouno)
                                        {
                                            string line = string.Format("-{0} {1}円", item.kuName, item.yakka);
                                            WriteLine(line, sw);
                                        }
                                    }
                                    WriteLine("", sw);
                                    WriteLine("向精神薬(減算前)     " + t.kouseishinTenBefore + "点", sw);
                                    WriteLine("減点                 " + t.genzanTen + "点", sw);
                                    WriteLine("向精神薬(減算後)     " + t.kouseishinTen + "点", sw);

                                    // When the other drugs had points before the reduction, their
                                    // deduction is otherTenBefore minus otherTen, for example 50
                                    // and 40 give 10. Otherwise only the other points are shown.
                                    if (t.otherTenBefore != 0)
                                    {
                                        WriteLine("向精神薬以外(減算前) " + t.otherTenBefore + "点", sw);
                                        WriteLine("減点                 " + (t.otherTenBefore - t.otherTen) + "点", sw);
                                        WriteLine("向精神薬以外(減算後) " + t.otherTen + "点", sw);
                                    }
                                    else
                                    {
                                        WriteLine("向精神薬以外         " + t.otherTen + "点", sw);
                                    }
                                    // The prescription total is the reduced psychotropic points
                                    // plus the other points.
                                    WriteLine("処方内合計点数       " + (t.kouseishinTen + t.otherTen) + "点", sw);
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

                // Emptying the shared list after writing stops a later call from reporting the
                // same entries again.
                SBLBase.HokenDefined.kouseishinDbgInfo.Clear();
            }
        }




    }
    #endregion

}
