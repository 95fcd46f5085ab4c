/*
 * For each of three target logics, finds the records linked to the current one and books an amount
 * worked out as the sum of their id_12 values, multiplied by the current record's id_14 and
 * divided by 100. In Hoken7Mode the amount is spread over the found records one at a time.
 * Otherwise the whole amount is booked on the current record, and only when it is the last record
 * found. Each booking is SBL_SANTEI followed by KAIGO_GENZAN on the same record.
 */
using System;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.AutomationProxy(false)]
    public class SBL18513HP_JALTAZO202404 : SBLBaseHP_JALTAZO202404, ISBLogicHP
    {
        private string[] MyLogic = { "0-18513" };
        private string[] MyReadPast = new string[] { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        // 呼出し側
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        public override short SBPhase()
        {
            return MySBPhase;
        }

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        // ロジック
        protected override void CalcHP_Core()
        {
            int j;

            uint[] to =  new uint[] { 16396u, 16397u, 16426u };
            System.Array list;
            int max_num, ii, algomax1, i;
            int j2, jj;
            int genka1;

            foreach (UInt32 tlogic in to)
            {
                // Each target logic's search gets a fresh 31-slot array for SBL_SEARCH_BY_LC to
                // fill.
                list = new System.Int32[31];//★

                max_num = SBL_SEARCH_BY_LC(rec, tlogic, 2, 0, 80, 0, 96, 0, 0, 0, 0, 0,
                                    ref list);
                if (max_num == 0)
                    continue;

                algomax1 = (int)hoken[rec].id_14;    //処方の同一保険最大薬価

                //令和４年度
                if (HokenDefined.Hoken7Mode)
                {
                    int ssgk_total = 0;
                    int ssgk_cnt = 0;

                    for (int algo_listcnt = 0; algo_listcnt < max_num; algo_listcnt++)
                    {
                        j = (int)list.GetValue(algo_listcnt);
                        ssgk_total += (int)hoken[j].id_12;
                        // Each share is the scaled running total minus what earlier records
                        // already got, so whatever R4SHA5NYU returns, the shares add up to its
                        // value for the full total. Example: id_12 of 20 and 20 with id_14 of 10
                        // gives 2.0 and then 4.0, so the shares are 2 and 2.
                        int target_ssgk_total = R4SHA5NYU(ssgk_total * algomax1 / 100.0);  //薬価総点の差白をはじめで算出
                        int target_ssgk_cnt = target_ssgk_total - ssgk_cnt; //薬価総点の差白(レコードごと)
                        if (hoken[j].id_hogai == 0)
                        {
                            SBL_SANTEI(j, j, tlogic, target_ssgk_cnt, 1);
                            KAIGO_GENZAN(j);
                        }

                        // ssgk_cnt also grows for records whose id_hogai is not 0, so their share
                        // is not passed on to later records.
                        ssgk_cnt = ssgk_cnt + target_ssgk_cnt;
                    }
                }
                else
                {

                    ii = (int)list.GetValue(max_num - 1);//処方の同一保険での内品行番号
                    j2 = Convert.ToInt32(ii);

                    // A continue, not a break: when this line is not the last of the group, only
                    // this target logic is skipped and the remaining ones are still checked.
                    if (j2 != rec) //同一保険での最終行でなければ
                        continue;

                    genka1 = 0;//同一保険での記載薬価点数合計
                    for (i = 0; i < max_num; i++)
                    {
                        jj = (int)list.GetValue(i);

                        genka1 = genka1 + Convert.ToInt32(hoken[jj].id_12);

                    }

                    if (genka1 > 0)
                    {
                        // Example: id_12 of 30 and 20 with id_14 of 10 sum to 50, and 5.0 is
                        // passed to R4SHA5NYU; the 100.0 divisor keeps any fraction until that
                        // call.
                        int keisankka = R4SHA5NYU(genka1 * algomax1 / 100.0);  //差引
                        SBL_SANTEI(rec, rec, tlogic, keisankka, 1);//★★★差引を入れて計算し直せば、確実
                        KAIGO_GENZAN(rec);

                    }
                }
            }
        }
    }

}
