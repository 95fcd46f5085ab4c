/*
 * Pairs an integer with a name; ToString gives "val:name", so 3 and "A" yield "3:A".
 */
namespace GetuGamen.Forms
{
    class ComboItem
    {
        public int val;
        public string name;
        public ComboItem(int val, string name)
        {
            this.val = val;
            this.name = name;
        }
        public override string ToString()
        {
            return string.Format("{0}:{1}", val, name);
        }
    }
}
