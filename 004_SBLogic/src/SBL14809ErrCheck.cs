/*
 * Raises a warning, and changes no amounts, when the checked item is dated on the last day of its
 * month and nothing cancels it. CalcHP_Core first searches for record 5907 with 74 in the last two
 * search fields and reads the logic result. It then requires a non-rejected, non-invalid, non-zero
 * item whose priority is not 2 before it tests the date. The warning text names the item through
 * GetKU_NAME, and the class runs in the error-check phase.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    [Guid("4E46FB51-7FE8-4d35-9614-A3AD85AD17BC"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL14809ErrCheck : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = {
            "0-14809"
        };

        string[] MyReadPast = new string[0] {
        };

        Int16 MySBPhase = HokenDefined.SBPHASE_ERRCHECK;

        public SBL14809ErrCheck()
            :
            base()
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

        public override Int64 STARTDATE()
        {
            return base.STARTDATE();
        }

        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
        }

        public override Int16 SBPhase()
        {
            return MySBPhase;
        }

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            // The result feeds HOKEN_NOT_EXIST below, so finding this record suppresses the
            // warning entirely.
            int table1_107_74 = SBL_SEARCH_1_BY_LC(rec, 5907, 6, 0, 0, 0, 0, 0, 0, 0, 74, 74);
            int RonriKekka = GETRONRIKEKKA(rec, logic);

            // 減点返戻以外
            // 状態に無効フラグが立っていない
            // 金額が「0」以外
            // 子コメント{$107}{$74}が見つかない
            // 算定優先順位「2: 次①」ではない 
            if (hoken[rec].id_hogai == 0 &&
                (CK_HOKEN_REC_STATUS(rec) & HokenDefined.HO_MUKOU) == 0 &&
                hoken[rec].id_sum != 0 &&
                HOKEN_NOT_EXIST(table1_107_74) &&
                RECOV_PRITY(RonriKekka) != 2)

            {
                // 診療日が月末であるかチェック
                DateTime dateTime = new DateTime(hoken[rec].year + 1900, (int)hoken[rec].month, (int)hoken[rec].day);

                // Adding one day changes the month only from a month's last day: day 31 of a
                // 31-day month becomes day 1 of the next month and triggers the warning, while day
                // 30 stays in the same month. The year is stored as an offset from 1900. A day or
                // month out of range makes the DateTime constructor throw
                // ArgumentOutOfRangeException.
                if (dateTime.AddDays(1).Month != dateTime.Month)
                {
                    // 月末
                    string KuNm = ((SailBoatLib.IMCINF07)HokenDefined.HC07).GetKU_NAME(PHALGO_STRUCT(), rec);

                    // In string.Format, doubled braces produce literal {107} and {74}. {0} appears
                    // twice, so the item name fills both places.
                    string WarningMsg = string.Format("月末に {0} が算定されています。来月に{0}を算定する場合は、子コメント{{107}}{{74}}を入力して無効にしてください。", KuNm);

                    OUT_WARNINGMSG(WarningMsg);
                }
            }
        }
    }
}
