/*
 * Empty abstract class that derives from SBLBaseHP and adds no members.
 */
namespace SBLBase
{
    public abstract class SBLBaseHP_JALTAZO201604 : SBLBaseHP
    {
    }
}
