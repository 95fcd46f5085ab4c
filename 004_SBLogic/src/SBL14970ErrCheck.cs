/*
 * Raises a warning, without changing any result, when computing logic 14970 on the current record
 * has left 14971 records of the same month with the HO_MUKOU bit set. It runs only in Hoken7Mode,
 * for a record whose id_hogai is 0 and whose status lacks HO_MUKOU, and only while
 * CalculateWholeMonth is 0. Matches come from SBL_SEARCH_BY_LC and are filtered by id_hogai, month
 * and GETRONRIKEKKA. They are then listed with their dates and GetKU_NAME names in one message
 * passed to OUT_WARNINGMSG.
 */
using SailBoatLib;
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace SBLogic
{
    /// <summary>
    /// Hoken7対応による新規作成レセに対する処理の見直し依頼のチェック。
    /// </summary>
    [Guid("A2DFCF46-6B95-4f14-8EBD-6AB9E988AA71")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL14970ErrCheck : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        /// <summary>
        /// 14971 is registered alongside 14970, yet CalcHP_Core acts only when logic is 14970 and
        /// searches for 14971.
        /// </summary>
        private string[] MyLogic = { "0-14970", "0-14971" };
        private string[] MyReadPast = { };
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_ERRCHECK;

        public SBL14970ErrCheck() : base() { }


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
            return base.STARTDATE();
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


        protected override void CalcHP_Core()
        {
            // Filled through ref by SBL_SEARCH_BY_LC; only the first cnt entries are read.
            Array recs = new int[10];
            if (SBLBase.HokenDefined.Hoken7Mode && hoken[rec].id_hogai == 0 && (CK_HOKEN_REC_STATUS(rec) & SBLBase.HokenDefined.HO_MUKOU) == 0 && logic == 14970 && SBLBase.HokenDefined.GS.CalculateWholeMonth == 0)
            {
                int cnt = SBL_SEARCH_BY_LC(rec, 14971, 2, 0, 80, 0, 96, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0, ref recs);
                int recw;
                List<int> mukous = new List<int>();
                int targetMonth = hoken[rec].month;
                for (int i = 0; i < cnt; i++)
                {
                    recw = (int)recs.GetValue(i);
                    if (hoken[recw].id_hogai != 0 && targetMonth == hoken[recw].month)
                    {
                        int result = GETRONRIKEKKA(recw, 14971);
                        // -1 is rejected before the bit test because -1 has every bit set and
                        // would always match HO_MUKOU.
                        if (result != -1 && (result & SBLBase.HokenDefined.HO_MUKOU) != 0)
                        {
                            mukous.Add(recw);
                        }
                    }
                }
                if (mukous.Count > 0)
                {
                    string kiname = ((IMCINF07)SBLBase.HokenDefined.HC07).GetKU_NAME(PHALGO_STRUCT(), rec);
                    // Doubled braces are format escapes, so the message keeps a literal {2}{0}
                    // while {0} becomes kiname.
                    string msg = string.Format("本日算定した {0} により、過去に算定した項目が無効になりました。以下の項目に子コメント{{2}}{{0}}を入力して0点で強制算定し、会計処理をやり直してください。", kiname);
                    for (int i = 0; i < mukous.Count; i++)
                    {
                        int recNo = mukous[i];
                        string kiNames = ((IMCINF07)SBLBase.HokenDefined.HC07).GetKU_NAME(PHALGO_STRUCT(), recNo);
                        // Stored years are offset by 1900; each record appends a newline, its
                        // year, month, day and GetKU_NAME name.
                        string meisai = string.Format("\n{0}年{1}月{2}日 {3}", hoken[recNo].year + 1900, hoken[recNo].month, hoken[recNo].day, kiNames);
                        msg += meisai;
                    }
                    OUT_WARNINGMSG(msg);
                }
            }
        }
    }
}
