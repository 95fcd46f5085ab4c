/*
 * Exposes a receipt list as KanjaList and an Init method taking a treatment month.
 */
using System.Collections.Generic;

namespace GetuGamen
{
    interface IKanjaShitei
    {
        List<ReceptElement> KanjaList { get; }
        void Init(DRSTsuki shinryoTsuki);
    }
}
