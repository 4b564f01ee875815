/*
 * Registers the send menu with the image context menu builder once. Whenever a menu is built for
 * an image, a MenuArranger obtained from dependency injection adds send entries for that image's
 * series.
 */
using System.Windows.Forms;
using Welsario.Imaging;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.Base.Controller;

namespace Welsario.MultiVox.BaseControllers.DICOMSend.Send2
{
    public static class Send2Controller
    {
        static bool initialized;

        public static void Init()
        {
            // The flag stops repeated Init calls from registering the handler again, which would
            // add duplicate send submenus.
            if (!initialized)
            {
                MultiVoxInstance.ImageContextBuilder.AddHandler(SAC_AttachBuild);
                initialized = true;
            }
        }

        static void SAC_AttachBuild(ToolStripItemCollection collection, Image image)
        {
            DependencyInjection.Get<MenuArranger>().BuildMenu(collection, image.Series);
        }
    }
}
