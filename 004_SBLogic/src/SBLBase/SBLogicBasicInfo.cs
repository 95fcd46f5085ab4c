/*
 * Reports fixed basic details for this logic set: start date 20220401 as a yyyyMMdd number, the
 * edition title string, and the library file name.
 */
namespace SBLBase
{
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), AutomationProxy(false), SuppressMessage("Microsoft.Design", "CA1053:StaticHolderTypesShouldNotHaveConstructors")]
    public class SBLogicBasicInfo : ISBLogicBasicInfo
    {
        public long STARTDATE()
        {
            return 20220401L;
        }

        public string NBTITLE()
        {
            return "R04(2022)年4月版";
        }

        public string DLLNAME()
        {
            return "SBLogic.dll";
        }
    }
}
