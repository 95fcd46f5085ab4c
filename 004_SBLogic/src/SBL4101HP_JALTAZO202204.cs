/*
 * Settles logic 4101 for record rec on the SBLBaseHP_JALTAZO202204 base, through nested HOKEN_IF,
 * HOKEN_ELSE_IF, HOKEN_ELSE and HOKEN_END_IF calls. As plain calls they skip no statements and
 * evaluate every condition; only HO_FLAG() checks skip lines. Paths end in SBL_SANTEI,
 * SBL_SANTEI_CK, HO_MUKOU through SBL_JYOUTAI_KETUSTEI, or a ReplaceItem2 for one of four code
 * pairs. STARTDATE is not overridden, so the base version applies.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    // 外来に係る他医療（治療）し尿失禁位に1005を投与している場合、20204を追加する。
    // 外来に係る他医療（治療）し尿失禁位に1115を投与している場合、1116に置き換える。
    // 外来に係る他医療（治療）し尿失禁位に20241を投与している場合、1114に置き換える。
    // 外来に係る他医療（治療）し尿失禁位に20242を投与している場合、20243に置き換える。

    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4101HP_JALTAZO202204 : SBLBaseHP_JALTAZO202204, ISBLogicHP
    {
        private string[] MyLogic = { "0-4101" };
        private string[] MyReadPast = { "4101,月,1,1,4101,0,0,0,1" };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        private readonly int NCODE_GAIRAIEIYOU_1_1 = 1005;
        private readonly int NCODE_GAIRAIEIYOU_1_2_1 = 20204;
        private readonly int NCODE_GAIRAIEIYOU_2_1 = 1115;
        private readonly int NCODE_GAIRAIEIYOU_2_2 = 1116;
        /// <summary>
        /// All four source codes are tested in both the first-visit chain and the fallback chain
        /// below, so a new pair has to be added to both.
        /// </summary>
        private readonly int NCODE_GAIRAIEIYOU_1_1_J = 20241;
        private readonly int NCODE_GAIRAIEIYOU_1_2_J = 1114;
        private readonly int NCODE_GAIRAIEIYOU_2_1_J = 20242;
        private readonly int NCODE_GAIRAIEIYOU_2_2_J = 20243;

        public SBL4101HP_JALTAZO202204()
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
            int suspectedDiseaseRec = 0, koui_1_mukou = 0, ninshou_mukou = 0, ninshou_count = 0;
            int shinseibutsu_shubetsu_1_rec = -1;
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

                    // Uses the ShuushokuBi_count that KASAN_AND_SETLOC_LOGIC set through ref. The
                    // search below overwrites it before the date checks.
                    SET_SUUJI_SHUSHOKU(ShuushokuBi_count, HokenDefined.TANNI_JIKOKU, HokenDefined.halgo1_tmpstr3);

                    HOKEN_END_IF();
                }
                HOKEN_END_IF();
            }


            ShuushokuBi_count = SBL_SEARCH_1_BY_CODE(rec, HokenDefined.ID_SUUJI_SHUSHOKU, -1, -1, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);


            suspected_count = SBL_SEARCH_1_BY_LC(rec, logic, 2, 0, 80, 0, 208, 0, 0, 0, 0, 0);

            SEQs_count = HokenDefined.NOT_EXIST;
            HOKEN_IF(HOKEN_EXIST(suspected_count));
            // suspected_count goes where the other searches take rec. This line runs in C# even
            // when HOKEN_EXIST(suspected_count) is false.
            SEQs_count = SBL_SEARCH_1_BY_CODE(suspected_count, HokenDefined.ID_SUUJI_SHUSHOKU, -1, -1, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            HOKEN_END_IF();

            // Short-circuits: once a CHECK_KIKANNAI returns 1 the rest are skipped, and SEQs_count
            // is checked only when HOKEN_EXIST(SEQs_count) holds.
            HOKEN_IF(CHECK_KIKANNAI(HokenDefined.R_CAL_1M, ShuushokuBi_count) == 1
                  || CHECK_KIKANNAI(HokenDefined.R_30DAYS, ShuushokuBi_count) == 1
                  || (HOKEN_EXIST(SEQs_count) && CHECK_KIKANNAI(HokenDefined.R_30DAYS, SEQs_count) == 1));

            CHECK_KIKANNAI_GETKIKAN(HokenDefined.R_1RAIIN, ShuushokuBi_count, ref shouchi_kaishibi);
            // On the branch where this 16750 search exists, the shinseibutsu_shubetsu_1_rec search
            // alone picks HO_MUKOU (found) or SBL_SANTEI (not found).
            koui_1_mukou = SBL_SEARCH_1_BY_LC(rec, 16750, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);

            HOKEN_IF(HOKEN_EXIST(koui_1_mukou));

            shinseibutsu_shubetsu_1_rec = SBL_SEARCH_1_BY_LC(rec, 16750, 2, 0, 80, 0, 208, 0, 0, 0, 0, 0);
            HOKEN_IF(HOKEN_EXIST(shinseibutsu_shubetsu_1_rec));

            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);

            HOKEN_ELSE();

            SBL_SANTEI(rec, rec, logic, MASTER_TEN(rec), 1);

            HOKEN_END_IF();

            HOKEN_ELSE();

            // These run in C# on the koui_1_mukou branch too, since HOKEN_ELSE skips nothing; both
            // calls share args by ref.
            ninshou_mukou = SBL_SEARCH_BY_LC(rec, logic, 2, 0, 80, 0, 208, 0, 0, 0, 0, 0, ref args);
            ninshou_count = SBL_SEARCH_BY_LC(rec, logic, 2, -1, 80, -1, 96, 0, 0, 0, 0, 0, ref args);

            // Example: ninshou_mukou 0 with CheckShokai true calls SBL_SANTEI. ninshou_mukou 0
            // with CheckShokai false, or 1 with ninshou_count at most 1, enters the four-code
            // chain. ninshou_mukou 2 ends in HO_MUKOU.
            HOKEN_IF(ninshou_mukou == 0 && CheckShokai(shouchi_kaishibi, rec));

            SBL_SANTEI(rec, rec, logic, MASTER_TEN(rec), 1);

            HOKEN_ELSE_IF((ninshou_mukou == 1 && ninshou_count <= 1) || (ninshou_mukou == 0 && !CheckShokai(shouchi_kaishibi, rec)));
            // Each ReplaceItem2 is guarded in C# only by HO_FLAG(). The code test is the argument
            // of the HOKEN_IF or HOKEN_ELSE_IF just above it, and SHOCHI_NCODE(rec) is called
            // again for each test.
            HOKEN_IF(SHOCHI_NCODE(rec) == NCODE_GAIRAIEIYOU_1_1);
            if (HO_FLAG()) { ReplaceItem2(rec, 4, NCODE_GAIRAIEIYOU_1_2_1, 0); }
            HOKEN_ELSE_IF(SHOCHI_NCODE(rec) == NCODE_GAIRAIEIYOU_2_1);
            if (HO_FLAG()) { ReplaceItem2(rec, 4, NCODE_GAIRAIEIYOU_2_2, 0); }
            HOKEN_ELSE_IF(SHOCHI_NCODE(rec) == NCODE_GAIRAIEIYOU_1_1_J);
            if (HO_FLAG()) { ReplaceItem2(rec, 4, NCODE_GAIRAIEIYOU_1_2_J, 0); }
            HOKEN_ELSE_IF(SHOCHI_NCODE(rec) == NCODE_GAIRAIEIYOU_2_1_J);
            if (HO_FLAG()) { ReplaceItem2(rec, 4, NCODE_GAIRAIEIYOU_2_2_J, 0); }
            HOKEN_ELSE();
            SBL_SANTEI(rec, rec, logic, MASTER_TEN(rec), 1);
            HOKEN_END_IF();

            HOKEN_ELSE();

            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);

            HOKEN_END_IF();

            HOKEN_END_IF();

            HOKEN_ELSE();

            // Each test also requires that not every bit of HO_MUKOU is set in
            // CK_HOKEN_REC_STATUS(rec). A fully set status skips all four swaps and reaches
            // SBL_SANTEI_CK.
            HOKEN_IF(SHOCHI_NCODE(rec) == NCODE_GAIRAIEIYOU_1_1 && !((CK_HOKEN_REC_STATUS(rec) & HokenDefined.HO_MUKOU) == HokenDefined.HO_MUKOU));
            if (HO_FLAG()) { ReplaceItem2(rec, 4, NCODE_GAIRAIEIYOU_1_2_1, 0); }
            HOKEN_ELSE_IF(SHOCHI_NCODE(rec) == NCODE_GAIRAIEIYOU_2_1 && !((CK_HOKEN_REC_STATUS(rec) & HokenDefined.HO_MUKOU) == HokenDefined.HO_MUKOU));
            if (HO_FLAG()) { ReplaceItem2(rec, 4, NCODE_GAIRAIEIYOU_2_2, 0); }
            HOKEN_ELSE_IF(SHOCHI_NCODE(rec) == NCODE_GAIRAIEIYOU_1_1_J && !((CK_HOKEN_REC_STATUS(rec) & HokenDefined.HO_MUKOU) == HokenDefined.HO_MUKOU));
            if (HO_FLAG()) { ReplaceItem2(rec, 4, NCODE_GAIRAIEIYOU_1_2_J, 0); }
            HOKEN_ELSE_IF(SHOCHI_NCODE(rec) == NCODE_GAIRAIEIYOU_2_1_J && !((CK_HOKEN_REC_STATUS(rec) & HokenDefined.HO_MUKOU) == HokenDefined.HO_MUKOU));
            if (HO_FLAG()) { ReplaceItem2(rec, 4, NCODE_GAIRAIEIYOU_2_2_J, 0); }
            HOKEN_ELSE();

            // The points are GETTEN_CODE for SHOCHI_ID3 and SHOCHI_NCODE with 0 and 0, cast to
            // int.
            SBL_SANTEI_CK(rec, 2, 0, 80, 0, 96, 1, logic, (int)GETTEN_CODE(hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), 0, 0));

            HOKEN_END_IF();
            HOKEN_END_IF();

            HOKEN_ELSE();
            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }

        /// <summary>
        /// True only when year + 1900, month and day of hoken[rec] equal kaishibi[0], [1] and [2].
        /// A stored year of 100 needs kaishibi[0] = 2000, while month and day have no offset.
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
