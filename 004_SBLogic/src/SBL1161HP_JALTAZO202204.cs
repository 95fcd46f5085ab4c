/*
 * Logic 1161 calculation on SBLBaseHP_JALTAZO202204, using the record from REC() and the logic
 * from GetChildLogic(). Above a SHOCHI_JIKAN of 5 it may first add an ID_SUUJI_SHUSHOKU record
 * with a start date. It then books GETTEN_LOC slot 3, or slot 4 once an LC 16778 record exists or
 * 14 days have passed since that record's period start. Otherwise it books the master points plus
 * KIRIAGE((time - 0.5) * 2) times slot 5.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;
namespace SBLogic
{
    [AutomationProxy(false)]
    [ClassInterface(ClassInterfaceType.None)]
    public class SBL1161HP_JALTAZO202204 : SBLBaseHP_JALTAZO202204, ISBLogicHP
    {
        private string[] MyLogic = { "0-1161" };
        private string[] MyReadPast = { };
        private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL1161HP_JALTAZO202204() { ;}

        override public uint[] GetLogicsHP() { return ParseMyLogic(MyLogic); }
        override public String[] ReadPast() { return MyReadPast; }
        override public void Init(object[] oVT) { base.Init(oVT); }
        override public long ENDDATE() { return base.ENDDATE(); }
        override public Int16 SBPhase() { return MySBPhase; }
        override public void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {//入院時食事療養費過算定チェック＆装具

            int i = REC();
            uint l = GetChildLogic();
            int h_s = 0;

            // HOKEN_IF is a call, so the searches, the C# if and the try block below run for every
            // record. Only the HOKEN_* calls mark off the two pricing groups.
            HOKEN_IF(hoken[i].SHOCHI_JIKAN() > 5);
            h_s = SBL_SEARCH_1_BY_CODE(i, HokenDefined.ID_SUUJI_SHUSHOKU, 0, 0, 6, 0, 0, 0, 0x0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            int h_c17a = SBL_SEARCH_1_BY_LC(i, 16778, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);

            // The record is added only for insured cases where neither record exists and bit 0 of
            // id_hogai is clear. After the addition, i is read again from REC().
            if (HO_FLAG() && HOKEN_NOT_EXIST(h_c17a) && HOKEN_NOT_EXIST(h_s) && (hoken[i].id_hogai & 1) == 0)
            {
                KASAN_AND_SETLOC_LOGIC(HokenDefined.ID_SUUJI_SHUSHOKU, 0, 0, ref h_s, 0x3e0);
                if (HO_FLAG()) //加算に保険
                    i = REC();
                SET_SUUJI_SHUSHOKU(h_s, HokenDefined.TANNI_JIKOKU, "開始日");
            }

            int sty = 3;

            if (HOKEN_EXIST(h_c17a))
            {
                sty = 4;
            }
            else if (HOKEN_EXIST(h_s))
            {
                try
                {
                    int[] h_syos_date2 = new int[3];
                    CHECK_KIKANNAI_GETKIKAN(HokenDefined.R_ALL_B, h_s, ref h_syos_date2);
                    // If the period array is left unfilled, new DateTime throws on year and month
                    // 0. The empty catch then leaves sty at 3.
                    DateTime h_syos_date2_date = new DateTime(h_syos_date2[0], h_syos_date2[1], h_syos_date2[2]);
                    DateTime hk_date = new DateTime(hoken[i].year + 1900, (int)hoken[i].month, (int)hoken[i].day);
                    DateTime h_syos_date2_date2 = h_syos_date2_date.AddDays(14);

                    // A period starting on the 1st puts the threshold on the 15th: a record on the
                    // 15th gets 4, and one on the 14th keeps 3.
                    if (hk_date >= h_syos_date2_date2)
                    {
                        sty = 4;
                    }
                }
                catch
                {
                }
            }

            SBL_SANTEI_CK(i, 4, 0, 0, 0, 0, 1, l, (int)GETTEN_LOC(i, sty));
            SET_HOKEN_SEQ2(i, sty);
            HOKEN_ELSE();
            SBL_SANTEI(i, i, l, (int)(hoken[i].MASTER_TEN() + KIRIAGE((hoken[i].SHOCHI_JIKAN() - 0.5) * 2) * GETTEN_LOC(i, 5)), 1);
            HOKEN_END_IF();

        }
    };
}
