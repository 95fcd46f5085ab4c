/*
 * Applies logic 0-14895 to the current record and, when it matches, rewrites the seq value of
 * records linked to two fixed target logics. CalcHP_Core first checks that a search on this
 * record's own logic finds the record itself, and only then hands each target logic to
 * OutKouseishinTotalRecord. That method collects the matching records and resolves each one's
 * hoken location. It skips those that KouseishinyakuTazaiTouyo flags. For the rest it sets seq
 * from its current value and two searches: logic 1058 on that record and logic 19158 on the
 * current record.
 */
using System;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.AutomationProxy(false)]
    public class SBL14895HP_JALTAZO202406 : SBLBaseHP_JALTAZO202406, ISBLogicHP
    {
        private string[] MyLogic = { "0-14895" };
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
            int reccode = 0;
            UInt32[] to = new UInt32[] { 1510u, 1058u }; //算定にかかわらずに処方箋料を発生

            /*1510　組み合わせ処方せん料の対象を満たすか
             * 221　のみ
            */
            reccode = SBL_SEARCH_1_BY_LC(rec, logic, 5/*S1*/, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            // A search that lands on another record, or finds none, means this record is not the
            // one the logic applies to, so neither target logic is processed.
            if (reccode != rec)
            {
                return;
            }

            foreach (UInt32 tlogic in to)
            {
                OutKouseishinTotalRecord(tlogic);
            }
        }

        private void OutKouseishinTotalRecord(UInt32 tlogic)
        {
            int genka;
            // SBL_SEARCH_BY_LC fills this ten-slot array, and genka tells how many of its slots
            // hold record numbers.
            System.Array list = new System.Int32[10];

            //組み合わせ処方せん料対象
            genka = SBL_SEARCH_BY_LC(rec, tlogic, 5/*S1*/, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0,
                            ref list);

            if (genka > 0)
            {
                // Every hoken record is captured before any SET_ALGO_HOKEN_LOC call, so the second
                // loop works from the values as they were before its own updates.
                int[] aRec = new System.Int32[genka];
                // もとの保険証リストの番号を保管する。
                for (int j = 0; j < genka; j++)
                {
                    int algorec = (int)list.GetValue(j);
                    aRec[j] = GET_HOKEN_REC(algorec);
                }
                // 再び更新されないようにする。
                for (int i = 0; i < genka; i++)
                {
                    SET_ALGO_HOKEN_LOC(aRec[i]);
                    int ii = SRCH_HOKEN_LOC((int)list.GetValue(i));
                    bool to;

                    //特例
                    if (KouseishinyakuTazaiTouyo(ii, SearchPeriod.CONSIDER_FIS, tlogic,
                                                KouseishinOption.USE_SAME_HOKEN_MULTI_KOUHI, out to) ||
                        to == true)
                        continue;

                    //補充指示有りで処方箋に対する補充指示が遡り以外のとき   
                    //⇒遡りやそれ以外も含めて組み合わせ処方せん料は対象にするべき
                    if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(ii, 1058u, 8/*S3*/, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
                    {
                        //補充が含まれていない場合、µを、含まれている場合、¶を立てる。
                        if (!IsRefillShohousen())
                        {
                            if (hoken[ii].seq == 1) //未
                            {
                                hoken[ii].seq = 7;  //¶
                            }
                            else
                            {
                                hoken[ii].seq = 6;  //µ
                            }
                        }
                    }
                    else    //補充指示がないまたは、遡りなら
                    {
                        // Without logic 1058, seq 4 becomes 8 and every other value becomes 7.
                        if (hoken[ii].seq == 4) //μ
                        {
                            hoken[ii].seq = 8;  //·
                        }
                        else                    //それ以外
                        {
                            hoken[ii].seq = 7;  //¶
                        }
                    }
                }
            }
        }

        //補充ありか判定
        private bool IsRefillShohousen()
        {
            // The search is made on rec rather than on the record being updated, so the answer is
            // the same for every record in OutKouseishinTotalRecord's loop.
            int hoken_loc = SBL_SEARCH_1_BY_LC(rec, 19158u, 5/*S1*/,
                0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);

            //処方箋にリフィル応需に関する注意事項ロジック
            //マル点対象のために手前で絞り込んでいる。
            if (HOKEN_EXIST(hoken_loc))
            {
                return true;
            }
            return false;
        }
    }
}
