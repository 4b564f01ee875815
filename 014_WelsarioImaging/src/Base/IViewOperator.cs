using Welsario.Framework;
using Welsario.Imaging.Base;
using System.Windows.Forms;

namespace Welsario.Imaging.Base
{
    /// <summary>
    /// Interface of view operator
    /// </summary>
    public interface IViewOperator
    {
        /// <summary>
        /// Puts sheet of view on top
        /// </summary>
        /// <param name="control">User control to display</param>
        void PutOnViewSheet(UserControl control);
        /// <summary>
        /// Restores initial state of sheet
        /// </summary>
        void RestoreViewSheet();
    }
    /// <summary>
    /// Categories of controller menu items
    /// </summary>
    public enum MenuCategory
    {
        /// <summary>
        /// Keys of the MenuItems dictionary of a controller.
        /// </summary>
        Main = 0,
        View = 1,
        File = 2,
        Intensity = 3,
        Tools = 4,
        Edit = 5,
        Image = 6,
        Data = 7,
        Filters = 8,
        Import = 9,
        Items = 10,
        MainData = 11,
        Series = 12,
        ViewOptions = 13,
        Vision = 14,
        WindowToolboxTabBar = 15
    }
}
