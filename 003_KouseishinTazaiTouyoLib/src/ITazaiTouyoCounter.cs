/*
 * Contract for a counter that takes input records, reports how many patients it holds, and prints
 * its lists across page calls.
 */
using System.Drawing.Printing;

namespace KouseishinTazaiTouyoLib
{
    public interface ITazaiTouyoCounter
    {
        void InputRdtko(int pidnum, int cvisit, int id3, int ncode, int seq);
        int Kensuu { get; }

        bool PrintDocument(PrintPageEventArgs e, ref int page, ref float cursorX, ref float cursorY, float width);
        bool Printed { get; }
        void ResetPrinted();
    }
}
