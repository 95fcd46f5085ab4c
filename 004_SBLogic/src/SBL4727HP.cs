/*
 * Charges inpatient logic 0-4727 and its add-ons using the same reduction chain as 4093, plus
 * date-dependent steps. From the H2404 start date to KEISAN_END_DATE, an existing 6305 record
 * makes GETTEN_LOC replace the starting points, calls SET_HOKEN_SEQ2 and sets isOslerSoka. Item
 * 18032 is then charged or set to HO_MUKOU, depending on a 6284 record and, inside that window, on
 * SHOCHI_NCODE. The reduced value goes to SANTEI_CK, SET_HOKEN_SEQ3 gets 22 or 21 depending on
 * isOslerSoka, and the add-on calls follow, bracketed by the negated cm_Gaihaku result.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    [Guid("badb1094-a599-4a8c-8651-7b5160bd92ec")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4727HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-4727" };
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
            int sramHok = default(int);
            int vMasterTen = default(int);
            int vHokRecNo4815 = default(int);

            vMasterTen = MASTER_TEN(rec);

            // 入院
            //（諸加算判断に使うので算定点数を返して欲しい）
            int vNyuinGenga = default(int);
            bool isOslerSoka = default(bool);

            // A real C# if, unlike HOKEN_IF. The && short-circuits, so the 6305 search runs only
            // inside the date window, and the three statements below are skipped outside it.
            if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),
                                   HokenDefined.H2404_START_DATE,
                                   HokenDefined.KEISAN_END_DATE)
                && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6305u, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
            {
                // Because vNyuinGenga is seeded from vMasterTen afterwards, the GETTEN_LOC value
                // also becomes the base for every reduction below.
                vMasterTen = (int)GETTEN_LOC(rec, 1, vMasterTen);
                SET_HOKEN_SEQ2(rec, 1);
                SET_NUM(ref isOslerSoka, true);
            }
            vNyuinGenga = vMasterTen;

            SBL_NYUIN_GENGAKU(rec, ref vNyuinGenga, SBLBase.HokenDefined.TRUE, SBLBase.HokenDefined.TRUE, SBLBase.HokenDefined.FALSE, SBLBase.HokenDefined.FALSE);
            // Evaluated after SBL_NYUIN_GENGAKU and before the cm_H14 calls. Example: if 100 was
            // reduced to 80 and SBL_NYUIN_GAIHAKU is 1, vMasterTen becomes 80, which cm_Gaihaku
            // later receives.
            HOKEN_IF((SBLBase.HokenDefined.GS.SBL_NYUIN_GAIHAKU == 1) && !(vMasterTen == vNyuinGenga));
            SET_NUM(ref vMasterTen, vNyuinGenga);
            HOKEN_END_IF();

            cm_H14TokuteiNyuinGensan(rec, ref vNyuinGenga);
            // MASTER_TEN(rec) is read afresh here, so this call does not see the GETTEN_LOC
            // replacement.
            cm_H14TokuteiNyuinRyouTouGensan(rec, HO_FLAG(), ref vNyuinGenga, MASTER_TEN(rec));

            // Both searches run on any date; the if below only picks which condition applies to
            // item 18032.
            vHokRecNo4815 = SBL_SEARCH_1_BY_LC(rec, 18032u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            sramHok = SBL_SEARCH_1_BY_LC(rec, 6284u, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);

            if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),
                        HokenDefined.H2404_START_DATE,
                        HokenDefined.KEISAN_END_DATE))
            {
                HOKEN_IF(HOKEN_EXIST(vHokRecNo4815));
                // The && short-circuits, so SHOCHI_NCODE is read only when the 6284 record exists.
                // Inside the window, any code other than 40125 sends item 18032 to HO_MUKOU.
                HOKEN_IF(HOKEN_EXIST(sramHok) && hoken[rec].SHOCHI_NCODE() == 40125);
                SBL_SANTEI(vHokRecNo4815, rec, 18032u, MASTER_TEN(vHokRecNo4815), 1);
                HOKEN_ELSE();
                SBL_JYOUTAI_KETUSTEI(vHokRecNo4815, 18032u, HokenDefined.HO_MUKOU);
                HOKEN_END_IF();
                HOKEN_END_IF();
            }
            else
            {
                HOKEN_IF(HOKEN_EXIST(vHokRecNo4815));
                HOKEN_IF(HOKEN_EXIST(sramHok));
                SBL_SANTEI(vHokRecNo4815, rec, 18032u, MASTER_TEN(vHokRecNo4815), 1);
                HOKEN_ELSE();
                SBL_JYOUTAI_KETUSTEI(vHokRecNo4815, 18032u, HokenDefined.HO_MUKOU);
                HOKEN_END_IF();
                HOKEN_END_IF();
            }

            // Charges the reduced vNyuinGenga for this logic with R_1DAY through SANTEI_CK, where
            // 4093 uses SBL_SANTEI_CK.
            SANTEI_CK(HokenDefined.R_1DAY, 1, new uint[] { logic, 0 }, vNyuinGenga);

            // Reuses vHokRecNo4815 for the 6327 search, so after this line it no longer refers to
            // the 18032 record.
            vHokRecNo4815 = SBL_SEARCH_1_BY_LC(rec, 6327u, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2404_START_DATE, HokenDefined.H2604_START_DATE));
            HOKEN_IF(HOKEN_EXIST(vHokRecNo4815));
            // Example: isOslerSoka is true only if the 6305 branch ran, giving 22; otherwise 21 is
            // set.
            SET_HOKEN_SEQ3(rec, isOslerSoka ? 22 : 21);
            HOKEN_END_IF();
            HOKEN_END_IF();

            // This add-on set differs from the one in 4093. C# runs each call whatever cm_Gaihaku
            // returns; they are tied to the condition only by sitting between HOKEN_IF and
            // HOKEN_END_IF.
            HOKEN_IF(!cm_Gaihaku(rec, logic, HO_FLAG(), vMasterTen));
            cm_RinShouKenshuu_Kasan(rec, logic, HO_FLAG());

            cm_Ritou_Kasan(rec, logic, HO_FLAG());

            cm_EiyouKanriJisshi_kasan(rec, logic, HO_FLAG());

            cm_IryouAnzzenTaisakuJisshi_kasan(rec, logic, HO_FLAG());

            // 褥瘡患者管理加算
            cm_JyokusouKanjaKanri_kasan(rec, logic, HO_FLAG());

            cm_IshiJimuSagyouHojoTaisei_Kasan(rec, logic, HO_FLAG());

            cm_KoukiSougouHyouka_Kasan(rec, logic, HO_FLAG());

            cm_KoukiTaiinChousei_Kasan(rec, logic, HO_FLAG());

            cm_KyukyuHansouUkeire_Kasan(rec, logic, HO_FLAG());

            cm_KyuseikiTaiinChousei_Kasan(rec, logic, HO_FLAG());
            HOKEN_END_IF();

            return;
        }


    }
}
