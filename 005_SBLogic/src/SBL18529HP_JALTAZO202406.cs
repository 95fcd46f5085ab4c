/*
 * Works out the points for logic 0-18529. CalcHP passes straight to the base class, and
 * CalcHP_Core does the work. The core takes the record's master points and runs them through
 * several admission reduction helpers that adjust the value by reference. It takes 5 percent off
 * when a 16450 record exists, then hands the result to SBL_SANTEI_CK. After that, the add-on
 * helpers are applied in order, conditioned on cm_Gaihaku returning false.
 */
using SailBoatLib;
using HD = SBLBase.HokenDefined;

namespace SBLogic
{
    public class SBL18529HP_JALTAZO202406 : SBLBase.SBLBaseHP_JALTAZO202406, SBLBase.ISBLogicHP
    {
        // SBL1_ID
        private string[] MyLogic = new string[1] {
            "0-18529"
         };
        // SBL_VSBL_AlgHKB_INF
        private string[] MyReadPast = new string[0] { };
        private short MySBPhase = HD.SBPHASE_DEFAULT;

        public SBL18529HP_JALTAZO202406()
        {
        }

        public override uint[] GetLogicsHP()
        {
            return this.ParseMyLogic(this.MyLogic);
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
        }

        protected override void CalcHP_Core()
        {
            int i_master_ten = 0;
            int master_ten_for_rireki = 0;
            int loc = 0;
            // Two copies of the master points are kept. master_ten_for_rireki is reduced step by
            // step, while i_master_ten takes the SBL_NYUIN_GENGAKU result only under the
            // GS.SBL_NYUIN_GAIHAKU == 1 condition, and only when that call changed the value.
            master_ten_for_rireki = hoken[rec].MASTER_TEN();
            i_master_ten = master_ten_for_rireki;

            SBL_NYUIN_GENGAKU(rec, ref master_ten_for_rireki, (HD.TRUE), (HD.TRUE), (HD.FALSE), (HD.FALSE));
            HOKEN_IF((GS.SBL_NYUIN_GAIHAKU == 1) && (i_master_ten != master_ten_for_rireki));
            {
                SET_NUM(ref i_master_ten, master_ten_for_rireki);
            }
            HOKEN_END_IF();

            //// H14診療報酬改正対応
            cm_H14TokuteiNyuinGensan(rec, ref master_ten_for_rireki);
            // The H14 and H30 reductions receive the running value by reference and the unreduced
            // hoken[rec].MASTER_TEN() as a separate argument.
            cm_H14TokuteiNyuinRyouTouGensan(rec, HO_FLAG(), ref master_ten_for_rireki, hoken[rec].MASTER_TEN());

            H30_NYUUIN_GENSAN(rec, HO_FLAG(), ref master_ten_for_rireki, hoken[rec].MASTER_TEN());

            // When a 16450 record exists, R4SHA5NYU of 5 percent of the running value is
            // subtracted. For example, 1000 loses R4SHA5NYU(50.0). The 16450 record is then passed
            // to SBL_SANTEI.
            loc = SBL_SEARCH_1_BY_LC(rec, 16450, 6, 0, 0, 0, 0, HD.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            if (HOKEN_EXIST(loc))
            {
                SUB(ref master_ten_for_rireki, R4SHA5NYU(master_ten_for_rireki * 0.05));
                SBL_SANTEI(loc, rec, 16450, 0, 1);
            }

            // The fully reduced value is the final argument to SBL_SANTEI_CK for this logic.
            SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, master_ten_for_rireki);

            //// 外泊時加算対応
            HOKEN_IF(!cm_Gaihaku(rec, logic, HO_FLAG(), i_master_ten));
            {
                // The add-ons are conditioned on cm_Gaihaku returning false for i_master_ten, not
                // for the reduced value. Each helper takes rec, logic and HO_FLAG().
                cm_RinShouKenshuu_Kasan(rec, logic, HO_FLAG());

                //// '*****************
                //// ' 離島加算
                //// '*****************
                cm_Ritou_Kasan(rec, logic, HO_FLAG());

                cm_IryouAnzzenTaisakuJisshi_kasan(rec, logic, HO_FLAG());

                //// '*****************
                //// ' 褥瘡ハイリスク患者ケア加算
                //// '*****************
                cm_JyokusouHiRiskKanjaCare_kasan(rec, logic, HO_FLAG());

                cm_ChouKyuseikiNousocchuu_Kasan(rec, logic, HO_FLAG());


                //// '*****************
                ////' 医師事務作業補助体制加算
                //// '*****************
                cm_IshiJimuSagyouHojoTaisei_Kasan(rec, logic, HO_FLAG());

            }
            HOKEN_END_IF();

        }
    }
}
