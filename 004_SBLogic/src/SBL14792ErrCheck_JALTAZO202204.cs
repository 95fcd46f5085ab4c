/*
 * Runs the same cross-group conflict check as SBL14792ErrCheck, but on SBLBaseHP_JALTAZO202204 and
 * with each code group widened to four codes. A current record whose item code is in one group is
 * compared against the records returned by SBL_SEARCH_BY_LC. Any of those carrying a code from the
 * other group are listed with date and name in a single message sent through OUT_ERRMSG. STARTDATE
 * is not overridden, so its value comes from the JALTAZO202204 base class, while ENDDATE, Init and
 * CalcHP forward explicitly.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// Error-check phase variant for the JALTAZO202204 base. It also recognises the newer code set.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL14792ErrCheck_JALTAZO202204 : SBLBaseHP_JALTAZO202204, ISBLogicHP
    {
        private string[] MyLogic =
        {
            "0-14792"
        };
        private string[] MyReadPast =
        {

        };
        /// <summary>
        /// Marks this logic as running in the error-check phase rather than the default phase.
        /// </summary>
        private short MySBPhase = HokenDefined.SBPHASE_ERRCHECK;

        override public uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        override public string[] ReadPast()
        {
            return MyReadPast;
        }
        override public void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        override public long ENDDATE()
        {
            return base.ENDDATE();
        }

        override public short SBPhase()
        {
            return this.MySBPhase;
        }

        override public void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        override protected void CalcHP_Core()
        {
            // Filled by the search through ref; its entries are record indices into hoken.
            Array heirecs = new int[5];
            string kubun = "";

            if (hoken[rec].id_hogai == 1)
            {
                return;
            }

            string[] msg = new string[31];
            string[] recnames = new string[31];
            int msgcnt = 0;

            string tomonth = "";

            // A zero count means there are no candidate past records, so no message can arise.
            int sbrec_count = SBL_SEARCH_BY_LC(rec, logic, 2, 0, 80, 0, 208, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0, ref heirecs);
            if (sbrec_count == 0)
            {
                return;
            }

            // Two groups of item codes, each with older and JALTAZO202204 entries. A record in one
            // group conflicts with past records in the other group.
            int laterModelNCode1 = 20188;
            int laterModelNCode2 = 20189;
            int prevModelNCode1 = 20190;
            int prevModelNCode2 = 20191;
            int laterModelNCode1_JALTAZO202204 = 20257;
            int laterModelNCode2_JALTAZO202204 = 20258;
            int prevModelNCode1_JALTAZO202204 = 20259;
            int prevModelNCode2_JALTAZO202204 = 20260;

            // Membership is tested with List.Contains, so the order of the Add calls has no
            // effect. Adding a code to one list makes it conflict with every code in the other.
            System.Collections.Generic.List<int> laterCodes = new System.Collections.Generic.List<int>();
            laterCodes.Add(laterModelNCode1);
            laterCodes.Add(laterModelNCode2);
            laterCodes.Add(laterModelNCode1_JALTAZO202204);
            laterCodes.Add(laterModelNCode2_JALTAZO202204);

            System.Collections.Generic.List<int> prevCodes = new System.Collections.Generic.List<int>();
            prevCodes.Add(prevModelNCode1);
            prevCodes.Add(prevModelNCode2);
            prevCodes.Add(prevModelNCode1_JALTAZO202204);
            prevCodes.Add(prevModelNCode2_JALTAZO202204);

            System.Collections.Generic.List<int> checkCodes;

            // Example: a current code of 20258 is in laterCodes, so past records are checked
            // against 20190, 20191, 20259 and 20260, and kubun becomes なし.
            if (laterCodes.Contains(hoken[rec].SHOCHI_NCODE()))
            {
                checkCodes = prevCodes;
                kubun = "なし";
            }
            else if (prevCodes.Contains(hoken[rec].SHOCHI_NCODE()))
            {
                checkCodes = laterCodes;
                kubun = "あり";
            }
            else
            {
                return;
            }

            string nyu = ((IMCINF07)HokenDefined.HC07).GetKU_NAME(PHALGO_STRUCT(), rec);

            for (int x = 0; x < sbrec_count; x++)
            {
                int nextrec = (int)heirecs.GetValue(x);

                if (checkCodes.Contains(hoken[nextrec].SHOCHI_NCODE()))
                {
                    // Each match costs one GetKU_NAME lookup and adds one line to the message, in
                    // the order the search returned the records.
                    string tononame = ((IMCINF07)HokenDefined.HC07).GetKU_NAME(PHALGO_STRUCT(), nextrec);
                    tomonth = String.Format("{0:D4}/{1}/{2}", hoken[nextrec].year + 1900, hoken[nextrec].month, hoken[nextrec].day);
                    msg[msgcnt] = tomonth;
                    recnames[msgcnt] = tononame;
                    msgcnt++;

                } 
            }

            if (msgcnt > 0)
            {
                // The message holds the current item name in brackets, then one CRLF-separated
                // line per match, each written as date, a space and the item name.
                string strmsg = "「" + nyu + "」が入力されていますが、次の処方せん" + kubun + "の項目が過去に算定されています。";
                for (int n = 0; n < msgcnt; n++)
                {
                    strmsg = strmsg + "\r\n" + msg[n] + " " + recnames[n];
                }

                if (!HokenDefined.Hoken7Mode)
                {
                    tomonth = String.Format("{0:D4}/{1}/{2}", hoken[rec].year + 1900, hoken[rec].month, hoken[rec].day);
                    strmsg = tomonth + "に" + strmsg;
                }

                OUT_ERRMSG(strmsg);
            }
        }
    }
}
