/*
 * Print filter options by Marucho and by Tensuu, each with All as 0.
 */
namespace GetuGamen
{
    public enum InsatsuJoukenMarucho
    {
	    All = 0,
	    MaruchoOnly,
	    NotMaruchoOnly,
    }
    public enum InsatsuJoukenTensuu
    {
	    All = 0,
	    TensuuIjyou,
	    TensuuMiman
    }
}
