/*
 * Wraps a ReceptElement for a list box: ToString shows its patient number and name separated by
 * one space, and Element returns the wrapped receipt.
 */
namespace GetuGamen
{
    /// <summary>
    /// リストボックスに並べるレセプト。「患者番号 氏名」で表示します。
    /// </summary>
    public class ReceptElementView
    {
        private ReceptElement element;

        public ReceptElementView(ReceptElement element)
        {
            this.element = element;
        }

        public ReceptElement Element
        {
            get { return element; }
        }

        public override string ToString()
        {
            return element.Pidnum + " " + element.Pname;
        }
    }
}
