/*
 * Handles logic 4714. When IS_NYUIN_KAISHI holds for rec, Nyuin starts from the master points and
 * is lowered by 28 when a 981 row exists from H1810_START_DATE on. It is then recorded through
 * SANTEI_CK, and four add-on calls follow. Otherwise the logic is marked HO_MUKOU through
 * JYOUTAI_KETUSTEI.
 */
using System;
using System.Windows.Forms;
using SailBoatLib;

namespace SBLogic
{
    using SBLBase;

    /// <summary>
    /// 診療報酬記録 - 入院時食事療養(1)
    /// </summary>
    /// <remarks>
    /// 入院時食事療養(1)
    /// </remarks>
    [System.Runtime.InteropServices.Guid("32472124-d4a9-48d8-8b05-85cf7d43b51d")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.AutomationProxy(false)]
    public class SBL4714HP : SBLBaseHP, ISBLogicHP
    {
        #region メンバ

        private string[] MyLogic = new string[1] { "0-4714" };
        private string[] MyReadPast = new string[0];
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        #endregion

        #region コンストラクタ

        public SBL4714HP()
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
            int ComRec1 = 0;

            HOKEN_IF(IS_NYUIN_KAISHI(rec));
            SET_NUM(ref Nyuin, MASTER_TEN(rec));
            ComRec1 = SBL_SEARCH_1_BY_LC(rec, 981, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0); //歯科人員配置減算
            // Both the date and a 981 row are needed; inside, H2604_START_DATE decides how the 28
            // comes off.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1810_START_DATE, HokenDefined.KEISAN_END_DATE) && HOKEN_EXIST(ComRec1));    //2018年10月以降
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE));    //2026年04月以降
            // GETTEN_LOC gets the already-lowered value, and its result replaces Nyuin, e.g. 640
            // passes as 612. Before H2604_START_DATE, the else branch simply subtracts, giving 612
            // directly.
            SET_NUM(ref Nyuin, GETTEN_LOC(rec, 1, Nyuin - 28));     //個別指定変換
            HOKEN_ELSE();   //2018年10月以降、2026年03月以前
            SUB(ref Nyuin, 28); //入院時食事療養(1)減算
            HOKEN_END_IF();
            // The sequence and DENCD location 1 are set only inside the 981 block, after Nyuin is
            // final.
            SET_HOKEN_SEQ2(rec, 1); // シーケンス番号変更
            SETDENCD_LOC(rec, 1);
            HOKEN_END_IF();
            // Records Nyuin for the list {logic, 0}, whether or not the 981 deduction applied.
            SANTEI_CK(HokenDefined.R_1DAY, 1, new UInt32[] { logic, 0 }, Nyuin);
            cm_RinShouKenshuu_Kasan(rec, logic, HO_FLAG());
            cm_Ritou_Kasan(rec, logic, HO_FLAG());
            cm_GanShinryoRenkeiKyotenByoin_kasan(rec, logic, HO_FLAG());
            cm_EiyouKanriJisshi_kasan(rec, logic, HO_FLAG());
            // Else branch of the IS_NYUIN_KAISHI test: no points are recorded, and the logic is
            // given HO_MUKOU.
            HOKEN_ELSE();
            JYOUTAI_KETUSTEI(logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }

    }
}
