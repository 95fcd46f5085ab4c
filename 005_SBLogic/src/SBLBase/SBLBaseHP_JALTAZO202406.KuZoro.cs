using SailBoatLib;
using System;

namespace SBLBase
{
    /// <summary>
    /// 2024年6月改定の基礎クラスの残り: 一般名の ku_zoro、向精神薬多剤投与の 2024年6月の設定.
    /// (向精神薬多剤投与の判定とその例外・GLC の検索は 004 の HokenMacroCall.Kouseishin.cs.)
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
        /// 向精神薬多剤投与の例外を一般名処方の判定でも使うか (drs.ini SBL_KOUSEISHIN_SEISHI_USE_REIGAI).
        /// </summary>
        protected override int KouseishinSeishiUseReigai()
        {
            return GS202406.SBL_KOUSEISHIN_SEISHI_USE_REIGAI;
        }
    }
}
