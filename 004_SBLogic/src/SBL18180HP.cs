/*
 * Serves two logics, 18180 and 14775, and tells them apart inside CalcHP_Core by comparing logic
 * to 14775. It counts the days of the stay and picks a day limit from the calculation date. It
 * then searches for 6310, 17010 and a logic-specific record. Records that fail the combined test
 * are set to HO_MUKOU, and records that pass are left untouched.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
    [Guid("231965A6-1D77-46b7-9A5C-8F37E68DA4BD")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL18180HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// Each entry becomes one value in the array that GetLogicsHP returns.
        /// </summary>
        string[] MyLogic = new string[] { "0-18180", "0-14775" };
        /// <summary>
        /// These are two ReadPast entries per logic, returned in this order.
        /// </summary>
        string[] MyReadPast = new string[] { "18180,週,0,1,18180,0,0,0,1", "18180,週,0,1,92358467,0,0,0,1", "14775,日,0,1,14775,0,0,0,1", "14775,週,0,1,92358467,0,0,0,1" };
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL18180HP()
        {
        }

        public override UInt32[] GetLogicsHP()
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
            int nyuu_in_zokusuu,  nyuu_in_nissuu,  nyuu_in_nissuu_all;
            // Only nyuu_in_nissuu_all is read afterwards. It is compared with the day limit.
            COUNT_NYUIN_KIKAN_NISUU(out nyuu_in_zokusuu, out nyuu_in_nissuu, out nyuu_in_nissuu_all);
            // The limit defaults to 28. It becomes 56 when CHECK_KEISAN_HANNI places the
            // calculation date between H2604_START_DATE and KEISAN_END_DATE.
            int kizou_nissuu = 28;
            if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE))
            {
                kizou_nissuu = 56;
            }

            int mukou_sai_mushi = SBL_SEARCH_1_BY_LC(rec, 6310, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);//既の無効／無視レコード（レセプト全体）あり
            int kentai3 = 0;
            // The two searches differ in their arguments: 14775 passes 4 and 208, while 18180
            // passes 3, 112 and 208.
            if (logic == 14775)
            {
                kentai3 = SBL_SEARCH_1_BY_LC(rec, logic, 4, 0, 0, 0, 208, 0, 0, 0, 0, 0);
            }
            else
            {
                kentai3 = SBL_SEARCH_1_BY_LC(rec, logic, 3, 0, 112, 0, 208, 0, 0, 0, 0, 0);
            }
            int kizou_mukou_mushi = SBL_SEARCH_1_BY_LC(rec, 17010, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            // To pass, 6310 must exist and kentai3 must be absent. In addition, 17010 must be
            // absent or the total days must not exceed the limit. Example: with a limit of 56 and
            // 60 days, 56 < 60 holds, so a present 17010 fails the test.
            HOKEN_IF((HOKEN_EXIST(mukou_sai_mushi)) && (HOKEN_NOT_EXIST(kentai3)) &&
                ((HOKEN_NOT_EXIST(kizou_mukou_mushi)) || (!(kizou_nissuu < nyuu_in_nissuu_all))));
            // The passing branch is empty, so only the else branch changes the record.
            HOKEN_ELSE();
            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }

    }
}
