/*
 * Declares twelve named kinds with implicit values numbered from zero in declaration order.
 */
using System.Windows.Forms;
using System.Data.OleDb;

namespace GetuGamen
{
    public enum YoushiKind
    {
        /// <summary>
        /// Value 0, so default(YoushiKind) is this member.
        /// </summary>
        KOKUHO_KOUKI,
        SHAHO,
        SHAHO_CHOKUSETSU_SEIKYU,
        KAIGO,
        TOKUTEI_KENSHIN,
        SHUSSAN_IKUJI,
        KOKUHO_KOUKI_DPC,
        SHAHO_DPC,
        ROUSAI_RECEDN,
        KOKUHO_YAMANASHI,
        SHAHO_YAMANASHI,
        OTHER
    }
}
