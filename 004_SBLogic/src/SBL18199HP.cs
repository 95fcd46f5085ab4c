/*
 * Charges the inpatient item for logic 18199 when a logic 6314 record exists and outside-stay days
 * are 60 or fewer; otherwise it marks the record HO_MUKOU. Ten starts at the master points, goes
 * through the admission reduction and two specific-admission reductions, and is then charged by
 * SBL_SANTEI_CK. The reduced Ten is handed to cm_Gaihaku, and additions are applied only when that
 * call returns false; the calculation date decides which set of additions is used. All conditions
 * are HOKEN_IF, HOKEN_ELSE and HOKEN_END_IF calls, so call order defines the nesting.
 */
using System;
using SBLBase;
using System.Runtime.InteropServices;

namespace SBLogic
{
    [Guid("F0D5DC58-D49C-46c8-B96E-C8072CBCCDAE"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL18199HP : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = {
            "0-18199"
        };

        string[] MyReadPast = {
        };

        Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL18199HP()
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
            // All three counts come from the base class; the 60-day test below reads
            // gaihaku_nissuu.
            COUNT_NYUIN_KIKAN_NISUU(out nyuin_kikan_nissuu, out nyuin_nissuu, out gaihaku_nissuu);

            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6314, 8, 0, 0, 0, 0, R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) && gaihaku_nissuu <= 60);

            // NyuinGensanTen keeps the master points so the next HOKEN_IF can tell whether
            // SBL_NYUIN_GENGAKU changed Ten. For example, if master points of 1000 are reduced to
            // 850, the two values differ, and when the SBL_NYUIN_GAIHAKU setting is 1
            // NyuinGensanTen becomes 850.
            Ten = MASTER_TEN(rec);
            NyuinGensanTen = Ten;
            SBL_NYUIN_GENGAKU(rec, ref Ten, TRUE, TRUE, FALSE, FALSE);
            HOKEN_IF(HokenDefined.GS.SBL_NYUIN_GAIHAKU == 1 && (NyuinGensanTen != Ten));
            SET_NUM(ref NyuinGensanTen, Ten);
            HOKEN_END_IF();

            // Each reduction takes Ten by ref, so order matters: the second call starts from the
            // value the first one left. The second call also receives Ten by value as its last
            // argument.
            cm_H14TokuteiNyuinGensan(rec, ref Ten);
            cm_H14TokuteiNyuinRyouTouGensan(rec, HO_FLAG(), ref Ten, Ten);

            // The algorithm location is set from this record before SBL_SANTEI_CK charges the
            // reduced Ten.
            SET_ALGO_HOKEN_LOC(GET_HOKEN_REC(rec));
            SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, Ten /* 本体マスタ点数 */);

            CheckSeqInNichiOfC = SBL_SEARCH_1_BY_LC(rec, 6327, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);

            // Sequence 3 of the record is set to 21 only when the calculation date falls between
            // H2404_START_DATE and H2604_START_DATE and the logic 6327 record is found.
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

            // This pairs with the first HOKEN_IF: without the 6314 record, or with more than 60
            // outside-stay days, the record gets HO_MUKOU.
            HOKEN_ELSE();
            SBL_JYOUTAI_KETUSTEI(rec, logic, HO_MUKOU);
            HOKEN_END_IF();


        }
    }
}
