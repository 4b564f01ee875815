/*
 * Callback signature that receives a menu's item collection and an image.
 */
using Welsario.Imaging;
using System.Windows.Forms;
namespace Welsario.MultiVox.Base
{
    public delegate void BuildContextMenu(ToolStripItemCollection collection, Image image);
}
