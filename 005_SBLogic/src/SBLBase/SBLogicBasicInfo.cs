/*
 * Returns fixed metadata through ISBLogicBasicInfo: a constant start date as a long, a title
 * string and a DLL file name.
 */
namespace SBLBase
{
    using SBLBase;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBLogicBasicInfo : ISBLogicBasicInfo
    {
        public long STARTDATE()
        {
            return 20240601L;
        }

        public string NBTITLE()
        {
            return "R06(2024)年6月版";
        }

        public string DLLNAME()
        {
            return "SBLogic_HP202404.dll";
        }
    }
}
