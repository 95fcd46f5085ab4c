/*
 * Accepts log messages through OutputLog, whose empty body discards each one.
 */
using System;

namespace KouseishinTazaiTouyoLib
{
    class LogPrinter
    {
        //クラス内静的メソッド
        /// <summary>
        /// デバック中にを見せるためにわける
        /// </summary>
        public static void OutputLog(String msg)
        {
        }
    }
}
