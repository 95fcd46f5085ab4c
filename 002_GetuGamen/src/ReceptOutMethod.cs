/*
 * Defines the billing methods as a fixed set of static instances, each with a display name and the
 * mode number IntValue returns. The constructor is private, so these six are the only instances
 * and == on references identifies a method. METHODS fixes their order on screen, and
 * MakeFromString maps a displayed name back to its instance by scanning that array.
 */
namespace GetuGamen
{
    /// <summary>
    /// レセプトの請求方法です（当月分、月送り、月遅れ、返戻再請求、差分請求、返戻差分請求）。
    /// 名前のついたインスタンスだけがあり、==で比較します。
    /// </summary>
    public class ReceptOutMethod
    {
        // IntValueはgetu.tmpの請求モード(ER)。当月分は3、月遅れは2(GetuTmp.MakeGetuTmpの注記)、
        // 返戻は1、月送りは5(請求月未定の月送りはMakeGetuTmpが4にする)。差分はMakeGetuTmpで
        // 当月分・月遅れ、返戻差分は返戻に置き換えられる。
        public static readonly ReceptOutMethod TOUGETSU = new ReceptOutMethod("当月分", 3);
        public static readonly ReceptOutMethod TSUKI_OKURI = new ReceptOutMethod("月送り", 5);
        public static readonly ReceptOutMethod TSUKI_OKURE = new ReceptOutMethod("月遅れ", 2);
        public static readonly ReceptOutMethod HENREI = new ReceptOutMethod("返戻再請求", 1);
        /// <summary>
        /// SABUN shares 3 with TOUGETSU and HENREI_SABUN shares 1 with HENREI, so IntValue alone
        /// cannot tell these pairs apart; compare the instances instead.
        /// </summary>
        public static readonly ReceptOutMethod SABUN = new ReceptOutMethod("差分請求", 3);
        public static readonly ReceptOutMethod HENREI_SABUN = new ReceptOutMethod("返戻差分請求", 1);

        /// <summary>
        /// 画面の計算方法欄に並べる順
        /// </summary>
        public static readonly ReceptOutMethod[] METHODS = { TOUGETSU, TSUKI_OKURI, TSUKI_OKURE, HENREI, SABUN, HENREI_SABUN };

        private readonly string name;
        private readonly int value;

        private ReceptOutMethod(string name, int value)
        {
            this.name = name;
            this.value = value;
        }

        /// <summary>
        /// 画面に表示した名前から請求方法を返します。どれにも当たらなければnullです。
        /// </summary>
        public static ReceptOutMethod MakeFromString(string str)
        {
            // The match is exact and case-sensitive, so a name with extra spaces, or null, finds
            // nothing and the method returns null.
            foreach (ReceptOutMethod m in METHODS)
            {
                if (m.name == str)
                {
                    return m;
                }
            }
            return null;
        }

        public int IntValue()
        {
            return value;
        }

        public override string ToString()
        {
            return name;
        }
    }
}
