using System;
using SailBoatLib;

namespace SBLBase
{
    /// <summary>
    /// 保険マクロ用コール (rules SBL1000-SBL1999).
    /// </summary>
    public abstract partial class HokenMacroCall : HokenDefined
    {
        /// <summary>
        /// MINUS_ALGO( A, B, C ): A = B - C, only while the current HOKEN_IF branch is taken.
        /// </summary>
        public void MINUS_ALGO(ref int A, int B, int C)
        {
            SET_NUM(ref A, B - C);
        }

        /// <summary>
        /// 薬剤を含めた算定回数チェック: the engine counts LOGIC over HANI together with its drug lines
        /// (SANTEI_CK counts LOGIC alone). LOGIC goes to the engine as SANTEI_CK passes it.
        /// </summary>
        public int SANTEI_CK_WITH_KUSURI(int HANI, int COUNT, uint[] LOGIC, int TEN)
        {
            return HC07.MI_SANTEI_CK_WITH_KUSURI(PHALGO_STRUCT(), REC(), RET_HO_FLAG(), HANI, COUNT, InsertZeroUint(LOGIC), TEN);
        }

        /// <summary>
        /// 親レコードの名称を設定する: the parent of iREC (within the RANGE records of the buffer) takes STR as
        /// its text.
        /// </summary>
        public void cm_oya_setstring(int iREC, int RANGE, string STR)
        {
            if (!HO_FLAG()) return;

            CHokenPtr hoken = new CHokenPtr();
            int oya = hoken[iREC].OYA_REC();
            if (oya >= 0 && oya < RANGE)
            {
                hoken[oya].id_3_5_c = STR;
            }
        }

        /// <summary>
        /// 保険レコードの再評価を促す (振り分け補正用): the engine evaluates LOGIC on record iREC again,
        /// with the caller's P1 and P2.
        /// </summary>
        public void cm_SaiHyoukaHokenRec(int iREC, uint LOGIC, int P1, int P2)
        {
            HC07.FI_cm_SaiHyoukaHokenRec(PHALGO_STRUCT(), REC(), iREC, (int)LOGIC, RET_HO_FLAG(), P1, P2);
        }

        /// <summary>
        /// 同一医師の明細を1件探す: SBL_SEARCH_1_BY_LC with R_SAME_DOCTOR added to the option.
        /// </summary>
        public int SBL_SEARCH_1_BY_LC_SAME_DOCTOR(int rec, uint logic, int period_unit, int start, int start_edge, int end, int end_edge, int option, int p1, int p2, int p3, int p4)
        {
            return SBL_SEARCH_1_BY_LC(rec, logic, period_unit, start, start_edge, end, end_edge, option | R_SAME_DOCTOR, p1, p2, p3, p4);
        }

        /// <summary>
        /// SBL_SEARCH_1_BY_LC( rec, logic ): the search over the range (SearchPeriod.RANGE), as the older
        /// SBL1315HP writes the same searches.
        /// </summary>
        public int SBL_SEARCH_1_BY_LC(int rec, uint logic)
        {
            return SBL_SEARCH_1_BY_LC(rec, logic, (int)SearchPeriod.RANGE);
        }
        public int SBL_SEARCH_1_BY_LC_ARRAY(int rec, uint[] logic)
        {
            return SBL_SEARCH_1_BY_LC_ARRAY(rec, logic, (int)SearchPeriod.RANGE);
        }

        /// <summary>
        /// 有効・非有効判定 (点数の高いものを有効): the engine's YUKOU_HI_TEN_LC over HANI for the current
        /// record, with PRITY; a PRITY of 0 keeps the priority the check itself sets.
        /// </summary>
        public void YUKOU_HI_TEN_LC_PRITY(int HANI, uint LOGIC, int COUNT, int PRITY)
        {
            if (!HO_FLAG())
            {
                return;
            }
            HC07.MI_YUKOU_HI_TEN_LC(PHALGO_STRUCT(), REC(), RET_HO_FLAG(), HANI, LOGIC, COUNT, PRITY);
        }

        /// <summary>
        /// 有効・非有効判定 (ID を見ない): SBL_YUKOU_HI_TEN_LC_WITHOUT_ID over HANI for the current record.
        /// </summary>
        public void YUKOU_HI_TEN_LC_WITHOUT_ID(int HANI, uint LOGIC, int COUNT)
        {
            SBL_YUKOU_HI_TEN_LC_WITHOUT_ID(REC(), HANI, 0, 0, 0, 0, 0, LOGIC, COUNT);
        }

        /// <summary>
        /// KASAN_CK_AND_SETLOC with the points as GETTEN_CODE gives them; they are truncated as the long form
        /// takes them.
        /// </summary>
        public void KASAN_CK_AND_SETLOC(int HANI, int CT, int ID3, int NCODE, double TEN, ref int LOC)
        {
            KASAN_CK_AND_SETLOC(HANI, CT, ID3, NCODE, (long)TEN, ref LOC);
        }

        /// <summary>
        /// 入院期間が指定月数以内か: GETU and NICHI are the months and days of the stay that
        /// MI_SBL_GET_NYUIN_PERIOD gives; an exact whole month is still within, as SBL1314HP counts its tiers.
        /// </summary>
        public bool NYUIN_GETU_INAI(int GETU, int NICHI, int MONTHS)
        {
            return GETU < MONTHS || (GETU == MONTHS && NICHI == 0);
        }

        /// <summary>
        /// 子ロジックの無効化 (期間単位のみ指定): the range arguments are 0.
        /// </summary>
        protected void SBL_MUKOU_KO_LC_SHOHOU(int rec, uint oya_logic, uint ko_logic, uint[] shohou_logic, int period_unit)
        {
            SBL_MUKOU_KO_LC_SHOHOU(rec, oya_logic, ko_logic, shohou_logic, period_unit, 0, 0, 0, 0, 0);
        }
        protected void SBL_MUKOU_KO_LC_SHOHOU_ID3(int rec, uint oya_logic, uint ko_logic, uint[] shohou_logic, uint[] id3, int period_unit)
        {
            SBL_MUKOU_KO_LC_SHOHOU_ID3(rec, oya_logic, ko_logic, shohou_logic, id3, period_unit, 0, 0, 0, 0, 0);
        }
    }
}
