/*
 * Keeps a collection of LutStoreItem entries with a current item. From construction until Dispose
 * it listens for changes of the current ILutContainer through the given CurrentItemState.
 */
using System;
using Welsario.MultiVox.Base;
using Welsario.Imaging;
using Welsario.MultiVox.Base.Utils;
using Welsario.Framework;
using Welsario.Framework.States;
using Welsario.Context;
using System.Windows.Forms;
using Welsario.Windows.Controls;
using Welsario.MultiVox.BaseControllers.Dialogs;
using Welsario.Imaging.Dicom;
using Welsario.Windows.Utils;
using Welsario.MultiVox.BaseControllers.LutListController.Base;
using ILutContainer = Welsario.MultiVox.BaseControllers.LutListController.Base.ILutContainer;

namespace Welsario.MultiVox.BaseControllers.LutListController
{
    public class LutListController : IDisposable
    {
        private readonly ILutStorage lutStorage;
        private readonly CurrentItemState<ILutContainer> currentContainer;
        /// <summary>
        /// Each LutStoreItem pairs LUT parameters with an inversion flag. The collection also
        /// tracks which entry is current.
        /// </summary>
        private readonly CollectionWithCurrentItem<LutStoreItem> lutsCollection = new CollectionWithCurrentItem<LutStoreItem>();
        public LutListController(ILutStorage lutStorage, CurrentItemState<ILutContainer> currentContainer)
        {
            this.currentContainer = currentContainer;
            currentContainer.ItemChangedEx += currentContainer_ItemChangedEx;            
        }

        /// <summary>
        /// Receives both the previous and the new container on each change of the current item.
        /// </summary>
        void currentContainer_ItemChangedEx(object sender, ILutContainer oldItem, ILutContainer newItem)
        {
            
        }

        public void Dispose()
        {
            // Without this call the shared state keeps a reference to the controller and keeps
            // invoking its handler.
            currentContainer.ItemChangedEx -= currentContainer_ItemChangedEx;
        }
    }
}
