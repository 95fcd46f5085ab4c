/*
 * Charges inpatient logic 0-4093 and then its add-ons. vNyuinGenga starts at the master points and
 * passes by reference through SBL_NYUIN_GENGAKU and the two cm_H14 calls; its final value is what
 * SBL_SANTEI_CK charges. vMasterTen is kept apart and is what cm_Gaihaku receives. Between the
 * H2404 and H2604 start dates, an existing 6327 record leads to SET_HOKEN_SEQ3 with 21. The add-on
 * calls sit between HOKEN_IF on the negated cm_Gaihaku result and HOKEN_END_IF.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    [Guid("6eab0050-9149-4aec-8248-b009bd8337cf")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4093HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-4093" };
        private string[] MyReadPast = {
                                        
                                    };
        private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;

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
            //入院
            //（諸加算判断に使うので算定点数を返して欲しい）
            int vNyuinGenga = default(int);
            int vMasterTen = default(int);
            int vHokRecNo = default(int);

            vMasterTen = hoken[rec].MASTER_TEN();

            // Seeded from vMasterTen because SBL_NYUIN_GENGAKU takes it by ref, so this value goes
            // in and any change made there is seen by the comparison below.
            vNyuinGenga = vMasterTen;

            SBL_NYUIN_GENGAKU(rec, ref vNyuinGenga, HokenDefined.TRUE, HokenDefined.TRUE, HokenDefined.FALSE, HokenDefined.FALSE);
            // Evaluated after SBL_NYUIN_GENGAKU but before the cm_H14 calls, so their later
            // changes never reach vMasterTen. Example: if 100 became 80 and SBL_NYUIN_GAIHAKU is
            // 1, SET_NUM gets 80; if SBL_NYUIN_GAIHAKU is 0, the condition is false.
            HOKEN_IF((HokenDefined.GS.SBL_NYUIN_GAIHAKU == 1) && !(vMasterTen == vNyuinGenga));
            SET_NUM(ref vMasterTen, vNyuinGenga);
            HOKEN_END_IF();
            cm_H14TokuteiNyuinGensan(rec, ref vNyuinGenga);
            // This call reads hoken[rec].MASTER_TEN() afresh rather than vMasterTen, so it sees
            // the unadjusted master value.
            cm_H14TokuteiNyuinRyouTouGensan(rec, HO_FLAG(), ref vNyuinGenga, hoken[rec].MASTER_TEN());

            SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, vNyuinGenga);

            // The search runs on any date; only its use is tied to the date window.
            vHokRecNo = SBL_SEARCH_1_BY_LC(rec, 6327u, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2404_START_DATE, HokenDefined.H2604_START_DATE));
            HOKEN_IF(HOKEN_EXIST(vHokRecNo));
            SET_HOKEN_SEQ3(rec, 21);
            HOKEN_END_IF();
            HOKEN_END_IF();

            // C# does not skip the add-on calls below when cm_Gaihaku returns true. They are
            // linked to that result only by sitting between HOKEN_IF and HOKEN_END_IF, so new
            // add-ons belong inside the pair.
            HOKEN_IF(!cm_Gaihaku(rec, logic, HO_FLAG(), vMasterTen));
            cm_RinShouKenshuu_Kasan(rec, logic, HO_FLAG());

            cm_Ritou_Kasan(rec, logic, HO_FLAG());

            cm_EiyouKanriJisshi_kasan(rec, logic, HO_FLAG());

            cm_IryouAnzzenTaisakuJisshi_kasan(rec, logic, HO_FLAG());

            // 褥瘡患者管理加算
            cm_JyokusouKanjaKanri_kasan(rec, logic, HO_FLAG());

            // 褥瘡患者ハイリスク患者ケア加算
            cm_JyokusouHiRiskKanjaCare_kasan(rec, logic, HO_FLAG());

            cm_ChouKyuseikiNousocchuu_Kasan(rec, logic, HO_FLAG());
            cm_NinsanpuKinkyuHansoNyuin_Kasan(rec, logic, HO_FLAG());

            cm_IshiJimuSagyouHojoTaisei_Kasan(rec, logic, HO_FLAG());
            cm_KyukyuHansouShoukai_Kasan(rec, logic, HO_FLAG());
            HOKEN_END_IF();

            return;
        }
    }
}
