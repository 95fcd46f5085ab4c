/*
 * Error-check rule that reports when records of logic 14284 and logic 1600 are both found by
 * searches from rec. It runs the same search for each code, copies the results into arrays, merges
 * them and sorts them by comeh_no, then builds a message listing each record's date and name. The
 * message goes out as a warning when HokenDefined.Hoken7Mode is set and as an error otherwise.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using SBLBase;
using SailBoatLib;
namespace SBLogic
{
    public class SBL14284ErrCheck : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = new string[] { "0-14284", "0-1600" };
        string[] MyReadPast = new string[0];
        short MySBPhase = HokenDefined.SBPHASE_ERRCHECK;

        public SBL14284ErrCheck()
        { }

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

        public override long STARTDATE()
        {
            //オーバーライド
            return base.STARTDATE();
        }

        public override long ENDDATE()
        {
            //オーバーライド
            return base.ENDDATE();
        }

        public override short SBPhase() { return MySBPhase; }

        public override void CalcHP(
            int AlgoHandle,
            int AlgoRec,
            int Algologic,
            int Algo_Hoken_if_buf
          )
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            int analysis1 = 0;
            // Five-slot buffer passed by ref; only the first analysis1 entries are copied out.
            Array Alary1 = new int[5];
            analysis1 = SBL_SEARCH_BY_LC(rec, 14284, 2, 0, 80, 0, 96, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0, ref Alary1);
            int[] syusyou_3250_Rec = new int[analysis1];
            if (analysis1 > 0)
            {
                for (int i = 0; i < analysis1; i++)
                {
                    syusyou_3250_Rec[i] = (int)Alary1.GetValue(i);
                }
            }
            int analysis2 = 0;
            Array Alary2 = new int[5];
            analysis2 = SBL_SEARCH_BY_LC(rec, 1600, 2, 0, 80, 0, 96, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0, ref Alary2);
            int[] syusyou_450_Rec = new int[analysis2];
            if (analysis2 > 0)
            {
                for (int i = 0; i < analysis2; i++)
                {
                    syusyou_450_Rec[i] = (int)Alary2.GetValue(i);
                }
            }
            //============
            //エラーコメント出力
            //============
            if (analysis1 > 0 && analysis2 > 0)
            {
                // The header says the two items cannot be computed together within a month and
                // asks the user to delete one, keeping the one with the higher monthly total; the
                // dates follow it.
                string kou_msg = "同月内に同時に算定できない認知症療養指導料と特定疾患療養管理料が以下の来院に入力されています。どちらかを削除してカレンダー画面等で当月の総点数を比較して高い方を残してください。\n\n算定日：";
                string ku_name = "";
                string syusyou_msg = "";
                List<int> all_Rec = new List<int>();
                for (int count_num = 0; count_num < analysis1; count_num++)
                {
                    all_Rec.Add(syusyou_3250_Rec[count_num]);
                }
                for (int count_num = 0; count_num < analysis2; count_num++)
                {
                    all_Rec.Add(syusyou_450_Rec[count_num]);
                }
                // Ascending by comeh_no, compared by subtracting the two values.
                all_Rec.Sort((int x, int y) =>
                {
                    int com_x = (int)hoken[x].comeh_no;
                    int com_y = (int)hoken[y].comeh_no;

                    return com_x - com_y;
                });
                foreach (int rec1 in all_Rec)
                {
                    // Compares record indices, not comeh_no. The first record in sorted order with
                    // an index above rec ends the whole method, so in that case no message is
                    // output.
                    if (rec1 <= rec)
                    {
                        ku_name = ((IMCINF07)HokenDefined.HC07).GetKU_NAME(PHALGO_STRUCT(), rec1);
                        syusyou_msg = string.Format("\n{0}年{1}月{2}日 {3}", (hoken[rec1].year + 1900), hoken[rec1].month, hoken[rec1].day, ku_name);
                        kou_msg = kou_msg + syusyou_msg;
                    }
                    else
                    {
                        return;
                    }
                }
                if (HokenDefined.Hoken7Mode)
                {
                    OUT_WARNINGMSG(kou_msg);
                }
                else
                {
                    OUT_ERRMSG(kou_msg);
                }
            }
        }
    }
}
