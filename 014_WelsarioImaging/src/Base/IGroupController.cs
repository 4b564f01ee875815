using System.Windows.Forms;
using Welsario.Imaging.Base;
namespace Welsario.Imaging.Base
{
    /// <summary>
    /// Group controller interface (internal use only)
    /// </summary>
    public interface IGroupController
    {
        /// <summary>
        /// Adds a window to controller
        /// </summary>
        /// <param name="window">new window</param>
        void Add ( IControllerWindow window );
        /// <summary>
        /// Removes a window from controller
        /// </summary>
        /// <param name="window">window to remove</param>
        void Remove ( IControllerWindow window );
    }
}
