/*
 * Declares a billing item with its receipts, receipt categories, form items and kind, plus checks
 * for a patient match, DPC status and overwriting by a receipt.
 */
namespace GetuGamen
{
    interface SeikyuItem
    {
        /// <summary>
        /// pidnumとSeikyuItemのpidnumが同一患者か
        /// </summary>
        /// <param name="pidnum"></param>
        /// <returns></returns>
        bool CheckPidnum(int pidnum);
        /// <summary>
        /// DPCかどうかでソートするの実装めんどいので他の患者ではfalseを返す
        /// </summary>
        /// <returns></returns>
        bool IsDPC();
        ReceptElement[] Recepts { get; }
        int[] RecekubunList { get; }
        YoushiItem[] YoushiItems { get; }
        YoushiKind Kind { get; }
        bool CheckOverWrite(ReceptElement re);
    }
}
