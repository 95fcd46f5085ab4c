/*
 * Works out the points for logic 4725 from the record's master points. Nyuin goes through
 * SBL_NYUIN_GENGAKU, cm_H14TokuteiNyuinGensan and cm_H14TokuteiNyuinRyouTouGensan in that order,
 * and SBL_SANTEI_CK records it before any add-on runs. NyuinOld holds the basis that cm_Gaihaku
 * compares against. Two add-ons depend on that result, and the rest run after that block.
 */
using System;
using System.Windows.Forms;
using SailBoatLib;

namespace SBLogic
{
    using SBLBase;

    /// <summary>
    /// 診療報酬記録 - 歯科診療報酬記録入院時食事療養に係る療養の
    /// </summary>
    /// <remarks>
    /// 入院時食事療養に係る療養の費用の額の算定
    /// </remarks>
    [System.Runtime.InteropServices.Guid("32ab8bbf-62f9-4563-942f-8d89a366a01e")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.AutomationProxy(false)]
    public class SBL4725HP : SBLBaseHP, ISBLogicHP
    {
        #region メンバ

        private string[] MyLogic = new string[1] { "0-4725" };
        private string[] MyReadPast = new string[0];
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        #endregion

        #region コンストラクタ

        public SBL4725HP()
        {
        }

        #endregion

        #region ISBLogic メンバ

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

        #endregion

        /// <summary>
        /// 計算処理
        /// </summary>
        protected override void CalcHP_Core()
        {
            int Nyuin = 0;
            int NyuinOld = 0;
            int i = 0;


            // NyuinOld starts equal to the master points and changes only under the
            // SBL_NYUIN_GAIHAKU check below.
            Nyuin = hoken[rec].MASTER_TEN();
            NyuinOld = Nyuin;

            // Nekiri and Mibirai are passed FALSE by name, and Nyuin comes back through ref,
            // possibly reduced.
            SBL_NYUIN_GENGAKU(
                Rec: rec,
                Ten: ref Nyuin,
                oyado: HokenDefined.TRUE,
                renewFlagOn: HokenDefined.TRUE,
                Nekiri: HokenDefined.FALSE,
                Mibirai: HokenDefined.FALSE);

            //2012年度再入院の場合の入院減額を計算後の診療報酬を比較するように変更
            HOKEN_IF(HokenDefined.GS.SBL_NYUIN_GAIHAKU == 1 && NyuinOld != Nyuin);
            // For example, master 500 reduced to 450 makes NyuinOld 450 when the setting is 1;
            // otherwise it stays 500.
            SET_NUM(ref NyuinOld, Nyuin); //元の診療報酬にて比較する
            HOKEN_END_IF();

            // Both H14 reductions act on Nyuin by ref. The second takes the unchanged master
            // points as basisOfNyuin, not NyuinOld.
            cm_H14TokuteiNyuinGensan(rec, ref Nyuin);

            //2012年度　特定入院料等の減算
            cm_H14TokuteiNyuinRyouTouGensan(rec: rec, renewFlagOn: HO_FLAG(),
                Nyuin: ref Nyuin,
                basisOfNyuin: hoken[rec].MASTER_TEN());

            // Records the fully reduced Nyuin under hogosha 1 with all masks 0; the add-on calls
            // below run afterwards.
            SBL_SANTEI_CK(
                Rec: rec,
                logic_ct: 4,
                mask1: 0,
                mask2: 0,
                mask3: 0,
                mask4: 0,
                hogosha: 1,
                logics: logic,
                Santei_Ten: Nyuin); //出来高用行も保持する

            // i keeps the row index from the 6327 search and is read only by the date check below.
            i = SBL_SEARCH_1_BY_LC(
                rec: rec,
                lc: 6327, //特定疾患療養管理料２
                lp: 5,
                comp_num: 0,
                comp_start: 0,
                comp_last: 0,
                comp_logic: 0,
                comp_lp: 0,
                comp_status: 0,
                comp_lpd: 0,
                comp_start_d: 0,
                comp_last_d: 0);

            //2024年4月以降
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2404_START_DATE, HokenDefined.H2604_START_DATE));
                // Between H2404_START_DATE and H2604_START_DATE, a 6327 row sets the third
                // sequence of rec to 21.
                HOKEN_IF(HOKEN_EXIST(i));
                    SET_HOKEN_SEQ3(rec, 21);
                HOKEN_END_IF();
            HOKEN_END_IF();

            // The RinShouKenshuu and Ritou add-ons sit inside this block, which is taken while
            // cm_Gaihaku returns false with NyuinOld as basis. The add-ons after HOKEN_END_IF are
            // outside it.
            HOKEN_IF(!cm_Gaihaku(rec: rec,
                                logic: logic,
                                renewFlagOn: HO_FLAG(),
                                basisOfNyuin: NyuinOld));

                cm_RinShouKenshuu_Kasan(rec: rec, logic: logic, renewFlagOn: HO_FLAG());
                cm_Ritou_Kasan(rec: rec, logic: logic, renewFlagOn: HO_FLAG());
            HOKEN_END_IF();

            cm_GanShinryoRenkeiKyotenByoin_kasan(rec: rec,logic: logic, renewFlagOn: HO_FLAG());
            cm_EiyouKanriJisshi_kasan(rec: rec, logic: logic, renewFlagOn: HO_FLAG());
            cm_IryouAnzzenTaisakuJisshi_kasan(rec: rec, logic: logic, renewFlagOn: HO_FLAG());
            cm_JyokusouKanjaKanri_kasan(rec: rec, logic: logic, renewFlagOn: HO_FLAG());
            cm_JyokusouHiRiskKanjaCare_kasan(rec: rec, logic: logic, renewFlagOn: HO_FLAG());
            cm_ChouKyuseikiNousocchuu_Kasan(rec: rec, logic: logic, renewFlagOn: HO_FLAG());
            cm_NinsanpuKinkyuHansoNyuin_Kasan(rec: rec, logic: logic, renewFlagOn: HO_FLAG());
            cm_IshiJimuSagyouHojoTaisei_Kasan(rec: rec, logic: logic, renewFlagOn: HO_FLAG());
            cm_KyukyuHansouShoukai_Kasan(rec: rec, logic: logic, renewFlagOn: HO_FLAG());
            // Last add-on; every add-on here receives the same rec and logic with the current
            // HO_FLAG().
            cm_KyukyuHansouUkeire_Kasan(rec: rec, logic: logic, renewFlagOn: HO_FLAG());
        }

    }
}
