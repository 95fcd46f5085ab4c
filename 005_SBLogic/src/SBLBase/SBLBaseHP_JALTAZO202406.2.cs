using SailBoatLib;
using System;

namespace SBLBase
{
    /// <summary>
    /// 2024年6月改定の基礎クラスの残り: 向精神薬多剤投与の例外の判定、一般名の ku_zoro、GLC の検索.
    /// </summary>
    public abstract partial class SBLBaseHP_JALTAZO202406
    {
        /// <summary>
        /// 一般名処方の枝番 (IsIppanmei の seq 51).
        /// </summary>
        protected const int DKMY_DEFAULT_SEQ = 51;

        /// <summary>
        /// 薬剤の属性 (GetKusuriPropId3NcodeSeq の id): 1 メーカー (GET_KU_MAKER), 2 ku_zoro.
        /// </summary>
        private const int KUSURI_PROP_ZORO = 2;

        /// <summary>
        /// 向精神薬多剤投与の例外のコメントに付くロジック (ACTION_KOUSEISHIN_YAKUZAI_HO の続き):
        /// ロ 薬剤の切り替え, ハ 臨時の投薬, ニ やむを得ない場合.
        /// </summary>
        private const uint LC_KOUSEISHIN_REIGAI_RO = 16716;
        private const uint LC_KOUSEISHIN_REIGAI_HA = 16717;
        private const uint LC_KOUSEISHIN_REIGAI_NI = 16718;

        /// <summary>
        /// FI_SET_NUM_HOKEN_STATUS の項目番号: 医療の状態語 (CHokenStatus の 0-23 の後) とその中の位置.
        /// </summary>
        public enum Hoken_Status : uint
        {
            HOKEN_IY_STATUSf = 24,
        }

        public enum HokenStatusIYS : uint
        {
            EI_TEKIYOUJIKO_SAKUJO_FLAG = 0,
        }

        /// <summary>
        /// 薬剤 (ID3, NCODE, SEQ) の ku_zoro. (0, 0, 0) は kusuri.dbf の有効期間レコードのもの.
        /// </summary>
        protected short GetKuZoro(int id3, int ncode, int seq)
        {
            return (short)HC07.GetKusuriPropId3NcodeSeq(PHALGO_STRUCT(), id3, ncode, seq, KUSURI_PROP_ZORO);
        }

        /// <summary>
        /// rec が持つ GLC (グループLC が glcBase から glcBase+99, アクションLC が logic のロジック) の
        /// グループLC. 無ければ 0.
        /// </summary>
        protected uint SearchGlc(int rec, uint logic, uint glcBase)
        {
            for (uint glc = glcBase; glc < glcBase + 100; glc++)
            {
                if (SBLF.MI_SBL_GET_RONRI_KEKKA(PHALGO_STRUCT(), rec, LogicPair.GetLogic(glc, logic)) != -1)
                {
                    return glc;
                }
            }
            return 0;
        }

        /// <summary>
        /// period の中に例外のロジックの記録がいくつあるか. 処方の医師・診療科の指定はそのまま option に.
        /// </summary>
        private int CountKouseishinReigai(int rec, uint reigaiLogic, SearchPeriod period, int dispWarningForShohou, int dispWarningForShinryou)
        {
            Array loc = new int[10];
            return SBL_SEARCH_BY_LC(rec, reigaiLogic, (int)period, 0, 0, 0, 0,
                HokenDefined.R_MUKOU_MUSHI_REC | dispWarningForShohou | dispWarningForShinryou, 0, 0, 0, 0, ref loc);
        }

        /// <summary>
        /// 抗不安薬・睡眠薬か (臨時の投薬・やむを得ない場合でも数える).
        /// </summary>
        private static bool IsFuanSuimin(SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018 target)
        {
            return (target & (SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.FLAG_RO
                            | SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.FLAG_HA
                            | SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.FLAG_ANY_YAKUZAI)) != 0;
        }

        /// <summary>
        /// 例外(ロ) 薬剤の切り替え: period に切り替えのコメントがあれば除外. countReigaiRo に見つけた数を足す.
        /// </summary>
        protected SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018 CheckKouseishinReigaiRo(int rec, SearchPeriod period, int dispWarningForShohou, int dispWarningForShinryou, ref int countReigaiRo)
        {
            int ct = CountKouseishinReigai(rec, LC_KOUSEISHIN_REIGAI_RO, period, dispWarningForShohou, dispWarningForShinryou);
            countReigaiRo = Math.Max(countReigaiRo, 0) + ct;
            if (ct == 0)
            {
                return SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.FLAG_NONE;
            }
            return SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.EXCEPTION_EXIST_KIRIKAE;
        }

        /// <summary>
        /// 例外(ハ) 臨時の投薬: 抗不安薬・睡眠薬と投薬日数 14 日超は数える (14 日超は警告も).
        /// </summary>
        protected SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018 CheckKouseishinReigaiHa(int rec, SearchPeriod period, SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018 target, int dispWarningForShohou, int dispWarningForShinryou)
        {
            if (CountKouseishinReigai(rec, LC_KOUSEISHIN_REIGAI_HA, period, dispWarningForShohou, dispWarningForShinryou) == 0)
            {
                return SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.FLAG_NONE;
            }
            if (IsFuanSuimin(target))
            {
                return SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.REIGAI3_RINJI_FUAN_SUIMIN;
            }
            if (TOUYAKU_DAYS(rec) > 14)
            {
                return SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.REIGAI3_RINJI_OVER14DAY
                     | SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.FLAG_RINJI_HAYA_OVER;
            }
            return SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.EXCEPTION_EXIST_RINSHI;
        }

        /// <summary>
        /// 例外(ニ) やむを得ない場合 (精神科の医師の判断): 抗不安薬・睡眠薬は数える.
        /// </summary>
        protected SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018 CheckKouseishinReigaiNi(int rec, SearchPeriod period, SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018 target, int dispWarningForShohou, int dispWarningForShinryou)
        {
            if (CountKouseishinReigai(rec, LC_KOUSEISHIN_REIGAI_NI, period, dispWarningForShohou, dispWarningForShinryou) == 0)
            {
                return SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.FLAG_NONE;
            }
            if (IsFuanSuimin(target))
            {
                return SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.REIGAI4_YAMUWOENAI_FUAN_SUIMIN;
            }
            return SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.EXCEPTION_EXIST_ISHI;
        }

        /// <summary>
        /// 向精神薬多剤投与に当たれば、処方の logic の明細を向精神薬多剤投与の合計レコードにまとめる.
        /// </summary>
        protected void MakeKouseishinTotalRecord(int rec, SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018 flags, uint logic)
        {
            if ((flags & (SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.FLAG_RO | SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.FLAG_HA
                        | SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.FLAG_NI | SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.FLAG_HO
                        | SBLBaseHP_JALTAZO201804.KOUSEISHIN_TAZAI_FLAG2018.FLAG_ANY_YAKUZAI)) == 0)
            {
                return;
            }
            MAKE_TOTAL(HokenDefined.R_1SHOHOU, new uint[] { logic, 0 }, HokenDefined.CM_KASAN, HokenDefined.TOTAL_KOUSEISHIN_TAZAITOUYO, 1, 0);
        }
    }
}
