/*
 * An abstract layer over SBLBaseHP that adds only a protected empty constructor.
 */
using System.Windows.Forms;
using SBLBase;

namespace SBLBase
{
    public abstract class SBLBaseHP_JALTAZO201604 : SBLBaseHP
    {
        protected SBLBaseHP_JALTAZO201604()
        {

        }
    }
}
