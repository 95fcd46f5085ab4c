/*
 * Warns the user when logic 18555 is calculated for rec while records found under logic 18556 in
 * the same group and month already carry an HO_MUKOU result. CalcHP passes its arguments straight
 * to the base class. CalcHP_Core searches 18556 records from rec and keeps those with a nonzero
 * id_hogai, the same month and HO_MUKOU set in their logic result. It then builds one message with
 * a line per kept record, giving that record's date and name, and hands it to OUT_WARNINGMSG. No
 * message is raised when no record qualifies.
 */
namespace SBLogic
{
    using SailBoatLib;
    using SBLBase;
    using System;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL18555ErrCheck : SBLBaseHP,ISBLogicHP
    {
        /// <summary>
        /// Both entries go through ParseMyLogic for GetLogicsHP, but CalcHP_Core acts only when the
        /// action logic is 18555; 18556 is the logic it searches for.
        /// </summary>
        private string[] MyLogic = new string[] { "0-18555", "0-18556" };
        private string[] MyReadPast = new string[0];
        private short MySBPhase = HokenDefined.SBPHASE_ERRCHECK;

        public SBL18555ErrCheck()
        {
        }

        public override uint[] GetLogicsHP()
        {
            return base.ParseMyLogic(this.MyLogic);
        }

        public override string[] ReadPast()
        {
            return this.MyReadPast;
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
            return;
        }

        protected override void CalcHP_Core()
        {
            // Typed as Array because SBL_SEARCH_BY_LC takes it by ref, and a ref argument must
            // match the parameter type exactly; the loop reads only the first foundCount slots.
            Array places = new int[10];
            // All five terms must hold: Hoken7Mode is set, rec's id_hogai is zero, HO_MUKOU is
            // clear in rec's status, the action logic is 18555, and CalculateWholeMonth is zero.
            if (((HokenDefined.Hoken7Mode && (hoken[rec].id_hogai == 0)) && ((base.CK_HOKEN_REC_STATUS(rec) & HokenDefined.HO_MUKOU) == 0)) && ((pair.ActionLC == 18555u) && (HokenDefined.GS.CalculateWholeMonth == 0)))
            {
                LogicPair logicPair;
                int foundCount;
                int Rec = 0;
                logicPair = new LogicPair(this.pair.GroupLC, 18556u);
                foundCount = base.SBL_SEARCH_BY_LC(rec, logicPair.LogicNum, 3, 0, 0x70, 0, 0x80, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0, ref places);
                System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
                int thisMonth = hoken[rec].month;
                for (int i = 0; i < foundCount; i++)
                {
                    Rec = (int) places.GetValue(i);
                    if ((hoken[Rec].id_hogai != 0) && (thisMonth == hoken[Rec].month))
                    {
                        int ronriKekka = base.GETRONRIKEKKA(Rec, logicPair.LogicNum);
                        // A result of -1 is excluded first because, with every bit set, it would
                        // pass the HO_MUKOU bit test.
                        if ((ronriKekka != -1) && ((ronriKekka & HokenDefined.HO_MUKOU) != 0))
                        {
                            list.Add(Rec);
                        }
                    }
                }
                if (list.Count > 0)
                {
                    string kuName = ((IMCINF07) HokenDefined.HC07).GetKU_NAME(base.PHALGO_STRUCT(), rec);
                    // The doubled braces are escapes for string.Format, so the message keeps a
                    // literal {2}{0}.
                    string message = string.Format("本日算定した {0} により、過去に算定した項目が無効になりました。以下の項目に子コメント{{2}}{{0}}を入力して0点で強制算定し、会計処理をやり直してください。", kuName);
                    for (int j = 0; j < list.Count; j++)
                    {
                        int item = list[j];
                        string itemKuName = ((IMCINF07) HokenDefined.HC07).GetKU_NAME(base.PHALGO_STRUCT(), item);
                        string format = "\n{0}年{1}月{2}日 {3}";
                        // The printed year is the stored year plus 0x76c (1900), so a stored 5
                        // prints as 1905.
                        object[] args = new object[] { hoken[item].year + 0x76c, hoken[item].month, hoken[item].day, itemKuName };
                        string line = string.Format(format, args);
                        message = message + line;
                    }
                    base.OUT_WARNINGMSG(message);
                }
            }
        }
    }
}
