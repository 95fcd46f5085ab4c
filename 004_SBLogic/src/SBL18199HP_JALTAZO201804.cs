/*
 * Charges the inpatient item for logic 18199 on SBLBaseHP_JALTAZO201804, gated on a logic 6314
 * record and at most 60 outside-stay days; failing that, the record is set HO_MUKOU. Ten starts at
 * the master points and is lowered by the admission reduction, two specific-admission reductions
 * and H30_NYUUIN_GENSAN before SBL_SANTEI_CK charges it. cm_Gaihaku then receives that Ten, and
 * additions run only when it returns false, with the set chosen by calculation date. HOKEN_IF,
 * HOKEN_ELSE and HOKEN_END_IF are ordinary calls, so their order carries the whole condition
 * structure.
 */
using System;
using SBLBase;
using System.Runtime.InteropServices;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL18199HP_JALTAZO201804 : SBLBaseHP_JALTAZO201804, ISBLogicHP
    {
        string[] MyLogic = {
            "0-18199"
        };

        string[] MyReadPast = {
        };

        Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL18199HP_JALTAZO201804()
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

        public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            int CheckSeqInNichiOfC = -1;
            int nyuin_kikan_nissuu; // 外泊分を含んだ入院期間
            int nyuin_nissuu; // (参考)実際の入院日数
            int gaihaku_nissuu;
            int Ten;
            int NyuinGensanTen;
            // The base class fills the three day counts; the gate below uses only the outside-stay
            // count.
            COUNT_NYUIN_KIKAN_NISUU(out nyuin_kikan_nissuu, out nyuin_nissuu, out gaihaku_nissuu);

            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6314, 8, 0, 0, 0, 0, R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) && gaihaku_nissuu <= 60);

            // NyuinGensanTen starts equal to the master points, so a change made by
            // SBL_NYUIN_GENGAKU shows up as a difference. For example, 1000 lowered to 900
            // differs, and NyuinGensanTen takes 900 when SBL_NYUIN_GAIHAKU is 1.
            Ten = MASTER_TEN(rec);
            NyuinGensanTen = Ten;
            SBL_NYUIN_GENGAKU(rec, ref Ten, TRUE, TRUE, FALSE, FALSE);
            HOKEN_IF(HokenDefined.GS.SBL_NYUIN_GAIHAKU == 1 && (NyuinGensanTen != Ten));
            SET_NUM(ref NyuinGensanTen, Ten);
            HOKEN_END_IF();

            // The three reductions run in sequence on the same ref Ten, each starting from what
            // the previous one produced, so reordering them can change the charged points.
            cm_H14TokuteiNyuinGensan(rec, ref Ten);
            cm_H14TokuteiNyuinRyouTouGensan(rec, HO_FLAG(), ref Ten, Ten);
            H30_NYUUIN_GENSAN(rec, HO_FLAG(), ref Ten, Ten);

            // The location must be set from this record before SBL_SANTEI_CK charges the fully
            // reduced Ten.
            SET_ALGO_HOKEN_LOC(GET_HOKEN_REC(rec));
            SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, Ten /* 本体マスタ点数 */);

            CheckSeqInNichiOfC = SBL_SEARCH_1_BY_LC(rec, 6327, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);

            // Only from H2404_START_DATE up to H2604_START_DATE, and only when the logic 6327
            // record is found, does sequence 3 become 21.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H2404_START_DATE, H2604_START_DATE));
            HOKEN_IF(HOKEN_EXIST(CheckSeqInNichiOfC));
            SET_HOKEN_SEQ3(rec, 21);
            HOKEN_END_IF();
            HOKEN_END_IF();


            // ２）外泊
            HOKEN_IF(!cm_Gaihaku(rec, logic, HO_FLAG(), Ten/*マスタ点数*/));
            {
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H2604_START_DATE, KEISAN_END_DATE));
                {
                    cm_RinShouKenshuu_Kasan(rec, logic, HO_FLAG()); //臨床研修医療機関加算;
                    cm_Ritou_Kasan(rec, logic, HO_FLAG());          // 離島加算;
                    cm_IryouAnzzenTaisakuJisshi_kasan(rec, logic, HO_FLAG()); // 医療安全対策加算;
                }

                HOKEN_ELSE();

                cm_RinShouKenshuu_Kasan(rec, logic, HO_FLAG()); //臨床研修医療機関加算;
                cm_Ritou_Kasan(rec, logic, HO_FLAG());          //離島加算     ;
                cm_IryouAnzzenTaisakuJisshi_kasan(rec, logic, HO_FLAG()); //医療安全対策加算;
                cm_IshiJimuSagyouHojoTaisei_Kasan(rec, logic, HO_FLAG());   //医師事務作業補助体制加算;
                cm_KoukiSougouHyouka_Kasan(rec, logic, HO_FLAG());
                HOKEN_END_IF();
            }
            HOKEN_END_IF();

            // This is the else of the opening 6314 and 60-day gate, which marks the record
            // HO_MUKOU.
            HOKEN_ELSE();
            SBL_JYOUTAI_KETUSTEI(rec, logic, HO_MUKOU);
            HOKEN_END_IF();


        }
    }
}
