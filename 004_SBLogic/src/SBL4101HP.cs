/*
 * Settles logic 4101 for record rec through a nested chain of HOKEN_IF, HOKEN_ELSE_IF, HOKEN_ELSE
 * and HOKEN_END_IF calls. Each path ends in SBL_SANTEI, SBL_SANTEI_CK, HO_MUKOU through
 * SBL_JYOUTAI_KETUSTEI, or a ReplaceItem2 that swaps code 1005 for 20204. These are plain method
 * calls, so C# runs every statement between them and evaluates every condition; only the explicit
 * HO_FLAG() checks skip lines. CheckShokai compares rec's date with the start date that
 * CHECK_KIKANNAI_GETKIKAN fills in.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    // 2012/04/27_初回時の4101は初診以外遡りを禁止
    // 外来に係る他医療（治療）し尿失禁位に1005を投与している場合、20204を追加する。
    // 2020/6/16_処方薬における算定箇所3から2に(入院以外は2（初診は2）)

    [Guid("81aeb982-3eb9-4e50-b643-222206e468d8")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4101HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-4101" };
        private string[] MyReadPast = { "4101,月,1,1,4101,0,0,0,1" };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        /// <summary>
        /// On the paths that test it, a SHOCHI_NCODE equal to this leads to ReplaceItem2 with
        /// NCODE_GAIRAIEIYOU_2 instead of SBL_SANTEI or SBL_SANTEI_CK.
        /// </summary>
        private readonly int NCODE_GAIRAIEIYOU_1 = 1005;
        private readonly int NCODE_GAIRAIEIYOU_2 = 20204;

        public SBL4101HP()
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
            int suspectedDiseaseRec = 0, ninshou_mukou = 0, ninshou_count = 0;
            int suspected_count = 0, SEQs_count = 0;
            int[] shouchi_kaishibi = new int[3];
            int ShuushokuBi_count = 0;
            System.Array args = new int[5];

            HOKEN_IF(hoken[rec].IS_GAIRAI());

            if (HokenDefined.Hoken7Mode)
            {
                HOKEN_IF(HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 6148, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
                {
                    suspectedDiseaseRec = SBL_SEARCH_1_BY_CODE(rec, HokenDefined.ID_SUUJI_SHUSHOKU, -1, -1, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
                    KASAN_AND_SETLOC_LOGIC(HokenDefined.ID_SUUJI_SHUSHOKU, 0, 0, ref ShuushokuBi_count, 4107);
                    // When HO_FLAG() is set, rec becomes REC(), and every later search and check
                    // in this method uses that record.
                    if (HO_FLAG()) { rec = REC(); }

                    HOKEN_IF(HOKEN_NOT_EXIST(suspectedDiseaseRec));

                    // Uses the value that KASAN_AND_SETLOC_LOGIC wrote through ref. The search
                    // below overwrites it, so it never reaches the date checks.
                    SET_SUUJI_SHUSHOKU(ShuushokuBi_count, HokenDefined.TANNI_JIKOKU, HokenDefined.halgo1_tmpstr3);

                    HOKEN_END_IF();
                }
                HOKEN_END_IF();
            }


            ShuushokuBi_count = SBL_SEARCH_1_BY_CODE(rec, HokenDefined.ID_SUUJI_SHUSHOKU, -1, -1, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);


            suspected_count = SBL_SEARCH_1_BY_LC(rec, logic, 2, 0, 80, 0, 208, 0, 0, 0, 0, 0);

            SEQs_count = HokenDefined.NOT_EXIST;
            HOKEN_IF(HOKEN_EXIST(suspected_count));
            SEQs_count = SBL_SEARCH_1_BY_CODE(suspected_count, HokenDefined.ID_SUUJI_SHUSHOKU, -1, -1, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            HOKEN_END_IF();

            // The || and && short-circuit. Once one CHECK_KIKANNAI returns 1, the others are not
            // called. SEQs_count reaches CHECK_KIKANNAI only when HOKEN_EXIST(SEQs_count) holds.
            HOKEN_IF(CHECK_KIKANNAI(HokenDefined.R_CAL_1M, ShuushokuBi_count) == 1
                  || CHECK_KIKANNAI(HokenDefined.R_30DAYS, ShuushokuBi_count) == 1
                  || (HOKEN_EXIST(SEQs_count) && CHECK_KIKANNAI(HokenDefined.R_30DAYS, SEQs_count) == 1));

            CHECK_KIKANNAI_GETKIKAN(HokenDefined.R_1RAIIN, ShuushokuBi_count, ref shouchi_kaishibi);

            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2804_START_DATE, HokenDefined.KEISAN_END_DATE));

            // 2012/04/27_初回時の4101は初診以外遡りを禁止
            ninshou_mukou = SBL_SEARCH_BY_LC(rec, logic, 2, 0, 80, 0, 208, 0, 0, 0, 0, 0, ref args);
            ninshou_count = SBL_SEARCH_BY_LC(rec, logic, 2, -1, 80, -1, 96, 0, 0, 0, 0, 0, ref args);

            // Example: ninshou_mukou 0 with CheckShokai true calls SBL_SANTEI with
            // MASTER_TEN(rec). ninshou_mukou 0 with CheckShokai false, or ninshou_mukou 1 with
            // ninshou_count 0 or 1, takes the HOKEN_ELSE_IF. ninshou_mukou 1 with ninshou_count 2,
            // or ninshou_mukou 2, falls to HOKEN_ELSE and HO_MUKOU.
            HOKEN_IF(ninshou_mukou == 0 && CheckShokai(shouchi_kaishibi, rec));

            SBL_SANTEI(rec, rec, logic, MASTER_TEN(rec), 1);

            HOKEN_ELSE_IF((ninshou_mukou == 1 && ninshou_count <= 1) || (ninshou_mukou == 0 && !CheckShokai(shouchi_kaishibi, rec)));
            HOKEN_IF(SHOCHI_NCODE(rec) == NCODE_GAIRAIEIYOU_1);
            // The C# if tests only HO_FLAG(); the code comparison is the argument of HOKEN_IF on
            // the line above.
            if (HO_FLAG()) { ReplaceItem2(rec, 4, NCODE_GAIRAIEIYOU_2, 0); }
            HOKEN_ELSE();
            SBL_SANTEI(rec, rec, logic, MASTER_TEN(rec), 1);
            HOKEN_END_IF();

            HOKEN_ELSE();

            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);

            HOKEN_END_IF();

            HOKEN_ELSE();

            SBL_SANTEI_CK(rec, 2, 0, 80, 0, 96, 2, logic, hoken[rec].MASTER_TEN());

            HOKEN_END_IF();

            HOKEN_ELSE();

            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2804_START_DATE, HokenDefined.KEISAN_END_DATE));

            // The status test is true only when every bit of HO_MUKOU is set. In that case the
            // code is not swapped, and the record goes to the SBL_SANTEI_CK below.
            HOKEN_IF(SHOCHI_NCODE(rec) == NCODE_GAIRAIEIYOU_1 && !((CK_HOKEN_REC_STATUS(rec) & HokenDefined.HO_MUKOU) == HokenDefined.HO_MUKOU));
            if (HO_FLAG()) { ReplaceItem2(rec, 4, NCODE_GAIRAIEIYOU_2, 0); }
            HOKEN_ELSE();

            // Points come from GETTEN_CODE for SHOCHI_ID3 and SHOCHI_NCODE with 2 and 200, cast to
            // int. SETDENCD_LOC and SET_HOKEN_SEQ2 then set 2 on the same rec.
            SBL_SANTEI_CK(rec, 2, 0, 80, 0, 96, 1, logic, (int)GETTEN_CODE(hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), 2, 200));

            SETDENCD_LOC(rec, 2);
            SET_HOKEN_SEQ2(rec, 2);

            HOKEN_END_IF();
            HOKEN_ELSE();
            SBL_SANTEI_CK(rec, 2, 0, 80, 0, 96, 1, logic, hoken[rec].MASTER_TEN());
            HOKEN_END_IF();

            HOKEN_END_IF();

            HOKEN_ELSE();
            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }

        /// <summary>
        /// Returns true only when the record's year, month and day equal kaishibi[0], [1] and [2].
        /// The stored year is offset by 1900, so a stored 100 matches only kaishibi[0] = 2000.
        /// Month and day are compared with no offset.
        /// </summary>
        private bool CheckShokai(int[] kaishibi, int rec)
        {
            if (hoken[rec].year + 1900 != kaishibi[0])
            {
                return false;
            }
            if (hoken[rec].month != kaishibi[1])
            {
                return false;
            }
            if (hoken[rec].day != kaishibi[2])
            {
                return false;
            }
            return true;
        }
    }
}
