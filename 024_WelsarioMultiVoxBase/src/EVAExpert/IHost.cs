/*
 * Gives expert components a parent WinForms Control to place their UI in.
 */
using System.Windows.Forms;

namespace Welsario.MultiVox.Base.EVAExpert
{
    public interface IHost
    {
        Control ParentControl { get; }
    }
}
