/*
 * Pairs one LutParams value with an inversion flag as a single value type.
 */
using System;
using Welsario.Imaging;
using System.Windows.Forms;

namespace Welsario.MultiVox.BaseControllers.LutListController.Base
{
    public struct LutStoreItem
    {
        public Boolean Inversion { get; set; }
        public LutParams LutParams { get; set; }
    }
}
